/*
 * Reads rows of vas.szrsuli matching the caller's filters into a new data table, ordered by
 * obec_kod and then ulice_kod.
 */
namespace Telvovio.SzrRuian.Server
{
	using System;
	using System.CodeDom.Compiler;
	using System.Xml.Serialization;

	using Telvovio.Iszr.Interface;
	using Telvovio.Iszr.Server;

	using Telvovio.General;
	using Telvovio.General.ApplicationServer;
	using Telvovio.General.ApplicationServer.DbObjectMetadata;

	using Telvovio.SzrRuian.Interface;
	using Telvovio.SzrRuian.Server.Properties;

	public class GSzrsuli : Telvovio.General.ApplicationServer.GAppLogic, Telvovio.SzrRuian.Interface.IGSzrsuli
	{
		/// <summary>
		/// Poskytne nactene data objektu Szrsuli.
		/// </summary>
		/// <param name="newTrans">Zda zplatnit nebo ne novou transakci.</param>
		/// <param name="filters">Filtry kole.</param>
		/// <returns>Datovy objekt.</returns>
		public Telvovio.SzrRuian.Interface.GSzrsuliDataset.SeznamDataTable NactiSeznam(bool newTrans, params Telvovio.General.GFilter<Telvovio.SzrRuian.Interface.ColSzrsuli>[] filters)
		{
			// A call without filters gets an empty params array and passes this check; only an
			// explicit null is rejected, and this exception is not wrapped.
			if (filters == null)
				throw new Telvovio.General.GArgumentNullException(Resources.PRD_ServerLogicEx5RetId, "filters");

			Telvovio.SzrRuian.Interface.GSzrsuliDataset.SeznamDataTable retDbl = new Telvovio.SzrRuian.Interface.GSzrsuliDataset.SeznamDataTable();

			try
			{
				if (newTrans) ReinitServerContext();

				GWhereBuilder whbld = VytvorWhere(filters);
				FillDataTable(retDbl, "SELECT ulice_kod, ulice_nazev, obec_kod, cas_odpovedi, aktivita, dat_zmena, zmenu_prov FROM vas.szrsuli szrsuli WHERE ", whbld, " ORDER BY obec_kod,ulice_kod");
			}
			catch (Exception ex)
			{
				// Failures from reinit, the where clause or the query are rethrown as a GException
				// holding the original.
				throw new Telvovio.General.GException(Resources.PRD_ServerLogicEx6RetId, Resources.PRD_ServerLogicEx3RetId, ex);
			}
			finally
			{
				// The disconnect pairs with the reinit above and runs only when newTrans is true.
				if (newTrans) CondDbDisconnect();
			}

			return retDbl;
		}
	}
}
