/*
 * Collection access flags; UpdatedContent (6) sets bit 4 together with ModifyExistingContent (2).
 */
using System;

namespace WELNEVEL.CoveragePlanApp.Annotations
{
  [Flags]
  public enum CollectionAccessType
  {
    None = 0,
    Read = 1,
    ModifyExistingContent = 2,
    UpdatedContent = 6,
  }
}
