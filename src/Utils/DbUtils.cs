/*
 * Turns the current row of a data reader into a Plan by reading seven columns by position: six
 * nullable decimals and one string. Before the first parse, a static flag triggers a single debug
 * dump of the column type names. After that, each row is mapped straight to a new Plan, with
 * DBNull values becoming null.
 */
using System.Data.Common;
using NLog;
using WELNEVEL.CoveragePlanApp.Models;

namespace WELNEVEL.CoveragePlanApp.Utils {
  public static class DbUtils {
    private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Shared by every call; once set it stays true, so the type names are logged at most once per
    /// process.
    /// </summary>
    private static bool _loggedType = false;
    /// <summary>
    /// Extension method. The caller must already have moved the reader onto a row. Columns 0 to 6
    /// must arrive in the order below, because no column names are checked.
    /// </summary>
    public static Plan ParsePlan(this DbDataReader reader)
    {
      if (!_loggedType) {
        Logger.Debug("----------------------------------------------------");
        Logger.Debug($"kPlanPokryti is {reader.GetDataTypeName(0)}");
        Logger.Debug($"fkObec is {reader.GetDataTypeName(1)}");
        Logger.Debug($"fkMcast is {reader.GetDataTypeName(2)}");
        Logger.Debug($"fkCobce is {reader.GetDataTypeName(3)}");
        Logger.Debug($"fkUlice is {reader.GetDataTypeName(4)}");
        Logger.Debug($"fkVyjStan is {reader.GetDataTypeName(5)}");
        Logger.Debug($"barvaPozadi is {reader.GetDataTypeName(6)}");
        Logger.Debug("----------------------------------------------------");
        _loggedType = true;

      }
      // Each key column is read as decimal, and DBNull becomes null. For example, an empty column
      // 3 gives FkCobce null.
      var kPlan = reader.IsDBNull(0) ? (decimal?) null : reader.GetDecimal(0);
      var fkObec = reader.IsDBNull(1) ? (decimal?) null : reader.GetDecimal(1);
      var fkMcast = reader.IsDBNull(2) ? (decimal?) null : reader.GetDecimal(2);
      var fkCobce = reader.IsDBNull(3) ? (decimal?) null : reader.GetDecimal(3);
      var fkUlice = reader.IsDBNull(4) ? (decimal?) null : reader.GetDecimal(4);
      var fkVyjStan = reader.IsDBNull(5) ? (decimal?) null : reader.GetDecimal(5);
      var barvaPozadi = reader.IsDBNull(6) ? null : reader.GetString(6);

      // Popis is not read from the row and is always null here.
      return new Plan()
      {
          KPlanPokryti = kPlan,
          FkObec = fkObec,
          FkMcast = fkMcast,
          FkCobce = fkCobce,
          FkUlice = fkUlice,
          FkVyjStan = fkVyjStan,
          Popis = null,
          BarvaPozadi = barvaPozadi,
      };
    }
  }
}
