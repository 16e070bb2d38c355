/*
 * Refreshes district and municipality records in the local database from answers of a remote
 * register service. CtiOkresy and CtiObce each work in three passes. First they load the rows to
 * refresh, send one request per row and keep the request id the service returns in that row. After
 * a fixed wait they read each answer back from the service's answer queue by that id and copy the
 * higher-level codes and names into the rows. Finally the rows are written through the Uloz
 * methods, each save in its own transaction, so rows saved before a failure stay saved.
 */
#pragma warning disable 1591

namespace Telvovio.SzrRuian.Server
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Xml.Serialization;

	using Telvovio.General;
	using Telvovio.General.ApplicationServer;
	using Telvovio.General.ApplicationServer.DbObjectMetadata;

	using Telvovio.SzrRuian.Interface;
	using Telvovio.SzrRuian.Server.Properties;

    using Iszr.Interface;
    using Iszr.Server;

	/// <summary>
	/// Declares no fields. The service configuration m_iszrConfig and the database context come
	/// through GRuianCommon, and every read or save method here opens and closes a context of its
	/// own only when its flag asks for it.
	/// </summary>
	public class GRuianPrvky : GRuianCommon, Telvovio.SzrRuian.Interface.IGRuianPrvky, Telvovio.General.GeneratedBy.GALServerGenerator482
	{

		/// <summary>
		/// Returns "ok" once every loaded district has passed all three loops. An exception from
		/// any request, queue read or save ends the run and propagates. Districts with code 0 or
		/// below are never touched, because NactiOkresy does not load them.
		/// </summary>
		public string CtiOkresy()
		{
			// Passing true makes the load reinitialize its own server context and disconnect again
			// before any request is sent.
			GSzrsokrDataset.SeznamDataTable dt = NactiOkresy(true);

			//request
			RuianCtiPrvekOkres2ResponseType iszrResponse;
			foreach (GSzrsokrDataset.SeznamRow row in dt.Rows)
			{
				// The immediate response is used only for its request id. The district data itself
				// is taken later from the queue.
				iszrResponse = CtiPrvekOkres(row.okres_kod);
				// The id is kept in the row itself, so the second loop needs no separate lookup.
				// If a response has no OdpovedInfo, this line throws before any district has been
				// saved.
				row.iszr_id = new Telvovio.General.GString(iszrResponse.OdpovedInfo.IszrZadostId);
			}
			// The wait sits between sending all requests and reading any answer, so a larger table
			// adds requests but not extra waiting.
			System.Threading.Thread.Sleep(20000); //napetataj na 20s - otevru-li dvakrat rychle ajax v prohlizeci, padne to. na jednicku rychle to projde
			//load from front
			foreach (GSzrsokrDataset.SeznamRow row in dt.Rows)
			{
				// Each row's answer is read exactly once, with no retry.
				iszrResponse = CtiPrvekOkresAsync(row.iszr_id);
				// An empty answer has no RuianOdpoved: a district whose answer was not ready or did
				// not succeed keeps the higher unit code it was loaded with.
				if (iszrResponse.RuianOdpoved != null)
					row.vusc_kod = new Telvovio.General.GInt16(iszrResponse.RuianOdpoved.RuianCtiPrvekOkres2DataResponse.Okres.Vusc.Kod);
			}

			//save to db
			foreach (GSzrsokrDataset.SeznamRow row in dt.Rows)
			{
				// Every loaded district is written, including those whose answer was empty, so
				// dat_zmena and zmenu_prov are restamped for all of them. Each call commits on its
				// own.
				UlozOkres(row.okres_kod, row.vusc_kod, true);
			}
			// The same text is returned whether or not any answer carried data.
			return "ok";
		}

		/// <summary>
		/// Follows the same pattern as CtiOkresy with a shorter wait. Unlike CtiOkresy, it saves a
		/// municipality only when its answer arrived, and each answer writes three tables.
		/// </summary>
		public string CtiObce()
		{
			// vusc_kod is filled by a subquery on the district table, and the orp save below
			// writes that value. An earlier CtiOkresy run therefore decides the higher unit code
			// the orp rows receive.
			GSzrsobeDataset.SeznamDataTable dt = NactiObce(true);

			RuianCtiPrvekObec2ResponseType iszrResponse;
			foreach (GSzrsobeDataset.SeznamRow row in dt.Rows)
			{
				// As for districts, only the request id from this immediate response is kept.
				iszrResponse = CtiPrvekObec(row.obec_kod);
				row.iszr_id = new Telvovio.General.GString(iszrResponse.OdpovedInfo.IszrZadostId);
			}
			System.Threading.Thread.Sleep(10000); //napetataj na 10s - otevru-li dvakrat rychle ajax v prohlizeci, padne to. na jednicku rychle to projde
			//load from front
			foreach (GSzrsobeDataset.SeznamRow row in dt.Rows)
			{
				iszrResponse = CtiPrvekObecAsync(row.iszr_id);
                if (iszrResponse.RuianOdpoved != null) //na testovacim iszr core to vraci iszrresult core.14 - Autorizační údaje jsou prázdné, ale tato odpověď se v produkci vrací
                {
                    // All six values come from the Pou element and its nested Orp. If any step of
                    // that path is null, this row throws; later rows are not processed, while rows
                    // saved before it remain committed.
                    row.pou_kod = new Telvovio.General.GInt16(iszrResponse.RuianOdpoved.RuianCtiPrvekObec2DataResponse.Obec.Pou.Kod);
                    row.pou_nazev = new Telvovio.General.GString(iszrResponse.RuianOdpoved.RuianCtiPrvekObec2DataResponse.Obec.Pou.Nazev);
                    row.orp_kod = new Telvovio.General.GInt16(iszrResponse.RuianOdpoved.RuianCtiPrvekObec2DataResponse.Obec.Pou.Orp.Kod);
                    row.orp_nazev = new Telvovio.General.GString(iszrResponse.RuianOdpoved.RuianCtiPrvekObec2DataResponse.Obec.Pou.Orp.Nazev);
                    // orp_obec_kod and pou_obec_kod come from SpravniObecKod of the orp and of the
                    // pou. They end up in the obec_kod column of szrsorp and szrspou respectively.
                    row.orp_obec_kod = new Telvovio.General.GInt32(iszrResponse.RuianOdpoved.RuianCtiPrvekObec2DataResponse.Obec.Pou.Orp.SpravniObecKod);
                    row.pou_obec_kod = new Telvovio.General.GInt32(iszrResponse.RuianOdpoved.RuianCtiPrvekObec2DataResponse.Obec.Pou.SpravniObecKod);

                    // The saves run in this order: the orp row first, then the pou row that
                    // carries that orp code, then the municipality row that carries the pou code.
                    // Each save commits separately, so a failure in a later one leaves the earlier
                    // ones written.
                    UlozOrp(row.orp_kod, row.orp_nazev, row.vusc_kod, row.orp_obec_kod, true);
                    UlozPou(row.pou_kod, row.pou_nazev, row.orp_kod, row.pou_obec_kod, true);
                    UlozObec(row.obec_kod, row.pou_kod, true);
                }
			}
            // Returns "ok" even when no answer arrived and nothing was saved.
            return "ok";
        }

        /// <summary>
        /// Sends one district read through a new service object configured with m_iszrConfig and
        /// returns the service's immediate response.
        /// </summary>
        RuianCtiPrvekOkres2ResponseType CtiPrvekOkres(Telvovio.General.GInt16 okresKod)
        {
            // The request below asks for every item of the district and of its Vusc. Each
            // VsechnyInformaceSpecified flag is set to true alongside VsechnyInformace, following
            // the XmlSerializer pattern in which an optional value is written only when its
            // Specified companion is true.
            RuianCtiPrvekOkres2Type req = new RuianCtiPrvekOkres2Type();
            GIszrRuianCtiPrvekOkres2 webService = new GIszrRuianCtiPrvekOkres2();
            webService.SetConfig(m_iszrConfig);

            //autorizace
            if (req.AutorizaceInfo == null) req.AutorizaceInfo = new AutorizaceType1() { SeznamUdaju = "" };

            //zadost
            req.Zadost = new RuianCtiPrvekOkres2TypeZadost() { RuianCtiPrvekOkres2Data = new CtiOkresDotazType() { Kod = okresKod, PozadovaneUdaje = new OkresPolozkyType() { VsechnyInformaceSpecified = true, VsechnyInformace = true, Vusc = new VuscPolozkyBaseType() { VsechnyInformaceSpecified = true, VsechnyInformace = true } }} };

            return webService.IszrRuianCtiPrvekOkres2(req);
        }
        /// <summary>
        /// Reads the queued answer for one request id and returns the first district response found
        /// in it. When the status is neither OK nor OKWithWarnings, or no such object is present,
        /// the method returns the new empty response created below. It never returns null, so
        /// callers test RuianOdpoved instead.
        /// </summary>
        RuianCtiPrvekOkres2ResponseType CtiPrvekOkresAsync(Telvovio.General.GString iszrId)
        {
            GIszrAsyncOdpovedZFronty fronta = new GIszrAsyncOdpovedZFronty();
            IszrAsyncOdpovedZFrontyType req = new IszrAsyncOdpovedZFrontyType();
            RuianCtiPrvekOkres2ResponseType ret = new RuianCtiPrvekOkres2ResponseType();

            fronta.SetConfig(m_iszrConfig);

            req.Zadost = new IszrAsyncOdpovedZFrontyTypeZadost() { IszrAsyncOdpovedZFrontyData = new IszrAsyncOdpovedZFrontyTypeZadostIszrAsyncOdpovedZFrontyData() { IszrZadostId = iszrId } };

            IszrAsyncOdpovedZFrontyResponseTypeGINIS response = fronta.IszrAsyncOdpovedZFrontyParsed(req);

            // A warning status counts as success, so answers with warnings are used exactly like
            // OK ones.
            if (response.IszrResult.OdpovedInfo.Status.VysledekKod == VysledekKodType.OK || response.IszrResult.OdpovedInfo.Status.VysledekKod == VysledekKodType.OKWithWarnings)
            {
                if (response.ObjectResults != null)
                {
                    // ObjectResults is treated as an object array. The scan stops at the first
                    // element of the district response type and ignores any other objects.
                    foreach (var item in response.ObjectResults as object[])
                    {
                        if (item is RuianCtiPrvekOkres2ResponseType)
                        {
                            ret = item as RuianCtiPrvekOkres2ResponseType;
                            break;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Works like CtiPrvekOkres for one municipality. It also asks for every item of the
        /// municipality's Pou and of that Pou's Orp, which CtiObce reads from the answer.
        /// </summary>
        RuianCtiPrvekObec2ResponseType CtiPrvekObec(Telvovio.General.GInt32 obecKod)
        {
            RuianCtiPrvekObec2Type req = new RuianCtiPrvekObec2Type();
            GIszrRuianCtiPrvekObec2 webService = new GIszrRuianCtiPrvekObec2();
            webService.SetConfig(m_iszrConfig);

            //autorizace
            if (req.AutorizaceInfo == null) req.AutorizaceInfo = new AutorizaceType1() { SeznamUdaju = "" };

            //zadost
            req.Zadost = new RuianCtiPrvekObec2TypeZadost() { RuianCtiPrvekObec2Data = new CtiObecDotazType() { Kod = obecKod, PozadovaneUdaje = new ObecPolozkyType() { VsechnyInformaceSpecified = true, VsechnyInformace = true, Pou = new PouPolozkyBaseType() { VsechnyInformaceSpecified = true, VsechnyInformace = true, Orp = new OrpPolozkyBaseType() { VsechnyInformaceSpecified = true, VsechnyInformace = true } } }} };
            return webService.IszrRuianCtiPrvekObec2(req);
        }

        /// <summary>
        /// Mirrors CtiPrvekOkresAsync but picks the first municipality response. The same status
        /// rule and empty-result fallback apply.
        /// </summary>
        RuianCtiPrvekObec2ResponseType CtiPrvekObecAsync(Telvovio.General.GString iszrId)
        {
            GIszrAsyncOdpovedZFronty fronta = new GIszrAsyncOdpovedZFronty();
            IszrAsyncOdpovedZFrontyType req = new IszrAsyncOdpovedZFrontyType();
            RuianCtiPrvekObec2ResponseType ret = new RuianCtiPrvekObec2ResponseType();

            fronta.SetConfig(m_iszrConfig);

            req.Zadost = new IszrAsyncOdpovedZFrontyTypeZadost() { IszrAsyncOdpovedZFrontyData = new IszrAsyncOdpovedZFrontyTypeZadostIszrAsyncOdpovedZFrontyData() { IszrZadostId = iszrId } };

            IszrAsyncOdpovedZFrontyResponseTypeGINIS response = fronta.IszrAsyncOdpovedZFrontyParsed(req);

            if (response.IszrResult.OdpovedInfo.Status.VysledekKod == VysledekKodType.OK || response.IszrResult.OdpovedInfo.Status.VysledekKod == VysledekKodType.OKWithWarnings)
            {
                if (response.ObjectResults != null)
                {
                    foreach (var item in response.ObjectResults as object[])
                    {
                        if (item is RuianCtiPrvekObec2ResponseType)
                        {
                            ret = item as RuianCtiPrvekObec2ResponseType;
                            break;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Loads every district with a positive code, ordered by code. With newTrans true it
        /// reinitializes the server context first and disconnects in the finally block, even on
        /// failure.
        /// </summary>
        private Telvovio.SzrRuian.Interface.GSzrsokrDataset.SeznamDataTable NactiOkresy(bool newTrans)
        {
            Telvovio.SzrRuian.Interface.GSzrsokrDataset.SeznamDataTable retDbl = new Telvovio.SzrRuian.Interface.GSzrsokrDataset.SeznamDataTable();
            try
            {
                if (newTrans) 
                    ReinitServerContext();

                FillDataTable(retDbl, "SELECT okres_kod, okres_nazev, vusc_kod, cas_odpovedi, aktivita, dat_zmena, zmenu_prov, cs_okres_nazev FROM vas.szrsokr szrsokr WHERE szrsokr.okres_kod > 0 ORDER BY okres_kod",new IGDbType[] { });
            }
            catch (Exception ex)
            {
                // Every failure is wrapped again with code 25600002, including a GException raised
                // by FillDataTable, so callers see one error code for the load.
                throw new Telvovio.General.GException(25600002, Resources.PRD_ServerLogicEx1RetId, ex);
            }
            finally
            {
                if (newTrans)
                    CondDbDisconnect();
            }

            return retDbl;
        }
        /// <summary>
        /// Has the same shape as NactiOkresy but loads municipalities and wraps failures with code
        /// 25600003.
        /// </summary>
        private Telvovio.SzrRuian.Interface.GSzrsobeDataset.SeznamDataTable NactiObce(bool newTrans)
        {
            Telvovio.SzrRuian.Interface.GSzrsobeDataset.SeznamDataTable retDbl = new Telvovio.SzrRuian.Interface.GSzrsobeDataset.SeznamDataTable();
            try
            {
                if (newTrans)
                    ReinitServerContext();

                // Only rows with a positive code whose zmenu_prov equals the fixed marker are
                // loaded, with the higher unit code of their district for the orp.
                FillDataTable(retDbl, "SELECT obec_kod, obec_nazev, okres_kod, pou_kod, (SELECT vusc_kod FROM vas.szrsokr szrsokr WHERE szrsokr.okres_kod = szrsobe.okres_kod) vusc_kod, cas_odpovedi, aktivita, dat_zmena, zmenu_prov FROM vas.szrsobe szrsobe WHERE szrsobe.obec_kod > 0 and szrsobe.zmenu_prov = '0000SZ000007'  ORDER BY obec_kod", new IGDbType[] { });
            }
            catch (Exception ex)
            {
                throw new Telvovio.General.GException(25600003, Resources.PRD_ServerLogicEx4RetId, ex);
            }
            finally
            {
                if (newTrans)
                    CondDbDisconnect();
            }

            return retDbl;
        }

		//commands
		[GTransactionException(25600004, 25600002, typeof(Telvovio.General.GException))]
		private void Trans_Commit_UlozOkres(Telvovio.General.GInt16 okresKod, Telvovio.General.GInt16 vuscKod)
		{
			// Updates the district row keyed by okres_kod: it sets vusc_kod and stamps dat_zmena
			// with the database constant Sysdate and zmenu_prov with the session's IxsZmp. Unlike
			// the three writers below, it calls RunUpdate rather than RunInsertOrUpdate.
			GInsertUpdateBuilder insUpBld = new GInsertUpdateBuilder();
			insUpBld.AddKey("okres_kod", okresKod);
			insUpBld.AddDirect("dat_zmena", Database.DBConst.Sysdate);
			insUpBld.Add("zmenu_prov", SessionInfo.IxsZmp);
            insUpBld.Add("vusc_kod", vuscKod);

			insUpBld.RunUpdate(Database, "szrsokr", true, false);
		}
        [GTransactionException(25600005, 25600003, typeof(Telvovio.General.GException))]
        private void Trans_Commit_UlozOrp(Telvovio.General.GInt16 orpKod, Telvovio.General.GString orpNazev, Telvovio.General.GInt16 vuscKod, Telvovio.General.GInt32 orpObecKod)
        {
            // Inserts or updates the orp row keyed by orp_kod with its name, vusc_kod and
            // orpObecKod in the obec_kod column, plus the same change stamps.
            GInsertUpdateBuilder insUpBld = new GInsertUpdateBuilder();
            insUpBld.AddKey("orp_kod", orpKod);
            insUpBld.AddDirect("dat_zmena", Database.DBConst.Sysdate);
            insUpBld.Add("zmenu_prov", SessionInfo.IxsZmp);
            insUpBld.Add("orp_nazev", orpNazev);
            insUpBld.Add("vusc_kod", vuscKod);
            insUpBld.Add("obec_kod", orpObecKod);

            insUpBld.RunInsertOrUpdate(Database, "szrsorp", true);
        }
        [GTransactionException(25600006, 25600004, typeof(Telvovio.General.GException))]
        private void Trans_Commit_UlozPou(Telvovio.General.GInt16 pouKod, Telvovio.General.GString pouNazev, Telvovio.General.GInt16 orpKod, Telvovio.General.GInt32 pouObecKod)
        {
            // Inserts or updates the pou row keyed by pou_kod. orpKod links it to the orp saved
            // just before it in CtiObce, and pouObecKod goes into obec_kod.
            GInsertUpdateBuilder insUpBld = new GInsertUpdateBuilder();
            insUpBld.AddKey("pou_kod", pouKod);
            insUpBld.AddDirect("dat_zmena", Database.DBConst.Sysdate);
            insUpBld.Add("zmenu_prov", SessionInfo.IxsZmp);
            insUpBld.Add("pou_nazev", pouNazev);
            insUpBld.Add("orp_kod", orpKod);
            insUpBld.Add("obec_kod", pouObecKod);

            insUpBld.RunInsertOrUpdate(Database, "szrspou", true);
        }
        [GTransactionException(25600007, 25600005, typeof(Telvovio.General.GException))]
        private void Trans_Commit_UlozObec(Telvovio.General.GInt32 obecKod, Telvovio.General.GInt16 pouKod)
        {
            // Inserts or updates the municipality row keyed by obec_kod. Only pou_kod and the
            // change stamps are written, so the name and other columns keep their stored values.
            GInsertUpdateBuilder insUpBld = new GInsertUpdateBuilder();
            insUpBld.AddKey("obec_kod", obecKod);
            insUpBld.AddDirect("dat_zmena", Database.DBConst.Sysdate);
            insUpBld.Add("zmenu_prov", SessionInfo.IxsZmp);
            insUpBld.Add("pou_kod", pouKod);

            insUpBld.RunInsertOrUpdate(Database, "szrsobe", true);
        }

        //commands
        /// <summary>
        /// Ulozi data do tabulky okresu v databazi.
        /// </summary>
        /// <param name="okresKod">Buňka 'okres_kod'</param>
        /// <param name="vuscKod">Buňka 'vusc_kod'</param>
        /// <param name="newTransaction">Zda zaplatnit novou transakci.</param>
        [DebuggerNonUserCode, GeneratedCode("GALServerGenerator482", "524.30.0.0")]
		[GTransactionException(25600004, 25600002, typeof(Telvovio.General.GException))]
		public void UlozOkres(Telvovio.General.GInt16 okresKod, Telvovio.General.GInt16 vuscKod, bool newTransaction = false)
		{
			// With newTransaction false, nothing is committed, rolled back or disconnected here,
			// and the update joins the caller's open transaction. CtiOkresy always passes true.
			try
			{
				if (newTransaction) ReinitServerContext();
				Trans_Commit_UlozOkres(okresKod, vuscKod);
				if (newTransaction) Commit();
			}
			catch (Telvovio.General.GException)
			{
				// A GException is rolled back and rethrown unchanged, so its own codes survive.
				// Any other exception is wrapped with the same code pair named in the attribute
				// above the method.
				if (newTransaction) Rollback();
				throw;
			}
			catch (Exception ex)
			{
				if (newTransaction) Rollback();
				throw new Telvovio.General.GException(25600004, 25600002, ex);
			}
			finally
			{
				// The disconnect runs after both commit and rollback, but only for a context this
				// call opened.
				if (newTransaction) CondDbDisconnect();
			}
		}
        /// <summary>
        /// Ulozi data do tabulky orp v databazi.
        /// </summary>
        /// <param name="orpKod">Buňka 'orp_kod'</param>
        /// <param name="orpNazev">Buňka 'orp_nazev'</param>
        /// <param name="vuscKod">Buňka 'vusc_kod'</param>
        /// <param name="orpObecKod">Buňka 'obec_kod'</param>
        /// <param name="newTransaction">Zda zaplatnit novou transakci.</param>
        [DebuggerNonUserCode, GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        [GTransactionException(25600005, 25600003, typeof(Telvovio.General.GException))]
        public void UlozOrp(Telvovio.General.GInt16 orpKod, Telvovio.General.GString orpNazev, Telvovio.General.GInt16 vuscKod, Telvovio.General.GInt32 orpObecKod, bool newTransaction = false)
        {
            // Uses the same transaction handling as UlozOkres, with rollback on any failure when
            // the transaction is its own, and wraps failures that are not GException with codes
            // 25600005 and 25600003.
            try
            {
                if (newTransaction) ReinitServerContext();
                Trans_Commit_UlozOrp(orpKod, orpNazev, vuscKod, orpObecKod);
                if (newTransaction) Commit();
            }
            catch (Telvovio.General.GException)
            {
                if (newTransaction) Rollback();
                throw;
            }
            catch (Exception ex)
            {
                if (newTransaction) Rollback();
                throw new Telvovio.General.GException(25600005, 25600003, ex);
            }
            finally
            {
                if (newTransaction) CondDbDisconnect();
            }
        }
        /// <summary>
        /// Ulozi data do tabulky pou v databazi.
        /// </summary>
        /// <param name="pouKod">Buňka 'pou_kod'</param>
        /// <param name="pouNazev">Buňka 'pou_nazev'</param>
        /// <param name="orpKod">Buňka 'orp_kod'</param>
        /// <param name="pouObecKod">Buňka 'obec_kod'</param>
        /// <param name="newTransaction">Zda zaplatnit novou transakci.</param>
        [DebuggerNonUserCode, GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        [GTransactionException(25600006, 25600004, typeof(Telvovio.General.GException))]
        public void UlozPou(Telvovio.General.GInt16 pouKod, Telvovio.General.GString pouNazev, Telvovio.General.GInt16 orpKod, Telvovio.General.GInt32 pouObecKod, bool newTransaction = false)
        {
            // Uses the same transaction handling as UlozOkres and wraps failures that are not
            // GException with codes 25600006 and 25600004.
            try
            {
                if (newTransaction) ReinitServerContext();
                Trans_Commit_UlozPou(pouKod, pouNazev, orpKod, pouObecKod);
                if (newTransaction) Commit();
            }
            catch (Telvovio.General.GException)
            {
                if (newTransaction) Rollback();
                throw;
            }
            catch (Exception ex)
            {
                if (newTransaction) Rollback();
                throw new Telvovio.General.GException(25600006, 25600004, ex);
            }
            finally
            {
                if (newTransaction) CondDbDisconnect();
            }
        }
        /// <summary>
        /// Ulozi data do tabulky obce v databazi.
        /// </summary>
        /// <param name="obecKod">Buňka 'obec_kod'</param>
        /// <param name="pouKod">Buňka 'pou_kod'</param>
        /// <param name="newTransaction">Zda zaplatnit novou transakci.</param>
        [DebuggerNonUserCode, GeneratedCode("GALServerGenerator482", "524.30.0.0")]
        [GTransactionException(25600007, 25600005, typeof(Telvovio.General.GException))]
        public void UlozObec(Telvovio.General.GInt32 obecKod, Telvovio.General.GInt16 pouKod, bool newTransaction = false)
        {
            // Uses the same transaction handling as UlozOkres and wraps failures that are not
            // GException with codes 25600007 and 25600005.
            try
            {
                if (newTransaction) ReinitServerContext();
                Trans_Commit_UlozObec(obecKod, pouKod);
                if (newTransaction) Commit();
            }
            catch (Telvovio.General.GException)
            {
                if (newTransaction) Rollback();
                throw;
            }
            catch (Exception ex)
            {
                if (newTransaction) Rollback();
                throw new Telvovio.General.GException(25600007, 25600005, ex);
            }
            finally
            {
                if (newTransaction) CondDbDisconnect();
            }
        }
    }
}

#pragma warning restore 1591
