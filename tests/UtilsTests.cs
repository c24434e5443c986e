/*
 * Checks three utilities: ParsePlan over an in-memory table, including null cells and the Debug
 * lines it logs; RelayCommand's pass-through of the parameter and its predicate; and GraphicsUtils
 * layer building, which must skip plans that lack a matching feature.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using BAMCIS.GeoJSON;
using NLog;
using NLog.Config;
using NLog.Targets;
using WELNEVEL.CoveragePlanApp.Models;
using WELNEVEL.CoveragePlanApp.Utils;
using Xunit;

namespace WELNEVEL.CoveragePlanApp.Tests {
  public class UtilsTests {
    [Fact]
    public void ParsePlanReadsColumnsInSelectOrderAndNullsAsNull() {
      // Logging goes to a MemoryTarget so the test can count the Debug lines afterwards.
      var memory = new MemoryTarget { Layout = "${level}|${message}" };
      var config = new LoggingConfiguration();
      config.AddRuleForAllLevels(memory);
      LogManager.Configuration = config;
      var table = new DataTable();
      foreach (var name in new[] { "kPlanPokryti", "fkObec", "fkMcast", "fkCobce", "fkUlice", "fkVyjStan" })
        table.Columns.Add(name, typeof(decimal));
      table.Columns.Add("barvaPozadi", typeof(string));
      // Row one gives each key column its own value, 1 to 6, so two swapped columns would show up
      // in the order compared below.
      table.Rows.Add(1m, 2m, 3m, 4m, 5m, 6m, "FF0000");
      // Row two holds only the key, testing that empty cells come back as null properties.
      table.Rows.Add(7m, null, null, null, null, null, null);

      var plans = new List<Plan>();
      using (var reader = table.CreateDataReader()) {
        while (reader.Read())
          plans.Add(reader.ParsePlan());
      }

      var full = plans[0];
      Assert.Equal(new decimal?[] { 1, 2, 3, 4, 5, 6 },
          new[] { full.KPlanPokryti, full.FkObec, full.FkMcast, full.FkCobce, full.FkUlice, full.FkVyjStan });
      Assert.Equal("FF0000", full.BarvaPozadi);
      var empty = plans[1];
      Assert.Equal(7, empty.KPlanPokryti);
      Assert.All(new[] { empty.FkObec, empty.FkMcast, empty.FkCobce, empty.FkUlice, empty.FkVyjStan }, Assert.Null);
      Assert.Null(empty.BarvaPozadi);
      // Two rows are read, yet each type line is expected exactly once.
      Assert.Equal(1, memory.Logs.Count(l => l == "Debug|kPlanPokryti is Decimal"));
      Assert.Equal(1, memory.Logs.Count(l => l == "Debug|barvaPozadi is String"));
    }

    [Fact]
    public void RelayCommandHandsOnParameterAndAsksPredicate() {
      object received = null;
      var always = new RelayCommand(p => received = p);
      always.Execute("plan");
      Assert.Equal("plan", received);
      // Without a predicate, CanExecute is expected to say true even for null.
      Assert.True(always.CanExecute(null));
      var guarded = new RelayCommand(p => { }, p => p is int);
      Assert.True(guarded.CanExecute(1));
      Assert.False(guarded.CanExecute("1"));
    }

    [Fact]
    public async Task LayersDrawNoPlanWithoutOwnKeyMatchedFeatureOrPolygon() {
      // A polygon reached would need WPF's ColorConverter, so each of these plans must stop short
      // of it: a key on the other column only, an own key that prints as "5.0", or a Point feature.
      var ring = new LinearRing(new[] { new Position(14, 50), new Position(15, 50), new Position(14, 50) });
      var collection = new FeatureCollection(new[] {
          new Feature(new BAMCIS.GeoJSON.Polygon(new[] { ring }), new Dictionary<string, object> { ["id"] = 5, ["t"] = "Polygon" }),
          new Feature(new Point(new Position(14, 50)), new Dictionary<string, object> { ["id"] = "7", ["t"] = "Point" }),
      });

      var cobce = await GraphicsUtils.CreateLayerCobce(new List<Plan> {
          new Plan { FkObec = 5 }, new Plan { FkCobce = 5.0m, FkObec = 5 }, new Plan { FkCobce = 7, FkObec = 5 },
      }, collection);
      // The obec case mirrors the cobce one with the two columns swapped, against the same
      // collection.
      var obec = await GraphicsUtils.CreateLayerObec(new List<Plan> {
          new Plan { FkCobce = 5 }, new Plan { FkObec = 5.0m, FkCobce = 5 }, new Plan { FkObec = 7, FkCobce = 5 },
      }, collection);

      Assert.Empty(cobce);
      Assert.Empty(obec);
    }
  }
}
