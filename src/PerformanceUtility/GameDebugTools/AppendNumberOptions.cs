/*
 * Combinable flags; PositiveSign and NumberGroup are separate bits, together 3.
 */
using System;

namespace PerformanceUtility.GameDebugTools
{
    [Flags]
    public enum AppendNumberOptions
    {
        None = 0,
        PositiveSign = 1,
        NumberGroup = 2,
    }
}
