/*
 * Runs a function on the calling thread with a time limit. A thread-pool watcher waits on a shared
 * monitor for the timeout; if the function has not finished by then, it aborts the calling thread,
 * and Run turns that abort into a TimeoutException. Completion is marked and pulsed under the same
 * lock. A prompt finish therefore wakes the watcher early, and the watcher never aborts once the
 * flag is set.
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    using System;
    using System.Threading;
    using System.Runtime.ExceptionServices;

    public sealed class WaitFor<TResult>
    {
        private readonly TimeSpan _timeout;

        public WaitFor(TimeSpan timeout)
        {
            _timeout = timeout;
        }

        public TResult Run(Func<TResult> function)
        {
            if (function == null) throw new ArgumentNullException("function");

            var sync = new object();
            bool isCompleted = false;
            WaitCallback watcher = obj =>
            {
                var watchedThread = obj as Thread;

                object lockObject = sync;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(lockObject, ref lockTaken);
                    // The wait is skipped if the function already finished. The flag is checked
                    // again after Wait returns, because Wait returns both on a pulse and on the
                    // timeout.
                    if (!isCompleted)
                    {
                        Monitor.Wait(sync, _timeout);
                    }

                    if (!isCompleted)
                    {
                        watchedThread.Abort();
                    }
                }
                finally
                { 
                    if (lockTaken) Monitor.Exit(lockObject);
                }
            };

            try
            {
                ThreadPool.QueueUserWorkItem(watcher, Thread.CurrentThread);
                TResult result = default(TResult);
                Exception error = null;
                try
                {
                    result = function();
                }
                catch (Exception e)
                {
                    // An abort is raised again at the end of this block.
                    error = e;
                }
                // Marked here, where the watcher's abort can still land, and not only in the
                // finally, where this thread would wait for the lock that the aborting watcher holds.
                lock (sync)
                {
                    isCompleted = true;
                }
                if (error != null)
                {
                    // Rethrows the function's own exception with its original stack trace.
                    ExceptionDispatchInfo.Capture(error).Throw();
                }
                return result;
            }
            catch (ThreadAbortException)
            {
                // ResetAbort stops the abort from propagating any further. With a 2-second
                // timeout, the message reads "The operation has timed out after 00:00:02."
                Thread.ResetAbort();
                throw new TimeoutException(string.Format("The operation has timed out after {0}.", _timeout));
            }
            finally
            {
                // Runs on every exit, so the watcher is always woken rather than left waiting out
                // the full timeout.
                object lockObject = sync;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(lockObject, ref lockTaken);
                    isCompleted = true;
                    Monitor.Pulse(sync);
                }
                finally
                {
                    if (lockTaken) Monitor.Exit(lockObject);
                }
            }
        }

        public static TResult Run(TimeSpan timeout, Func<TResult> function)
        {
            return new WaitFor<TResult>(timeout).Run(function);
        }
    }
}
