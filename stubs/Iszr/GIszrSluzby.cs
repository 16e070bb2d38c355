// Stand-in for the ISZR gateway and its client services (Telvovio.Iszr.Server). The gateway cannot
// be had here: the services answer from a register, an exchange file named in the configuration,
// and look up and search it for real. Synchronous mode answers at once; asynchronous mode returns
// the request id and keeps the answer in a queue that GIszrAsyncOdpovedZFronty hands back by id.
namespace Telvovio.Iszr.Server
{
  using System;
  using System.Collections.Concurrent;
  using System.IO;
  using System.Linq;
  using System.Xml.Serialization;
  using Telvovio.Iszr.Interface;
  using Telvovio.Iszr.Interface.VymennyFormat;

  public class GISZRConfigurationFactory
  {
    /// <summary>Konfigurace s registrem z nastavení SZR_ISZR_REGISTR.</summary>
    public ISZRConfiguration CreateISZRGINISConfiguration()
    {
      return new ISZRConfiguration { RegistrSoubor = Environment.GetEnvironmentVariable("SZR_ISZR_REGISTR") };
    }
  }

  /// <summary>Základ služeb brány: konfigurace, registr a fronta asynchronních odpovědí.</summary>
  public abstract class GIszrSluzba : IGISZRConfigurable
  {
    private static readonly ConcurrentDictionary<string, object> s_fronta = new ConcurrentDictionary<string, object>();
    protected ISZRConfiguration m_config;
    private ISZRCallLogInformation m_callLog;

    public void SetConfig(ISZRConfiguration iszrConfig) { m_config = iszrConfig; }
    public ISZRConfiguration GetConfig() { return m_config; }
    public void SetCallLogConfig(ISZRCallLogInformation callLogInformation) { m_callLog = callLogInformation; }
    public ISZRCallLogInformation GetCallLogConfig() { return m_callLog; }

    protected DataType Registr()
    {
      using (Stream stream = File.OpenRead(m_config.RegistrSoubor))
      {
        return new GIszrVymennyFormat().LoadVymennyFormat(stream).Data;
      }
    }

    protected static T Najdi<T>(T[] seznam, int? kod) where T : class, IPrvekRuian
    {
      return seznam == null || kod == null ? null : Array.Find(seznam, p => p.Kod == kod);
    }

    /// <summary>Stav OK, nebo chyba s popisem, když prvek v registru není.</summary>
    protected static OdpovedInfoType Info(object nalezeny, string prvek)
    {
      StatusType status = new StatusType { VysledekKod = VysledekKodType.OK };
      if (nalezeny == null)
      {
        status.VysledekKod = VysledekKodType.Error;
        status.VysledekDetail = new[] { new VysledekDetailType { VysledekSubKod = "NENALEZENO", VysledekPopis = prvek + " v registru není." } };
      }
      return new OdpovedInfoType { Status = status };
    }

    /// <summary>Synchronně vrátí odpověď; asynchronně ji uloží do fronty a vrátí jen id žádosti.</summary>
    protected T Odpovez<T>(T odpoved) where T : IszrOdpovedAbstractType, new()
    {
      string id = Guid.NewGuid().ToString("N");
      odpoved.OdpovedInfo.IszrZadostId = id;
      if (m_config.WS_SyncMode)
        return odpoved;
      s_fronta[id] = odpoved;
      return new T { OdpovedInfo = new OdpovedInfoType { IszrZadostId = id, Status = new StatusType { VysledekKod = VysledekKodType.OK } } };
    }

    protected static object VyzvedniZFronty(string id)
    {
      s_fronta.TryRemove(id ?? "", out object odpoved);
      return odpoved;
    }

    /// <summary>Položková adresa adresního místa, doplněná z objektu, části obce, ulice, obce a okresu.</summary>
    protected static T Adresa<T>(DataType registr, AdresniMistoIntType misto) where T : AdresaPolozkovaBaseType, new()
    {
      T adresa = new T
      {
        AdresniMistoKod = misto.Kod,
        AdresniMistoKodSpecified = true,
        CisloDomovni = misto.CisloDomovni,
        CisloDomovniSpecified = misto.CisloDomovniSpecified,
        CisloOrientacni = misto.CisloOrientacni,
        CisloOrientacniSpecified = misto.CisloOrientacniSpecified,
        CisloOrientacniPismeno = misto.CisloOrientacniPismeno,
        PostaKod = misto.Psc,
        PostaKodSpecified = misto.PscSpecified,
      };
      StavebniObjektIntType objekt = Najdi(registr.StavebniObjekty, misto.StavebniObjekt?.Kod);
      if (objekt != null)
      {
        adresa.StavebniObjektKod = objekt.Kod;
        adresa.StavebniObjektKodSpecified = true;
        adresa.TypCislaDomovnihoKod = objekt.TypStavebnihoObjektuKod;
        adresa.TypCislaDomovnihoKodSpecified = objekt.TypStavebnihoObjektuKodSpecified;
      }
      CastObceIntType cast = Najdi(registr.CastiObci, objekt?.CastObce?.Kod);
      if (cast != null)
      {
        adresa.CastObceKod = cast.Kod;
        adresa.CastObceKodSpecified = true;
        adresa.CastObceNazev = cast.Nazev;
      }
      UliceIntType ulice = Najdi(registr.Ulice, misto.Ulice?.Kod);
      if (ulice != null)
      {
        adresa.UliceKod = ulice.Kod;
        adresa.UliceKodSpecified = true;
        adresa.UliceNazev = ulice.Nazev;
      }
      ObecIntType obec = Najdi(registr.Obce, (cast?.Obec ?? ulice?.Obec)?.Kod);
      if (obec != null)
      {
        adresa.ObecKod = obec.Kod;
        adresa.ObecKodSpecified = true;
        adresa.ObecNazev = obec.Nazev;
        OkresIntType okres = Najdi(registr.Okresy, obec.Okres?.Kod);
        if (okres != null)
        {
          adresa.OkresKod = okres.Kod;
          adresa.OkresKodSpecified = true;
          adresa.OkresNazev = okres.Nazev;
        }
      }
      return adresa;
    }
  }

  public class GIszrRuianCtiAdresu2 : GIszrSluzba
  {
    public RuianCtiAdresu2ResponseType IszrRuianCtiAdresu2(RuianCtiAdresu2Type zadost)
    {
      DataType registr = Registr();
      int kod = zadost.Zadost.RuianCtiAdresu2Data.Kod;
      AdresniMistoIntType misto = Najdi(registr.AdresniMista, kod);
      RuianCtiAdresu2ResponseType odpoved = new RuianCtiAdresu2ResponseType { OdpovedInfo = Info(misto, "Adresní místo " + kod) };
      if (misto != null)
      {
        odpoved.RuianOdpoved = new RuianCtiAdresu2ResponseTypeRuianOdpoved
        {
          RuianCtiAdresu2DataResponse = new RuianCtiAdresu2DataResponseType { Adresa = new AdresaCtiType { PolozkovaAdresa = Adresa<AdresaPolozkovaType1>(registr, misto) } }
        };
      }
      return Odpovez(odpoved);
    }
  }

  public class GIszrRuianVyhledejAdresu : GIszrSluzba
  {
    /// <summary>Adresy, které splní zadané podmínky; název obce bez ohledu na velikost písmen, čísla 0 se nezadávají.</summary>
    public RuianVyhledejAdresuResponseType IszrRuianVyhledejAdresu(RuianVyhledejAdresuType zadost)
    {
      DataType registr = Registr();
      VyhledejAdresuPodminkaType podminka = zadost.Zadost.RuianVyhledejAdresuData.Podminka;
      AdresaType4[] adresy = (registr.AdresniMista ?? new AdresniMistoIntType[0])
        .Select(m => Adresa<AdresaType4>(registr, m))
        .Where(a => (string.IsNullOrEmpty(podminka.ObecNazev) || string.Equals(a.ObecNazev, podminka.ObecNazev, StringComparison.CurrentCultureIgnoreCase))
          && (podminka.CisloDomovni == 0 || a.CisloDomovni == podminka.CisloDomovni)
          && (podminka.CisloOrientacni == 0 || a.CisloOrientacni == podminka.CisloOrientacni))
        .ToArray();
      return Odpovez(new RuianVyhledejAdresuResponseType
      {
        OdpovedInfo = Info(adresy, null),
        RuianOdpoved = new RuianVyhledejAdresuResponseTypeRuianOdpoved { RuianVyhledejAdresuDataResponse = new RuianVyhledejAdresuDataResponseType { Adresy = adresy } }
      });
    }
  }

  public class GIszrRuianCtiPrvekOkres2 : GIszrSluzba
  {
    public RuianCtiPrvekOkres2ResponseType IszrRuianCtiPrvekOkres2(RuianCtiPrvekOkres2Type zadost)
    {
      int kod = zadost.Zadost.RuianCtiPrvekOkres2Data.Kod;
      OkresIntType okres = Najdi(Registr().Okresy, kod);
      RuianCtiPrvekOkres2ResponseType odpoved = new RuianCtiPrvekOkres2ResponseType { OdpovedInfo = Info(okres, "Okres " + kod) };
      if (okres != null)
        odpoved.RuianOdpoved = new RuianCtiPrvekOkres2ResponseTypeRuianOdpoved { RuianCtiPrvekOkres2DataResponse = new RuianCtiPrvekOkres2DataResponseType { Okres = okres } };
      return Odpovez(odpoved);
    }
  }

  public class GIszrRuianCtiPrvekObec2 : GIszrSluzba
  {
    /// <summary>Obec s úplným pověřeným obecním úřadem a jeho obcí s rozšířenou působností.</summary>
    public RuianCtiPrvekObec2ResponseType IszrRuianCtiPrvekObec2(RuianCtiPrvekObec2Type zadost)
    {
      DataType registr = Registr();
      int kod = zadost.Zadost.RuianCtiPrvekObec2Data.Kod;
      ObecIntType obec = Najdi(registr.Obce, kod);
      RuianCtiPrvekObec2ResponseType odpoved = new RuianCtiPrvekObec2ResponseType { OdpovedInfo = Info(obec, "Obec " + kod) };
      if (obec != null)
      {
        PouIntType pou = Najdi(registr.Pou, obec.Pou?.Kod);
        ObecIntType uplna = new ObecIntType { Kod = obec.Kod, KodSpecified = true, Nazev = obec.Nazev, Okres = obec.Okres };
        if (pou != null)
          uplna.Pou = new PouIntType { Kod = pou.Kod, KodSpecified = true, Nazev = pou.Nazev, SpravniObecKod = pou.SpravniObecKod, Orp = Najdi(registr.Orp, pou.Orp?.Kod) };
        odpoved.RuianOdpoved = new RuianCtiPrvekObec2ResponseTypeRuianOdpoved { RuianCtiPrvekObec2DataResponse = new RuianCtiPrvekObec2DataResponseType { Obec = uplna } };
      }
      return Odpovez(odpoved);
    }
  }

  /// <summary>Seznam souborů změn; odpověď vyzvedává GIszrAsyncOdpovedZFronty.</summary>
  public class GIszrRuianSouboryZmen : GIszrSluzba { }

  public class GIszrAsyncOdpovedZFronty : GIszrSluzba
  {
    private static readonly XmlSerializer s_souboryZmen = new XmlSerializer(typeof(RuianSouboryZmenResponseType));

    /// <summary>
    /// Odpověď žádosti z fronty podle id; s WS_FakeResponseFile se odpověď (seznam souborů změn)
    /// přečte z toho souboru. Neznámé id dá chybový stav a žádné výsledky.
    /// </summary>
    public IszrAsyncOdpovedZFrontyResponseTypeGINIS IszrAsyncOdpovedZFrontyParsed(IszrAsyncOdpovedZFrontyType zadost)
    {
      string id = zadost.Zadost.IszrAsyncOdpovedZFrontyData.IszrZadostId;
      object odpoved;
      if (!string.IsNullOrEmpty(m_config.WS_FakeResponseFile))
      {
        using (Stream stream = File.OpenRead(m_config.WS_FakeResponseFile))
        {
          odpoved = s_souboryZmen.Deserialize(stream);
        }
      }
      else
      {
        odpoved = VyzvedniZFronty(id);
      }
      OdpovedInfoType info = Info(odpoved, "Žádost " + id);
      info.IszrZadostId = id;
      return new IszrAsyncOdpovedZFrontyResponseTypeGINIS
      {
        IszrResult = new IszrAsyncOdpovedZFrontyResponseType { OdpovedInfo = info },
        ObjectResults = odpoved == null ? null : new object[] { odpoved }
      };
    }
  }
}
