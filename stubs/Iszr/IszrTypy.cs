// Stand-in for the gateway client library's request and answer types (Telvovio.Iszr.Interface):
// the members that the server logic builds and reads, and the client configuration.
namespace Telvovio.Iszr.Interface
{
  using Telvovio.Iszr.Interface.VymennyFormat;

  public class ZadostInfoIszrType
  {
    public string AgendovaRole { get; set; }
    public string DuvodUcel { get; set; }
  }

  /// <summary>Konfigurace klienta ISZR.</summary>
  public class ISZRConfiguration
  {
    public bool WS_SyncMode { get; set; } = true;
    /// <summary>Odpověď fronty se přečte z tohoto souboru místo volání služby.</summary>
    public string WS_FakeResponseFile { get; set; }
    public ZadostInfoIszrType ISZR_ZadostInfoIszr { get; set; } = new ZadostInfoIszrType();
    /// <summary>Soubor výměnného formátu, ze kterého odpovídá náhrada brány.</summary>
    public string RegistrSoubor { get; set; }
  }

  public class ISZRCallLogInformation { }

  public interface IGISZRConfigurable
  {
    void SetConfig(ISZRConfiguration iszrConfig);
    ISZRConfiguration GetConfig();
    void SetCallLogConfig(ISZRCallLogInformation callLogInformation);
    ISZRCallLogInformation GetCallLogConfig();
  }

  public class AutorizaceType1
  {
    public string SeznamUdaju { get; set; }
  }

  public abstract class IszrZadostAbstractType
  {
    public AutorizaceType1 AutorizaceInfo { get; set; }
  }

  public enum VysledekKodType { OK, OKWithWarnings, Error }

  public class VysledekDetailType
  {
    public string VysledekSubKod { get; set; }
    public string VysledekPopis { get; set; }
  }

  public class StatusType
  {
    public VysledekKodType VysledekKod { get; set; }
    public VysledekDetailType[] VysledekDetail { get; set; }
  }

  public class OdpovedInfoType
  {
    public string IszrZadostId { get; set; }
    public StatusType Status { get; set; }
  }

  public abstract class IszrOdpovedAbstractType
  {
    public OdpovedInfoType OdpovedInfo { get; set; }
  }

  /// <summary>Položková adresa, společná všem jejím tvarům v odpovědích.</summary>
  public abstract class AdresaPolozkovaBaseType
  {
    public int AdresniMistoKod { get; set; }
    public bool AdresniMistoKodSpecified { get; set; }
    public int CastObceKod { get; set; }
    public bool CastObceKodSpecified { get; set; }
    public string CastObceNazev { get; set; }
    public int CisloDomovni { get; set; }
    public bool CisloDomovniSpecified { get; set; }
    public int CisloOrientacni { get; set; }
    public bool CisloOrientacniSpecified { get; set; }
    public string CisloOrientacniPismeno { get; set; }
    public int ObecKod { get; set; }
    public bool ObecKodSpecified { get; set; }
    public string ObecNazev { get; set; }
    public int OkresKod { get; set; }
    public bool OkresKodSpecified { get; set; }
    public string OkresNazev { get; set; }
    public int PostaKod { get; set; }
    public bool PostaKodSpecified { get; set; }
    public string PostaNazev { get; set; }
    public int StavebniObjektKod { get; set; }
    public bool StavebniObjektKodSpecified { get; set; }
    public int TypCislaDomovnihoKod { get; set; }
    public bool TypCislaDomovnihoKodSpecified { get; set; }
    public int UliceKod { get; set; }
    public bool UliceKodSpecified { get; set; }
    public string UliceNazev { get; set; }
  }

  public class AdresaPolozkovaType : AdresaPolozkovaBaseType { }
  public class AdresaPolozkovaType1 : AdresaPolozkovaBaseType { }
  public class AdresaType4 : AdresaPolozkovaBaseType { }

  public class PolozkyBaseType
  {
    public bool VsechnyInformace { get; set; }
    public bool VsechnyInformaceSpecified { get; set; }
  }
  public class VuscPolozkyBaseType : PolozkyBaseType { }
  public class OkresPolozkyType : PolozkyBaseType { public VuscPolozkyBaseType Vusc { get; set; } }
  public class OrpPolozkyBaseType : PolozkyBaseType { }
  public class PouPolozkyBaseType : PolozkyBaseType { public OrpPolozkyBaseType Orp { get; set; } }
  public class ObecPolozkyType : PolozkyBaseType { public PouPolozkyBaseType Pou { get; set; } }

  // RuianCtiAdresu2
  public class CtiAdresuDotazType { public int Kod { get; set; } }
  public class RuianCtiAdresu2TypeZadost { public CtiAdresuDotazType RuianCtiAdresu2Data { get; set; } }
  public class RuianCtiAdresu2Type : IszrZadostAbstractType { public RuianCtiAdresu2TypeZadost Zadost { get; set; } }
  public class AdresaCtiType { public AdresaPolozkovaType1 PolozkovaAdresa { get; set; } }
  public class RuianCtiAdresu2DataResponseType { public AdresaCtiType Adresa { get; set; } }
  public class RuianCtiAdresu2ResponseTypeRuianOdpoved { public RuianCtiAdresu2DataResponseType RuianCtiAdresu2DataResponse { get; set; } }
  public class RuianCtiAdresu2ResponseType : IszrOdpovedAbstractType { public RuianCtiAdresu2ResponseTypeRuianOdpoved RuianOdpoved { get; set; } }

  // RuianVyhledejAdresu
  public class VyhledejAdresuPodminkaType
  {
    public string ObecNazev { get; set; }
    public int CisloDomovni { get; set; }
    public int CisloOrientacni { get; set; }
  }
  public class VyhledejAdresuDotazType { public VyhledejAdresuPodminkaType Podminka { get; set; } }
  public class RuianVyhledejAdresuTypeZadost { public VyhledejAdresuDotazType RuianVyhledejAdresuData { get; set; } }
  public class RuianVyhledejAdresuType : IszrZadostAbstractType { public RuianVyhledejAdresuTypeZadost Zadost { get; set; } }
  public class RuianVyhledejAdresuDataResponseType { public AdresaType4[] Adresy { get; set; } }
  public class RuianVyhledejAdresuResponseTypeRuianOdpoved { public RuianVyhledejAdresuDataResponseType RuianVyhledejAdresuDataResponse { get; set; } }
  public class RuianVyhledejAdresuResponseType : IszrOdpovedAbstractType { public RuianVyhledejAdresuResponseTypeRuianOdpoved RuianOdpoved { get; set; } }

  // RuianCtiPrvekOkres2
  public class CtiOkresDotazType
  {
    public int Kod { get; set; }
    public OkresPolozkyType PozadovaneUdaje { get; set; }
  }
  public class RuianCtiPrvekOkres2TypeZadost { public CtiOkresDotazType RuianCtiPrvekOkres2Data { get; set; } }
  public class RuianCtiPrvekOkres2Type : IszrZadostAbstractType { public RuianCtiPrvekOkres2TypeZadost Zadost { get; set; } }
  public class RuianCtiPrvekOkres2DataResponseType { public OkresIntType Okres { get; set; } }
  public class RuianCtiPrvekOkres2ResponseTypeRuianOdpoved { public RuianCtiPrvekOkres2DataResponseType RuianCtiPrvekOkres2DataResponse { get; set; } }
  public class RuianCtiPrvekOkres2ResponseType : IszrOdpovedAbstractType { public RuianCtiPrvekOkres2ResponseTypeRuianOdpoved RuianOdpoved { get; set; } }

  // RuianCtiPrvekObec2
  public class CtiObecDotazType
  {
    public int Kod { get; set; }
    public ObecPolozkyType PozadovaneUdaje { get; set; }
  }
  public class RuianCtiPrvekObec2TypeZadost { public CtiObecDotazType RuianCtiPrvekObec2Data { get; set; } }
  public class RuianCtiPrvekObec2Type : IszrZadostAbstractType { public RuianCtiPrvekObec2TypeZadost Zadost { get; set; } }
  public class RuianCtiPrvekObec2DataResponseType { public ObecIntType Obec { get; set; } }
  public class RuianCtiPrvekObec2ResponseTypeRuianOdpoved { public RuianCtiPrvekObec2DataResponseType RuianCtiPrvekObec2DataResponse { get; set; } }
  public class RuianCtiPrvekObec2ResponseType : IszrOdpovedAbstractType { public RuianCtiPrvekObec2ResponseTypeRuianOdpoved RuianOdpoved { get; set; } }

  // RuianCtiPrvekAdresniMisto2
  public class RuianCtiPrvekAdresniMisto2ResponseTypeRuianOdpovedRuianCtiPrvekAdresniMisto2DataResponse { public AdresniMistoIntType AdresniMisto { get; set; } }

  // RuianSouboryZmen
  public class SouborZmenType { public string UrlSouboru { get; set; } }
  public class SouboryZmenOdpovedType { public SouborZmenType[] SeznamSouboru { get; set; } }
  public class RuianSouboryZmenDataResponseType { public SouboryZmenOdpovedType Odpoved { get; set; } }
  public class RuianSouboryZmenResponseTypeRuianOdpoved { public RuianSouboryZmenDataResponseType RuianSouboryZmenDataResponse { get; set; } }
  public class RuianSouboryZmenResponseType : IszrOdpovedAbstractType { public RuianSouboryZmenResponseTypeRuianOdpoved RuianOdpoved { get; set; } }

  // IszrAsyncOdpovedZFronty
  public class IszrAsyncOdpovedZFrontyTypeZadostIszrAsyncOdpovedZFrontyData { public string IszrZadostId { get; set; } }
  public class IszrAsyncOdpovedZFrontyTypeZadost { public IszrAsyncOdpovedZFrontyTypeZadostIszrAsyncOdpovedZFrontyData IszrAsyncOdpovedZFrontyData { get; set; } }
  public class IszrAsyncOdpovedZFrontyType : IszrZadostAbstractType
  {
    public string KodAsyncSluzby { get; set; }
    public IszrAsyncOdpovedZFrontyTypeZadost Zadost { get; set; }
  }
  public class IszrAsyncOdpovedZFrontyResponseType : IszrOdpovedAbstractType { }
  public class IszrAsyncOdpovedZFrontyResponseTypeGINIS
  {
    public IszrAsyncOdpovedZFrontyResponseType IszrResult { get; set; }
    /// <summary>Odpovědi vyzvednuté z fronty (object[]).</summary>
    public object ObjectResults { get; set; }
  }
}
