/*
 * Reads rows of vas.szrsvuc matching the caller's filters into a new data table, ordered by
 * vusc_kod.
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

	public class GSzrsvuc : Telvovio.General.ApplicationServer.GAppLogic, Telvovio.SzrRuian.Interface.IGSzrsvuc
	{
		/// <summary>
		/// Poskytne nactene data objektu Szrsvuc.
		/// </summary>
		/// <param name="newTrans">Zda zplatnit nebo ne novou transakci.</param>
		/// <param name="filters">Filtry kole.</param>
		/// <returns>Datovy objekt.</returns>
		public Telvovio.SzrRuian.Interface.GSzrsvucDataset.SeznamDataTable NactiSeznam(bool newTrans, params Telvovio.General.GFilter<Telvovio.SzrRuian.Interface.ColSzrsvuc>[] filters)
		{
			// An explicit null array is rejected before the try block, so this exception is not
			// wrapped; calling with no filters passes an empty array.
			if (filters == null)
				throw new Telvovio.General.GArgumentNullException(Resources.PRD_ServerLogicEx13RetId, "filters");

			Telvovio.SzrRuian.Interface.GSzrsvucDataset.SeznamDataTable retDbl = new Telvovio.SzrRuian.Interface.GSzrsvucDataset.SeznamDataTable();

			try
			{
				if (newTrans) ReinitServerContext();

				GWhereBuilder whbld = VytvorWhere(filters);
				FillDataTable(retDbl, "SELECT vusc_kod, vusc_nazev, region_kod, cas_odpovedi, aktivita, dat_zmena, zmenu_prov FROM vas.szrsvuc szrsvuc WHERE ", whbld, " ORDER BY vusc_kod");
			}
			catch (Exception ex)
			{
				// Failures from reinit, filter building or the query are rethrown as a GException
				// with the original inside.
				throw new Telvovio.General.GException(Resources.PRD_ServerLogicEx14RetId, Resources.PRD_ServerLogicEx7RetId, ex);
			}
			finally
			{
				// Disconnects only when newTrans made this call reinitialize the context.
				if (newTrans) CondDbDisconnect();
			}

			return retDbl;
		}
	}
}
