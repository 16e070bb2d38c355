/*
 * Loads address data from an offline exchange-format file into the address tables and wraps the
 * stored procedures and queries this loading needs. The one-argument load parses the file and
 * first deactivates defunct address places. It then saves municipalities, municipality parts and
 * streets, collects building-object lookups into dictionaries, and finally saves each address
 * place and reads it back to check street and house numbers against the file. The two-argument
 * load wraps that, records the file as read and may move the processing date kept in szrsakt. Most
 * database methods take a newTransaction flag: when true they reinitialise the server context,
 * commit or roll back on their own and disconnect in finally; when false the caller's transaction
 * is used.
 */
using System;
using System.Collections.Generic;
using Telvovio.General;
using Telvovio.General.ApplicationInterface;
using Telvovio.General.ApplicationServer;
using Telvovio.Iszr.Interface;
using Telvovio.SzrRuian.Interface;
using Telvovio.Iszr.Server;

namespace Telvovio.SzrRuian.Server
{
  /// <summary>
  /// The only per-instance state is the two configuration properties below; everything the loaders
  /// produce goes straight to the database.
  /// </summary>
  public class GRuianCommon : GAppLogic, IGRuianCommon, IGISZRConfigurable
  {
    #region interface IGISZRConfigurable

    /// <summary>
    /// Held for the IGISZRConfigurable contract; it stays null until SetConfig is called, and in
    /// this class only GetConfig reads it.
    /// </summary>
    protected ISZRConfiguration m_iszrConfig { get; set; }
    /// <summary>
    /// Call-log settings for the same contract; like the configuration, it is only stored and
    /// returned here, never consulted by the loading code.
    /// </summary>
    protected ISZRCallLogInformation m_iszrCallLogConfig { get; set; }

    #region IGISZRConfigurable Members

    /// <summary>
    /// Sets the ISZR configuration.
    /// </summary>
    /// <param name="iszrConfig">ISZRConfiguration</param>
    public void SetConfig(ISZRConfiguration iszrConfig)
    {
      // Stores the reference as passed, with no null check, so GetConfig returns exactly what was
      // last set.
      this.m_iszrConfig = iszrConfig;
    }
    public ISZRConfiguration GetConfig()
    {
      return m_iszrConfig;
    }

    public void SetCallLogConfig(ISZRCallLogInformation callLogInformation)
    {
      // Replaces any earlier value; there is no validation or merging with a previous setting.
      m_iszrCallLogConfig = callLogInformation;
    }

    public ISZRCallLogInformation GetCallLogConfig()
    {
      return m_iszrCallLogConfig;
    }


    #endregion

    #endregion
    /// <summary>
    /// Runs the one-argument load, then records the file through GSzrlaru.Uloz using the full path,
    /// the bare file name and 0. If aktDatAkt is true and at least one address place was counted,
    /// it tries to move the processing date. That date is taken from the first eight characters of
    /// the file name, read in yyyyMMdd form.
    /// </summary>
    public int RuianNactiZOfflineSouboru(string soubor, bool aktDatAkt)
    {
      // pocet counts only address places, so a file with municipalities or streets but no address
      // places returns 0 and leaves the processing date alone.
      int pocet = RuianNactiZOfflineSouboru(soubor);
      //zapsat soubor jako nacteny
      GSzrlaru szrlaru = new GSzrlaru();
      // The file is recorded even when pocet is 0; if the load above throws, this line is never
      // reached and the file stays unrecorded.
      szrlaru.Uloz(new GString(soubor), new GString(System.IO.Path.GetFileName(soubor)), new GInt16(0));

      //v pripade ze je nactena alespon jedna adresa a zaroven je nastaveno, aby se aktualizoval dat_akt v sadr provest akutalizaci
      if (aktDatAkt)
      {
        if (pocet > 0)
        {
          string strDatum = System.IO.Path.GetFileName(soubor);
          strDatum = strDatum.Substring(0, 8);
          // Trim makes the check fail when the first eight characters start or end with spaces, so
          // such names skip the date update entirely.
          if (strDatum.Trim().Length == 8)
          {
            try
            {
              // ParseExact with a null provider uses the current culture; eight characters that
              // are not a valid date in this pattern throw FormatException, which the empty catch
              // below swallows.
              GDateTime dt = new GDateTime(DateTime.ParseExact(strDatum, "yyyyMMdd", null));
              // GetDatAkt yields GDateTime.Null when szrsakt has no matching row, and then the
              // date is not moved at all.
              GDateTime datum = this.GetDatAkt();
              if (datum != null && !datum.IsNull)
              {
                // Worked case: if the stored dat_akt is day D, a file date of D+6 is written,
                // while a date of D+7 or later is ignored. A date earlier than D is also written,
                // so the stored date can move backwards.
                if (dt != null && !dt.IsNull)
                {
                  //datum ze souboru musi byt mensi nez dat_akt tabulky + 7 dni
                  if (dt.Value < datum.Value.AddDays(7))
                    this.UpdateProcessingDate(dt);
                }
              }
            }
            catch
            {
              //nazev souboru nemusi jit prevest na datum, DB zustane nezmenena
            }
          }
        }
      }

      return pocet;
    }
    /// <summary>
    /// Parses the file with GIszrVymennyFormat.LoadVymennyFormat and handles its sections in a
    /// fixed order: defunct elements, municipalities, municipality parts, streets, building
    /// objects, then address places. Address places are handled last because they rely on the
    /// dictionaries filled from earlier sections. Each save commits its own transaction, so when a
    /// later step throws, everything saved before it stays in the database. The return value is the
    /// number of address places processed.
    /// </summary>
    public int RuianNactiZOfflineSouboru(string soubor)
    {
      int pocet = 0;
      GIszrVymennyFormat nacitac = new GIszrVymennyFormat();
      Telvovio.Iszr.Interface.VymennyFormat.CastObceIntType castObce;
      Telvovio.Iszr.Interface.VymennyFormat.ZaniklyPrvekType zaniklyPrv;
      // Maps a building-object code to the municipality-part element given in the building-object
      // section; address places look their part up here through their building-object code.
      System.Collections.Generic.Dictionary<int, Telvovio.Iszr.Interface.VymennyFormat.CastObceIntType> dicCastObce = new Dictionary<int, Iszr.Interface.VymennyFormat.CastObceIntType>();
      // Maps a building-object code to its type code, taken only from building objects whose
      // TypStavebnihoObjektuKodSpecified is set.
      System.Collections.Generic.Dictionary<int, int> dicTypCisDom = new Dictionary<int, int>();
      // Maps a municipality-part code to its name from the municipality-parts section, used when
      // the part element on a building object carries no name.
      System.Collections.Generic.Dictionary<int, string> dicCObce = new Dictionary<int, string>();
      // If the file cannot be opened, the exception leaves before the try, so the finally block
      // has no stream to dispose.
      System.IO.Stream stream = System.IO.File.OpenRead(soubor);
      try
      {
        Telvovio.Iszr.Interface.VymennyFormat.VymennyFormatType vymennyFormat = nacitac.LoadVymennyFormat(stream);
        //nejdrive zpracujeme zanikle prvky, v dalsich cyklech se pak nastavi nove aktivity
        if (vymennyFormat.Data.ZaniklePrvky != null)
        {
          // The end date written to defunct address places comes from the header Datum. Without a
          // header it stays Null, and UpdateAktivitaAdresnihoMista then leaves dat_do untouched.
          GDate platnoDo = GDate.Null;
          if (vymennyFormat.Hlavicka != null)
          {
            platnoDo = vymennyFormat.Hlavicka.Datum;
          }
          for (int i = 0; i < vymennyFormat.Data.ZaniklePrvky.Length; i++)
          {
            // Only elements whose TypPrvkuKod is AD are acted on; every other element type in this
            // section is skipped.
            zaniklyPrv = vymennyFormat.Data.ZaniklePrvky[i];
            //zanikle adresni misto nastavime jako neaktivni
            if (zaniklyPrv.TypPrvkuKod == Telvovio.Iszr.Interface.VymennyFormat.TypPrvkuType.AD)
            {
              // PrvekId is parsed to a number here, so a non-numeric id throws and aborts the
              // whole load.
              GInt32 adrMistoKod = GInt32.Parse(zaniklyPrv.PrvekId);
              // Sets aktivita to 900 and commits this single row right away, before any address
              // place from the same file is saved.
              this.UpdateAktivitaAdresnihoMista(adrMistoKod, new GInt16(900), platnoDo);
            }
          }
        }
        if (vymennyFormat.Data.Obce != null)
        {
          //obce
          for (int pos = 0; pos < vymennyFormat.Data.Obce.Length; pos++)
          {
            // A fresh aP is created for every entry, and a null entry still leads to a call to
            // RuianUlozAdresu with that unfilled object.
            Telvovio.Iszr.Interface.AdresaPolozkovaType aP = new Iszr.Interface.AdresaPolozkovaType();
            if (vymennyFormat.Data.Obce[pos] != null)
            {
              aP.ObecKod = vymennyFormat.Data.Obce[pos].Kod;
              aP.ObecNazev = vymennyFormat.Data.Obce[pos].Nazev;
              // The district code is copied only when the district element exists and its
              // KodSpecified flag is set; otherwise OkresKod keeps its default.
              if (vymennyFormat.Data.Obce[pos].Okres != null && vymennyFormat.Data.Obce[pos].Okres.KodSpecified)
                aP.OkresKod = vymennyFormat.Data.Obce[pos].Okres.Kod;
            }
            // Uses the overload with newTransaction true, so each municipality is committed
            // separately.
            this.RuianUlozAdresu(aP);
          }
        }
        //a cast obce
        if (vymennyFormat.Data.CastiObci != null)
        {
          for (int pos = 0; pos < vymennyFormat.Data.CastiObci.Length; pos++)
          {
            Telvovio.Iszr.Interface.AdresaPolozkovaType aP = new Iszr.Interface.AdresaPolozkovaType();
            if (vymennyFormat.Data.CastiObci[pos] != null)
            {
              aP.CastObceKod = vymennyFormat.Data.CastiObci[pos].Kod;
              aP.CastObceNazev = vymennyFormat.Data.CastiObci[pos].Nazev;
              // Dictionary.Add below throws ArgumentException when the same part code occurs twice
              // in this section, which stops the load after the earlier parts were already
              // committed.
              aP.ObecKod = vymennyFormat.Data.CastiObci[pos].Obec.Kod;
              //poznamenat si kody castiobci, nazvy
              dicCObce.Add(vymennyFormat.Data.CastiObci[pos].Kod, vymennyFormat.Data.CastiObci[pos].Nazev);
            }
            this.RuianUlozAdresu(aP);
          }
        }

        if (vymennyFormat.Data.Ulice != null)
        {
          for (int pos = 0; pos < vymennyFormat.Data.Ulice.Length; pos++)
          {
            Telvovio.Iszr.Interface.AdresaPolozkovaType aP = new Iszr.Interface.AdresaPolozkovaType();
            if (vymennyFormat.Data.Ulice[pos] != null)
            {
              aP.UliceKod = vymennyFormat.Data.Ulice[pos].Kod;
              aP.UliceNazev = vymennyFormat.Data.Ulice[pos].Nazev;
              // Each street carries only its code, name and municipality code; this is the same
              // procedure used for municipalities and parts.
              aP.ObecKod = vymennyFormat.Data.Ulice[pos].Obec.Kod;
            }
            this.RuianUlozAdresu(aP);
          }
        }
        if (vymennyFormat.Data.StavebniObjekty != null)
        {
          int sobjKod; //kod stavebniho objektu
          // Building objects are saved through UlozStavebniObjekt only when the database parameter
          // gin_iszr_stobj equals "1"; the default "0" means they are only collected into the
          // dictionaries.
          bool saveSobjData = Configuration.GetDatabaseParameter("gin_iszr_stobj", "0") == "1";
          for (int pos = 0; pos < vymennyFormat.Data.StavebniObjekty.Length; pos++)
          {
            // Starts at 0, so a building object without a specified part code is saved with part
            // code 0.
            GInt32 cObceKod = new GInt32(0);
            Telvovio.Iszr.Interface.AdresaPolozkovaType aP = new Iszr.Interface.AdresaPolozkovaType();
            if (vymennyFormat.Data.StavebniObjekty[pos] != null)
            {
              sobjKod = vymennyFormat.Data.StavebniObjekty[pos].Kod;
              // For a building-object code that appears more than once, the first type code seen
              // is kept and later ones are ignored.
              if (vymennyFormat.Data.StavebniObjekty[pos].TypStavebnihoObjektuKodSpecified && !dicTypCisDom.ContainsKey(sobjKod))
              {
                dicTypCisDom.Add(sobjKod, vymennyFormat.Data.StavebniObjekty[pos].TypStavebnihoObjektuKod);
              }

              if (vymennyFormat.Data.StavebniObjekty[pos].CastObce != null)
              {
                if (vymennyFormat.Data.StavebniObjekty[pos].CastObce.KodSpecified)
                {
                  cObceKod = vymennyFormat.Data.StavebniObjekty[pos].CastObce.Kod;
                  castObce = vymennyFormat.Data.StavebniObjekty[pos].CastObce;

                  // As with the type codes, the first part element seen for a building-object code
                  // wins.
                  if (!dicCastObce.ContainsKey(sobjKod))
                    dicCastObce.Add(sobjKod, castObce);
                }
              }
              if (saveSobjData)
              {
                // Both default to 0, so a building with no Momc code or no IsknBudovaId is stored
                // with zeros.
                GInt32 momcKod = 0;
                GDecimal gisknId = 0;
                if (vymennyFormat.Data.StavebniObjekty[pos].Momc != null)
                {
                  if (vymennyFormat.Data.StavebniObjekty[pos].Momc.KodSpecified)
                  {
                    momcKod = vymennyFormat.Data.StavebniObjekty[pos].Momc.Kod;
                  }
                }
                if (vymennyFormat.Data.StavebniObjekty[pos].IsknBudovaIdSpecified)
                {
                  gisknId = vymennyFormat.Data.StavebniObjekty[pos].IsknBudovaId;
                }
                this.UlozStavebniObjekt(sobjKod, momcKod, cObceKod, gisknId);

              }
            }
          }
        }
        if (vymennyFormat.Data.AdresniMista != null)
        {
          // Each address place gets its activity from three rules. The default is 100; it becomes
          // 900 when Nespravny is set; and it becomes 500 when PlatiDo is before now and the value
          // is still 100. For example, Nespravny false with PlatiDo yesterday gives 500, while
          // Nespravny true with a past PlatiDo stays 900.
          int pocetAdres = vymennyFormat.Data.AdresniMista.Length;
          for (int pos = 0; pos < pocetAdres; pos++)
          {
            // Validity dates stay Null when the file leaves PlatiOd or PlatiDo unspecified, and
            // they are passed to the procedure that way.
            GDateTime platnostOd = GDateTime.Null;
            GDateTime platnostDo = GDateTime.Null;
            GInt16 aktivita = new GInt16(100);
            string cObceNazev = "";
            Telvovio.Iszr.Interface.AdresaPolozkovaType aP = new Iszr.Interface.AdresaPolozkovaType();
            aP.AdresniMistoKod = vymennyFormat.Data.AdresniMista[pos].Kod;
            if (vymennyFormat.Data.AdresniMista[pos].Nespravny)
              aktivita = new GInt16(900);
            if (vymennyFormat.Data.AdresniMista[pos].PlatiOdSpecified)
              platnostOd = new GDateTime(vymennyFormat.Data.AdresniMista[pos].PlatiOd);
            if (vymennyFormat.Data.AdresniMista[pos].PlatiDoSpecified)
            {
              platnostDo = new GDateTime(vymennyFormat.Data.AdresniMista[pos].PlatiDo);
              if (aktivita == new GInt16(100))
                if (platnostDo < DateTime.Now)
                  aktivita = new GInt16(500);
            }
            //kod casti obce.. pokud ho nemame dopsat jeste kod a nazev...
            if (aP.CastObceKod == 0)
            if (vymennyFormat.Data.AdresniMista[pos].StavebniObjekt.KodSpecified )                            
            if ( dicCastObce.TryGetValue(vymennyFormat.Data.AdresniMista[pos].StavebniObjekt.Kod, out castObce))                            
            if (castObce.KodSpecified)
            {
                // Reached only when aP has no part code yet, the address place's building object
                // has a specified code that was collected in dicCastObce, and that part element
                // has KodSpecified set.
                aP.CastObceKod = castObce.Kod;
            aP.CastObceNazev = castObce.Nazev;
              // When the building object's part element carries no name, the name collected from
              // the municipality-parts section is used. If that part code was not collected
              // either, the name stays null or empty.
              if (aP.CastObceNazev == null || aP.CastObceNazev == "")
              {
                if (dicCObce.TryGetValue(castObce.Kod, out cObceNazev))
                {
                  aP.CastObceNazev = cObceNazev;
                }
              }
            }
            // House number, orientation number and its letter are copied as they are; the
            // read-back checks further down compare the stored row against these same file values.
            aP.CisloDomovni = vymennyFormat.Data.AdresniMista[pos].CisloDomovni;
            aP.CisloOrientacni = vymennyFormat.Data.AdresniMista[pos].CisloOrientacni;
            aP.CisloOrientacniPismeno = vymennyFormat.Data.AdresniMista[pos].CisloOrientacniPismeno;

            bool typCisDomoExistuje = false;  
            int typCisDomoKod;

            // The house-number type comes from dicTypCisDom when the building object was in the
            // file. Otherwise it is looked up from the stored address place further below.
            if (vymennyFormat.Data.AdresniMista[pos].StavebniObjekt.KodSpecified)
              if (dicTypCisDom.TryGetValue(vymennyFormat.Data.AdresniMista[pos].StavebniObjekt.Kod, out typCisDomoKod))            
              {
                aP.TypCislaDomovnihoKod = typCisDomoKod;
                typCisDomoExistuje = true;
              }

            // The postcode is taken from Psc whether or not PscSpecified is set.
            aP.PostaKod = vymennyFormat.Data.AdresniMista[pos].Psc;
            aP.StavebniObjektKod = vymennyFormat.Data.AdresniMista[pos].StavebniObjekt.Kod;
            if (vymennyFormat.Data.AdresniMista[pos].Ulice != null)
            {
              if (vymennyFormat.Data.AdresniMista[pos].Ulice.KodSpecified)
              {
                aP.UliceKod = vymennyFormat.Data.AdresniMista[pos].Ulice.Kod;
                aP.UliceNazev = vymennyFormat.Data.AdresniMista[pos].Ulice.Nazev;
                aP.UliceKodSpecified = vymennyFormat.Data.AdresniMista[pos].Ulice.KodSpecified;
              }
            }
            if (!vymennyFormat.Data.AdresniMista[pos].PscSpecified)
                aP.PostaKod = vymennyFormat.Data.AdresniMista[pos].Psc;
            //kontrola existence ulice -> aktualizace ulic
           if (aP.UliceKod != 0 && !this.ExistujeUlice(aP.UliceKod))
            {
              GRuianServices services = new GRuianServices();
              if (!services.NactiDleAdresaKod(aP.AdresniMistoKod, ServerContext.GetSharedLogic().IszrDefaultRole, "aktualizace offline ruian DB"))
              {
                throw new GException(21900007, 21900007, aP.UliceKod, aP.AdresniMistoKod.ToString(), services.ErrInfoTxt);
              }
            }
            GSzrsadr sadr = new GSzrsadr();
            if (!typCisDomoExistuje)
            {
              // Looks up the stored address place by its code and keeps its existing
              // typ_cis_dom_kod when the file gave no building type for it.
              GSzrsadrDsDataSet ds = sadr.SeznamAdres(aP.AdresniMistoKod, null, false);
              if (ds.Seznam.Count > 0)
              {
                aP.TypCislaDomovnihoKod = ds.Seznam[0].typ_cis_dom_kod;
                typCisDomoExistuje = true;
              }
            }


            // Saves this address place with its validity dates and activity in its own committed
            // transaction, before the read-back checks below run.
            this.RuianUlozAdresu1(aP, platnostOd, platnostDo, aktivita);
            // Reads the saved row back and compares it with the file. Any mismatch throws and ends
            // the load, but this row and all earlier ones are already committed. When no row is
            // found, the checks are skipped and the place still counts.
            GSzrsadrDsDataSet dsA = sadr.SeznamAdres(aP.AdresniMistoKod, null, false);
            if (dsA.Seznam.Count > 0)
            {
              // A stored street code of 0 is rejected when the file names a street with a code,
              // and a non-zero stored code is rejected when the file has no street at all.
              if (dsA.Seznam[0].ulice_kod == 0)
              {
                if (vymennyFormat.Data.AdresniMista[pos].Ulice != null)
                  if (vymennyFormat.Data.AdresniMista[pos].Ulice.KodSpecified)
                  {
                    throw new GException(
                      21900017,
                      21900013,
                      aP.AdresniMistoKod.ToString());
                  }
              }
              else
              {
                if (vymennyFormat.Data.AdresniMista[pos].Ulice == null)
                {
                  throw new GException(
                      21900018,
                      21900013,
                      aP.AdresniMistoKod.ToString());
                }
              }

              // Independent of the checks above, the stored street code must equal the one sent in
              // aP.
              if (dsA.Seznam[0].ulice_kod.Value != aP.UliceKod)
              {
                throw new GException(
                  21900019,
                  21900013,
                  aP.AdresniMistoKod.ToString());
              }
              // The house numbers are compared as text, so the stored value and the file value
              // must render to the same string, including when empty.
              if (dsA.Seznam[0].cislo_domovni.ToString() !=
                  vymennyFormat.Data.AdresniMista[pos].CisloDomovni.ToString())
              {
                throw new GException(
                    21900024,
                    21900014,
                    aP.AdresniMistoKod.ToString());
              }
              if (dsA.Seznam[0].cislo_orientacni.ToString() !=
                 vymennyFormat.Data.AdresniMista[pos].CisloOrientacni.ToString())
              {
                throw new GException(
                    21900021,
                    21900014,
                    aP.AdresniMistoKod.ToString());
              }
              // A letter stored in the database but absent in the file is rejected.
              if (dsA.Seznam[0].cislo_or_pismeno.ToString() != ""
                  && vymennyFormat.Data.AdresniMista[pos].CisloOrientacniPismeno == null)
              {
                throw new GException(
                   21900022,
                   21900014,
                   aP.AdresniMistoKod.ToString());
              }

              // Together with the inner test, this throws only when the file has a letter and the
              // stored letter is empty.
              if (vymennyFormat.Data.AdresniMista[pos].CisloOrientacniPismeno == null
              || dsA.Seznam[0].cislo_or_pismeno.ToString() == "")
              {
                if (vymennyFormat.Data.AdresniMista[pos].CisloOrientacniPismeno != null)
                {
                  throw new GException(
                      21900027,
                      21900014,
                      aP.AdresniMistoKod.ToString());
                }
              }

              // When both sides have a letter, they must match exactly as text.
              if (vymennyFormat.Data.AdresniMista[pos].CisloOrientacniPismeno != null
                && dsA.Seznam[0].cislo_or_pismeno.ToString() !=
                 vymennyFormat.Data.AdresniMista[pos].CisloOrientacniPismeno.ToString())
              {
                throw new GException(
                    21900023,
                    21900014,
                    aP.AdresniMistoKod.ToString());
              }
            }

            // Counted only after the save and every read-back check have succeeded.
            pocet++;
          }
        }
        }
      finally
      {
        // Runs on success and on any exception, so the file handle is always released once it has
        // been opened.
        if (stream != null)
          stream.Dispose();
      }
      return pocet;
    }


    /// <summary>
    /// Convenience overload that always runs in its own transaction.
    /// </summary>
    public bool RuianUlozAdresu(AdresaPolozkovaType adresa)
    {
      return RuianUlozAdresu(adresa, true);
    }
    /// <summary>
    /// Same as the overload above, but for AdresaPolozkovaType1 input.
    /// </summary>
    public bool RuianUlozAdresu1(AdresaPolozkovaType1 adresa)
    {
      return RuianUlozAdresu1(adresa, true);
    }




    /// <summary>
    /// Convenience overload that always runs in its own transaction, passing validity dates and
    /// activity through unchanged.
    /// </summary>
    public bool RuianUlozAdresu1(AdresaPolozkovaType adresa,
      GDateTime platnostOd,
      GDateTime platnostDo, GInt16 aktivita)
    {
      return RuianUlozAdresu1(adresa, platnostOd, platnostDo, aktivita, true);
    }



    /// <summary>
    /// Sends one address, its validity dates, its activity and the session's IxsZmp to
    /// gspg_szr_ruian_akt2. The procedure's own exceptions cause a rollback when this call owns the
    /// transaction and are rethrown as GException with the procedure's o_lok_err text. Any other
    /// exception, including a failed Parse of a code, is wrapped without a rollback. The method
    /// returns true, or else throws.
    /// </summary>
    public bool RuianUlozAdresu1(AdresaPolozkovaType adresa,
      GDateTime platnostOd,
      GDateTime platnostDo, GInt16 aktivita, bool newTransaction)
    {
      if (newTransaction)
      {
        // Done only when this call owns the transaction, matching the CondDbDisconnect in finally.
        this.ReinitServerContext();
      }
      gspg_szr_ruian_akt2 proc = new gspg_szr_ruian_akt2(Database);
      try
      {
        // The second argument passes 1 when this call owns the transaction and 0 when it runs
        // inside the caller's.
        proc.SetInParams(this.SessionInfo.LogPorCislo, new GInt16((short)(newTransaction ? 1 : 0)),
                        GInt32.Parse(adresa.AdresniMistoKod),
                        adresa.CastObceKod,
                        adresa.CastObceNazev,
                        GInt16.Parse(adresa.CisloDomovni),
                        GInt16.Parse(adresa.CisloOrientacni),
                        adresa.CisloOrientacniPismeno,
                        adresa.ObecKod,
                        adresa.ObecNazev,
                        GInt16.Parse(adresa.OkresKod),
                        adresa.OkresNazev,
                        adresa.PostaKod,
                        adresa.PostaNazev,
                        adresa.StavebniObjektKod,
                        GInt16.Parse(adresa.TypCislaDomovnihoKod),
                        adresa.UliceKod,
                        adresa.UliceNazev,
                        platnostOd,
                        platnostDo,
                        aktivita,
                        ServerContext.GetSessionInfo().IxsZmp);


        // The commit is skipped when newTransaction is false, leaving that to the caller.
        proc.Execute();
        if (newTransaction)
        {
          Database.Commit();
        }
      }
      catch (GFatalSplException ex)
      {
        if (newTransaction)
        {
          // Rolled back only for its own transaction; with newTransaction false, the caller
          // decides what happens to the work done so far.
          Database.Rollback();
        }
        throw new GException(21900035, 21900001,
              new Exception(
                proc.o_lok_err,
                ex)
                );

      }
      catch (GNonFatalSplException ex)
      {
        if (newTransaction)
        {
          Database.Rollback();
        }

        // Unlike the fatal case, the user-facing text from the procedure error is carried along in
        // the GException.
        throw new GException(
          21900034,
          21900001,
        new Exception(
                proc.o_lok_err,
                ex),
              ex.UserErrorText
                );

      }
      catch (Exception ex)
      {
        // Catches everything the two handlers above do not, with no rollback; finally still
        // disconnects when this call owns the transaction.
        throw new GException(21900033,
              21900001,
              ex
                );
      }
      finally
      {
        if (newTransaction)
        {
          // Ends the context opened by ReinitServerContext; it runs after the commit, after a
          // rollback, or while an exception is passing through.
          CondDbDisconnect();
        }
      }

      return true;

    }

    /// <summary>
    /// Turns a house-number type code into display text: 1 gives an empty string, 2 gives "č. ev.",
    /// and any other code gives its own number as text, so 3 gives "3".
    /// </summary>
    public string GetTypCisDomKodTxt(GInt16 kod)
    {
      if (kod == 1)
      {
        return "";
      }
      else if (kod == 2)
      {
        return "č. ev.";
      }
      return kod.ToString();
    }

    /// <summary>
    /// Same transaction and error handling as the address-place save, but it calls
    /// gspg_szr_ruian_akt without validity dates, activity or IxsZmp. The loader uses it for
    /// municipalities, municipality parts and streets.
    /// </summary>
    public bool RuianUlozAdresu(AdresaPolozkovaType adresa, bool newTransaction)
    {
      if (newTransaction)
      {
        this.ReinitServerContext();
      }
      gspg_szr_ruian_akt proc = new gspg_szr_ruian_akt(Database);
      try
      {
        proc.SetInParams(this.SessionInfo.LogPorCislo, new GInt16((short)(newTransaction ? 1 : 0)),
                        GInt32.Parse(adresa.AdresniMistoKod),
                        adresa.CastObceKod,
                        adresa.CastObceNazev,
                        GInt16.Parse(adresa.CisloDomovni),
                        GInt16.Parse(adresa.CisloOrientacni),
                        adresa.CisloOrientacniPismeno,
                        adresa.ObecKod,
                        adresa.ObecNazev,
                        GInt16.Parse(adresa.OkresKod),
                        adresa.OkresNazev,
                        adresa.PostaKod,
                        adresa.PostaNazev,
                        adresa.StavebniObjektKod,
                        GInt16.Parse(adresa.TypCislaDomovnihoKod),
                        adresa.UliceKod,
                        adresa.UliceNazev);


        proc.Execute();
        if (newTransaction)
        {
          Database.Commit();
        }
      }
      catch (GFatalSplException x)
      {
        if (newTransaction)
        {
          Database.Rollback();
        }
        throw new GException(21900036,
          21900001,
         new Exception(
                proc.o_lok_err,
                x)
              );

      }
      catch (GNonFatalSplException x)
      {
        if (newTransaction)
        {
          Database.Rollback();
        }

        throw new GException(21900037,
         21900001,
          new Exception
              (
              proc.o_lok_err,
                x),
              x.UserErrorText
              );

      }
      catch (Exception x)
      {
        throw new GException(21900038,
                             21900001,
                    x
            );
      }
      finally
      {
        if (newTransaction)
        {
          CondDbDisconnect();
        }
      }

      return true;

    }




    /// <summary>
    /// Same procedure and handling as the overload for AdresaPolozkovaType, fed from
    /// AdresaPolozkovaType1 and reporting its own error numbers.
    /// </summary>
    public bool RuianUlozAdresu1(AdresaPolozkovaType1 adresa, bool newTransaction)
    {
      if (newTransaction)
      {
        this.ReinitServerContext();
      }
      gspg_szr_ruian_akt proc = new gspg_szr_ruian_akt(Database);
      try
      {
        proc.SetInParams(this.SessionInfo.LogPorCislo, new GInt16((short)(newTransaction ? 1 : 0)),
                        GInt32.Parse(adresa.AdresniMistoKod),
                        adresa.CastObceKod,
                        adresa.CastObceNazev,
                        GInt16.Parse(adresa.CisloDomovni),
                        GInt16.Parse(adresa.CisloOrientacni),
                        adresa.CisloOrientacniPismeno,
                        adresa.ObecKod,
                        adresa.ObecNazev,
                        GInt16.Parse(adresa.OkresKod),
                        adresa.OkresNazev,
                        adresa.PostaKod,
                        adresa.PostaNazev,
                        adresa.StavebniObjektKod,
                        GInt16.Parse(adresa.TypCislaDomovnihoKod),
                        adresa.UliceKod,
                        adresa.UliceNazev);


        proc.Execute();
        if (newTransaction)
        {
          Database.Commit();
        }
      }
      catch (GFatalSplException x)
      {
        if (newTransaction)
        {
          Database.Rollback();
        }
        throw new GException(23400152,
          21900001,
         new Exception(
                proc.o_lok_err,
                x)
              );

      }
      catch (GNonFatalSplException x)
      {
        if (newTransaction)
        {
          Database.Rollback();
        }

        throw new GException(23400153,
         21900001,
          new Exception
              (
              proc.o_lok_err,
                x),
              x.UserErrorText
              );

      }
      catch (Exception x)
      {
        throw new GException(23400154,
                             21900001,
                    x
            );
      }
      finally
      {
        if (newTransaction)
        {
          CondDbDisconnect();
        }
      }

      return true;

    }

    public System.Data.DataTable SeznamVsechAdresX()
    {
      return SeznamVsechAdresX(true);
    }



    /// <summary>
    /// Loads every adresa_kod from vas.adresy, with no filter, into a new table named SeznamAdres.
    /// Here ReinitServerContext sits inside the try, so a failure there is also wrapped as
    /// GException.
    /// </summary>
    public System.Data.DataTable SeznamVsechAdresX(bool newTransaction)
    {
      System.Data.DataTable dt = new System.Data.DataTable("SeznamAdres");
      try
      {
        if (newTransaction)
        {
          this.ReinitServerContext();
        }

        Database.SQL.FillDataTable(
          dt,
          "SELECT adresa_kod FROM vas.adresy "
          );
      }
      catch (Exception x)
      {
        throw new GException(21900002,
            21900003,            
            x);
      }
      finally
      {
        if (newTransaction)
        {
          CondDbDisconnect();
        }
      }
      return dt;
    }


    /// <summary>
    /// Copies each listed value together with its Specified flag, so a value that was unspecified
    /// in the source stays unspecified in the copy.
    /// </summary>
    public AdresaPolozkovaType GetAdresaPolozkovaType(AdresaType4 adresa)
    {
      AdresaPolozkovaType kopie = new AdresaPolozkovaType()
      {
        AdresniMistoKod = adresa.AdresniMistoKod,
        AdresniMistoKodSpecified = adresa.AdresniMistoKodSpecified,
        CastObceKod = adresa.CastObceKod,
        CastObceKodSpecified = adresa.CastObceKodSpecified,
        CastObceNazev = adresa.CastObceNazev,
        CisloDomovni = adresa.CisloDomovni,
        CisloDomovniSpecified = adresa.CisloDomovniSpecified,
        CisloOrientacni = adresa.CisloOrientacni,
        CisloOrientacniPismeno = adresa.CisloOrientacniPismeno,
        CisloOrientacniSpecified = adresa.CisloOrientacniSpecified,
        ObecKod = adresa.ObecKod,
        ObecKodSpecified = adresa.ObecKodSpecified,
        ObecNazev = adresa.ObecNazev,
        OkresKod = adresa.OkresKod,
        OkresKodSpecified = adresa.OkresKodSpecified,
        OkresNazev = adresa.OkresNazev,
        PostaKod = adresa.PostaKod,
        PostaKodSpecified = adresa.PostaKodSpecified,
        PostaNazev = adresa.PostaNazev,
        StavebniObjektKod = adresa.StavebniObjektKod,
        StavebniObjektKodSpecified = adresa.StavebniObjektKodSpecified,
        TypCislaDomovnihoKod = adresa.TypCislaDomovnihoKod,
        TypCislaDomovnihoKodSpecified = adresa.TypCislaDomovnihoKodSpecified,
        UliceKod = adresa.UliceKod,
        UliceKodSpecified = adresa.UliceKodSpecified,
        UliceNazev = adresa.UliceNazev


      };

      return kopie;
    }
    /// <summary>
    /// The reverse of GetAdresaPolozkovaType, copying the same fields and Specified flags back into
    /// an AdresaType4.
    /// </summary>
    public AdresaType4 GetAdresaType2(AdresaPolozkovaType adresa)
    {
      AdresaType4 kopie = new AdresaType4()
      {
        AdresniMistoKod = adresa.AdresniMistoKod,
        AdresniMistoKodSpecified = adresa.AdresniMistoKodSpecified,
        CastObceKod = adresa.CastObceKod,
        CastObceKodSpecified = adresa.CastObceKodSpecified,
        CastObceNazev = adresa.CastObceNazev,
        CisloDomovni = adresa.CisloDomovni,
        CisloDomovniSpecified = adresa.CisloDomovniSpecified,
        CisloOrientacni = adresa.CisloOrientacni,
        CisloOrientacniPismeno = adresa.CisloOrientacniPismeno,
        CisloOrientacniSpecified = adresa.CisloOrientacniSpecified,
        ObecKod = adresa.ObecKod,
        ObecKodSpecified = adresa.ObecKodSpecified,
        ObecNazev = adresa.ObecNazev,
        OkresKod = adresa.OkresKod,
        OkresKodSpecified = adresa.OkresKodSpecified,
        OkresNazev = adresa.OkresNazev,
        PostaKod = adresa.PostaKod,
        PostaKodSpecified = adresa.PostaKodSpecified,
        PostaNazev = adresa.PostaNazev,
        StavebniObjektKod = adresa.StavebniObjektKod,
        StavebniObjektKodSpecified = adresa.StavebniObjektKodSpecified,
        TypCislaDomovnihoKod = adresa.TypCislaDomovnihoKod,
        TypCislaDomovnihoKodSpecified = adresa.TypCislaDomovnihoKodSpecified,
        UliceKod = adresa.UliceKod,
        UliceKodSpecified = adresa.UliceKodSpecified,
        UliceNazev = adresa.UliceNazev


      };
      return kopie;
    }


    public bool Test(int typAut)
    {
      return true;
    }

    public bool ExistujeUlice(int uliceKod)
    {
      return ExistujeUlice(uliceKod, true);
    }
    /// <summary>
    /// Counts szrsuli rows with this street code through a bound parameter and reports whether at
    /// least one exists. Any failure is rethrown as GException carrying the code.
    /// </summary>
    public bool ExistujeUlice(int uliceKod, bool newTransaction)
    {
      if (newTransaction)
      {
        ReinitServerContext();
      }

      try
      {
        GInt32 pocet = new GInt32();
        pocet.Value = Database.SQL.SelectCount(
              "SELECT Count(*) "
              + " FROM vas.szrsuli szrsuli "
              + " WHERE szrsuli.ulice_kod = ? ", new GInt32(uliceKod));
        return pocet > 0;
      }
      catch (Exception x)
      {
        throw new GException(21900005,
          21900005,
          x, uliceKod.ToString());
      }
      finally
      {
        if (newTransaction)
        {
          CondDbDisconnect();
        }
      }

    }

    public bool ExistujeAdresniMisto(int adresaKod)
    {
      return ExistujeAdresniMisto(adresaKod, true);
    }
    /// <summary>
    /// Same pattern as ExistujeUlice, counting szrsadr rows with the given address-place code.
    /// </summary>
    public bool ExistujeAdresniMisto(int adresaKod, bool newTransaction)
    {
      if (newTransaction)
      {
        ReinitServerContext();
      }
      try
      {
        GInt32 pocet = new GInt32();
        pocet.Value = Database.SQL.SelectCount(
              "SELECT Count(*) "
              + " FROM vas.szrsadr szrsadr "
              + " WHERE szrsadr.adresni_misto_kod = ? ",
               new GInt32(adresaKod));
        return pocet > 0;
      }
      catch (Exception x)
      {
        throw new GException(21900003,
           21900002,
          x);
      }
      finally
      {
        if (newTransaction)
        {
          CondDbDisconnect();
        }
      }

    }

    /// <summary>
    /// Counts all szrsadr rows. It neither reinitialises nor disconnects, so it runs on whatever
    /// connection the caller has already set up.
    /// </summary>
    public GInt32 GetPocetAdres()
    {
      try
      {
        GInt32 pocet = new GInt32();
        pocet.Value = Database.SQL.SelectCount(
              "SELECT Count(*) "
              + " FROM vas.szrsadr szrsadr  "
              );
        return pocet;
      }
      catch (Exception x)
      {
        throw new GException(21900001, 21900002, x);
      }
    }

    /// <summary>
    /// Returns the latest dat_akt for typ_registr 30 among rows with aktivita 100 or 500, or
    /// GDateTime.Null when the select reports no value. SQL MAX over no rows yields NULL, so
    /// callers test IsNull as well as null.
    /// </summary>
    public GDateTime GetDatAkt()
    {
      try
      {
        GDateTime dt = new GDateTime();
        if (
          Database.SQL.SelectImmediate(
              "SELECT Max(szrsakt.dat_akt) "
              + " FROM vas.szrsakt szrsakt "
              + " WHERE szrsakt.typ_registr = 30 and szrsakt.aktivita IN (100,500) ", dt))
        {
          return dt;
        }
      }
      catch (Exception x)
      {
        throw new GException(21900012,
          21900009,
          x
          );
      }
      return GDateTime.Null;
    }



    /// <summary>
    /// Updates one szrsadr row keyed by the address-place code, setting aktivita and also dat_do
    /// when a non-null date is given. It commits right away and rolls back before rethrowing,
    /// whatever transaction the caller holds.
    /// </summary>
    private void UpdateAktivitaAdresnihoMista(GInt32 adresniMistoKod,
          GInt16 aktivita,
          GDate datumDo
      )
    {
      try
      {
        GInsertUpdateBuilder update = new GInsertUpdateBuilder();
        update.AddKey("adresni_misto_kod", adresniMistoKod);

        if (datumDo != null && !datumDo.IsNull)
          update.Add("dat_do", datumDo);
        update.Add("aktivita", aktivita);

        update.AddDZ();
        update.RunUpdate(
          Database,
          "szrsadr",
          true,
          false);
        // This commit also ends any work the caller had pending on the same connection.
        Database.Commit();
      }
      catch (Exception x)
      {
        Database.Rollback();
        throw new GException(21900039,
          21900010,          
        x);
      }
    }

    //aktualizace data aktualizace ve stavu
    private void UpdateProcessingDate(GDateTime datumDo)
    {
      try
      {
        // Inserts or updates the szrsakt row for register type 30 with the new dat_akt and the
        // session's IxsLpc. It commits at once, or rolls back and rethrows as GException.
        GInsertUpdateBuilder update = new GInsertUpdateBuilder();
        // The same register type as typ_registr = 30 in GetDatAkt.
        update.AddKey("typ_registr", new GInt16(30));
        update.Add("dat_akt", datumDo);
        update.Add("ixs_lpc", SessionInfo.IxsLpc);

        update.AddDZ();
        update.RunInsertOrUpdate(
          Database,
          "szrsakt",
          true);
        Database.Commit();
      }
      catch (Exception x)
      {
        Database.Rollback();
        throw new GException(21900013,
          21900010
        , x);
      }

    }

    /// <summary>
    /// Replaces any null reference, or value whose text is empty, with 0. It then saves the
    /// building object through GSzrsobj.Uloz with activity 100 and always returns true when Uloz
    /// does not throw.
    /// </summary>
    private bool UlozStavebniObjekt(GInt32 sobjKod, GInt32 momKod, GInt32 castObceKod, GDecimal idBudovyIskn)
    {
      GSzrsobj sobj = new GSzrsobj();
      if (sobjKod == null || sobjKod.ToString().IsNullOrEmpty())
      {
        sobjKod = 0;
      }

      if (momKod == null || momKod.ToString().IsNullOrEmpty())
      {
        momKod = 0;
      }

      if (castObceKod == null || castObceKod.ToString().IsNullOrEmpty())
      {
        castObceKod = 0;
      }

      if (idBudovyIskn == null || idBudovyIskn.ToString().IsNullOrEmpty())
      {
        idBudovyIskn = 0;
      }

      GInt16 aktivita = new GInt16(100);
      sobj.Uloz(sobjKod, momKod, castObceKod, aktivita, idBudovyIskn, false);
      return true;
    }
  }
}
