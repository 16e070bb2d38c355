/*
 * Returns rows of the vas.szrssta table as a typed data table, filtered by caller-supplied filters
 * and sorted by stat_kod.
 */
namespace Telvovio.SzrRuian.Server
{
	using System;
	using Telvovio.General;
	using Telvovio.General.SqlParser;
	using Telvovio.Support.Database;
	using Telvovio.General.ApplicationServer;
	using Telvovio.SzrRuian.Interface;
	
	using FKT = Telvovio.General.ApplicationServer.GStoredProcedure.GFunctions;

	// GENERED CODE START

	public class GSzrssta : GAppLogic, IGSzrssta {
		

		#region VratPrehled

		public GSzrsstaDataset.SeznamDataTable VratPrehled(bool newTrans, params GFilter<ColSzrssta>[] filters) {
			// Thrown before the try, so the catch below does not wrap it.
			if (filters == null)
			{
				throw new GArgumentNullException(24557009, "filters");
			}

			GSzrsstaDataset.SeznamDataTable dt = new GSzrsstaDataset.SeznamDataTable();

			try
			{
				// Both this reinitialisation and the disconnect in finally depend on newTrans, so
				// false leaves connection handling to the caller.
				if (newTrans)
				{
					ReinitServerContext();
				}

				GWhereBuilder wb = VytvorWhere(filters);

				this.FillDataTable(dt,
					@"SELECT stat_kod, stat_nazev, cas_odpovedi, aktivita, dat_zmena, zmenu_prov FROM vas.szrssta szrssta WHERE ", wb, @" ORDER BY stat_kod"
					);
			}
			catch (Exception ex)
			{
				// Wraps any failure from building the filter or running the query, GException
				// included.
				throw new GException(24557010, 24557005, ex);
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

		#endregion VratPrehled

		
		// **********************************
		// ClientServer methods
		// **********************************
		



		// GENERED CODE START

		#region IGSzrssta Members

		#region VratPrehled
		#endregion

		#endregion
	}
	// GENERED CODE END
}
