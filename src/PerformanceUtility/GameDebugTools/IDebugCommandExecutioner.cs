/*
 * Single-method contract for anything that runs a command string.
 */
namespace PerformanceUtility.GameDebugTools
{
    public interface IDebugCommandExecutioner
    {
        void ExecuteCommand(string command);
    }
}
