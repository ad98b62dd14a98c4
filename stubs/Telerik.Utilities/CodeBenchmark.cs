// Plain stand-in for the content management host that loads the news module; not the host itself.

using System;

namespace Telerik.Utilities
{
    /// <summary>
    /// Marks a timed block of code. The stand-in measures nothing.
    /// </summary>
    public class CodeBenchmark : IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CodeBenchmark"/> class.
        /// </summary>
        private CodeBenchmark()
        {
        }

        /// <summary>
        /// Starts a timed block; dispose the result to end it.
        /// </summary>
        /// <returns>The block marker.</returns>
        public static CodeBenchmark Start()
        {
            return new CodeBenchmark();
        }

        /// <summary>
        /// Ends the timed block; does nothing.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
