// A plain stand-in for Esri ArcGIS Runtime, a map renderer not served here: only the types and
// constructors that GraphicsUtils calls. It draws nothing.
using System.Collections.Generic;

namespace Esri.ArcGISRuntime.Geometry {
  public abstract class Geometry {
  }

  public class SpatialReference {
    public SpatialReference(int wkid) {
    }
  }

  public class MapPoint : Geometry {
    /// <summary>
    /// Discards x, y and the reference, unlike ArcGIS Runtime, whose MapPoint keeps them.
    /// </summary>
    public MapPoint(double x, double y, SpatialReference spatialReference) {
    }
  }

  public class Polygon : Geometry {
    public Polygon(IEnumerable<MapPoint> points) {
    }
  }
}

namespace Esri.ArcGISRuntime.Symbology {
  public enum SimpleFillSymbolStyle {
    Solid,
  }

  public enum SimpleLineSymbolStyle {
    Solid,
  }

  public abstract class Symbol {
  }

  public class SimpleLineSymbol : Symbol {
    public SimpleLineSymbol(SimpleLineSymbolStyle style, System.Drawing.Color color, double width) {
    }
  }

  public class SimpleFillSymbol : Symbol {
    public SimpleFillSymbol(SimpleFillSymbolStyle style, System.Drawing.Color color, SimpleLineSymbol outline) {
    }
  }
}

namespace Esri.ArcGISRuntime.UI {
  public class Graphic {
    /// <summary>
    /// Discards the geometry, unlike ArcGIS Runtime, whose Graphic keeps it as Geometry.
    /// </summary>
    public Graphic(Geometry.Geometry geometry) {
    }

    public Symbology.Symbol Symbol { get; set; }

    public IDictionary<string, object> Attributes { get; } = new Dictionary<string, object>();
  }
}
