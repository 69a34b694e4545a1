using System;
using System.Diagnostics;
using System.Reflection;

namespace MinoTia.Tracing
{
    /// <summary>
    /// Entry and exit tracing for the proxies. Each call writes one line through
    /// System.Diagnostics.Trace; the two are switched on by the boolean switches "IWTraceEntry"
    /// and "IWTraceExit" in the application's configuration file, and are off where neither is set.
    /// </summary>
    public static class IWTrace
    {
        private static readonly BooleanSwitch entrySwitch = new BooleanSwitch("IWTraceEntry", "Traces the entry to each proxy call.");
        private static readonly BooleanSwitch exitSwitch = new BooleanSwitch("IWTraceExit", "Traces the exit from each proxy call with its elapsed time.");

        public static bool IsEntryEnabled
        {
            get { return entrySwitch.Enabled; }
        }

        public static bool IsExitEnabled
        {
            get { return exitSwitch.Enabled; }
        }

        public static void Entry(MethodBase method, DateTime entryTime)
        {
            Trace.WriteLine(String.Format("Entry {0}.{1} at {2:o}", method.DeclaringType.FullName, method.Name, entryTime));
        }

        public static void Exit(MethodBase method, DateTime exitTime, DateTime entryTime)
        {
            Trace.WriteLine(String.Format("Exit {0}.{1} after {2} ms", method.DeclaringType.FullName, method.Name, (exitTime - entryTime).TotalMilliseconds));
        }
    }
}
