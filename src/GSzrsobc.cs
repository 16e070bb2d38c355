/*
 * Reads rows of vas.szrsobc matching the caller's filters into a new data table, ordered by
 * obec_kod and then cast_obce_kod.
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

	public class GSzrsobc : Telvovio.General.ApplicationServer.GAppLogic, Telvovio.SzrRuian.Interface.IGSzrsobc
	{
		/// <summary>
		/// Poskytne nactene data objektu Szrsobc.
		/// </summary>
		/// <param name="newTrans">Zda zplatnit nebo ne novou transakci.</param>
		/// <param name="filters">Filtry kole.</param>
		/// <returns>Datovy objekt.</returns>
		public Telvovio.SzrRuian.Interface.GSzrsobcDataset.SeznamDataTable VratPrehled(bool newTrans, params Telvovio.General.GFilter<Telvovio.SzrRuian.Interface.ColSzrsobc>[] filters)
		{
			// Only an explicit null array is rejected. A call with no filters passes an empty
			// array, and because this check sits before the try block, the error is not wrapped.
			if (filters == null)
				throw new Telvovio.General.GArgumentNullException(Resources.PRD_ServerLogicEx3RetId, "filters");

			Telvovio.SzrRuian.Interface.GSzrsobcDataset.SeznamDataTable retDbl = new Telvovio.SzrRuian.Interface.GSzrsobcDataset.SeznamDataTable();

			try
			{
				if (newTrans) ReinitServerContext();

				GWhereBuilder whbld = VytvorWhere(filters);
				FillDataTable(retDbl, "SELECT cast_obce_kod, cast_obce_nazev, obec_kod, cas_odpovedi, aktivita, dat_zmena, zmenu_prov FROM vas.szrsobc szrsobc WHERE ", whbld, " ORDER BY obec_kod,cast_obce_kod");
			}
			catch (Exception ex)
			{
				// Any failure during reinit, building the where clause or the query is rethrown as
				// a GException that holds the original.
				throw new Telvovio.General.GException(Resources.PRD_ServerLogicEx4RetId, Resources.PRD_ServerLogicEx2RetId, ex);
			}
			finally
			{
				// Disconnects only when this call reinitialized the context; with newTrans false,
				// the caller's context stays open.
				if (newTrans) CondDbDisconnect();
			}

			return retDbl;
		}
	}
}
