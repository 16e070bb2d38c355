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

	public class GSzrsobj : GAppLogic, IGSzrsobj, Telvovio.General.GeneratedBy.GALServerGenerator482 {
		// GENERED CODE END

		#region Trans_Commit_Uloz
		// **********************************
		// Trans_Commit_Uloz
		// **********************************

		/// <summary>
		/// Ulož data do tabulky szrsobj.
		/// </summary>
		/// <param name="sobj_kod"></param>
		/// <param name="mom_kod"></param>
		/// <param name="cast_obce_kod"></param>
		/// <param name="aktivita"></param>
		[GTransactionException(39900001, 39900001)]
		private void Trans_Commit_Uloz(GInt32 sobj_kod, GInt32 mom_kod, GInt32 cast_obce_kod, GInt16 aktivita, GDecimal id_budovy_iskn) {
			GInsertUpdateBuilder ib = new GInsertUpdateBuilder();
			ib.AddKey("sobj_kod", sobj_kod);
		
			ib.Add("mom_kod", mom_kod);
			ib.Add("cast_obce_kod", cast_obce_kod);

			ib.AddDirect("cas_odpovedi", DBC.Sysdate);
			ib.Add("aktivita", aktivita);
			ib.AddDirect("dat_zmena", DBC.Sysdate);
			ib.Add("zmenu_prov", SessionInfo.IxsZmp);
			ib.Add("id_budovy_iskn", id_budovy_iskn);
		
			ib.RunInsertOrUpdate(Database, "szrsobj", true);
		
		}

		#endregion Trans_Commit_Uloz

		// **********************************
		// ClientServer methods
		// **********************************
		



		// GENERED CODE START

		#region IGSzrsobj Members

		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "482.69.0.0")]
		[GTransactionException(39900001, 39900001)]
		void IGSzrsobj.Uloz(GInt32 sobj_kod, GInt32 mom_kod, GInt32 cast_obce_kod, GInt16 aktivita, GDecimal id_budovy_iskn) {
			this.Uloz(sobj_kod, mom_kod, cast_obce_kod, aktivita, id_budovy_iskn, true);
		}
		#endregion

		
		/// <summary>
		///  Ulož data do tabulky szrsobj.<para/>Bez transakce
		///</summary>
		[System.Diagnostics.DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("GALServerGenerator482", "482.69.0.0")]
		[GTransactionException(39900001, 39900001)]
		public void Uloz(GInt32 sobj_kod, GInt32 mom_kod, GInt32 cast_obce_kod, GInt16 aktivita, GDecimal id_budovy_iskn, bool newTransaction = false) {
			try {
				if (newTransaction) {
					ReinitServerContext();
				}
				Trans_Commit_Uloz(sobj_kod, mom_kod, cast_obce_kod, aktivita, id_budovy_iskn);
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
				throw new GException(39900001, 39900001, ex);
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
