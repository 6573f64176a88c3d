/*
 * Command callback signature: receives the host, command name and argument list.
 */
using System.Collections.Generic;

namespace PerformanceUtility.GameDebugTools
{
    public delegate void DebugCommandExecute(IDebugCommandHost host, string command, IList<string> arguments);
}
