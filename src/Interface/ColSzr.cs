/*
 * Enumerations whose members name columns of the szr tables, one enum per table, used to pick the
 * column of a list filter; IGSzrsadr, for example, takes filters typed by ColSzrsadr. Members are
 * spelled as the columns are, in lower case with underscores, rather than in C# style.
 */
namespace Telvovio.SzrRuian.Interface
{
  /// <summary>Sloupce filtrů seznamů: sloupce tabulek.</summary>
  public enum ColSzrlaru { davka, soubor, verze_algoritmu, verze_db_txt, vysl_zprac, dat_zmena, zmenu_prov }

  /// <summary>Sloupce szrsadr a názvy, podle kterých se hledá (obec_nazev, ulice_nazev, cast_obce_nazev).</summary>
  public enum ColSzrsadr
  {
    adresni_misto_kod, okres_kod, obec_kod, cast_obce_kod, ulice_kod, posta_kod, staveb_objekt_kod, typ_cis_dom_kod,
    cislo_domovni, cislo_orientacni, cislo_or_pismeno, cas_odpovedi, aktivita, dat_zmena, zmenu_prov, cpop, cor, vo_kod,
    dat_od, dat_do, obec_nazev, ulice_nazev, cast_obce_nazev
  }

  /// <summary>
  /// A cs_ member pairs with a name column of the same table, such as cs_okres_nazev with
  /// okres_nazev; ColSzrssta, ColSzrsurs and ColSzrsvuc have no such pair.
  /// </summary>
  public enum ColSzrsobc { cast_obce_kod, cast_obce_nazev, obec_kod, cas_odpovedi, aktivita, dat_zmena, zmenu_prov, cs_cast_obce_nazev }
  public enum ColSzrsobe { obec_kod, obec_nazev, okres_kod, pou_kod, cas_odpovedi, aktivita, dat_zmena, zmenu_prov, cs_obec_nazev }
  public enum ColSzrsokr { okres_kod, okres_nazev, vusc_kod, cas_odpovedi, aktivita, dat_zmena, zmenu_prov, cs_okres_nazev }
  public enum ColSzrssta { stat_kod, stat_nazev, cas_odpovedi, aktivita, dat_zmena, zmenu_prov }
  public enum ColSzrsuli { ulice_kod, ulice_nazev, obec_kod, cas_odpovedi, aktivita, dat_zmena, zmenu_prov, cs_ulice_nazev }
  public enum ColSzrsurs { region_kod, region_nazev, stat_kod, cas_odpovedi, aktivita, dat_zmena, zmenu_prov }
  public enum ColSzrsvuc { vusc_kod, vusc_nazev, region_kod, cas_odpovedi, aktivita, dat_zmena, zmenu_prov }
}
