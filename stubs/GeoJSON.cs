// A small replacement for BAMCIS.GeoJSON, not served here: the object model that GraphicsUtils
// reads, built by its constructors. It reads no JSON.
using System.Collections.Generic;
using System.Linq;

namespace BAMCIS.GeoJSON {
  public enum GeoJsonType {
    Point,
    MultiPoint,
    LineString,
    MultiLineString,
    Polygon,
    MultiPolygon,
    GeometryCollection,
  }

  public class Position {
    public Position(double longitude, double latitude) {
      this.Longitude = longitude;
      this.Latitude = latitude;
    }

    public double Longitude { get; }
    public double Latitude { get; }
  }

  public abstract class Geometry {
    protected Geometry(GeoJsonType type) {
      this.Type = type;
    }

    public GeoJsonType Type { get; }
  }

  public class Point : Geometry {
    /// <summary>
    /// Point keeps no coordinates in this stub, unlike the library's Point, which exposes them as
    /// Coordinates.
    /// </summary>
    public Point(Position coordinates) : base(GeoJsonType.Point) {
    }
  }

  public class LinearRing {
    public LinearRing(IEnumerable<Position> coordinates) {
      this.Coordinates = coordinates.ToList();
    }

    public IEnumerable<Position> Coordinates { get; }
  }

  public class Polygon : Geometry {
    public Polygon(IEnumerable<LinearRing> coordinates) : base(GeoJsonType.Polygon) {
      this.Coordinates = coordinates.ToList();
    }

    public IEnumerable<LinearRing> Coordinates { get; }
  }

  public class MultiPolygon : Geometry {
    public MultiPolygon(IEnumerable<Polygon> coordinates) : base(GeoJsonType.MultiPolygon) {
      this.Coordinates = coordinates.ToList();
    }

    public IEnumerable<Polygon> Coordinates { get; }
  }

  public class Feature {
    public Feature(Geometry geometry, IDictionary<string, object> properties) {
      this.Geometry = geometry;
      this.Properties = properties;
    }

    public Geometry Geometry { get; }
    public IDictionary<string, object> Properties { get; }
  }

  public class FeatureCollection {
    public FeatureCollection(IEnumerable<Feature> features) {
      this.Features = features.ToList();
    }

    public IEnumerable<Feature> Features { get; }
  }
}
