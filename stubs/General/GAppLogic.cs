// Stand-in for the application framework's server side (Telvovio.General.ApplicationServer): the
// server context with its session and database, the base of the logic classes and the base of the
// stored-procedure wrappers.
namespace Telvovio.General.ApplicationInterface
{
  using Telvovio.General;

  /// <summary>Údaje přihlášené session.</summary>
  public class GSessionInfo
  {
    public GInt32 LogPorCislo { get; set; } = new GInt32();
    public GString IxsZmp { get; set; } = new GString();
    public GInt32 IxsLpc { get; set; } = new GInt32();
    public GInt16 VerzeDb { get; set; } = new GInt16();
    public GInt16 SubVerzeDb { get; set; } = new GInt16();
    public GInt16 SubVerzeAdz { get; set; } = new GInt16();
  }

  /// <summary>Nastavení sdílená všemi logikami serveru.</summary>
  public class GSharedLogic
  {
    public string IszrDefaultRole { get; set; } = "";
  }
}

namespace Telvovio.General.ApplicationServer.DbObjectMetadata
{
  using Telvovio.General;
  using Telvovio.Support.Database;

  /// <summary>Parametry uložené v databázi (tabulka vas.gincpar).</summary>
  public class GConfiguration
  {
    private readonly GDatabase m_db;

    public GConfiguration(GDatabase db) { m_db = db; }

    public string GetDatabaseParameter(string nazev, string vychozi)
    {
      GString hodnota = new GString();
      return m_db.SQL.Select("SELECT hodnota FROM vas.gincpar WHERE parametr = ?", new IGDbType[] { new GString(nazev) }, new IGDbType[] { hodnota })
        ? hodnota.ToString() : vychozi;
    }
  }
}

namespace Telvovio.General.ApplicationServer.GStoredProcedure
{
  /// <summary>Funkce procedur; logika z nich nic nevolá.</summary>
  public static class GFunctions { }
}

namespace Telvovio.General.ApplicationServer
{
  using System;
  using System.Data;
  using System.Linq;
  using Telvovio.General.ApplicationInterface;
  using Telvovio.General.ApplicationServer.DbObjectMetadata;
  using Telvovio.General.SqlParser;
  using Telvovio.Support.Database;

  /// <summary>Kontext serveru: session a databáze, které nastaví hostitel.</summary>
  public static class ServerContext
  {
    private static GSessionInfo s_session;
    private static readonly GSharedLogic s_sdilena = new GSharedLogic();

    /// <summary>Hostitel otevře session nad databází daného připojení.</summary>
    public static void OtevriSession(string pripojeni, GSessionInfo session)
    {
      Database?.Odpoj();
      Database = new GDatabase(pripojeni);
      s_session = session;
    }

    public static GDatabase Database { get; private set; }
    public static GSessionInfo GetSessionInfo() { return s_session; }
    public static GSharedLogic GetSharedLogic() { return s_sdilena; }

    private static long Verze(int verze, int subVerze, int subVerzeAdz) { return verze * 1000000L + subVerze * 1000L + subVerzeAdz; }
    private static long VerzeSession { get { return Verze(s_session.VerzeDb, s_session.SubVerzeDb, s_session.SubVerzeAdz); } }

    public static bool TestMinDbVersion(int verze, int subVerze, int subVerzeAdz)
    {
      return VerzeSession >= Verze(verze, subVerze, subVerzeAdz);
    }

    /// <summary>Nejméně první verze v její řadě (verze.subVerze), nebo nejméně druhá verze.</summary>
    public static bool TestMinDbVersion(int verze1, int subVerze1, int subVerzeAdz1, int verze2, int subVerze2, int subVerzeAdz2)
    {
      return (s_session.VerzeDb == verze1 && s_session.SubVerzeDb == subVerze1 && TestMinDbVersion(verze1, subVerze1, subVerzeAdz1))
        || TestMinDbVersion(verze2, subVerze2, subVerzeAdz2);
    }
  }

  /// <summary>Základ serverových logik.</summary>
  public abstract class GAppLogic
  {
    private const string s_diakritika = "áäčďéěëíĺľňóôöŕřšťúůüýžÁÄČĎÉĚËÍĹĽŇÓÔÖŔŘŠŤÚŮÜÝŽ";
    private const string s_bezDiakritiky = "aacdeeeillnooorrstuuuyzAACDEEEILLNOOORRSTUUUYZ";

    protected GDatabase Database { get { return ServerContext.Database; } }
    protected GSessionInfo SessionInfo { get { return ServerContext.GetSessionInfo(); } }
    protected GConfiguration Configuration { get { return new GConfiguration(Database); } }

    /// <summary>Nové spojení s transakcí.</summary>
    protected void ReinitServerContext() { Database.Zahaj(); }
    protected void Commit() { Database.Commit(); }
    protected void Rollback() { Database.Rollback(); }
    protected void CondDbDisconnect() { Database.Odpoj(); }

    protected void FillDataTable(DataTable tabulka, string sql, params IGDbType[] parametry)
    {
      Database.SQL.FillDataTable(tabulka, sql, parametry);
    }

    protected void FillDataTable(DataTable tabulka, string sql, GWhereBuilder where, string konec = "")
    {
      Database.SQL.FillDataTable(tabulka, sql + where.Where + konec, where.Parameters);
    }

    protected GWhereBuilder VytvorWhere<T>(GFilter<T>[] filtry) where T : struct, Enum
    {
      GWhereBuilder where = new GWhereBuilder();
      foreach (GFilter<T> filtr in filtry)
        where.Add(new GWhere(filtr));
      return where;
    }

    protected void TrimDataTable(DataTable tabulka)
    {
      foreach (DataRow radek in tabulka.Rows)
        foreach (DataColumn sloupec in tabulka.Columns.Cast<DataColumn>().Where(s => s.DataType == typeof(string)))
          if (radek[sloupec] is string text)
            radek[sloupec] = text.Trim();
    }

    /// <summary>Vyhledávací tvar textu: bez diakritiky, velkými písmeny (jako vas.szr_cs).</summary>
    protected GString MakeCs(GString text)
    {
      if (text == null || text.IsNull)
        return new GString();
      char[] znaky = text.Value.Trim().ToCharArray();
      for (int i = 0; i < znaky.Length; i++)
      {
        int pozice = s_diakritika.IndexOf(znaky[i]);
        if (pozice >= 0)
          znaky[i] = s_bezDiakritiky[pozice];
      }
      return new GString(new string(znaky).ToUpperInvariant());
    }
  }

  /// <summary>
  /// Základ obalů uložených procedur: zavolá proceduru vlastníka s definovanými vstupy a výstupy
  /// přečte do chybových hodnot.
  /// </summary>
  public abstract class GSpgLogicGinBase
  {
    protected string csOwnerName;
    protected string csPackageName;
    protected string csProcedureName;
    private readonly GDatabase m_db;
    private string m_procedura;
    private IGDbType[] m_vstupy = new IGDbType[0];
    private IGDbType[] m_vystupy = new IGDbType[0];

    protected GSpgLogicGinBase(GDatabase db) { m_db = db; }

    protected GDatabase Database { get { return m_db ?? ServerContext.Database; } }
    protected GSessionInfo SessionInfo { get { return ServerContext.GetSessionInfo(); } }
    public string OwnerName { get { return csOwnerName; } }
    public string PackageName { get { return csPackageName; } }
    public string ProcedureName { get { return csProcedureName; } }

    public GInt32 GinErrCode { get; set; } = new GInt32();
    public GInt32 GinSqlErr { get; set; } = new GInt32();
    public GInt32 GinIsamErr { get; set; } = new GInt32();
    public GString GinTxtErr { get; set; } = new GString();
    public GString GinLokErr { get; set; } = new GString();

    protected void SpPrepare(string vlastnik, string balik, string procedura)
    {
      m_procedura = string.Join(".", new[] { vlastnik, balik, procedura }.Where(s => !string.IsNullOrEmpty(s)));
    }

    protected void SpDefineInParams(params IGDbType[] vstupy) { m_vstupy = vstupy; }
    protected void SpDefineOutParams(params IGDbType[] vystupy) { m_vystupy = vystupy; }

    protected void SpExecute()
    {
      string argumenty = string.Join(", ", m_vstupy.Select(v => "?").Concat(m_vystupy.Select(v => "NULL")));
      Database.SQL.Select("CALL " + m_procedura + "(" + argumenty + ")", m_vstupy, m_vystupy);
    }

    /// <summary>Záporný kód nebo chyba SQL je fatální, kladný kód je chyba pro uživatele.</summary>
    protected void CheckSpResult()
    {
      string text = m_procedura + ": " + GinErrCode + " " + GinTxtErr;
      if (GinErrCode.Value < 0 || GinSqlErr.Value != 0)
        throw new GFatalSplException(text);
      if (GinErrCode.Value > 0)
        throw new GNonFatalSplException(text, GinTxtErr);
    }
  }
}
