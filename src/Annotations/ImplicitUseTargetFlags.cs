/*
 * Target flags; Default equals Itself (1), and WithMembers is 3, covering Itself and Members.
 */
using System;

namespace WELNEVEL.CoveragePlanApp.Annotations
{
  [Flags]
  public enum ImplicitUseTargetFlags
  {
    Default = Itself,
    Itself = 1,
    Members = 2,
    WithMembers = Itself | Members,
    WithInheritors = 4,
  }
}
