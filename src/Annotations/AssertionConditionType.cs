/*
 * Lists four assertion conditions: true, false, null and not null.
 */
namespace WELNEVEL.CoveragePlanApp.Annotations
{
  public enum AssertionConditionType
  {
    IS_TRUE = 0,
    IS_FALSE = 1,
    IS_NULL = 2,
    IS_NOT_NULL = 3,
  }
}
