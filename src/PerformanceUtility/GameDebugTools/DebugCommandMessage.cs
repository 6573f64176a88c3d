/*
 * Three message kinds numbered from 1, so default 0 matches none.
 */
namespace PerformanceUtility.GameDebugTools
{
    public enum DebugCommandMessage
    {
        Standard = 1,
        Error = 2,
        Warning = 3,
    }
}
