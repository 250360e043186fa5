using System;
using System.Runtime.InteropServices;
using Xunit.Runner.InProc.SystemConsole;

namespace KMLCreator.Tests
{
    /// <summary>
    /// Entry point of the test run. xunit's own returns while its exit watchdog starts a timer on the
    /// thread pool, and Mono's shutdown then aborts now and then (SIGABRT); this one ends the process
    /// at once with the run's result.
    /// </summary>
    static class Entry
    {
        [DllImport("libc")]
        static extern void _exit(int status);

        static int Main(string[] args)
        {
            int result = ConsoleRunner.Run(args).GetAwaiter().GetResult();
            Console.Out.Flush();
            _exit(result);
            return result;
        }
    }
}
