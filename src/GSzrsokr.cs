/*
 * Loads rows of the vas.szrsokr table into a typed data table, filtered by caller-supplied filters
 * and sorted by okres_kod. When newTrans is true, the method reinitialises the server context
 * first and disconnects at the end; otherwise it runs in the caller's current context.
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

	public class GSzrsokr : GAppLogic, IGSzrsokr {
		

		#region NactiSeznam

		public GSzrsokrDataset.SeznamDataTable NactiSeznam(bool newTrans, params GFilter<ColSzrsokr>[] filters)
		{
			// The null check sits outside the try, so this argument exception reaches the caller
			// unwrapped.
			if (filters == null) 
			{
				throw new GArgumentNullException(24557001, "filters");
			}

			GSzrsokrDataset.SeznamDataTable dt = new GSzrsokrDataset.SeznamDataTable();

			try
			{
				if (newTrans)
				{
					ReinitServerContext();
				}

                GWhereBuilder wb = VytvorWhere(filters);

				this.FillDataTable(dt,
					@"SELECT okres_kod, okres_nazev, vusc_kod, cas_odpovedi, aktivita, dat_zmena, zmenu_prov, cs_okres_nazev FROM vas.szrsokr szrsokr WHERE ", wb, @" ORDER BY okres_kod"
					);
			}
			catch (Exception ex) 
			{
				// Every failure inside the try, including one already of type GException, is
				// wrapped in a new GException.
				throw new GException(24557002, 24557001, ex);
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

		
		// **********************************
		// ClientServer methods
		// **********************************
		



		// GENERED CODE START

		#region IGSzrsokr Members

		#region NactiSeznam
		#endregion

		#endregion
	}
	// GENERED CODE END
}
