using System.Threading;

namespace TPDUploader.Tests
{
  static class Program
  {
    /// <summary>
    /// The runner starts a one-second exit watchdog as it returns. Mono aborts the process when
    /// it shuts down while that watchdog is still making its timer, so Main waits a moment first.
    /// </summary>
    static int Main(string[] args)
    {
      int rc = Xunit.Runner.InProc.SystemConsole.ConsoleRunner.Run(args).GetAwaiter().GetResult();
      Thread.Sleep(500);
      return rc;
    }
  }
}
