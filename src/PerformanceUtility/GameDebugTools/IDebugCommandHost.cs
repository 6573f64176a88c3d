/*
 * Command host contract. The host is itself an echo listener and an executioner, and it registers
 * and unregisters commands with descriptions and callbacks. It echoes text at standard, warning
 * and error level, manages echo listeners, and keeps a push and pop stack of executioners.
 */
namespace PerformanceUtility.GameDebugTools
{
    public interface IDebugCommandHost :
        IDebugEchoListner,
        IDebugCommandExecutioner
    {
        void RegisterCommand(string command, string description, DebugCommandExecute callback);
        void UnregisterCommand(string command);

        void Echo(string text);
        void EchoWarning(string text);
        void EchoError(string text);

        void RegisterEchoListner(IDebugEchoListner listner);
        void UnregisterEchoListner(IDebugEchoListner listner);

        void PushExecutioner(IDebugCommandExecutioner executioner);
        void PopExecutioner();
    }
}
