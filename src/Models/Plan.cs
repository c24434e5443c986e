namespace WELNEVEL.CoveragePlanApp.Models {
  /// <summary>
  /// A coverage plan row, as DbUtils.ParsePlan reads it.
  /// </summary>
  public class Plan {
    public decimal? KPlanPokryti { get; set; }
    public decimal? FkObec { get; set; }
    public decimal? FkMcast { get; set; }
    public decimal? FkCobce { get; set; }
    public decimal? FkUlice { get; set; }
    public decimal? FkVyjStan { get; set; }
    public string Popis { get; set; }
    public string BarvaPozadi { get; set; }
  }
}
