/*
 * Reads rows of vas.szrsobe matching the caller's filters into a new data table, ordered by
 * obec_kod. Unlike NactiObce in GRuianPrvky, it applies no zmenu_prov marker and adds no vusc_kod
 * subquery.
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

	public class GSzrsobe : Telvovio.General.ApplicationServer.GAppLogic, Telvovio.SzrRuian.Interface.IGSzrsobe
	{
		/// <summary>
		/// Poskytne nactene data objektu Szrsobe.
		/// </summary>
		/// <param name="newTrans">Zda zplatnit nebo ne novou transakci.</param>
		/// <param name="filters">Filtry kole.</param>
		/// <returns>Datovy objekt.</returns>
		public Telvovio.SzrRuian.Interface.GSzrsobeDataset.SeznamDataTable VratPrehled(bool newTrans, params Telvovio.General.GFilter<Telvovio.SzrRuian.Interface.ColSzrsobe>[] filters)
		{
			// Only a null array is rejected, outside the try block, so this exception reaches the
			// caller unwrapped.
			if (filters == null)
				throw new Telvovio.General.GArgumentNullException(Resources.PRD_ServerLogicEx7RetId, "filters");

			Telvovio.SzrRuian.Interface.GSzrsobeDataset.SeznamDataTable retDbl = new Telvovio.SzrRuian.Interface.GSzrsobeDataset.SeznamDataTable();

			try
			{
				if (newTrans) ReinitServerContext();

				GWhereBuilder whbld = VytvorWhere(filters);
				FillDataTable(retDbl, "SELECT obec_kod, obec_nazev, okres_kod, pou_kod, cas_odpovedi, aktivita, dat_zmena, zmenu_prov FROM vas.szrsobe szrsobe WHERE ", whbld, " ORDER BY obec_kod");
			}
			catch (Exception ex)
			{
				// Every other failure is wrapped in a GException that keeps the original as its
				// inner exception.
				throw new Telvovio.General.GException(Resources.PRD_ServerLogicEx8RetId, Resources.PRD_ServerLogicEx4RetId, ex);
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
