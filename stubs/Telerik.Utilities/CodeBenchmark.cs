// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Utilities
{
    /// <summary>Marks a timed block of code; the stand-in measures nothing.</summary>
    public class CodeBenchmark : IDisposable
    {
        /// <summary>Starts a timed block; dispose the result to end it.</summary>
        public static CodeBenchmark Start()
        {
            return new CodeBenchmark();
        }

        /// <summary>Ends the timed block.</summary>
        public void Dispose()
        {
        }
    }
}
