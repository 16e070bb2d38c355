/*
 * Tests GRuianCommon against the shared test database: loading an offline RUIAN XML file, saving
 * single addresses through its two overloads and a stored-procedure class, the error codes for bad
 * input, and its lookup queries. Each test starts from the tables DbTest empties, seeds rows with
 * plain SQL where needed, calls the server code, and then reads the tables back with aggregate
 * queries. The expected strings pin exact stored values.
 */
using System;
using System.IO;
using Telvovio.General;
using Telvovio.Iszr.Interface;
using Telvovio.SzrRuian.Interface;
using Telvovio.SzrRuian.Server;
using Xunit;

namespace Telvovio.SzrRuian.Tests
{
  public class RuianCommonTest : DbTest
  {
    /// <summary>
    /// concat_ws skips NULL columns, so every address row collapses to only its filled values. For
    /// example, the seeded row in the load test has just code, activity and end date, giving
    /// "80009:900:2026-12-01".
    /// </summary>
    private const string Adresy = "SELECT string_agg(concat_ws(':', adresni_misto_kod, aktivita, ulice_kod, cast_obce_kod, typ_cis_dom_kod, cislo_domovni, "
      + "cislo_orientacni, cislo_or_pismeno, posta_kod, staveb_objekt_kod, dat_do::date), ' ' ORDER BY adresni_misto_kod) FROM vas.szrsadr";

    [Fact]
    public void NactiZOfflineSouboru_UloziSouborAdresyAPrvky()
    {
      // Address 80009 exists before the load but is not among the four written from the file;
      // after the load it has activity 900 and an end date equal to the date in the file name.
      Sql("INSERT INTO vas.szrsadr (adresni_misto_kod, aktivita, obec_kod) VALUES (80009, 100, 500002)");
      // This parameter makes the load write building objects; the next test leaves it unset and
      // finds vas.szrsobj empty.
      Sql("INSERT INTO vas.gincpar VALUES ('gin_iszr_stobj', '1')");

      // The returned 4 matches the four address places 80001–80004 that come from the file.
      Assert.Equal(4, new GRuianCommon().RuianNactiZOfflineSouboru(Data("20261201_ruian.xml"), true));

      Assert.Equal("500001:Horní Lhota:3701 500002:Dolní Lhota", Sql("SELECT string_agg(concat_ws(':', obec_kod, obec_nazev, okres_kod), ' ' ORDER BY obec_kod) FROM vas.szrsobe"));
      Assert.Equal("41001:Horní Lhota:500001", Sql("SELECT concat_ws(':', cast_obce_kod, cast_obce_nazev, obec_kod) FROM vas.szrsobc"));
      Assert.Equal("60001:Náměstí Míru:500001 60002:Krátká:500001", Sql("SELECT string_agg(concat_ws(':', ulice_kod, ulice_nazev, obec_kod), ' ' ORDER BY ulice_kod) FROM vas.szrsuli"));
      Assert.Equal("80001:100:60001:41001:1:10:5:39601:70001 80002:900:60002:41001:2:11:0:39601:70002 "
        + "80003:500:0:41001:2:12:0:39601:70002:2020-06-30 80004:100:60002:41001:1:10:7:a:39601:70001 80009:900:2026-12-01", Sql(Adresy));
      Assert.Equal("80001:500001:3701 80002:500001:3701 80003:500001:3701 80004:500001:3701 80009:500002",
        Sql("SELECT string_agg(concat_ws(':', adresni_misto_kod, obec_kod, okres_kod), ' ' ORDER BY adresni_misto_kod) FROM vas.szrsadr"));
      // "horni LHOTA" finds "Horní Lhota", so the name filter ignores case and diacritics; 80009
      // is excluded because it belongs to municipality 500002.
      Assert.Equal("80001,80002,80003,80004", Sloupec(new GSzrsadr().SeznamAdres(null,
        new[] { new GFilter<ColSzrsadr>(ColSzrsadr.obec_nazev, new GString("horni LHOTA")) }).Seznam, "adresni_misto_kod"));
      Assert.Equal("70001:5501:41001:123456789 70002:0:41001:0", Sql("SELECT string_agg(concat_ws(':', sobj_kod, mom_kod, cast_obce_kod, id_budovy_iskn), ' ' ORDER BY sobj_kod) FROM vas.szrsobj"));
      // The log row keeps only the file name, not its directory.
      Assert.Equal("20261201_ruian.xml:0", Sql("SELECT concat_ws(':', soubor, vysl_zprac) FROM vas.szrlaru"));
      // When vas.szrsakt has no row beforehand, the load creates no update date.
      Assert.Null(Sql("SELECT dat_akt FROM vas.szrsakt"));
    }

    [Fact]
    public void NactiZOfflineSouboru_PosuneDatAktJenDoSedmiDnuAStavebniObjektyJenSParametrem()
    {
      // A stored date of 2026-11-25 is six days before the file's 2026-12-01, so the load moves it
      // forward. At 2026-11-24, seven days before, it stays as it was.
      Sql("INSERT INTO vas.szrsakt (typ_registr, dat_akt, aktivita) VALUES (30, '2026-11-25', 100)");
      new GRuianCommon().RuianNactiZOfflineSouboru(Data("20261201_ruian.xml"), true);
      Assert.Equal(new DateTime(2026, 12, 1), Sql("SELECT dat_akt FROM vas.szrsakt"));

      Sql("UPDATE vas.szrsakt SET dat_akt = '2026-11-24'");
      new GRuianCommon().RuianNactiZOfflineSouboru(Data("20261201_ruian.xml"), true);
      Assert.Equal(new DateTime(2026, 11, 24), Sql("SELECT dat_akt FROM vas.szrsakt"));
      Assert.Equal(0L, Sql("SELECT count(*) FROM vas.szrsobj"));
    }

    [Fact]
    public void NactiZOfflineSouboru_OdmitneKratkyNazevASouborMimoVfr()
    {
      // Files go to a fresh temporary directory, so renaming and writing leave the data folder
      // untouched.
      string adresar = Directory.CreateTempSubdirectory().FullName;
      string kratky = Path.Combine(adresar, "r.xml");
      File.Copy(Data("20261201_ruian.xml"), kratky);
      Assert.Throws<ArgumentOutOfRangeException>(() => new GRuianCommon().RuianNactiZOfflineSouboru(kratky, true));
      // The short name is logged in vas.szrlaru even though the load then throws.
      Assert.Equal("r.xml", Sql("SELECT soubor FROM vas.szrlaru"));

      string cizi = Path.Combine(adresar, "20261201_cizi.xml");
      File.WriteAllText(cizi, "<adresy><adresa/></adresy>");
      Assert.Throws<InvalidOperationException>(() => new GRuianCommon().RuianNactiZOfflineSouboru(cizi, true));
      // The file with foreign content adds no log row: the count stays at the single row for
      // "r.xml".
      Assert.Equal(1L, Sql("SELECT count(*) FROM vas.szrlaru"));
    }

    /// <summary>
    /// Returns a new, fully filled address on each call, so tests that change fields do not affect
    /// each other.
    /// </summary>
    private static AdresaPolozkovaType Adresa()
    {
      return new AdresaPolozkovaType
      {
        AdresniMistoKod = 81001, CastObceKod = 41001, CastObceNazev = "Horní Lhota", CisloDomovni = 42, CisloOrientacni = 3,
        ObecKod = 500001, ObecNazev = "Horní Lhota", OkresKod = 3701, OkresNazev = "Písek", PostaKod = 39601, PostaNazev = "Lhota",
        StavebniObjektKod = 70003, TypCislaDomovnihoKod = 1, UliceKod = 60001, UliceNazev = "Náměstí Míru"
      };
    }

    [Fact]
    public void RuianUlozAdresu_UloziAdresuIJejiPrvky()
    {
      Assert.True(new GRuianCommon().RuianUlozAdresu(Adresa()));
      Assert.Equal("81001:100:60001:41001:1:42:3:39601:70003", Sql(Adresy));
      // RuianUlozAdresu stamps zmenu_prov with a fixed value, not the session's Zmp.
      Assert.Equal("0000SZ000007:3701", Sql("SELECT concat_ws(':', zmenu_prov, okres_kod) FROM vas.szrsadr"));
      // The cs_ columns hold the names in upper case without diacritics.
      Assert.Equal("HORNI LHOTA:3701", Sql("SELECT concat_ws(':', cs_obec_nazev, okres_kod) FROM vas.szrsobe"));
      Assert.Equal("PISEK", Sql("SELECT cs_okres_nazev FROM vas.szrsokr"));
      Assert.Equal("NAMESTI MIRU", Sql("SELECT cs_ulice_nazev FROM vas.szrsuli"));
      Assert.Equal("Lhota", Sql("SELECT posta_nazev FROM vas.szrspsc"));
    }

    [Fact]
    public void RuianUlozAdresu1_UloziPlatnostAktivituAZmenu()
    {
      // With explicit validity and activity, the row stores them and is stamped with the session's
      // Zmp.
      Assert.True(new GRuianCommon().RuianUlozAdresu1(Adresa(), new DateTime(2020, 1, 1), new DateTime(2030, 1, 1), new GInt16(500)));
      Assert.Equal("500:2020-01-01:2030-01-01:" + Zmp, Sql("SELECT concat_ws(':', aktivita, dat_od::date, dat_do::date, zmenu_prov) FROM vas.szrsadr"));

      AdresaPolozkovaType1 adresa = new AdresaPolozkovaType1 { AdresniMistoKod = 81002, CisloDomovni = 7, ObecKod = 500002, ObecNazev = "Dolní Lhota" };
      // The overload taking only AdresaPolozkovaType1 stamps the same fixed value as
      // RuianUlozAdresu.
      Assert.True(new GRuianCommon().RuianUlozAdresu1(adresa));
      Assert.Equal("81002:500002:7:0000SZ000007", Sql("SELECT concat_ws(':', adresni_misto_kod, obec_kod, cislo_domovni, zmenu_prov) FROM vas.szrsadr WHERE adresni_misto_kod = 81002"));
    }

    [Fact]
    public void GspgSzrRuianAkt1_UloziAdresu()
    {
      gspg_szr_ruian_akt1 proc = new gspg_szr_ruian_akt1();
      // Parameters are positional. The asserted row shows 81003, 500001, 5, 100 and the start date
      // landing in the code, municipality, house number, activity and valid-from columns.
      proc.SetInParams(81003, 0, "", 5, 0, "", 500001, "Horní Lhota", 0, "", 0, "", 0, 1, 0, "", new GDateTime(new DateTime(2021, 5, 1)), GDateTime.Null, 100);
      proc.Execute();
      Assert.Equal("81003:500001:5:100:2021-05-01:0000SZ000007", Sql("SELECT concat_ws(':', adresni_misto_kod, obec_kod, cislo_domovni, aktivita, dat_od::date, zmenu_prov) FROM vas.szrsadr"));
    }

    [Fact]
    public void RuianUlozAdresu_ChybyDatabazeAPrevoduVratiKodyLogiky()
    {
      AdresaPolozkovaType adresa = Adresa();
      adresa.CisloOrientacniPismeno = "ab";
      // The two-letter orientation letter is rejected with a different code by each overload.
      Assert.Equal(21900036, Assert.Throws<GException>(() => new GRuianCommon().RuianUlozAdresu(adresa)).Code);
      Assert.Equal(21900035, Assert.Throws<GException>(() => new GRuianCommon().RuianUlozAdresu1(adresa, GDateTime.Null, GDateTime.Null, 100)).Code);

      adresa = Adresa();
      adresa.CisloDomovni = 70000;
      Assert.Equal(21900038, Assert.Throws<GException>(() => new GRuianCommon().RuianUlozAdresu(adresa)).Code);
      Assert.Equal(23400154, Assert.Throws<GException>(() => new GRuianCommon().RuianUlozAdresu1(new AdresaPolozkovaType1 { AdresniMistoKod = 1, CisloDomovni = 70000 })).Code);
      // After all the failures, no address row remains.
      Assert.Null(Sql("SELECT adresni_misto_kod FROM vas.szrsadr"));
    }

    [Fact]
    public void Dotazy_OdpovidajiZTabulek()
    {
      GRuianCommon ruian = new GRuianCommon();
      // With vas.szrsakt empty, GetDatAkt returns a null value rather than throwing.
      Assert.True(ruian.GetDatAkt().IsNull);
      Sql("INSERT INTO vas.szrsakt (typ_registr, dat_akt, aktivita) VALUES (30, '2026-10-01', 500)");
      Assert.Equal(new DateTime(2026, 10, 1), ruian.GetDatAkt().Value);

      ruian.RuianUlozAdresu(Adresa());
      Assert.True(ruian.ExistujeUlice(60001));
      Assert.False(ruian.ExistujeUlice(60002));
      Assert.True(ruian.ExistujeAdresniMisto(81001));
      Assert.False(ruian.ExistujeAdresniMisto(81002));
      Assert.Equal(1, ruian.GetPocetAdres().Value);

      Sql("INSERT INTO vas.adresy VALUES (5), (6)");
      Assert.Equal(2, ruian.SeznamVsechAdresX().Rows.Count);
      // Type 1 yields an empty text, type 2 a fixed abbreviation, and any other code its own
      // number.
      Assert.Equal("", ruian.GetTypCisDomKodTxt(1));
      Assert.Equal("č. ev.", ruian.GetTypCisDomKodTxt(2));
      Assert.Equal("3", ruian.GetTypCisDomKodTxt(3));
    }
  }
}
