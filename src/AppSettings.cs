namespace WELNEVEL.CoveragePlanApp {
  /// <summary>
  /// The application's settings, shared through Instance.
  /// </summary>
  public class AppSettings {
    public static AppSettings Instance { get; } = new AppSettings();

    /// <summary>
    /// When true, GraphicsUtils colours plans at random, seeded by FkVyjStan; else from BarvaPozadi.
    /// </summary>
    public bool RandomColor { get; set; }
  }
}
