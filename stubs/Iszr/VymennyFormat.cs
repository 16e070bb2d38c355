// Stand-in for the gateway client library's exchange-file types (Telvovio.Iszr.Interface.VymennyFormat):
// XmlSerializer classes for the public VFR XML format of the Czech address register, in its own
// element names and namespaces. Only the elements that the server logic and the gateway stand-in
// read are declared; the rest of a file is skipped.
namespace Telvovio.Iszr.Interface.VymennyFormat
{
  using System;
  using System.Xml.Serialization;

  internal static class Ns
  {
    private const string Urn = "urn:cz:isvs:ruian:schemas:";
    public const string Vf = Urn + "VymennyFormatTypy:v1";
    public const string Obi = Urn + "ObecIntTypy:v1";
    public const string Coi = Urn + "CastObceIntTypy:v1";
    public const string Uli = Urn + "UliceIntTypy:v1";
    public const string Soi = Urn + "StavObjIntTypy:v1";
    public const string Ami = Urn + "AdrMistoIntTypy:v1";
    public const string Oki = Urn + "OkresIntTypy:v1";
    public const string Vci = Urn + "VuscIntTypy:v1";
    public const string Opi = Urn + "OrpIntTypy:v1";
    public const string Pui = Urn + "PouIntTypy:v1";
    public const string Mci = Urn + "MomcIntTypy:v1";
  }

  /// <summary>Prvek registru s kódem.</summary>
  public interface IPrvekRuian
  {
    int Kod { get; }
  }

  [XmlRoot("VymennyFormat", Namespace = Ns.Vf), XmlType(Namespace = Ns.Vf)]
  public class VymennyFormatType
  {
    public HlavickaType Hlavicka { get; set; }
    public DataType Data { get; set; }
  }

  [XmlType(Namespace = Ns.Vf)]
  public class HlavickaType
  {
    public DateTime Datum { get; set; }
  }

  [XmlType(Namespace = Ns.Vf)]
  public class DataType
  {
    [XmlArrayItem("Okres")] public OkresIntType[] Okresy { get; set; }
    [XmlArrayItem("Orp")] public OrpIntType[] Orp { get; set; }
    [XmlArrayItem("Pou")] public PouIntType[] Pou { get; set; }
    [XmlArrayItem("Obec")] public ObecIntType[] Obce { get; set; }
    [XmlArrayItem("CastObce")] public CastObceIntType[] CastiObci { get; set; }
    [XmlArrayItem("Ulice")] public UliceIntType[] Ulice { get; set; }
    [XmlArrayItem("StavebniObjekt")] public StavebniObjektIntType[] StavebniObjekty { get; set; }
    [XmlArrayItem("AdresniMisto")] public AdresniMistoIntType[] AdresniMista { get; set; }
    [XmlArrayItem("ZaniklyPrvek")] public ZaniklyPrvekType[] ZaniklePrvky { get; set; }
  }

  public enum TypPrvkuType { ST, RS, VC, KR, OK, OP, PU, OB, SP, MC, MP, CO, KU, ZJ, UL, PA, SO, AD }

  [XmlType(Namespace = Ns.Vf)]
  public class ZaniklyPrvekType
  {
    public TypPrvkuType TypPrvkuKod { get; set; }
    public string PrvekId { get; set; }
  }

  [XmlType(Namespace = Ns.Vci)]
  public class VuscIntType : IPrvekRuian
  {
    public int Kod { get; set; }
    [XmlIgnore] public bool KodSpecified { get; set; }
  }

  [XmlType(Namespace = Ns.Oki)]
  public class OkresIntType : IPrvekRuian
  {
    public int Kod { get; set; }
    [XmlIgnore] public bool KodSpecified { get; set; }
    public string Nazev { get; set; }
    public VuscIntType Vusc { get; set; }
  }

  [XmlType(Namespace = Ns.Opi)]
  public class OrpIntType : IPrvekRuian
  {
    public int Kod { get; set; }
    [XmlIgnore] public bool KodSpecified { get; set; }
    public string Nazev { get; set; }
    public int SpravniObecKod { get; set; }
  }

  [XmlType(Namespace = Ns.Pui)]
  public class PouIntType : IPrvekRuian
  {
    public int Kod { get; set; }
    [XmlIgnore] public bool KodSpecified { get; set; }
    public string Nazev { get; set; }
    public int SpravniObecKod { get; set; }
    public OrpIntType Orp { get; set; }
  }

  [XmlType(Namespace = Ns.Obi)]
  public class ObecIntType : IPrvekRuian
  {
    public int Kod { get; set; }
    [XmlIgnore] public bool KodSpecified { get; set; }
    public string Nazev { get; set; }
    public OkresIntType Okres { get; set; }
    public PouIntType Pou { get; set; }
  }

  [XmlType(Namespace = Ns.Coi)]
  public class CastObceIntType : IPrvekRuian
  {
    public int Kod { get; set; }
    [XmlIgnore] public bool KodSpecified { get; set; }
    public string Nazev { get; set; }
    public ObecIntType Obec { get; set; }
  }

  [XmlType(Namespace = Ns.Uli)]
  public class UliceIntType : IPrvekRuian
  {
    public int Kod { get; set; }
    [XmlIgnore] public bool KodSpecified { get; set; }
    public string Nazev { get; set; }
    public ObecIntType Obec { get; set; }
  }

  [XmlType(Namespace = Ns.Mci)]
  public class MomcIntType
  {
    public int Kod { get; set; }
    [XmlIgnore] public bool KodSpecified { get; set; }
  }

  [XmlType(Namespace = Ns.Soi)]
  public class StavebniObjektIntType : IPrvekRuian
  {
    public int Kod { get; set; }
    [XmlIgnore] public bool KodSpecified { get; set; }
    public int TypStavebnihoObjektuKod { get; set; }
    [XmlIgnore] public bool TypStavebnihoObjektuKodSpecified { get; set; }
    public CastObceIntType CastObce { get; set; }
    public MomcIntType Momc { get; set; }
    public long IsknBudovaId { get; set; }
    [XmlIgnore] public bool IsknBudovaIdSpecified { get; set; }
  }

  [XmlType(Namespace = Ns.Ami)]
  public class AdresniMistoIntType : IPrvekRuian
  {
    public int Kod { get; set; }
    [XmlIgnore] public bool KodSpecified { get; set; }
    public bool Nespravny { get; set; }
    public int CisloDomovni { get; set; }
    [XmlIgnore] public bool CisloDomovniSpecified { get; set; }
    public int CisloOrientacni { get; set; }
    [XmlIgnore] public bool CisloOrientacniSpecified { get; set; }
    public string CisloOrientacniPismeno { get; set; }
    public int Psc { get; set; }
    [XmlIgnore] public bool PscSpecified { get; set; }
    public StavebniObjektIntType StavebniObjekt { get; set; }
    public UliceIntType Ulice { get; set; }
    public DateTime PlatiOd { get; set; }
    [XmlIgnore] public bool PlatiOdSpecified { get; set; }
    public DateTime PlatiDo { get; set; }
    [XmlIgnore] public bool PlatiDoSpecified { get; set; }
  }
}

namespace Telvovio.Iszr.Server
{
  using System.IO;
  using System.Xml.Serialization;
  using Telvovio.Iszr.Interface.VymennyFormat;

  /// <summary>Čtení souboru výměnného formátu.</summary>
  public class GIszrVymennyFormat
  {
    private static readonly XmlSerializer s_serializer = new XmlSerializer(typeof(VymennyFormatType));

    public VymennyFormatType LoadVymennyFormat(Stream stream)
    {
      return (VymennyFormatType)s_serializer.Deserialize(stream);
    }
  }
}
