/*
 * Builds ArcGIS map graphics for plans. Each plan's foreign key is matched to the "id" property of
 * a GeoJSON feature, and that feature's polygon or multipolygon becomes a filled polygon graphic.
 * CreateLayerCobce and CreateLayerObec differ only in the key they match, FkCobce or FkObec, and
 * each does its work inside Task.Factory.StartNew. GetGraphic flattens coordinates into WGS84
 * MapPoints, and CreateGraphic colours the result via GetColor and copies the feature's id and "t"
 * properties into attributes. A plan without the key, without a matching feature, or whose feature
 * is not polygonal adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using BAMCIS.GeoJSON;
using Esri.ArcGISRuntime.Geometry;
using Esri.ArcGISRuntime.Symbology;
using Esri.ArcGISRuntime.UI;
using WELNEVEL.CoveragePlanApp.Models;

namespace WELNEVEL.CoveragePlanApp.Utils {
  public static class GraphicsUtils {
    public static async Task<List<Graphic>> CreateLayerCobce(
        List<Plan> plans,
        FeatureCollection collection) {
      return await Task.Factory.StartNew(() => {
        var graphics = new List<Graphic>();

        plans.Where(plan => plan.FkCobce.HasValue)
            .ToList()
            .ForEach(plan => {
              // Keys are compared as text, so the decimal's string must equal the id's string
              // exactly; a key stored as 12.0 formats as "12.0" and does not match "12". The first
              // matching feature is used.
              var feature = collection.Features.FirstOrDefault(f => f.Properties["id"].ToString() == plan.FkCobce.ToString());
              if (feature != null) {
                var graphic = GetGraphic(feature, plan);
                if (graphic != null)
                  graphics.Add(graphic);
              }
            });

        return graphics;
      });
    }

    public static async Task<List<Graphic>> CreateLayerObec(List<Plan> plans,
        FeatureCollection collection) {
      return await Task.Factory.StartNew(() => {
        var graphics = new List<Graphic>();
        plans.Where(plan => plan.FkObec.HasValue)
            .ToList()
            .ForEach(plan => {
              // Same matching as in CreateLayerCobce, but keyed on FkObec.
              var feature = collection.Features.FirstOrDefault(f => f.Properties["id"].ToString() == plan.FkObec.ToString());
              if (feature == null)
                return;
              Graphic graphic = GetGraphic(feature, plan);
              if (graphic != null)
                graphics.Add(graphic);
            });
        return graphics;
      });
    }

    /// <summary>
    /// The flattened points become one single-part Polygon.
    /// </summary>
    private static Graphic CreateGraphic(List<MapPoint> mapPoints, Feature feature, Plan plan) {
      // FkVyjStan serves as the random-colour seed, so plans with equal FkVyjStan get equal
      // colours when random colouring is on.
      var color = GetColor(plan.BarvaPozadi, plan.FkVyjStan);
      var geometry = new Esri.ArcGISRuntime.Geometry.Polygon(mapPoints);
      var graphic = new Graphic(geometry) {
          Symbol = new SimpleFillSymbol(SimpleFillSymbolStyle.Solid, color,
              new SimpleLineSymbol(SimpleLineSymbolStyle.Solid, System.Drawing.Color.Black, 0.5))
      };
      graphic.Attributes["id"] = feature.Properties["id"];
      // The feature's "t" property is exposed under the attribute name "name".
      graphic.Attributes["name"] = feature.Properties["t"];
      return graphic;
    }

    private static MapPoint CreateMapPoint(Position position) {
      // GeoJSON positions are longitude/latitude, and 4326 is WGS84, so x is longitude and y is
      // latitude.
      return new MapPoint(position.Longitude, position.Latitude, new SpatialReference(4326));
    }

    /// <summary>
    /// When AppSettings.Instance.RandomColor is set, the colour depends only on the seed: a Random
    /// seeded with it fills three bytes used as R, G and B, with alpha 255. Otherwise value is read
    /// as a hex colour.
    /// </summary>
    private static System.Drawing.Color GetColor(string value, decimal? seed) {
      if (AppSettings.Instance.RandomColor) {
        // A null seed becomes 0, and Decimal.ToInt32 drops the fraction, so seeds 5.9 and 5 give
        // the same colour.
        var random = new Random(Decimal.ToInt32(seed.GetValueOrDefault()));
        var bytes = new byte[3];
        random.NextBytes(bytes);
        return System.Drawing.Color.FromArgb(255, bytes[0], bytes[1], bytes[2]);
      }
      else {
        // A blank value falls back to "000000", which parses as opaque black.
        if (string.IsNullOrWhiteSpace(value))
          value = "000000";

        // "#RRGGBB" parses with alpha 255, while "#AARRGGBB" takes alpha from its first two
        // digits. The WPF colour is then copied channel by channel into a System.Drawing.Color.
        var color = (Color) ColorConverter.ConvertFromString("#" + value);
        return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
      }
    }

    private static Graphic GetGraphic(Feature feature, Plan plan) {
      // Only Polygon and MultiPolygon are handled; any other type returns null, which both layer
      // builders skip.
      if (feature.Geometry.Type == GeoJsonType.Polygon) {
        var polygon = feature.Geometry as BAMCIS.GeoJSON.Polygon;
        var points = new List<MapPoint>();
        // Positions from every ring, outer and inner, are appended in order to one list.
        foreach (var ring in polygon.Coordinates) {
          foreach (var position in ring.Coordinates) {
            points.Add(CreateMapPoint(position));
          }
        }

        return CreateGraphic(points, feature, plan);
      }
      else if (feature.Geometry.Type == GeoJsonType.MultiPolygon) {
        var multiPolygon = feature.Geometry as MultiPolygon;
        var points = new List<MapPoint>();
        // Rings of all member polygons are flattened into the same single list.
        foreach (var polygon in multiPolygon.Coordinates) {
          foreach (var ring in polygon.Coordinates) {
            foreach (var position in ring.Coordinates) {
              points.Add(CreateMapPoint(position));
            }
          }
        }

        return CreateGraphic(points, feature, plan);
      }
      else {
        return null;
      }
    }
  }
}
