/*
 * Tests the table classes that sit beside GRuianCommon: filtered address lists and counts,
 * changing an address's activity, code lists of territorial units, the log of loaded batches,
 * building objects, and territorial elements. Most tests first store addresses through
 * GRuianCommon.RuianUlozAdresu, which also fills the municipality, part and street tables. They
 * then query the classes through their concrete type or an interface. Several tests check which
 * rows get the session's Zmp stamp.
 */
using System;
using System.Data;
using System.Linq;
using Telvovio.General;
using Telvovio.General.ApplicationInterface;
using Telvovio.General.ApplicationServer;
using Telvovio.Iszr.Interface;
using Telvovio.SzrRuian.Interface;
using Telvovio.SzrRuian.Server;
using Xunit;

namespace Telvovio.SzrRuian.Tests
{
  public class SeznamyTest : DbTest
  {
    /// <summary>
    /// Stores a minimal address with house number 1 of type 1. Passing 0 and null for the part and
    /// street still stores the address, as the activity test shows.
    /// </summary>
    private static void UlozAdresu(int kod, int obec, string obecNazev, int cast, string castNazev, int ulice, string uliceNazev)
    {
      new GRuianCommon().RuianUlozAdresu(new AdresaPolozkovaType
      {
        AdresniMistoKod = kod, ObecKod = obec, ObecNazev = obecNazev, CastObceKod = cast, CastObceNazev = castNazev,
        UliceKod = ulice, UliceNazev = uliceNazev, CisloDomovni = 1, TypCislaDomovnihoKod = 1
      });
    }

    /// <summary>
    /// Wraps one column/value pair into the filter array that the list and count methods take.
    /// </summary>
    private static GFilter<ColSzrsadr>[] Filtr(ColSzrsadr sloupec, IGDbType hodnota)
    {
      return new[] { new GFilter<ColSzrsadr>(sloupec, hodnota) };
    }

    [Fact]
    public void SeznamAdres_PodleKoduSloupceANazvu()
    {
      UlozAdresu(81001, 500001, "Horní Lhota", 41001, "Lhotka", 60001, "Náměstí Míru");
      UlozAdresu(81002, 500001, "Horní Lhota", 41002, "Dvůr", 60002, "Krátká");
      UlozAdresu(81003, 500002, "Dolní Lhota", 41003, "Dolní Lhota", 60003, "Náměstí Míru");
      IGSzrsadr sadr = new GSzrsadr();

      DataTable adresa = sadr.SeznamAdres(81002, null).Seznam;
      Assert.Equal("81002", Sloupec(adresa, "adresni_misto_kod"));
      // For house-number type 1 the list's text column is "č. p.", although
      // GRuianCommon.GetTypCisDomKodTxt(1) returns an empty string.
      Assert.Equal("Horní Lhota|Dvůr|Krátká|č. p.|aktivní", string.Join("|", new[] { "obec_nazev", "cast_obce_nazev", "ulice_nazev", "typ_cis_dom_txt", "aktivita_txt" }.Select(s => adresa.Rows[0][s])));
      Assert.Equal("81003", Sloupec(sadr.SeznamAdres(null, Filtr(ColSzrsadr.obec_kod, new GInt32(500002))).Seznam, "adresni_misto_kod"));
      Assert.Equal("81001,81002", Sloupec(sadr.SeznamAdres(null, Filtr(ColSzrsadr.obec_nazev, new GString("HORNI lhota"))).Seznam, "adresni_misto_kod"));
      Assert.Equal("81001,81003", Sloupec(sadr.SeznamAdres(null, Filtr(ColSzrsadr.ulice_nazev, new GString("namesti míru"))).Seznam, "adresni_misto_kod"));
      Assert.Equal("81002", Sloupec(sadr.SeznamAdres(null, Filtr(ColSzrsadr.cast_obce_nazev, new GString("dvur"))).Seznam, "adresni_misto_kod"));
      // An empty name filter matches all three addresses.
      Assert.Equal(3, sadr.SeznamAdres(null, Filtr(ColSzrsadr.obec_nazev, new GString(""))).Seznam.Count);
      // A null filter array throws, while an empty array counts every address.
      Assert.Throws<GArgumentNullException>(() => sadr.SeznamAdres(null, null));

      Assert.Equal(2, sadr.PocetAdres(Filtr(ColSzrsadr.ulice_nazev, new GString("Náměstí Míru"))).Value);
      Assert.Equal(1, sadr.PocetAdres(Filtr(ColSzrsadr.obec_kod, new GInt32(500002))).Value);
      Assert.Equal(3, sadr.PocetAdres(new GFilter<ColSzrsadr>[0]).Value);
    }

    [Fact]
    public void ZmenAktivitu_ZmeniAktivituARazitko()
    {
      UlozAdresu(81001, 500001, "Horní Lhota", 0, null, 0, null);
      ((IGSzrsadr)new GSzrsadr()).ZmenAktivitu(81001, new GInt16(900));
      Assert.Equal("900:" + Zmp, Sql("SELECT concat_ws(':', aktivita, zmenu_prov) FROM vas.szrsadr"));
    }

    [Fact]
    public void Ciselniky_VsechnyVPoradiSqlAJenVyhovujiciSFiltrem()
    {
      UlozAdresu(81001, 500002, "Dolní Lhota", 41001, "Dolní Lhota", 60001, "Polní");
      UlozAdresu(81002, 500001, "Horní Lhota", 41003, "Dvůr", 60003, "Krátká");
      UlozAdresu(81003, 500001, "Horní Lhota", 41002, "Lhotka", 60002, "Hlavní");
      // Rows are inserted out of code order, so the expected orders below come from the queries,
      // not from insertion.
      Sql("INSERT INTO vas.szrssta (stat_kod, stat_nazev) VALUES (703, 'Slovensko'), (203, 'Česko')");
      Sql("INSERT INTO vas.szrsurs (region_kod, region_nazev, stat_kod) VALUES (27, 'Jihozápad', 203), (19, 'Praha', 203)");
      Sql("INSERT INTO vas.szrsvuc (vusc_kod, vusc_nazev, region_kod) VALUES (35, 'Jihočeský', 27), (19, 'Praha', 19)");
      Sql("INSERT INTO vas.szrsokr (okres_kod, okres_nazev, vusc_kod) VALUES (3708, 'Strakonice', 35), (3701, 'České Budějovice', 35), (3100, 'Praha', 19)");

      // Parts of municipalities come back as 41002, 41003, 41001 without a filter. The filtered
      // call returns only the part in municipality 500002.
      Assert.Equal("41002,41003,41001", Sloupec(new GSzrsobc().VratPrehled(true), "cast_obce_kod"));
      Assert.Equal("41001", Sloupec(new GSzrsobc().VratPrehled(true, new GFilter<ColSzrsobc>(ColSzrsobc.obec_kod, new GInt32(500002))), "cast_obce_kod"));
      Assert.Equal("500001,500002", Sloupec(new GSzrsobe().VratPrehled(true), "obec_kod"));
      Assert.Equal("500002", Sloupec(new GSzrsobe().VratPrehled(true, new GFilter<ColSzrsobe>(ColSzrsobe.obec_nazev, new GString("Dolní Lhota"))), "obec_kod"));
      Assert.Equal("203,703", Sloupec(new GSzrssta().VratPrehled(true), "stat_kod"));
      Assert.Equal("703", Sloupec(new GSzrssta().VratPrehled(true, new GFilter<ColSzrssta>(ColSzrssta.stat_kod, new GInt16(703))), "stat_kod"));
      // Districts and regions come back by code. Streets (60002 Hlavní, 60003 Krátká, 60001 Polní)
      // come back by name.
      Assert.Equal("3100,3701,3708", Sloupec(new GSzrsokr().NactiSeznam(true), "okres_kod"));
      Assert.Equal("3701,3708", Sloupec(new GSzrsokr().NactiSeznam(true, new GFilter<ColSzrsokr>(ColSzrsokr.vusc_kod, new GInt16(35))), "okres_kod"));
      Assert.Equal("60002,60003,60001", Sloupec(new GSzrsuli().NactiSeznam(true), "ulice_kod"));
      Assert.Equal("60003", Sloupec(new GSzrsuli().NactiSeznam(true, new GFilter<ColSzrsuli>(ColSzrsuli.ulice_nazev, new GString("Krátká"))), "ulice_kod"));
      Assert.Equal("19,27", Sloupec(new GSzrsurs().NactiSeznam(true), "region_kod"));
      Assert.Equal("27", Sloupec(new GSzrsurs().NactiSeznam(true, new GFilter<ColSzrsurs>(ColSzrsurs.region_nazev, new GString("Jihozápad"))), "region_kod"));
      Assert.Equal("19,35", Sloupec(new GSzrsvuc().NactiSeznam(true), "vusc_kod"));
      Assert.Equal("35", Sloupec(new GSzrsvuc().NactiSeznam(true, new GFilter<ColSzrsvuc>(ColSzrsvuc.region_kod, new GInt16(27))), "vusc_kod"));
    }

    [Fact]
    public void Ciselniky_BezPoleFiltruChybaPredPripojenim()
    {
      // The session points at port 1, where no server answers. Each call below throws the argument
      // error, which shows that the null-filter check runs before any connection is attempted.
      ServerContext.OtevriSession("Host=127.0.0.1;Port=1;Username=nikdo", new GSessionInfo());
      Assert.Throws<GArgumentNullException>(() => new GSzrsobc().VratPrehled(true, null));
      Assert.Throws<GArgumentNullException>(() => new GSzrsobe().VratPrehled(true, null));
      Assert.Throws<GArgumentNullException>(() => new GSzrssta().VratPrehled(true, null));
      Assert.Throws<GArgumentNullException>(() => new GSzrsokr().NactiSeznam(true, null));
      Assert.Throws<GArgumentNullException>(() => new GSzrsuli().NactiSeznam(true, null));
      Assert.Throws<GArgumentNullException>(() => new GSzrsurs().NactiSeznam(true, null));
      Assert.Throws<GArgumentNullException>(() => new GSzrsvuc().NactiSeznam(true, null));
      Assert.Throws<GArgumentNullException>(() => new GSzrlaru().NactiSeznam(true, null));
    }

    [Fact]
    public void Szrlaru_UloziDavkyANactiSeznamOdNejnovejsi()
    {
      GSzrlaru laru = new GSzrlaru();
      laru.Uloz(new GString("/data/a.xml"), new GString("a.xml"), new GInt16(0));
      ((IGSzrlaru)laru).Uloz(new GString("/data/b.xml"), new GString("b.xml"), new GString("1"), new GString("2"), new GInt16(1));
      // Changing the session's version fields between saves lets the test show that each row
      // stores the version current when it was written.
      ServerContext.GetSessionInfo().VerzeDb = 372;
      ServerContext.GetSessionInfo().SubVerzeDb = 3;
      ServerContext.GetSessionInfo().SubVerzeAdz = 8;
      laru.Uloz(new GString("/data/c.xml"), new GString("c.xml"), new GInt16(0));
      // Backdating a.xml makes it the older of the listed batches, so b.xml comes first.
      Sql("UPDATE vas.szrlaru SET dat_zmena = '2026-01-01' WHERE soubor = 'a.xml'");

      // a.xml was saved before the change, so its version text is the original 524.3.30.
      Assert.Equal("a.xml:20140409:524.3.30:" + Zmp, Sql("SELECT concat_ws(':', soubor, verze_algoritmu, verze_db_txt, zmenu_prov) FROM vas.szrlaru WHERE soubor = 'a.xml'"));
      // c.xml, saved after the session's version fields changed, does not appear in the unfiltered
      // list.
      Assert.Equal("b.xml,a.xml", Sloupec(laru.NactiSeznam(), "soubor"));
      // The davka column holds the first argument of Uloz, the full path.
      Assert.Equal("/data/b.xml", Sloupec(laru.NactiSeznam(new GFilter<ColSzrlaru>(ColSzrlaru.vysl_zprac, new GInt16(1))), "davka"));
    }

    [Fact]
    public void Szrsobj_VlozIZmenObjekt()
    {
      // The second call with the same building code updates the existing row, leaving one row with
      // the later values and the session's stamp.
      new GSzrsobj().Uloz(70001, 5501, 41001, new GInt16(100), 123m, true);
      ((IGSzrsobj)new GSzrsobj()).Uloz(70001, 5502, 41002, new GInt16(900), 456m);
      Assert.Equal("70001:5502:41002:900:456:" + Zmp, Sql("SELECT string_agg(concat_ws(':', sobj_kod, mom_kod, cast_obce_kod, aktivita, id_budovy_iskn, zmenu_prov), ' ') FROM vas.szrsobj"));
    }

    [Fact]
    public void RuianPrvky_UloziUzemniPrvkySRazitkemSession()
    {
      // District 3701 exists beforehand and district 3702 does not; after both saves only 3701 is
      // present, now with region 35.
      Sql("INSERT INTO vas.szrsokr (okres_kod, okres_nazev) VALUES (3701, 'Písek')");
      GRuianPrvky prvky = new GRuianPrvky();
      prvky.UlozOkres(new GInt16(3701), new GInt16(35), true);
      prvky.UlozOkres(new GInt16(3702), new GInt16(35), true);
      // vas.szrsorp and vas.szrspou start empty, and one row appears in each with the given name,
      // parent code, municipality and stamp.
      prvky.UlozOrp(new GInt16(3111), new GString("Písek"), new GInt16(35), 500001, true);
      prvky.UlozPou(new GInt16(2011), new GString("Písek"), new GInt16(3111), 500001, true);
      prvky.UlozObec(500001, new GInt16(2011), true);

      Assert.Equal("3701:35:" + Zmp, Sql("SELECT string_agg(concat_ws(':', okres_kod, vusc_kod, zmenu_prov), ' ') FROM vas.szrsokr"));
      Assert.Equal("3111:Písek:35:500001:" + Zmp, Sql("SELECT concat_ws(':', orp_kod, orp_nazev, vusc_kod, obec_kod, zmenu_prov) FROM vas.szrsorp"));
      Assert.Equal("2011:Písek:3111:500001:" + Zmp, Sql("SELECT concat_ws(':', pou_kod, pou_nazev, orp_kod, obec_kod, zmenu_prov) FROM vas.szrspou"));
      Assert.Equal("500001:2011:" + Zmp, Sql("SELECT concat_ws(':', obec_kod, pou_kod, zmenu_prov) FROM vas.szrsobe"));
    }
  }
}
