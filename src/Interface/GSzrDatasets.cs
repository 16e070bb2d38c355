/*
 * Typed DataTable and DataRow classes for the Seznam lists of the szr tables.
 * GSeznamDataTable<TRow> creates the columns that the logic needs. Together with each table's
 * NewRowFromBuilder override, it makes the rows it creates TRow, so the cast in its typed indexer
 * holds. GSeznamRow's properties convert cells to and from framework value types through DbValue.
 * Six dataset classes only give an empty table named Seznam, and GSzrsadrDsDataSet is the one
 * whose constructor puts its table into the DataSet.
 */
namespace Telvovio.SzrRuian.Interface
{
  using System;
  using System.Data;
  using Telvovio.General;

  /// <summary>
  /// Tabulka Seznam s řádky daného typu. Předem má jen sloupce, které logika čte nebo zapisuje;
  /// ostatní sloupce SELECTu přidá plnění.
  /// </summary>
  public abstract class GSeznamDataTable<TRow> : DataTable where TRow : DataRow
  {
    /// <summary>
    /// Adds the given columns in order. A repeated name makes Columns.Add throw
    /// DuplicateNameException, and with no arguments the table starts without columns.
    /// </summary>
    protected GSeznamDataTable(params (string nazev, Type typ)[] sloupce) : base("Seznam")
    {
      foreach (var sloupec in sloupce)
        Columns.Add(sloupec.nazev, sloupec.typ);
    }
    /// <summary>
    /// Counts every row in Rows, including rows marked deleted until changes are accepted.
    /// </summary>
    public int Count { get { return Rows.Count; } }
    /// <summary>
    /// The cast succeeds only for rows built by the subclass's NewRowFromBuilder; a row of any
    /// other type gives InvalidCastException.
    /// </summary>
    public TRow this[int index] { get { return (TRow)Rows[index]; } }
    /// <summary>
    /// Must agree with the type that NewRowFromBuilder returns, which each subclass overrides with
    /// its own SeznamRow.
    /// </summary>
    protected override Type GetRowType() { return typeof(TRow); }
  }

  /// <summary>Řádek, jehož buňky se čtou a zapisují jako hodnotové typy frameworku.</summary>
  public abstract class GSeznamRow : DataRow
  {
    protected GSeznamRow(DataRowBuilder builder) : base(builder) { }
    /// <summary>
    /// Builds a fresh T on each call and loads it from the cell, so changing the returned object
    /// leaves the row as it was; write back through the setter. A null cell arrives as
    /// DBNull.Value, and a column name not in the table throws ArgumentException.
    /// </summary>
    protected T Cti<T>(string sloupec) where T : IGDbType, new() { return new T { DbValue = this[sloupec] }; }
    /// <summary>
    /// Stores hodnota.DbValue in the cell, so a null hodnota throws NullReferenceException.
    /// </summary>
    protected void Zapis(string sloupec, IGDbType hodnota) { this[sloupec] = hodnota.DbValue; }
  }

  public class GSzrlaruDataset : DataSet
  {
    /// <summary>
    /// Named Seznam but without columns; its rows are plain DataRow, and its columns come from
    /// whatever fills it.
    /// </summary>
    public class SeznamDataTable : DataTable { public SeznamDataTable() : base("Seznam") { } }
  }

  public class GSzrsobcDataset : DataSet
  {
    public class SeznamDataTable : DataTable { public SeznamDataTable() : base("Seznam") { } }
  }

  public class GSzrsstaDataset : DataSet
  {
    public class SeznamDataTable : DataTable { public SeznamDataTable() : base("Seznam") { } }
  }

  public class GSzrsuliDataset : DataSet
  {
    public class SeznamDataTable : DataTable { public SeznamDataTable() : base("Seznam") { } }
  }

  public class GSzrsursDataset : DataSet
  {
    public class SeznamDataTable : DataTable { public SeznamDataTable() : base("Seznam") { } }
  }

  public class GSzrsvucDataset : DataSet
  {
    public class SeznamDataTable : DataTable { public SeznamDataTable() : base("Seznam") { } }
  }

  public class GSzrsokrDataset : DataSet
  {
    public class SeznamDataTable : GSeznamDataTable<SeznamRow>
    {
      /// <summary>
      /// Column types match the value types of the properties below: short for GInt16, string for
      /// GString.
      /// </summary>
      public SeznamDataTable() : base(("okres_kod", typeof(short)), ("vusc_kod", typeof(short)), ("iszr_id", typeof(string))) { }
      /// <summary>
      /// Makes rows created through NewRow SeznamRow instances, which the typed indexer relies on.
      /// </summary>
      protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SeznamRow(builder); }
    }

    public class SeznamRow : GSeznamRow
    {
      /// <summary>
      /// Internal, so code outside this assembly gets rows only from the table.
      /// </summary>
      internal SeznamRow(DataRowBuilder builder) : base(builder) { }
      public GInt16 okres_kod { get { return Cti<GInt16>("okres_kod"); } set { Zapis("okres_kod", value); } }
      public GInt16 vusc_kod { get { return Cti<GInt16>("vusc_kod"); } set { Zapis("vusc_kod", value); } }
      /// <summary>Id žádosti brány, pod kterým se vyzvedne odpověď.</summary>
      public GString iszr_id { get { return Cti<GString>("iszr_id"); } set { Zapis("iszr_id", value); } }
    }
  }

  public class GSzrsobeDataset : DataSet
  {
    public class SeznamDataTable : GSeznamDataTable<SeznamRow>
    {
      /// <summary>
      /// obec_kod and the two *_obec_kod columns are int, matching their GInt32 properties, while
      /// the other codes are short for GInt16.
      /// </summary>
      public SeznamDataTable() : base(("obec_kod", typeof(int)), ("vusc_kod", typeof(short)), ("iszr_id", typeof(string)),
        ("pou_kod", typeof(short)), ("pou_nazev", typeof(string)), ("orp_kod", typeof(short)), ("orp_nazev", typeof(string)),
        ("orp_obec_kod", typeof(int)), ("pou_obec_kod", typeof(int))) { }
      protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SeznamRow(builder); }
    }

    public class SeznamRow : GSeznamRow
    {
      internal SeznamRow(DataRowBuilder builder) : base(builder) { }
      public GInt32 obec_kod { get { return Cti<GInt32>("obec_kod"); } set { Zapis("obec_kod", value); } }
      public GInt16 vusc_kod { get { return Cti<GInt16>("vusc_kod"); } set { Zapis("vusc_kod", value); } }
      public GString iszr_id { get { return Cti<GString>("iszr_id"); } set { Zapis("iszr_id", value); } }
      public GInt16 pou_kod { get { return Cti<GInt16>("pou_kod"); } set { Zapis("pou_kod", value); } }
      public GString pou_nazev { get { return Cti<GString>("pou_nazev"); } set { Zapis("pou_nazev", value); } }
      public GInt16 orp_kod { get { return Cti<GInt16>("orp_kod"); } set { Zapis("orp_kod", value); } }
      public GString orp_nazev { get { return Cti<GString>("orp_nazev"); } set { Zapis("orp_nazev", value); } }
      public GInt32 orp_obec_kod { get { return Cti<GInt32>("orp_obec_kod"); } set { Zapis("orp_obec_kod", value); } }
      public GInt32 pou_obec_kod { get { return Cti<GInt32>("pou_obec_kod"); } set { Zapis("pou_obec_kod", value); } }
    }
  }

  public class GSzrsadrDsDataSet : DataSet
  {
    /// <summary>
    /// The property initializer has already built Seznam when this body runs. A table can belong to
    /// only one DataSet, so adding Seznam to another one throws ArgumentException.
    /// </summary>
    public GSzrsadrDsDataSet() { Tables.Add(Seznam); }

    public SeznamDataTable Seznam { get; } = new SeznamDataTable();

    public class SeznamDataTable : GSeznamDataTable<SeznamRow>
    {
      public SeznamDataTable() : base(("ulice_kod", typeof(int)), ("typ_cis_dom_kod", typeof(short)), ("cislo_domovni", typeof(short)),
        ("cislo_orientacni", typeof(short)), ("cislo_or_pismeno", typeof(string))) { }
      protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SeznamRow(builder); }
    }

    public class SeznamRow : GSeznamRow
    {
      internal SeznamRow(DataRowBuilder builder) : base(builder) { }
      public GInt32 ulice_kod { get { return Cti<GInt32>("ulice_kod"); } set { Zapis("ulice_kod", value); } }
      public GInt16 typ_cis_dom_kod { get { return Cti<GInt16>("typ_cis_dom_kod"); } set { Zapis("typ_cis_dom_kod", value); } }
      public GInt16 cislo_domovni { get { return Cti<GInt16>("cislo_domovni"); } set { Zapis("cislo_domovni", value); } }
      public GInt16 cislo_orientacni { get { return Cti<GInt16>("cislo_orientacni"); } set { Zapis("cislo_orientacni", value); } }
      public GString cislo_or_pismeno { get { return Cti<GString>("cislo_or_pismeno"); } set { Zapis("cislo_or_pismeno", value); } }
    }
  }
}
