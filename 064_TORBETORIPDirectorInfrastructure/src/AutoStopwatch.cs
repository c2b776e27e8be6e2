using System;
using System.Diagnostics;

//Read http://msdn.microsoft.com/en-us/library/b500y8ez.aspx

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Auto-Stopwatch; use within using (){} clauses.
    /// </summary>
    /// <example>
    /// Use in the following manner:
    /// using (new AutoStopwatch(delegate(TimeSpan elapsed) { code; })) { code; } -- will allow for custom output.
    /// Delegate does not affect auto-stopwatch elapsed time.
    /// AutoStopwatch watch = AutoStopwatch.StartNew(null); { code; } watch.Stop();
    /// </example>
    public class AutoStopwatch : IDisposable
    {
        /// <summary>
        /// Started in every constructor, so timing begins at construction.
        /// </summary>
        private Stopwatch m_Stopwatch;
        /// <summary>
        /// Null means Dispose only stops the watch.
        /// </summary>
        private Action<TimeSpan> m_Action;

        /// <summary>
        /// Gets the total elapsed time measured by the current instance.
        /// </summary>
        public TimeSpan Elapsed
        {
            get
            {
                return m_Stopwatch.Elapsed;
            }
        }

        /// <summary>
        /// Gets the total elapsed time measured by the current instance, in milliseconds.
        /// </summary>
        public Int64 ElapsedMilliseconds
        {
            get
            {
                return m_Stopwatch.ElapsedMilliseconds;
            }
        }

        /// <summary>
        /// Gets the total elapsed time measured by the current instance, in timer ticks.
        /// </summary>
        public Int64 ElapsedTicks
        {
            get
            {
                return m_Stopwatch.ElapsedTicks;
            }
        }

        /// <summary>
        /// Instantiates and starts a new auto-stopwatch without any action on dispose.
        /// </summary>
        public AutoStopwatch()
        {
            m_Stopwatch = Stopwatch.StartNew();
        }

        /// <summary>
        /// Instantiates and starts a new auto-stopwatch, disposing it will execute the action
        /// passing to it the elapsed timespan of the sw. 
        /// </summary>
        /// <param name="_action">The action to execute on dispose or null for none</param>
        public AutoStopwatch(Action<TimeSpan> _action)
        {
            m_Action = _action;
            m_Stopwatch = Stopwatch.StartNew();
        }

        /// <summary>
        /// Stops the measurement of elapsed time by the current instance; after this handling is equal to System.Diagnostics.Stopwatch
        /// </summary>
        public void Stop()
        {
            // Stop is idempotent, so a manual Stop followed by Dispose is harmless.
            if (m_Stopwatch.IsRunning)
                m_Stopwatch.Stop();
        }

        /// <summary>
        ///  Initializes a new AutoStopwatch instance and starts measuring elapsed time.
        /// </summary>
        /// <param name="_action">The action to execute on dispose or null for none</param>
        /// <returns>An AutoStopwatch that has just begun measuring elapsed
        /// time.</returns>
        /// <exception cref="OutOfMemoryException">Out of memory</exception>
        public static AutoStopwatch StartNew(Action<TimeSpan> _action)
        {
            return new AutoStopwatch(_action);
        }

        /// <summary>
        /// Explicit implementation: Dispose is reachable only through IDisposable, such as a using
        /// block.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Stops before running the action, so the time spent in the action is not counted.
            Stop();
            if (m_Action != null)
            {
                var action = m_Action;
                // Cleared before the call so a second Dispose, or a throw from the action, never
                // runs it twice.
                m_Action = null; //Allow it to dispose itself
                action(m_Stopwatch.Elapsed);
            }
        }
    }
}
