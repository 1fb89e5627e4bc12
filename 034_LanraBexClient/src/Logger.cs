using System;
using System.Diagnostics;

namespace LanraBex.Client
{
    /// <summary>
    /// Trace output of the client.
    /// </summary>
    public static class Logger
    {
        public static void StoreError(Exception ex, string function, string notes)
        {
            // Only the message is written; the stack trace and inner exceptions are lost. ex must
            // not be null.
            Trace.WriteLine(string.Format("Error in {0} ({1}): {2}", function, notes, ex.Message));
        }

        public static void WriteTrace(string message)
        {
            Trace.WriteLine(message);
        }
    }
}
