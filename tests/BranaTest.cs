using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Telvovio.General;
using Telvovio.Iszr.Interface;
using Telvovio.Iszr.Server;
using Telvovio.SzrRuian.Server;
using Xunit;

namespace Telvovio.SzrRuian.Tests
{
  /// <summary>The gateway jobs, answered by the gateway stand-in from tests/data/registr.xml.</summary>
  public class BranaTest : DbTest
  {
    /// <summary>
    /// Starts from the factory so the register path comes from SZR_ISZR_REGISTR, then overrides
    /// only the sync flag.
    /// </summary>
    private static ISZRConfiguration Konfigurace(bool synchronne)
    {
      ISZRConfiguration konfigurace = new GISZRConfigurationFactory().CreateISZRGINISConfiguration();
      konfigurace.WS_SyncMode = synchronne;
      return konfigurace;
    }

    [Fact]
    public void NactiDleAdresaKod_UloziAdresuRegistruNeznamyKodVratiChybu()
    {
      GRuianServices sluzby = new GRuianServices();
      Assert.True(sluzby.NactiDleAdresaKod(80101, "", ""));
      // The expected row, in column order: address point 80101, municipality 500001, part 41001,
      // street 60101, district 3701, house number 20, orientation number 3, post code 39801,
      // building 70101.
      Assert.Equal("80101:500001:41001:60101:3701:20:3:39801:70101", Sql("SELECT concat_ws(':', adresni_misto_kod, obec_kod, cast_obce_kod, ulice_kod, okres_kod, cislo_domovni, cislo_orientacni, posta_kod, staveb_objekt_kod) FROM vas.szrsadr"));
      Assert.Equal("Zahradní:500001", Sql("SELECT concat_ws(':', ulice_nazev, obec_kod) FROM vas.szrsuli"));
      Assert.Equal("Horní Lhota", Sql("SELECT cast_obce_nazev FROM vas.szrsobc"));
      Assert.Equal("Horní Lhota", Sql("SELECT obec_nazev FROM vas.szrsobe"));

      Assert.False(sluzby.NactiDleAdresaKod(99999, "", ""));
      Assert.StartsWith("Error NENALEZENO Adresní místo 99999", sluzby.ErrInfoTxt);
    }

    [Fact]
    public void VyhledejAdresu_VratiAUloziNalezeneAdresy()
    {
      GRuianServices sluzby = new GRuianServices();
      sluzby.SetConfig(Konfigurace(true));
      RuianVyhledejAdresuType dotaz = new RuianVyhledejAdresuType
      {
        Zadost = new RuianVyhledejAdresuTypeZadost { RuianVyhledejAdresuData = new VyhledejAdresuDotazType { Podminka = new VyhledejAdresuPodminkaType { ObecNazev = "horní lhota", CisloDomovni = 20 } } }
      };
      Assert.Equal(2, sluzby.VyhledejAdresu(dotaz).RuianOdpoved.RuianVyhledejAdresuDataResponse.Adresy.Length);
      Assert.Equal("80101,80103", Sql("SELECT string_agg(adresni_misto_kod::text, ',' ORDER BY adresni_misto_kod) FROM vas.szrsadr"));

      // After the table is emptied, a name with no match gives an empty array rather than null,
      // and nothing is stored.
      Sql("TRUNCATE vas.szrsadr");
      dotaz.Zadost.RuianVyhledejAdresuData.Podminka.ObecNazev = "Dolní Lhota";
      Assert.Empty(sluzby.VyhledejAdresu(dotaz).RuianOdpoved.RuianVyhledejAdresuDataResponse.Adresy);
      Assert.Equal(0L, Sql("SELECT count(*) FROM vas.szrsadr"));
    }

    [Fact]
    public void CtiOkresy_DoplniVyssiUzemniCelky()
    {
      // District 3799 is not in the register, so its vusc_kod 40 must survive, while 3701 and 3702
      // get 35 and 36 from the register.
      Sql("INSERT INTO vas.szrsokr (okres_kod, okres_nazev, vusc_kod) VALUES (3701, 'Písek', NULL), (3702, 'Strakonice', NULL), (3799, 'Mimo registr', 40)");
      GRuianPrvky prvky = new GRuianPrvky();
      prvky.SetConfig(Konfigurace(false));
      Assert.Equal("ok", prvky.CtiOkresy());
      Assert.Equal("3701:35 3702:36 3799:40", Sql("SELECT string_agg(concat_ws(':', okres_kod, vusc_kod), ' ' ORDER BY okres_kod) FROM vas.szrsokr"));
    }

    [Fact]
    public void CtiObce_DoplniPouAOrpObciSeZnackouNacteni()
    {
      Sql("INSERT INTO vas.szrsokr (okres_kod, okres_nazev, vusc_kod) VALUES (3701, 'Písek', 35)");
      // Only 500001 ends up with a POU code; 500003 carries a different zmenu_prov mark, and
      // 500009 gets none either.
      Sql("INSERT INTO vas.szrsobe (obec_kod, obec_nazev, okres_kod, zmenu_prov) VALUES (500001, 'Horní Lhota', 3701, '0000SZ000007'), (500003, 'Písek', 3701, 'JINY'), (500009, 'Neznámá', NULL, '0000SZ000007')");
      GRuianPrvky prvky = new GRuianPrvky();
      prvky.SetConfig(Konfigurace(false));
      Assert.Equal("ok", prvky.CtiObce());
      Assert.Equal("500001:2011 500003 500009", Sql("SELECT string_agg(concat_ws(':', obec_kod, pou_kod), ' ' ORDER BY obec_kod) FROM vas.szrsobe"));
      Assert.Equal("2011:Mirotice:3111:500001", Sql("SELECT concat_ws(':', pou_kod, pou_nazev, orp_kod, obec_kod) FROM vas.szrspou"));
      Assert.Equal("3111:Písek:35:500003", Sql("SELECT concat_ws(':', orp_kod, orp_nazev, vusc_kod, obec_kod) FROM vas.szrsorp"));
    }

    [Fact]
    public void RuianVyzvednoutZmeny_SeraditAdresySouboruChybuBranyOhlasi()
    {
      GRuianServices sluzby = new GRuianServices();
      // The addresses come back in ascending order.
      Assert.Equal(new[] { "https://soubory.example/20261201_ZZ.xml.zip", "https://soubory.example/20261202_ZZ.xml.zip", "https://soubory.example/20261203_ZZ.xml.zip" },
        sluzby.RuianVyzvednoutZmeny(Data("souboryZmen.xml"), ""));
      Assert.Equal(21900008, Assert.Throws<GException>(() => sluzby.RuianVyzvednoutZmeny("", "neznama-zadost")).Code);

      string chyba = Path.GetTempFileName();
      // A gateway answer with Error status and sub-code CORE.1; its code and description must
      // reach the inner exception's message.
      File.WriteAllText(chyba, "<RuianSouboryZmenResponseType><OdpovedInfo><Status><VysledekKod>Error</VysledekKod><VysledekDetail>"
        + "<VysledekDetailType><VysledekSubKod>CORE.1</VysledekSubKod><VysledekPopis>Soubor změn není.</VysledekPopis></VysledekDetailType>"
        + "</VysledekDetail></Status></OdpovedInfo></RuianSouboryZmenResponseType>");
      GException vyjimka = Assert.Throws<GException>(() => sluzby.RuianVyzvednoutZmeny(chyba, ""));
      Assert.Equal("Ověření proběhlo s výsledkem Error (CORE.1)\r\nSoubor změn není.", vyjimka.InnerException.Message);
    }

    [Fact]
    public void StahniSoubor_StahneARozbaliZipAGzipChybaVratiGException()
    {
      byte[] xml = File.ReadAllBytes(Data("20261201_ruian.xml"));
      MemoryStream zip = new MemoryStream();
      using (ZipArchive archiv = new ZipArchive(zip, ZipArchiveMode.Create, true))
      using (Stream polozka = archiv.CreateEntry("20261204_ZZ.xml").Open())
        polozka.Write(xml);
      MemoryStream gz = new MemoryStream();
      using (GZipStream komprese = new GZipStream(gz, CompressionMode.Compress, true))
        komprese.Write(xml);

      // Binding port 0 lets the system choose a free port; the listener is stopped at once so
      // HttpListener can take that port.
      TcpListener volny = new TcpListener(IPAddress.Loopback, 0);
      volny.Start();
      string adresa = "http://127.0.0.1:" + ((IPEndPoint)volny.LocalEndpoint).Port + "/";
      volny.Stop();
      using (HttpListener server = new HttpListener())
      {
        server.Prefixes.Add(adresa);
        server.Start();
        Task.Run(() =>
        {
          while (server.IsListening)
          {
            HttpListenerContext dotaz = server.GetContext();
            // .zip paths get the archive, .gz paths the gzip stream, and any other path gets 404
            // with an empty body.
            byte[] obsah = dotaz.Request.Url.AbsolutePath.EndsWith(".zip") ? zip.ToArray() : dotaz.Request.Url.AbsolutePath.EndsWith(".gz") ? gz.ToArray() : null;
            dotaz.Response.StatusCode = obsah == null ? 404 : 200;
            dotaz.Response.OutputStream.Write(obsah ?? new byte[0]);
            dotaz.Response.Close();
          }
        });

        GRuianServices sluzby = new GRuianServices();
        // The saved file must hold the unpacked bytes, identical to the source XML.
        Assert.True(sluzby.StahniSoubor(adresa + "20261204_ZZ.xml.zip", out string soubor));
        Assert.Equal(xml, File.ReadAllBytes(soubor));
        Assert.True(sluzby.StahniSoubor(adresa + "20261205_ZZ.xml.gz", out soubor));
        // For gzip, the saved name is the URL name without its .gz suffix.
        Assert.EndsWith("20261205_ZZ.xml", soubor);
        Assert.Equal(xml, File.ReadAllBytes(soubor));
        // The 404 for a path that is neither zip nor gzip becomes GException 21900014.
        Assert.Equal(21900014, Assert.Throws<GException>(() => sluzby.StahniSoubor(adresa + "chybi.xml", out soubor)).Code);
      }
    }

    [Fact]
    public void NactiZOfflineSouboru_UliciMimoDatabaziASouborVyzvedneZBrany()
    {
      // The call ends in GException 21900007, but the rows written before it remain: address 80101
      // with street 60101, and that street named Zahradní.
      GException chyba = Assert.Throws<GException>(() => new GRuianCommon().RuianNactiZOfflineSouboru(Data("20261202_ulice.xml"), true));
      Assert.Equal(21900007, chyba.Code);
      Assert.Equal("80101:60101", Sql("SELECT string_agg(concat_ws(':', adresni_misto_kod, ulice_kod), ' ') FROM vas.szrsadr"));
      Assert.Equal("Zahradní", Sql("SELECT ulice_nazev FROM vas.szrsuli"));
    }
  }
}
