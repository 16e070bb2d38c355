// Stand-in for the application framework's exceptions, attributes, marker interfaces and small
// file helpers (Telvovio.General).
namespace Telvovio.General
{
  using System;
  using System.IO;
  using System.IO.Compression;

  /// <summary>Chyba serverové logiky s kódem chyby a kódem návratové zprávy.</summary>
  public class GException : Exception
  {
    public GException(int code, uint retId, params object[] args) : this(code, retId, null, args) { }
    public GException(int code, uint retId, Exception inner, params object[] args)
      : base(code + " (" + retId + ")" + (args == null || args.Length == 0 ? "" : ": " + string.Join(", ", args)), inner)
    {
      Code = code;
      RetId = retId;
    }
    public int Code { get; }
    public uint RetId { get; }
  }

  public class GArgumentNullException : GException
  {
    public GArgumentNullException(int code, string paramName = null) : base(code, (uint)code, paramName) { }
    public GArgumentNullException(string paramName) : base(0, 0, paramName) { }
  }

  /// <summary>Procedura ohlásila chybu databáze.</summary>
  public class GFatalSplException : Exception
  {
    public GFatalSplException(string message) : base(message) { }
  }

  /// <summary>Procedura ohlásila chybu určenou uživateli.</summary>
  public class GNonFatalSplException : Exception
  {
    public GNonFatalSplException(string message, string userErrorText) : base(message) { UserErrorText = userErrorText; }
    public string UserErrorText { get; }
  }

  /// <summary>Kódy chyby, kterými server obalí výjimku metody.</summary>
  [AttributeUsage(AttributeTargets.Method)]
  public class GTransactionExceptionAttribute : Attribute
  {
    public GTransactionExceptionAttribute(int code, uint retId, Type exceptionType = null) { }
  }

  public static class GStringExtensions
  {
    public static bool IsNullOrEmpty(this string text) { return string.IsNullOrEmpty(text); }
  }

  public static class GIOSupport
  {
    public static void StreamToFile(Stream stream, string soubor)
    {
      using (FileStream cil = File.Create(soubor))
      {
        stream.CopyTo(cil);
      }
    }
  }

  public static class GZip
  {
    /// <summary>Rozbalí soubor archivu (daného jména, jinak jediný) do adresáře pod daným jménem.</summary>
    public static void UnzipOneFile(string zipSoubor, string soubor, string adresar)
    {
      using (ZipArchive zip = ZipFile.OpenRead(zipSoubor))
      {
        (zip.GetEntry(soubor) ?? zip.Entries[0]).ExtractToFile(Path.Combine(adresar, soubor), true);
      }
    }
  }
}

namespace Telvovio.General.GeneratedBy
{
  public interface GALServerGenerator482 { }
  public interface GSPGenerator470 { }
}
