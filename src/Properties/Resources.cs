/*
 * Integer constants that identify server-logic messages. Each equals 25600020 plus the number in
 * its name: for example, PRD_ServerLogicEx12RetId is 25600020 + 12 = 25600032.
 */
namespace Telvovio.SzrRuian.Server.Properties
{
  /// <summary>Číselné identifikátory zpráv serverové logiky.</summary>
  public static class Resources
  {
    public const int PRD_ServerLogicEx1RetId = 25600021;
    public const int PRD_ServerLogicEx2RetId = 25600022;
    public const int PRD_ServerLogicEx3RetId = 25600023;
    public const int PRD_ServerLogicEx4RetId = 25600024;
    public const int PRD_ServerLogicEx5RetId = 25600025;
    public const int PRD_ServerLogicEx6RetId = 25600026;
    public const int PRD_ServerLogicEx7RetId = 25600027;
    public const int PRD_ServerLogicEx8RetId = 25600028;
    public const int PRD_ServerLogicEx11RetId = 25600031;
    public const int PRD_ServerLogicEx12RetId = 25600032;
    public const int PRD_ServerLogicEx13RetId = 25600033;
    public const int PRD_ServerLogicEx14RetId = 25600034;
  }
}
