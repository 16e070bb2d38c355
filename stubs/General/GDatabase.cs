// Stand-in for the application framework's database access (Telvovio.Support.Database) on
// PostgreSQL through Npgsql: '?' placeholders are bound as parameters.
namespace Telvovio.Support.Database
{
  using System;
  using System.Data;
  using System.Text;
  using Npgsql;
  using Telvovio.General;

  public static class DBConst
  {
    /// <summary>Výraz SQL pro aktuální čas databáze.</summary>
    public const string Sysdate = "LOCALTIMESTAMP";
  }

  public class GDatabaseConst
  {
    public string Sysdate { get { return DBConst.Sysdate; } }
  }

  /// <summary>
  /// Spojení na databázi. Otevře se při prvním příkazu; mimo transakci začatou Zahaj se každý
  /// příkaz potvrdí sám.
  /// </summary>
  public class GDatabase
  {
    private readonly string m_pripojeni;
    private NpgsqlConnection m_spojeni;
    private NpgsqlTransaction m_transakce;

    public GDatabase(string pripojeni)
    {
      m_pripojeni = pripojeni;
      SQL = new GSql(this);
    }

    public GSql SQL { get; }
    public GDatabaseConst DBConst { get; } = new GDatabaseConst();

    /// <summary>Nové spojení s transakcí; předchozí spojení se odpojí.</summary>
    public void Zahaj()
    {
      Odpoj();
      m_transakce = Spojeni().BeginTransaction();
    }

    public void Commit()
    {
      m_transakce?.Commit();
      m_transakce = null;
    }

    public void Rollback()
    {
      if (m_spojeni?.FullState == ConnectionState.Open)
        m_transakce?.Rollback();
      m_transakce = null;
    }

    /// <summary>Odpojí; nepotvrzenou práci vrátí zavření spojení.</summary>
    public void Odpoj()
    {
      m_transakce = null;
      m_spojeni?.Dispose();
      m_spojeni = null;
    }

    private NpgsqlConnection Spojeni()
    {
      if (m_spojeni == null)
      {
        m_spojeni = new NpgsqlConnection(m_pripojeni);
        m_spojeni.Open();
      }
      return m_spojeni;
    }

    internal NpgsqlCommand Prikaz(string sql, IGDbType[] parametry)
    {
      NpgsqlCommand prikaz = new NpgsqlCommand(Pozicne(sql), Spojeni(), m_transakce);
      foreach (IGDbType parametr in parametry)
      {
        prikaz.Parameters.Add(new NpgsqlParameter { Value = parametr.DbValue });
      }
      return prikaz;
    }

    /// <summary>Otazníky mimo řetězcové literály nahradí parametry $1, $2, ...</summary>
    private static string Pozicne(string sql)
    {
      StringBuilder vysl = new StringBuilder();
      bool vLiteralu = false;
      int poradi = 0;
      foreach (char znak in sql)
      {
        if (znak == '\'')
          vLiteralu = !vLiteralu;
        if (znak == '?' && !vLiteralu)
          vysl.Append('$').Append(++poradi);
        else
          vysl.Append(znak);
      }
      return vysl.ToString();
    }
  }

  public class GSql
  {
    private readonly GDatabase m_db;

    internal GSql(GDatabase db) { m_db = db; }

    public void FillDataTable(DataTable tabulka, string sql, params IGDbType[] parametry)
    {
      using (NpgsqlCommand prikaz = m_db.Prikaz(sql, parametry))
      using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(prikaz))
      {
        adapter.Fill(tabulka);
      }
    }

    public int SelectCount(string sql, params IGDbType[] parametry)
    {
      using (NpgsqlCommand prikaz = m_db.Prikaz(sql, parametry))
      {
        return Convert.ToInt32(prikaz.ExecuteScalar());
      }
    }

    /// <summary>Přečte první řádek do cílů; false, když dotaz nic nevrátí.</summary>
    public bool SelectImmediate(string sql, params IGDbType[] cile)
    {
      return Select(sql, new IGDbType[0], cile);
    }

    public bool Select(string sql, IGDbType[] parametry, IGDbType[] cile)
    {
      using (NpgsqlCommand prikaz = m_db.Prikaz(sql, parametry))
      using (NpgsqlDataReader ctenar = prikaz.ExecuteReader())
      {
        if (!ctenar.Read())
          return false;
        for (int i = 0; i < cile.Length; i++)
          cile[i].DbValue = ctenar.GetValue(i);
        return true;
      }
    }

    public int Execute(string sql, params IGDbType[] parametry)
    {
      using (NpgsqlCommand prikaz = m_db.Prikaz(sql, parametry))
      {
        return prikaz.ExecuteNonQuery();
      }
    }
  }
}
