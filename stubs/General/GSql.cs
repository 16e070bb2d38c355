// Stand-in for the application framework's SQL builders (Telvovio.General): filters, WHERE and
// INSERT/UPDATE builders; values always stay parameters.
namespace Telvovio.General
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Telvovio.General.ApplicationServer;
  using Telvovio.General.SqlParser;
  using Telvovio.Support.Database;

  /// <summary>Filtr seznamu: sloupec a hodnota, která se s ním porovná.</summary>
  public abstract class GFilter
  {
    public IGDbType Value { get; set; }
    public bool Enabled { get; set; } = true;
    public abstract string Sloupec { get; }
  }

  public class GFilter<T> : GFilter where T : struct, Enum
  {
    public GFilter(T filterId, IGDbType value)
    {
      FilterId = filterId;
      Value = value;
    }
    public T FilterId { get; }
    public override string Sloupec { get { return FilterId.ToString(); } }
  }

  /// <summary>Spojí zapnuté podmínky přes AND; bez podmínek platí vše.</summary>
  public class GWhereBuilder
  {
    private readonly List<GWhere> m_podminky = new List<GWhere>();

    public void Add(GWhere where) { m_podminky.Add(where); }
    public void Add(string podminka) { m_podminky.Add(new GWhere(podminka)); }

    private IEnumerable<GWhere> Zapnute { get { return m_podminky.Where(p => p.Zapnuta); } }
    public string Where { get { return Zapnute.Any() ? string.Join(" AND ", Zapnute.Select(p => "(" + p.Text + ")")) : "1=1"; } }
    public IGDbType[] Parameters { get { return Zapnute.Where(p => p.Hodnota != null).Select(p => p.Hodnota).ToArray(); } }
  }

  /// <summary>Sestaví INSERT nebo UPDATE jedné tabulky.</summary>
  public class GInsertUpdateBuilder
  {
    private readonly List<(string sloupec, string vyraz, IGDbType hodnota)> m_klice = new List<(string, string, IGDbType)>();
    private readonly List<(string sloupec, string vyraz, IGDbType hodnota)> m_sloupce = new List<(string, string, IGDbType)>();

    public void AddKey(string sloupec, IGDbType hodnota) { m_klice.Add((sloupec, "?", hodnota)); }
    public void Add(string sloupec, IGDbType hodnota) { m_sloupce.Add((sloupec, "?", hodnota)); }
    public void AddDirect(string sloupec, string vyraz) { m_sloupce.Add((sloupec, vyraz, null)); }

    /// <summary>Razítko změny: dat_zmena teď, zmenu_prov ze session.</summary>
    public void AddDZ()
    {
      AddDirect("dat_zmena", DBConst.Sysdate);
      Add("zmenu_prov", ServerContext.GetSessionInfo().IxsZmp);
    }

    private static string Tabulka(string tabulka, bool vlastnik) { return vlastnik ? "vas." + tabulka : tabulka; }

    private static IGDbType[] Hodnoty(IEnumerable<(string sloupec, string vyraz, IGDbType hodnota)> polozky)
    {
      return polozky.Where(p => p.hodnota != null).Select(p => p.hodnota).ToArray();
    }

    public int RunInsert(GDatabase db, string tabulka, bool vlastnik)
    {
      var vse = m_klice.Concat(m_sloupce).ToList();
      return db.SQL.Execute("INSERT INTO " + Tabulka(tabulka, vlastnik) + " (" + string.Join(", ", vse.Select(p => p.sloupec))
        + ") VALUES (" + string.Join(", ", vse.Select(p => p.vyraz)) + ")", Hodnoty(vse));
    }

    /// <summary>Změní řádek s klíčem; s povinny hlásí chybu, když žádný není.</summary>
    public int RunUpdate(GDatabase db, string tabulka, bool vlastnik, bool povinny)
    {
      int pocet = db.SQL.Execute("UPDATE " + Tabulka(tabulka, vlastnik) + " SET " + string.Join(", ", m_sloupce.Select(p => p.sloupec + " = " + p.vyraz))
        + " WHERE " + string.Join(" AND ", m_klice.Select(p => p.sloupec + " = ?")), Hodnoty(m_sloupce.Concat(m_klice)));
      if (povinny && pocet == 0)
        throw new InvalidOperationException("V tabulce " + tabulka + " chybí měněný řádek.");
      return pocet;
    }

    public void RunInsertOrUpdate(GDatabase db, string tabulka, bool vlastnik)
    {
      if (RunUpdate(db, tabulka, vlastnik, false) == 0)
        RunInsert(db, tabulka, vlastnik);
    }
  }
}

namespace Telvovio.General.SqlParser
{
  using Telvovio.General;

  /// <summary>Podmínka jednoho filtru: sloupec = ?, nebo vlastní text s otazníkem.</summary>
  public class GWhere
  {
    private readonly GFilter m_filtr;
    private string m_text;
    private IGDbType m_hodnota;

    public GWhere(GFilter filtr)
    {
      m_filtr = filtr;
      Column = filtr.Sloupec;
    }

    internal GWhere(string text) { m_text = text; }

    public string Column { get; set; }
    /// <summary>Filtr porovnává jedinou hodnotou.</summary>
    public GFilter FirstOperatorValue { get { return m_filtr; } }

    public void SetTextWhereWithQM(string text, IGDbType hodnota)
    {
      m_text = text;
      m_hodnota = hodnota;
    }

    internal bool Zapnuta { get { return m_filtr == null || m_filtr.Enabled; } }
    internal string Text { get { return m_text ?? Column + " = ?"; } }
    internal IGDbType Hodnota { get { return m_text != null ? m_hodnota : m_filtr.Value; } }
  }
}
