/*
 * Checks that a traced proxy call writes an entry line and an exit line with elapsed milliseconds
 * to the trace listeners, even when the call throws.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CTSImportProxy;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TracingTests
{
    [Fact]
    public void TracedCallWritesEntryAndExitWithElapsedTimeEvenWhenItThrows()
    {
        var log = new StringWriter();
        var listener = new TextWriterTraceListener(log);
        Trace.Listeners.Add(listener);
        try
        {
            // Throws requires exactly Exception.
            Assert.Throws<Exception>(() => new MessageBrowserProxy().getCTSVersion());
        }
        finally
        {
            // Removing the listener in finally keeps it from catching later tests' trace output.
            Trace.Listeners.Remove(listener);
        }
        listener.Flush();

        var lines = log.ToString().Split('\n').Where(l => l.Contains("getCTSVersion")).ToArray();
        Assert.Equal(2, lines.Length);
        Assert.StartsWith("Entry CTSImportProxy.MessageBrowserProxy.getCTSVersion at ", lines[0]);
        Assert.Matches(@"^Exit CTSImportProxy\.MessageBrowserProxy\.getCTSVersion after [0-9.]+ ms", lines[1]);
    }
}
