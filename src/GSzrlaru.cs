namespace Telvovio.SzrRuian.Server
{
	using System;
	using Telvovio.General;
	using Telvovio.General.SqlParser;
	using Telvovio.Support.Database;
	using Telvovio.General.ApplicationServer;
	using Telvovio.SzrRuian.Interface;

	using DBC = Telvovio.Support.Database.DBConst;
	using FKT = Telvovio.General.ApplicationServer.GStoredProcedure.GFunctions;

	// GENERED CODE START

	public class GSzrlaru : GAppLogic, IGSzrlaru, Telvovio.General.GeneratedBy.GALServerGenerator482 {

		#region NactiSeznam

		/// <summary>
		/// Načtěte seznam verzí RUIAN
		/// </summary>
		/// <param name="filters">Filtry</param>
		/// <returns>Tabulka se seznamem stažených dávek RUIAN</returns>
		public GSzrlaruDataset.SeznamDataTable NactiSeznam(params GFilter<ColSzrlaru>[] filters) {
			return NactiSeznam( true, filters);
		}
	
		/// <summary>
		/// Načtěte seznam verzí RUIAN
		/// </summary>
		/// <param name="filters">Filtry</param>
		/// <returns>Tabulka se seznamem stažených dávek RUIAN</returns>
		public GSzrlaruDataset.SeznamDataTable NactiSeznam(bool newTrans, params GFilter<ColSzrlaru>[] filters) {
			if (filters == null)
			{
				throw new GArgumentNullException(21900028, "filters");
			}

			GSzrlaruDataset.SeznamDataTable dt = new GSzrlaruDataset.SeznamDataTable();

			try
			{
				if (newTrans)
				{
					ReinitServerContext();
				}

				GWhereBuilder wb = VytvorWhere(filters);

				this.FillDataTable(dt,
					@"SELECT davka, soubor, verze_algoritmu, verze_db_txt, vysl_zprac, dat_zmena, zmenu_prov FROM vas.szrlaru szrlaru WHERE ", wb, @" ORDER BY dat_zmena DESC"
					);
			}
			catch (Exception ex)
			{
				throw new GException(21900029, 21900015, ex);
			}
			finally
			{
				if (newTrans)
				{
					this.CondDbDisconnect();
				}
			}
		
			return dt;
		}

		#endregion NactiSeznam

		#region Uloz

		/// <summary>
		///  Uložení informací o stažených RUIAN daávkách
		///</summary>
		public void Uloz(GString davka, GString soubor, GInt16 vysl_zprac) {
			String verzeAlg = "20140409";
			String verzeTxt = ServerContext.GetSessionInfo().VerzeDb.ToString() + "."  + ServerContext.GetSessionInfo().SubVerzeDb.ToString() + "." + ServerContext.GetSessionInfo().SubVerzeAdz.ToString();
			if (ServerContext.TestMinDbVersion(372, 3, 9)) {
				this.Uloz(davka, soubor, verzeAlg, verzeTxt, vysl_zprac);
			}
		}
	
		/// <summary>
		/// Ulož data do tabulky szrlaru.	
		/// </summary>
		/// <param name="davka"></param>
		/// <param name="soubor"></param>
		/// <param name="verze_algoritmu"></param>
		/// <param name="verze_db_txt"></param>
		/// <param name="vysl_zprac"></param>
		[GTransactionException(21900030, 21900016)]
		public void Trans_Commit_Uloz(GString davka, GString soubor, GString verze_algoritmu, GString verze_db_txt, GInt16 vysl_zprac) {
			GInsertUpdateBuilder ib = new GInsertUpdateBuilder();

			ib.Add("davka", davka);
			ib.Add("soubor", soubor);
			ib.Add("verze_algoritmu", verze_algoritmu);
			ib.Add("verze_db_txt", verze_db_txt);
			ib.Add("vysl_zprac", vysl_zprac);
			ib.AddDirect("dat_zmena", DBC.Sysdate);
			ib.Add("zmenu_prov", SessionInfo.IxsZmp);

			ib.RunInsert(Database, "szrlaru", true);
		}

		#endregion Uloz
		
	
		// **********************************
		// ClientServer methods
		// **********************************
		



		// GENERED CODE START

		#region IGSzrslaru Members

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "488.8.0.0")]
		[GTransactionException(21900030, 21900016)]
		void IGSzrlaru.Uloz(GString davka, GString soubor, GString verze_algoritmu, GString verze_db_txt, GInt16 vysl_zprac) {
			this.Uloz(davka, soubor, verze_algoritmu, verze_db_txt, vysl_zprac, true);
		}
		#endregion

		
		/// <summary>
		///  Ulož data do tabulky szrlaru.<para/>Bez transakce
		///</summary>
		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "488.8.0.0")]
		[GTransactionException(21900030, 21900016)]
		public void Uloz(GString davka, GString soubor, GString verze_algoritmu, GString verze_db_txt, GInt16 vysl_zprac, bool newTransaction = false) {
			try {
				if (newTransaction) {
					ReinitServerContext();
				}
				Trans_Commit_Uloz(davka, soubor, verze_algoritmu, verze_db_txt, vysl_zprac);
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
				throw new GException(21900030, 21900016, ex);
			}
			finally {
				if (newTransaction) {
					this.CondDbDisconnect();
				}
			}
		}
	}
	// GENERED CODE END
}
