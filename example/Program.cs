/*
 * Builds an in-memory table shaped like the plan query, turns each row into a Plan through
 * ParsePlan and prints it through a RelayCommand whose predicate admits only Plan objects. Console
 * logging at Debug and above is set up before any row is read.
 */
using System;
using System.Data;
using NLog;
using NLog.Config;
using NLog.Targets;
using WELNEVEL.CoveragePlanApp.Models;
using WELNEVEL.CoveragePlanApp.Utils;

namespace WELNEVEL.CoveragePlanApp.Example {
  /// <summary>
  /// Reads plans from rows in the select order and prints each through a RelayCommand.
  /// </summary>
  public static class Program {
    public static void Main() {
      var config = new LoggingConfiguration();
      config.AddRule(LogLevel.Debug, LogLevel.Fatal, new ConsoleTarget());
      LogManager.Configuration = config;

      var table = new DataTable();
      // Columns are added in the order ParsePlan reads them, six decimal keys then the colour
      // text.
      foreach (var name in new[] { "kPlanPokryti", "fkObec", "fkMcast", "fkCobce", "fkUlice", "fkVyjStan" })
        table.Columns.Add(name, typeof(decimal));
      table.Columns.Add("barvaPozadi", typeof(string));
      table.Rows.Add(1m, 554782m, null, 41m, null, 2m, "FF0000");
      // The second row keeps only the key, so its other fields print as empty text.
      table.Rows.Add(2m, null, null, null, null, null, null);

      var print = new RelayCommand(p => {
        var plan = (Plan) p;
        Console.WriteLine($"plan {plan.KPlanPokryti}: obec={plan.FkObec} mcast={plan.FkMcast} cobce={plan.FkCobce} " +
            $"ulice={plan.FkUlice} vyjStan={plan.FkVyjStan} barva={plan.BarvaPozadi}");
      }, p => p is Plan);
      using (var reader = table.CreateDataReader()) {
        while (reader.Read()) {
          var plan = reader.ParsePlan();
          if (print.CanExecute(plan))
            print.Execute(plan);
        }
      }
    }
  }
}
