// Stand-in for the application framework's value types (Telvovio.General): nullable database values
// with the conversions and comparisons that the server logic uses.
namespace Telvovio.General
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;

  /// <summary>Hodnota sloupce nebo parametru databáze.</summary>
  public interface IGDbType
  {
    object DbValue { get; set; }
    bool IsNull { get; }
    string SourceColumn { get; set; }
  }

  /// <summary>Společný základ hodnotových typů: prázdná hodnota je Null, do databáze jde jako DBNull.</summary>
  public abstract class GDbType<T> : IGDbType where T : struct
  {
    private T? m_hodnota;
    public string SourceColumn { get; set; }
    public bool IsNull { get { return m_hodnota == null; } }
    public T Value { get { return m_hodnota.GetValueOrDefault(); } set { m_hodnota = value; } }
    public virtual object DbValue
    {
      get { return m_hodnota.HasValue ? (object)m_hodnota.Value : DBNull.Value; }
      set { m_hodnota = value == null || value is DBNull ? (T?)null : Preved(value); }
    }
    protected abstract T Preved(object hodnota);
    public override string ToString() { return m_hodnota.HasValue ? Convert.ToString(m_hodnota.Value, CultureInfo.InvariantCulture) : ""; }
    public override bool Equals(object obj) { return obj is GDbType<T> g && Nullable.Equals(m_hodnota, g.m_hodnota); }
    public override int GetHashCode() { return m_hodnota.GetHashCode(); }
    /// <summary>Null místo objektu znamená chybějící objekt; jinak se porovnávají hodnoty.</summary>
    protected static bool Rovno(GDbType<T> a, GDbType<T> b) { return ReferenceEquals(a, b) || (a is not null && b is not null && a.Equals(b)); }
    protected static int Porovnej(GDbType<T> a, GDbType<T> b) { return Comparer<T?>.Default.Compare(a.m_hodnota, b.m_hodnota); }
  }

  public class GInt16 : GDbType<short>
  {
    public GInt16() { }
    public GInt16(int hodnota) { Value = checked((short)hodnota); }
    public static GInt16 Parse(object hodnota) { return new GInt16(Convert.ToInt16(hodnota, CultureInfo.InvariantCulture)); }
    protected override short Preved(object hodnota) { return Convert.ToInt16(hodnota, CultureInfo.InvariantCulture); }
    public static implicit operator GInt16(short hodnota) { return new GInt16(hodnota); }
    public static implicit operator short(GInt16 hodnota) { return hodnota.Value; }
    public static bool operator ==(GInt16 a, GInt16 b) { return Rovno(a, b); }
    public static bool operator !=(GInt16 a, GInt16 b) { return !Rovno(a, b); }
  }

  public class GInt32 : GDbType<int>
  {
    public GInt32() { }
    public GInt32(int hodnota) { Value = hodnota; }
    public static GInt32 Parse(object hodnota) { return new GInt32(Convert.ToInt32(hodnota, CultureInfo.InvariantCulture)); }
    protected override int Preved(object hodnota) { return Convert.ToInt32(hodnota, CultureInfo.InvariantCulture); }
    public static implicit operator GInt32(int hodnota) { return new GInt32(hodnota); }
    public static implicit operator int(GInt32 hodnota) { return hodnota.Value; }
    public static bool operator ==(GInt32 a, GInt32 b) { return Rovno(a, b); }
    public static bool operator !=(GInt32 a, GInt32 b) { return !Rovno(a, b); }
    public static bool operator <(GInt32 a, GInt32 b) { return Porovnej(a, b) < 0; }
    public static bool operator >(GInt32 a, GInt32 b) { return Porovnej(a, b) > 0; }
  }

  public class GDecimal : GDbType<decimal>
  {
    public GDecimal() { }
    public GDecimal(decimal hodnota) { Value = hodnota; }
    protected override decimal Preved(object hodnota) { return Convert.ToDecimal(hodnota, CultureInfo.InvariantCulture); }
    public static implicit operator GDecimal(decimal hodnota) { return new GDecimal(hodnota); }
    public static bool operator ==(GDecimal a, GDecimal b) { return Rovno(a, b); }
    public static bool operator !=(GDecimal a, GDecimal b) { return !Rovno(a, b); }
  }

  public class GDateTime : GDbType<DateTime>
  {
    public GDateTime() { }
    public GDateTime(DateTime hodnota) { Value = hodnota; }
    public static GDateTime Null { get { return new GDateTime(); } }
    protected override DateTime Preved(object hodnota) { return Convert.ToDateTime(hodnota, CultureInfo.InvariantCulture); }
    public static implicit operator GDateTime(DateTime hodnota) { return new GDateTime(hodnota); }
    public static bool operator ==(GDateTime a, GDateTime b) { return Rovno(a, b); }
    public static bool operator !=(GDateTime a, GDateTime b) { return !Rovno(a, b); }
    public static bool operator <(GDateTime a, GDateTime b) { return Porovnej(a, b) < 0; }
    public static bool operator >(GDateTime a, GDateTime b) { return Porovnej(a, b) > 0; }
  }

  /// <summary>Datum bez času.</summary>
  public class GDate : GDbType<DateTime>
  {
    public GDate() { }
    public GDate(DateTime hodnota) { Value = hodnota.Date; }
    public static GDate Null { get { return new GDate(); } }
    protected override DateTime Preved(object hodnota) { return Convert.ToDateTime(hodnota, CultureInfo.InvariantCulture).Date; }
    public static implicit operator GDate(DateTime hodnota) { return new GDate(hodnota); }
    public static bool operator ==(GDate a, GDate b) { return Rovno(a, b); }
    public static bool operator !=(GDate a, GDate b) { return !Rovno(a, b); }
  }

  public class GString : IGDbType
  {
    public GString() { }
    public GString(string hodnota) { Value = hodnota; }
    /// <summary>The length is the parameter's declared size; the database checks it.</summary>
    public GString(int maxLength) { }
    public string Value { get; set; }
    public string SourceColumn { get; set; }
    public bool IsNull { get { return Value == null; } }
    public object DbValue
    {
      get { return (object)Value ?? DBNull.Value; }
      set { Value = value == null || value is DBNull ? null : Convert.ToString(value, CultureInfo.InvariantCulture); }
    }
    public override string ToString() { return Value ?? ""; }
    public override bool Equals(object obj) { return obj is GString g && g.Value == Value; }
    public override int GetHashCode() { return Value == null ? 0 : Value.GetHashCode(); }
    public static implicit operator GString(string hodnota) { return new GString(hodnota); }
    public static implicit operator string(GString hodnota) { return hodnota?.Value; }
    public static bool operator ==(GString a, GString b) { return ReferenceEquals(a, b) || (a is not null && a.Equals(b)); }
    public static bool operator !=(GString a, GString b) { return !(a == b); }
  }
}
