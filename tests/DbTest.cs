using System;
using System.Data;
using System.IO;
using System.Linq;
using Npgsql;
using Telvovio.General.ApplicationInterface;
using Telvovio.General.ApplicationServer;
using Xunit;

// The tests share one database: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Telvovio.SzrRuian.Tests
{
  /// <summary>
  /// Does the application server's part for each test: opens the framework's session on the
  /// database of the setting SZR_DB, emptied of the previous test's rows.
  /// </summary>
  public abstract class DbTest
  {
    protected const string Zmp = "TEST00000001";
    protected static readonly string Pripojeni = Environment.GetEnvironmentVariable("SZR_DB");

    protected DbTest()
    {
      ServerContext.OtevriSession(Pripojeni, new GSessionInfo { LogPorCislo = 1, IxsZmp = Zmp, IxsLpc = 7, VerzeDb = 524, SubVerzeDb = 3, SubVerzeAdz = 30 });
      Environment.SetEnvironmentVariable("SZR_ISZR_REGISTR", Data("registr.xml"));
      Sql("TRUNCATE vas.gincpar, vas.szrssta, vas.szrsurs, vas.szrsvuc, vas.szrsokr, vas.szrsorp, vas.szrspou, vas.szrsobe, vas.szrsobc, "
        + "vas.szrsuli, vas.szrspsc, vas.szrsobj, vas.szrsadr, vas.szrsakt, vas.szrlaru, vas.adresy");
    }

    /// <summary>Plain SQL beside the tested code: the first value of the first row, or null.</summary>
    protected static object Sql(string sql)
    {
      using (NpgsqlConnection spojeni = new NpgsqlConnection(Pripojeni))
      {
        spojeni.Open();
        using (NpgsqlCommand prikaz = new NpgsqlCommand(sql, spojeni))
        {
          object hodnota = prikaz.ExecuteScalar();
          return hodnota is DBNull ? null : hodnota;
        }
      }
    }

    protected static string Sloupec(DataTable tabulka, string sloupec)
    {
      return string.Join(",", tabulka.Rows.Cast<DataRow>().Select(r => r[sloupec]));
    }

    protected static string Data(string soubor)
    {
      return Path.Combine(AppContext.BaseDirectory, "data", soubor);
    }
  }
}
