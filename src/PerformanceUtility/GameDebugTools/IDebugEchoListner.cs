/*
 * Contract for receiving echoed text tagged with its DebugCommandMessage kind.
 */
namespace PerformanceUtility.GameDebugTools
{
    public interface IDebugEchoListner
    {
        void Echo(DebugCommandMessage messageType, string text);
    }
}
