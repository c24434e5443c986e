/*
 * Flags naming kinds of implicit use, which can be combined bitwise.
 */
using System;

namespace WELNEVEL.CoveragePlanApp.Annotations
{
  [Flags]
  public enum ImplicitUseKindFlags
  {
    /// <summary>
    /// Default uses members declared below it, which C# permits; its value is 1 | 2 | 4 = 7.
    /// </summary>
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
    Access = 1,
    Assign = 2,
    InstantiatedWithFixedConstructorSignature = 4,
    InstantiatedNoFixedConstructorSignature = 8,
  }
}
