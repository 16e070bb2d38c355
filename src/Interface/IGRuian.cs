/*
 * Declares the interfaces of the RUIAN logics. Most are empty markers. IGSzrlaru, IGSzrsadr and
 * IGSzrsobj carry the methods that save a processing record, list, count and change the activity
 * of addresses, and save a building object.
 */
namespace Telvovio.SzrRuian.Interface
{
  using Telvovio.General;

  /// <summary>Rozhraní logik RUIAN, která aplikační server volá; jen členy, které logiky implementují explicitně.</summary>
  public interface IGRuianCommon { }
  public interface IGRuianPrvky { }
  public interface IGRuianServices { }
  public interface IGSzrsobc { }
  public interface IGSzrsobe { }
  public interface IGSzrsokr { }
  public interface IGSzrssta { }
  public interface IGSzrsuli { }
  public interface IGSzrsurs { }
  public interface IGSzrsvuc { }

  public interface IGSzrlaru
  {
    void Uloz(GString davka, GString soubor, GString verze_algoritmu, GString verze_db_txt, GInt16 vysl_zprac);
  }

  public interface IGSzrsadr
  {
    GSzrsadrDsDataSet SeznamAdres(GInt32 adresaKod, GFilter<ColSzrsadr>[] filters);
    /// <summary>
    /// Takes the same filter array type as SeznamAdres, so one set of filters can serve both the
    /// count and the list.
    /// </summary>
    GInt32 PocetAdres(GFilter<ColSzrsadr>[] filters);
    void ZmenAktivitu(GInt32 adresaKod, GInt16 aktivita);
  }

  public interface IGSzrsobj
  {
    void Uloz(GInt32 sobj_kod, GInt32 mom_kod, GInt32 cast_obce_kod, GInt16 aktivita, GDecimal id_budovy_iskn);
  }
}
