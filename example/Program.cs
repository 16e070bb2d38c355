using System;
using Telvovio.General.ApplicationInterface;
using Telvovio.General.ApplicationServer;
using Telvovio.SzrRuian.Server;

namespace Telvovio.SzrRuian.Example
{
  /// <summary>
  /// Does the application server's part: opens the framework's session on the database of the
  /// setting SZR_DB and loads the exchange file named on the command line.
  /// </summary>
  public static class Program
  {
    public static int Main(string[] args)
    {
      if (args.Length != 1)
      {
        Console.Error.WriteLine("Použití: Telvovio.SzrRuian.Example <soubor VFR, yyyyMMdd_....xml>");
        return 2;
      }
      ServerContext.OtevriSession(Environment.GetEnvironmentVariable("SZR_DB"),
        new GSessionInfo { LogPorCislo = 1, IxsZmp = "PRIKLAD00001", IxsLpc = 1, VerzeDb = 524, SubVerzeDb = 3, SubVerzeAdz = 30 });
      int pocet = new GRuianCommon().RuianNactiZOfflineSouboru(args[0], true);
      Console.WriteLine("Načteno adresních míst: " + pocet);
      return 0;
    }
  }
}
