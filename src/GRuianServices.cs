using System;
using System.Collections.Generic;
using System.IO;
using Telvovio.General;
using Telvovio.SzrRuian.Interface;

using Telvovio.Iszr.Server;
using Telvovio.Iszr.Interface;


#pragma warning disable CS3016

namespace Telvovio.SzrRuian.Server
{
    /// <summary>
    /// Třída zabezpečující čtení dat v RUIAN prostřednictvím komunikace s WS SZR.
    /// </summary>
    public class GRuianServices : GRuianCommon, IGRuianServices
    {
        private const int ErrRuianVyhledaniAdresy = 21900006;
        private const int ErrRuianVyzvednoutZmeny = 21900008;
        private const int ErrRuianStahniSoubor = 21900014;
        private const int ErrRuianStahniSouborDetail = 21900011;

        private string m_sErrInfoTxt = "";
        public string ErrInfoTxt
        {
            get
            {
                return m_sErrInfoTxt;
            }
        }
        /// <summary>
        /// The text set by the last NactiDleAdresaKod call; it is empty after success.
        /// </summary>
        public string GetErrInfoTxt()
        {
            return ErrInfoTxt;
        }
        /// <summary>
        /// Provádí vyhledání adresy v RUIAN podle uživatelem zadaných parametrů, pomocí WS SZR.
        /// </summary>
        /// <param name="parametry">Parametry pro vyhledání adresy.</param>
        /// <returns>Instance Iszr.Interface.RuianVyhledejAdresuResponseType (IszrOdpovedAbstractType + specifické data jsou v RuianOdpoved).</returns>
        public RuianVyhledejAdresuResponseType VyhledejAdresu(RuianVyhledejAdresuType parametry)
        {
            RuianVyhledejAdresuResponseType vysl = IszrCtiPrvekAdresniMisto(parametry);
            // Each address found is saved locally, so a search also fills the local store with the
            // limited listing it returns.
            if (vysl.RuianOdpoved != null && vysl.RuianOdpoved.RuianVyhledejAdresuDataResponse != null)
            {
                //RUIAN pointery
                //při nalezení adresy v rámci tohoto dotazu (kterým se nenačítá celý prvek vč. prostorových dat ale jen omezený výpis) 
                //načte poslední změnu a uloží do RUIAN
                foreach (AdresaType4 adr in vysl.RuianOdpoved.RuianVyhledejAdresuDataResponse.Adresy)
                {
                    RuianUlozAdresu(GetAdresaPolozkovaType(adr));
                }
            }
            
            return vysl;
        }

        /// <summary>
        /// Provádí vyhledání adresy v RUIAN prostřednictvím WS SZR.
        /// </summary>
        /// <param name="parametry">Vstupní atributy služby.</param>
        /// <returns>Zpráva, nebo objekt s výstupními daty, v případě chyby objekt neobsahuje žádné data (ale popis chyby).</returns>
        private RuianVyhledejAdresuResponseType IszrCtiPrvekAdresniMisto(RuianVyhledejAdresuType parametry)
        {
            GIszrRuianVyhledejAdresu _iszrObj = new GIszrRuianVyhledejAdresu();
            _iszrObj.SetConfig(m_iszrConfig);

            return _iszrObj.IszrRuianVyhledejAdresu(parametry);
        }

        /// <summary>
        /// Volá se po nalezení adresy v rámci tohoto dotazu (kterým se nenačítá celý prvek vč. prostorových dat ale jen omezený výpis). Načte poslední změnu a uloží do RUIAN.
        /// </summary>
        /// <param name="vysl">Vrácený objekt s daty z WS SZR.</param>
        private void NactiAdresyAUloz(RuianCtiPrvekAdresniMisto2ResponseTypeRuianOdpovedRuianCtiPrvekAdresniMisto2DataResponse vysl)
        {
            int domovni = 0;
            int orientacni = 0;
            string nazevObec = "";

            // Numbers that were not sent stay 0 and are left out of the search condition below,
            // because 0 is not a valid house number.
            if (vysl.AdresniMisto.CisloDomovniSpecified)
                domovni = vysl.AdresniMisto.CisloDomovni;
            if (vysl.AdresniMisto.CisloOrientacniSpecified)
                orientacni = vysl.AdresniMisto.CisloOrientacni;
            // The municipality name is taken only when the street has a code; otherwise the search
            // runs with an empty municipality name.
            if (vysl.AdresniMisto.Ulice.KodSpecified)
            {
                nazevObec = vysl.AdresniMisto.Ulice.Obec.Nazev;
            }
            RuianVyhledejAdresuType request = new RuianVyhledejAdresuType();
            request.Zadost = new RuianVyhledejAdresuTypeZadost();
            request.Zadost.RuianVyhledejAdresuData = new VyhledejAdresuDotazType();
            request.Zadost.RuianVyhledejAdresuData.Podminka = new VyhledejAdresuPodminkaType();

            VyhledejAdresuPodminkaType podminka = new VyhledejAdresuPodminkaType();
            podminka.ObecNazev = nazevObec;
            if (domovni != 0)
                podminka.CisloDomovni = domovni;
            if (orientacni != 0)
                podminka.CisloOrientacni = orientacni;

            request.Zadost.RuianVyhledejAdresuData.Podminka = podminka;
            // Runs a new search, which saves every address found, instead of saving the given
            // record directly.
            VyhledejAdresu(request);
        }

        /// <summary>
        /// Provádí vyhledání adresy v RUIAN a jejím uložením do databáze podle zadaného kodu.
        /// </summary>
        /// <param name="adresaKod">Kód adresy v RUIAN.</param>
        /// <param name="role">IszrZadost agendová role.</param>
        /// <param name="duvod">IszrZadost důvod žádosti.</param>
        /// <returns> True pokud je adresa uložena.</returns>
        public bool NactiDleAdresaKod(Int32 adresaKod, string role, string duvod)
        {
            bool vysl = false;
            // Cleared on every call so that ErrInfoTxt only describes the outcome of this call.
            m_sErrInfoTxt = "";
            GIszrRuianCtiAdresu2 _iszrObj;
            ISZRConfiguration config;

            RuianCtiAdresu2Type parametry;
            RuianCtiAdresu2ResponseType adresaVysl;

            try
            {
                _iszrObj = new GIszrRuianCtiAdresu2();
                // A fresh config is built for each call, so role and purpose overrides do not
                // carry over to other requests.
                config = new Telvovio.Iszr.Server.GISZRConfigurationFactory().CreateISZRGINISConfiguration();
                config.WS_SyncMode = true;

                // An empty role or purpose keeps the config's default; a null argument throws here
                // and is wrapped in GException.
                if (!role.Equals(string.Empty))
                {
                    config.ISZR_ZadostInfoIszr.AgendovaRole = role;
                }
                if (!duvod.Equals(string.Empty))
                {
                    config.ISZR_ZadostInfoIszr.DuvodUcel = duvod;
                }
                
                _iszrObj.SetConfig(config);
                parametry = new RuianCtiAdresu2Type();
                parametry.Zadost = new RuianCtiAdresu2TypeZadost();
                parametry.Zadost.RuianCtiAdresu2Data = new CtiAdresuDotazType();
                parametry.Zadost.RuianCtiAdresu2Data.Kod = adresaKod;

                adresaVysl = _iszrObj.IszrRuianCtiAdresu2(parametry);
                // A missing RuianOdpoved means the service reported an error; the method then
                // returns false and the status codes go into ErrInfoTxt.
                if (adresaVysl.RuianOdpoved == null)
                {
                    m_sErrInfoTxt = adresaVysl.OdpovedInfo.Status.VysledekKod.ToString();
                    // Only the first detail item, when there is one, adds its sub-code and text.
                    if (adresaVysl.OdpovedInfo.Status.VysledekDetail?.Length > 0 && adresaVysl.OdpovedInfo.Status.VysledekDetail[0] != null)
                    {
                        m_sErrInfoTxt = m_sErrInfoTxt + " " + adresaVysl.OdpovedInfo.Status.VysledekDetail[0].VysledekSubKod.ToString();
                        if (adresaVysl.OdpovedInfo.Status.VysledekDetail[0].VysledekPopis != null)
                        {
                            m_sErrInfoTxt = m_sErrInfoTxt + " " + adresaVysl.OdpovedInfo.Status.VysledekDetail[0].VysledekPopis.ToString();
                        }
                    }
                }
                else
                {
                    GRuianCommon ruianObj = new GRuianCommon();
                    AdresaPolozkovaType1 p = adresaVysl.RuianOdpoved.RuianCtiAdresu2DataResponse.Adresa.PolozkovaAdresa;
                    ruianObj.RuianUlozAdresu1(p);
                    vysl = true;
                }
            }
            catch (Exception ex)
            { //vyhozena GException
                // Every failure, including errors building the request, is rethrown as GException
                // with the address code as the detail.
                throw new GException(ErrRuianVyhledaniAdresy, ErrRuianVyhledaniAdresy, ex, adresaKod.ToString());
            }

            return vysl;
        }

        /// <summary>
        /// Získá udaje WS SZR o souboru daných parametrů.
        /// </summary>
        /// <param name="config"> Konfigurace pro WS SZR.</param>
        /// <param name="IszrZadostId">ID zadosti. Pokud je prazdne. tak se hleda nejnovejsi soubor.</param>
        /// <returns>Odpověď WS SZR se seznamem souborů změn.</returns>

        private Telvovio.Iszr.Interface.RuianSouboryZmenResponseType GetAsyncResponseSeznamZmen(ISZRConfiguration config, string IszrZadostId)
        {
            Telvovio.Iszr.Interface.RuianSouboryZmenResponseType vysledek = null;

            GIszrAsyncOdpovedZFronty iszrAsyncOdpovedZFronty = new GIszrAsyncOdpovedZFronty();

            // The queue read is made synchronously even when the caller's config is set to
            // asynchronous mode; this changes the shared config object the caller passed in.
            config.WS_SyncMode = true;
            iszrAsyncOdpovedZFronty.SetConfig(config);

            Telvovio.Iszr.Interface.IszrAsyncOdpovedZFrontyType req = new Telvovio.Iszr.Interface.IszrAsyncOdpovedZFrontyType();

            // Code of the asynchronous service whose queued answer is fetched; it must match the
            // service that created the request identified by IszrZadostId.
            req.KodAsyncSluzby = "E39";

            req.Zadost = new Telvovio.Iszr.Interface.IszrAsyncOdpovedZFrontyTypeZadost();
            req.Zadost.IszrAsyncOdpovedZFrontyData = new Telvovio.Iszr.Interface.IszrAsyncOdpovedZFrontyTypeZadostIszrAsyncOdpovedZFrontyData();

            req.Zadost.IszrAsyncOdpovedZFrontyData.IszrZadostId = IszrZadostId;
           
            int retryNo = 0;
            Telvovio.Iszr.Interface.IszrAsyncOdpovedZFrontyResponseTypeGINIS vysl = null;
            do
            {
                try
                {
                    // The wait comes before every call, including the first, so one pass always
                    // takes at least 15 s and five failed passes take about 75 s.
                    System.Threading.Thread.Sleep(15000);//15sek)
                    vysl  = iszrAsyncOdpovedZFronty.IszrAsyncOdpovedZFrontyParsed(req);
                    if (vysl != null)
                    {
                        break;
                    }
                }
                catch
                {//jakykoliv problem s daty, ale i WSkou je na retryNo  max
                    // Errors on the first four attempts are swallowed and retried; only the fifth
                    // attempt rethrows the original exception with its stack.
                    if (retryNo >= 4)
                        throw;
                }
                finally
                {
                    // Runs on success too, but the break leaves the loop first, so retryNo counts
                    // attempts and bounds the loop at five.
                    retryNo++;
                }
            } while (retryNo < 5);

            // If all five attempts returned null without throwing, there is no result either.
            if (null == vysl || null == vysl.ObjectResults)
            {
                return null;
            }

            // The queue may return several result objects; only the first
            // RuianSouboryZmenResponseType is used, and null comes back when none is present.
            foreach (object obj in (object[])vysl.ObjectResults)
            {
                if (obj is Telvovio.Iszr.Interface.RuianSouboryZmenResponseType)
                {
                    vysledek = obj as Telvovio.Iszr.Interface.RuianSouboryZmenResponseType;
                    break;
                }
            }

            return vysledek;
        }

        /// <summary>
        /// Stáhne dávku externího formátu.
        /// </summary>
        /// <param name="url">Cesta k souboru k stažení.</param>
        /// <param name="tempSoubor">Cesta ke stayenému souboru.</param>
        /// <returns>True v případě úpěchu.</returns>
        public bool StahniSoubor(string url, out string tempSoubor)
        {
            try
            {
                // Both paths live in the shared temp folder. For an URL ending in "x.xml.zip",
                // sZipSoubor is "<temp>x.xml.zip" and tempSoubor is "<temp>x.xml". Files with the
                // same name from an earlier run are overwritten.
                string sZipSoubor = System.IO.Path.GetTempPath() + System.IO.Path.GetFileName(url);
                tempSoubor = System.IO.Path.GetTempPath() + System.IO.Path.GetFileNameWithoutExtension(sZipSoubor);

                byte[] fileData;
                // Up to three download attempts, 3 s and then 10 s apart; the third failure
                // propagates and is wrapped in GException below.
                try
                {
                    fileData = DownloadFileFromHttp(url, "", "");
                }
                catch
                {//zkusim ještě 1x
                    try
                    {
                        System.Threading.Thread.Sleep(3000);
                        fileData = DownloadFileFromHttp(url, "", "");
                    }
                    catch
                    {
                        System.Threading.Thread.Sleep(10000);
                        fileData = DownloadFileFromHttp(url, "", "");
                    }

                }
                // DownloadFileFromHttp returns null for an empty body or a non-OK status, so
                // MemoryStream throws here and the error is reported as a failed download.
                GIOSupport.StreamToFile(new MemoryStream(fileData), sZipSoubor);
                FileInfo f = new FileInfo(sZipSoubor);

                // Anything not ending in .zip is treated as gzip, whatever its actual extension.
                if (Path.GetExtension(sZipSoubor).ToUpper().Trim() == ".ZIP")
                { //jedna se zip

                    GZip.UnzipOneFile(sZipSoubor, Path.GetFileName(tempSoubor), Path.GetTempPath());

                    // If the archive entry was not written under the expected name, the caller
                    // receives the name with ".tmp" added; whether that file exists is not
                    // checked.
                    if (File.Exists(tempSoubor) == false)
                    {
                        tempSoubor = tempSoubor + ".tmp";
                    }
                }
                else
                { //jedna se gzip
                    using (System.IO.FileStream sourceFile = f.OpenRead())
                    {
                        string file = f.FullName;
                        // Strips only the last extension, so "a.xml.gz" unpacks to "a.xml", the
                        // same name computed for tempSoubor above.
                        string currentFileName = file.Remove(file.Length - f.Extension.Length);

                        using (System.IO.FileStream destinationFile = System.IO.File.Create(currentFileName))
                        {
                            using (System.IO.Compression.GZipStream decompressionStream =
                              new System.IO.Compression.GZipStream(sourceFile,
                              System.IO.Compression.CompressionMode.Decompress))
                            {

                                decompressionStream.CopyTo(destinationFile);
                                // The out value is set to the actual unpacked path, which matches
                                // the name computed earlier.
                                tempSoubor = destinationFile.Name;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new GException(ErrRuianStahniSoubor, ErrRuianStahniSouborDetail, ex, url);
            }

            return true;
        }

        /// <summary>
        /// Stáhne soubor z daného umístění.
        /// </summary>
        /// <param name="URI">Cesta k souboru k stažení.</param>
        /// <param name="Username">Uživatel pro připojení, pokud je zadán.</param>
        /// <param name="Password">	Heslo pro připojení, pokud se použije.</param>
        /// <returns>Pole binárních dat.</returns>
        private byte[] DownloadFileFromHttp(string URI, string Username, string Password)
        {
            byte[] fileCnt = null;
            byte[] buffer = new byte[5000];
            Int32 bytesRead;

            System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(new System.Uri(URI));
            req.Credentials = GetCredentials(Username, Password);
            req.UserAgent = "GHTTPSupport";
            req.KeepAlive = true;
            req.Headers.Set("Pragma", "no-cache");
            // Applies to getting the response, not to reading the body; a long body may take
            // longer than 5 minutes in total.
            req.Timeout = 300000; //5 min 
            System.Net.HttpWebResponse resp;
            System.IO.Stream stream;
            req.Method = "GET";
            resp = (System.Net.HttpWebResponse)req.GetResponse();
            // Statuses other than OK that do not throw leave fileCnt null, and the method returns
            // null without reading the body.
            if (resp.StatusCode == System.Net.HttpStatusCode.OK)
            {
                using (stream = resp.GetResponseStream())
                {
                    while (true)
                    {
                        bytesRead = stream.Read(buffer, 0, 5000);
                        if (bytesRead == 0)
                        {
                            break;
                        }
                        else
                        {
                            if (bytesRead > 0)
                            {
                                if (fileCnt == null)
                                {
                                    fileCnt = new byte[bytesRead];
                                    System.Array.Copy(buffer, fileCnt, bytesRead);
                                }
                                else
                                {
                                    // The array grows on every read, so a large file is copied
                                    // many times; the data from the 5000-byte buffer goes after
                                    // the bytes already held.
                                    System.Array.Resize(ref fileCnt, fileCnt.Length + bytesRead);
                                    System.Array.Copy(buffer, 0, fileCnt, fileCnt.Length - bytesRead, bytesRead);
                                }
                            }
                        }
                    }
                }
            }
            // A body of zero bytes and no body at all both give null, so callers get null or a
            // non-empty array.
            if (fileCnt == null)
            {
                fileCnt = null;
            }
            else
            {
                if (fileCnt.Length == 0)
                {
                    fileCnt = null;
                }
            }

            return fileCnt;
        }
        /// <summary>
        /// Poskytne Credentials pro připojení na základě uživatele a hesla.
        /// </summary>
        /// <param name="Username">Uživatel pro připojení.</param>
        /// <param name="Password">Heslo pro připojení.</param>
        /// <returns>Instance System.Net.ICredentials.</returns>
        private System.Net.ICredentials GetCredentials(string Username, string Password)
        {
            if ((Username != null) && Username.Trim().Length > 0)
            {
                if ((Password != null) && Password.Trim().Length > 0)
                {
                    string[] UsernameParams = Username.Split(new Char[] { '\\' });
                    if (UsernameParams.Length == 2)
                    {
                        return new System.Net.NetworkCredential(UsernameParams[1], Password, UsernameParams[0]);
                    }
                    else
                    {
                        return new System.Net.NetworkCredential(Username, Password);
                    }
                }
                else
                {
                    // Without a password, or without a user name, the process's default
                    // credentials are sent instead.
                    return System.Net.CredentialCache.DefaultCredentials;
                }
            }
            else
            {
                return System.Net.CredentialCache.DefaultCredentials;
            }
        }
        /// <summary>
        /// Vyzvedne z SZR a vrací pole URL stažených souborů.
        /// V   případě  zadaného  názvu  souboru,  se  pouzije  ten,  v  případě  prázdného  název  se  vyzvedne  trvale  ze  SZR.
        /// </summary>
        /// <param name="soubor">Název souboru.</param>
        /// <param name="zadostId">ID žádosti. V případě prázdného se hledá nejnovější.</param>
        /// <returns>Pole URL stažených souborů.</returns>
        public string[] RuianVyzvednoutZmeny(string soubor, string zadostId)
        {
            // name always holds the step in progress, so the GException thrown in the catch says
            // where the failure happened.
            string name = "Nezdařilo se nastavit config SZR.";
            List<string> vysl = new List<string>();
            Telvovio.Iszr.Interface.ISZRConfiguration config = new Telvovio.Iszr.Server.GISZRConfigurationFactory().CreateISZRGINISConfiguration();
            GIszrRuianSouboryZmen _iszrObj = new GIszrRuianSouboryZmen();

            //jen pro ladeni
            config.WS_SyncMode = false;
            
            // A non-empty file name makes the service read its answer from that file instead of
            // calling the web service.
            if (soubor != "")
            {
                config.WS_FakeResponseFile = soubor;
            }

            _iszrObj.SetConfig(config);
            try
            {
                name = "Nezdařilo se získat seznam změn pomocí WS SZR.";
                Telvovio.Iszr.Interface.RuianSouboryZmenResponseType odpoved = GetAsyncResponseSeznamZmen(config, zadostId);
                // No usable answer is an error: the status text built below is thrown and
                // reported under the current name.
                if (odpoved == null || odpoved.RuianOdpoved == null)
                {
                    string infoVysledek = "";

                    name = "Nezdařilo se přečíst výsledek seznamu změn z SZR.";
                    if (odpoved == null)
                    {
                        infoVysledek = "Ověření proběhlo s výsledkem null";
                    }
                    else
                    {
                        infoVysledek = "Ověření proběhlo s výsledkem " + odpoved.OdpovedInfo.Status.VysledekKod.ToString();
                        // Only the first detail is used; an empty array would throw and be
                        // reported under the current name.
                        if (odpoved.OdpovedInfo.Status.VysledekDetail != null)
                        {
                            infoVysledek = infoVysledek + " (" + odpoved.OdpovedInfo.Status.VysledekDetail[0].VysledekSubKod.ToString() + ")";
                        }
                        if (odpoved.OdpovedInfo.Status.VysledekDetail != null)
                        {
                            infoVysledek = infoVysledek + "\r\n" + odpoved.OdpovedInfo.Status.VysledekDetail[0].VysledekPopis;
                        }
                    }
                    
                    throw new Exception(infoVysledek);
                }
                else
                {
                    name = "Nezdařilo se rozebrat výsledek seznamu změn z SZR.";
                    if (odpoved.RuianOdpoved.RuianSouboryZmenDataResponse != null)
                    {
                        int i = odpoved.RuianOdpoved.RuianSouboryZmenDataResponse.Odpoved.SeznamSouboru.Length;
                        name = "Nezdařilo se rozebrat pole seznamu změn z SZR.";
                        for (i = 0; i < odpoved.RuianOdpoved.RuianSouboryZmenDataResponse.Odpoved.SeznamSouboru.Length; i++)
                        {
                            vysl.Add(odpoved.RuianOdpoved.RuianSouboryZmenDataResponse.Odpoved.SeznamSouboru[i].UrlSouboru);
                        }
                        // Sorted in ordinal-by-culture string order of the URLs, so callers
                        // process files in that order rather than in the order received.
                        vysl.Sort();
                        name = "";
                    }
                    else
                    {
                        name = "";
                    }
                }
            }
            catch (Exception ex)
            { 
                throw new GException(ErrRuianVyzvednoutZmeny, ErrRuianVyzvednoutZmeny, ex, name);
            }
            return vysl.ToArray();
        }

    }
}
