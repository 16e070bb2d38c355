namespace Telvovio.SzrRuian.Server
{
	using System;
	using System.Data;
	using Telvovio.General;
	using Telvovio.General.SqlParser;
	using Telvovio.Support.Database;
	using Telvovio.General.ApplicationServer;
	using Telvovio.SzrRuian.Interface;

	using DBC = Telvovio.Support.Database.DBConst;
	using FKT = Telvovio.General.ApplicationServer.GStoredProcedure.GFunctions;

	// GENERED CODE START

	public class GSzrsadr : GAppLogic, Telvovio.General.GeneratedBy.GALServerGenerator482, IGSzrsadr {
		// GENERED CODE END

		#region SeznamAdres

		/// <summary>
		/// Načtěte seznam adres
		/// </summary>
		[GTransactionException(21900004, 21900004)]
		private GSzrsadrDsDataSet Trans_SeznamAdres(GInt32 adresaKod, params GFilter<ColSzrsadr>[] filters) {
			if (adresaKod == null || adresaKod.IsNull) {
				if (filters == null) {
					throw new GArgumentNullException(21900015);
				}
			}
			GSzrsadrDsDataSet adr = new GSzrsadrDsDataSet();
			adr.EnforceConstraints = false;
			GWhereBuilder wb = new GWhereBuilder();
			if (filters != null) {
				wb = VytvorFiltrySeznamuAdres(filters);
			}
			if (adresaKod != null && !adresaKod.IsNull) {
				wb.Add("adresni_misto_kod = " + adresaKod.ToString());
			}

			string sqlComm = "SELECT szrsadr.adresni_misto_kod," +
			"szrsadr.okres_kod," +
			"szrsadr.obec_kod," +
			"szrsadr.cast_obce_kod," +
			"szrsadr.ulice_kod," +
			"szrsadr.posta_kod," +
			"szrsadr.staveb_objekt_kod," +
			"szrsadr.typ_cis_dom_kod," +
			"szrsadr.cislo_domovni," +
			"szrsadr.cislo_orientacni," +
			"szrsadr.cislo_or_pismeno," +
			"szrsadr.cas_odpovedi," +
			"szrsadr.aktivita," +
			"szrsadr.dat_zmena," +
			"szrsadr.zmenu_prov," +
			"szrsadr.cpop," +			
			"szrsadr.cor," +
			(ServerContext.TestMinDbVersion(524, 2, 35, 524, 3, 24) ? "szrsadr.vo_kod, " : "") +
			"(SELECT szrctcd.typ_cis_dom_txt FROM vas.szrctcd szrctcd WHERE szrctcd.typ_cis_dom_kod = szrsadr.typ_cis_dom_kod) as typ_cis_dom_txt," +
			"(SELECT szrsokr.okres_nazev FROM vas.szrsokr szrsokr WHERE szrsokr.okres_kod = szrsadr.okres_kod) as okres_nazev," +
			"(SELECT szrsobe.obec_nazev FROM vas.szrsobe szrsobe WHERE szrsobe.obec_kod = szrsadr.obec_kod) as obec_nazev," +
			"(SELECT szrsobc.cast_obce_nazev FROM vas.szrsobc szrsobc WHERE szrsobc.cast_obce_kod = szrsadr.cast_obce_kod) as cast_obce_nazev," +
			"(SELECT szrspsc.posta_nazev FROM vas.szrspsc szrspsc WHERE szrspsc.posta_kod = szrsadr.posta_kod) as posta_nazev," +
			"(SELECT szrsuli.ulice_nazev FROM vas.szrsuli szrsuli WHERE szrsuli.ulice_kod = szrsadr.ulice_kod) as ulice_nazev," +
			"(SELECT gincakt.aktivita_txt FROM vas.gincakt gincakt WHERE gincakt.aktivita = szrsadr.aktivita) as aktivita_txt " + 
			"  FROM vas.szrsadr szrsadr WHERE ";
			this.FillDataTable(adr.Seznam, sqlComm, wb);

			this.TrimDataTable(adr.Seznam);

			return adr;
		}

		#endregion SeznamAdres

		#region Pocetadres

		/// <summary>
		/// Počet adres
		/// </summary>
		/// <param name="filters">Filtr</param>
		/// <returns>Počet adres ve filtru</returns>
		[GTransactionException(21900031, 21900004)]
		private GInt32 Trans_PocetAdres(params GFilter<ColSzrsadr>[] filters) {
			if (filters == null)
			{
				throw new GArgumentNullException(21900032);
			}
			GWhereBuilder wb = new GWhereBuilder();
			if (filters != null)
			{
				wb = VytvorFiltrySeznamuAdres(filters);
			}
			
			return Database.SQL.SelectCount(@"SELECT COUNT(*) " +
			" FROM vas.szrsadr " +
			" WHERE " + wb.Where, wb.Parameters);
		}
		#endregion Pocetadres

		#region ZmenAktivitu
		/// <summary>
		/// Změnit aktivitu adresy
		/// </summary>
		[GTransactionException(21900016, 21900012)]
		public void Trans_Commit_ZmenAktivitu(GInt32 adresaKod, GInt16 aktivita) {
			GInsertUpdateBuilder iub = new GInsertUpdateBuilder();

			iub.AddKey("adresni_misto_kod", adresaKod);
			iub.AddDirect("dat_zmena", DBC.Sysdate);
			iub.Add("zmenu_prov", SessionInfo.IxsZmp);
			iub.Add("aktivita", aktivita);

			iub.RunUpdate(Database, "szrsadr", true, false);
		}
		#endregion ZmenAktivitu

		#region VytvorFiltrySeznamuAdresTextSearch

		/// <summary>
		/// Vytvoří filtry pro seznam adres.
		/// </summary>
		/// <param name="filters">Filtry</param>
		private GWhereBuilder VytvorFiltrySeznamuAdres(params GFilter<ColSzrsadr>[] filters) {
			GWhereBuilder wb = new GWhereBuilder();

			foreach (GFilter<ColSzrsadr> filter in filters) {
				GWhere where = new GWhere(filter);
				switch (filter.FilterId) {
				case ColSzrsadr.obec_nazev:
					if (filter.Value.ToString() != "") {
						where.SetTextWhereWithQM("EXISTS (SELECT szrsobe.obec_kod FROM vas.szrsobe szrsobe WHERE szrsobe.obec_kod = szrsadr.obec_kod AND szrsobe.cs_obec_nazev = ? AND szrsobe.aktivita = 100 )", MakeCs(where.FirstOperatorValue.Value as GString));
					}
					else {
						filter.Enabled = false;
					}
					break;				
				case ColSzrsadr.ulice_nazev:
					if (filter.Value.ToString() != "") {
						where.SetTextWhereWithQM("EXISTS (SELECT szrsuli.ulice_kod FROM vas.szrsuli szrsuli WHERE szrsuli.ulice_kod = szrsadr.ulice_kod AND szrsuli.cs_ulice_nazev = ? AND szrsuli.aktivita = 100 )", MakeCs(where.FirstOperatorValue.Value as GString));
					}
					else {
						filter.Enabled = false;
					}
					break;
				case ColSzrsadr.cast_obce_nazev:
					if (filter.Value.ToString() != "") {
						where.SetTextWhereWithQM("EXISTS (SELECT szrsobc.cast_obce_kod FROM vas.szrsobc szrsobc WHERE szrsobc.cast_obce_kod = szrsadr.cast_obce_kod AND szrsobc.cs_cast_obce_nazev = ?  AND szrsobc.aktivita = 100)", MakeCs(where.FirstOperatorValue.Value as GString));
					}
					else {
						filter.Enabled = false;
					}
					break;				
				
				default:
					where.Column = "szrsadr." + filter.FilterId.ToString();
					break;
				}
				wb.Add(where);
			}

			return wb;
		}
		#endregion VytvorFiltrySeznamuAdresTextSearch

		// GENERED CODE START

		#region IGSzrsadr Members

		#region SeznamAdres

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "524.20.0.0")]
		[GTransactionException(21900004, 21900004)]
		GSzrsadrDsDataSet IGSzrsadr.SeznamAdres(GInt32 adresaKod, GFilter<ColSzrsadr>[] filters) {
			return this.SeznamAdres(adresaKod, filters, true);
		}
		
		/// <summary>
		/// Načtěte seznam adres
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "524.20.0.0")]
		[GTransactionException(21900004, 21900004)]
		public GSzrsadrDsDataSet SeznamAdres(GInt32 adresaKod, GFilter<ColSzrsadr>[] filters, bool newTransaction = false) {
			try {
				if (newTransaction) {
					ReinitServerContext();
				}
				return Trans_SeznamAdres(adresaKod, filters);
			}
			catch (GException) {
				throw;
			}
			catch (Exception ex) {
				throw new GException(21900004, 21900004, ex);
			}
			finally {
				if (newTransaction) {
					this.CondDbDisconnect();
				}
			}
		}
		#endregion

		#region Pocetadres

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "524.20.0.0")]
		[GTransactionException(21900031, 21900004)]
		GInt32 IGSzrsadr.PocetAdres(GFilter<ColSzrsadr>[] filters) {
			return this.PocetAdres(filters, true);
		}
		
		/// <summary>
		/// Počet adres
		/// </summary>
		/// <param name="filters">Filtr</param>
		/// <returns>Počet adres ve filtru</returns>
		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "524.20.0.0")]
		[GTransactionException(21900031, 21900004)]
		public GInt32 PocetAdres(GFilter<ColSzrsadr>[] filters, bool newTransaction = false) {
			try {
				if (newTransaction) {
					ReinitServerContext();
				}
				return Trans_PocetAdres(filters);
			}
			catch (GException) {
				throw;
			}
			catch (Exception ex) {
				throw new GException(21900031, 21900004, ex);
			}
			finally {
				if (newTransaction) {
					this.CondDbDisconnect();
				}
			}
		}
		#endregion

		#region ZmenAktivitu

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "524.20.0.0")]
		[GTransactionException(21900016, 21900012)]
		void IGSzrsadr.ZmenAktivitu(GInt32 adresaKod, GInt16 aktivita) {
			this.ZmenAktivitu(adresaKod, aktivita, true);
		}
		
		/// <summary>
		///  Změnit aktivitu adresy.<para/>Bez transakce
		///</summary>
		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "524.20.0.0")]
		[GTransactionException(21900016, 21900012)]
		public void ZmenAktivitu(GInt32 adresaKod, GInt16 aktivita, bool newTransaction = false) {
			try {
				if (newTransaction) {
					ReinitServerContext();
				}
				Trans_Commit_ZmenAktivitu(adresaKod, aktivita);
				if (newTransaction) {
					Commit();
				}
			}
			catch (GException) {
				if (newTransaction) {
					Rollback();
				}
				throw;
			}
			catch (Exception ex) {
				if (newTransaction) {
					Rollback();
				}
				throw new GException(21900016, 21900012, ex);
			}
			finally {
				if (newTransaction) {
					this.CondDbDisconnect();
				}
			}
		}
		#endregion

		#endregion
	}
	// GENERED CODE END
}
