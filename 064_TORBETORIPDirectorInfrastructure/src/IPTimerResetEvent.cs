/*
 * Delays and merges notifications. Set stores the latest value and signals a background thread,
 * which sleeps TimerValue milliseconds and then raises eHandle once with the value current at that
 * moment. For example, with TimerValue 500, Set(a) at 0 ms and Set(b) at 200 ms give one event at
 * about 500 ms carrying b. Set and the worker share m_Value and the reset event under
 * m_LockObject, and both check the disposal flag.
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    using System;
    using System.Security;
    using System.Threading;

    public class IPTimerResetEvent<T> : IDisposable
    {
        private IPEvent<IPTimerResetEvent<T>, T> m_Handle;
        private T m_Value;
        private IPThread m_WorkingThread;
        private bool m_isDisposingOrdDisposed;
        /// <summary>
        /// Signalled by Set and reset by the worker just before it raises the event; while it is
        /// signalled, further Set calls only replace the value.
        /// </summary>
        private ManualResetEvent m_RefreshThreadReset;
        
        public event IPEvent<IPTimerResetEvent<T>, T>.IPEventEventHandler eHandle
        {
            add
            {
                this.m_Handle.eEvent += value;
            }
            remove
            {
                this.m_Handle.eEvent -= value;
            }
        }

        public int TimerValue { get; set; }

        public IPTimerResetEvent(int _timerValue)
            : this(_timerValue, true)
        {
        }

        private object m_LockObject = new object();

        /// <summary>
        /// _IPEventThreated is passed straight to the IPEvent that holds the subscribers. The
        /// worker thread starts at once and blocks until the first Set.
        /// </summary>
        public IPTimerResetEvent(int _timerValue, bool _IPEventThreated)
        {
            this.TimerValue = _timerValue;
            this.m_RefreshThreadReset = new ManualResetEvent(false);
            this.m_Handle = new IPEvent<IPTimerResetEvent<T>, T>(_IPEventThreated);
            this.m_WorkingThread = new IPThread((ThreadStart)(() =>
            {
                bool keepRunning = true;
                try
                {
                    while (keepRunning)
                    {
                        try
                        {
                            if (this.m_isDisposingOrdDisposed)
                                break;
                            this.m_RefreshThreadReset.WaitOne();
                            // TimerValue is read on each cycle, so a change applies from the next
                            // wait. The sleep starts from the first Set of a burst, not the last.
                            Thread.Sleep(this.TimerValue);
                            if (this.m_isDisposingOrdDisposed)
                                break;
                            bool lockTaken = false;
                            try
                            {
                                // The reset and the read of m_Value hold the same lock as Set, so
                                // a Set that arrives after the reset signals again and is
                                // delivered in a later cycle rather than lost. With no subscriber
                                // the value is dropped and not kept for later.
                                Monitor.Enter(m_LockObject, ref lockTaken);

                                this.m_RefreshThreadReset.Reset();
                                if (this.m_Handle.IsSubscriber)
                                    this.m_Handle.RaiseEvent(this, this.m_Value);
                            }
                            finally
                            {
                                if (lockTaken) Monitor.Exit(m_LockObject);
                            }
                        }
                        catch (ThreadAbortException)
                        {
                            // An abort ends the loop; any other exception is logged and the loop
                            // waits for the next signal.
                            keepRunning = false;
                        }
                        catch (Exception ex)
                        {
                            LogManager.Instance.AddException(ex);
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                }
                catch (Exception ex)
                {
                    LogManager.Instance.AddException(ex);
                }
            }), "IPTimerResetEvent - WorkingThread");
            this.m_WorkingThread.Start();
        }

        public void Set(T _value)
        {
            try
            {
                if (this.m_isDisposingOrdDisposed)
                {
                    LogManager.Instance.AddCritical("IPTimerResetEvent", "Set on disposed object --> Nothing Done!!!");
                    return;
                }

                bool lockTaken = false;
                try
                {
                    Monitor.Enter(m_LockObject, ref lockTaken);

                    this.m_Value = (_value);
                    this.m_RefreshThreadReset.Set();
                }
                finally
                {
                    if (lockTaken) Monitor.Exit(m_LockObject);
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize((object)this);
        }

        /// <summary>
        /// Sets the flag first so the worker stops at its next check, then disposes the thread
        /// wrapper and the reset event. Dispose and the finalizer both take this path, and nulling
        /// the fields makes a second call do nothing more.
        /// </summary>
        protected virtual void Dispose(bool _explicit)
        {
            this.m_isDisposingOrdDisposed = true;
            if (this.m_WorkingThread != null)
            {
                this.m_WorkingThread.Dispose();      
                this.m_WorkingThread = (IPThread)null;
            }
            if (this.m_RefreshThreadReset == null)
                return;
            this.m_RefreshThreadReset.Dispose();
            this.m_RefreshThreadReset = (ManualResetEvent)null;
        }

        ~IPTimerResetEvent()
        {
            this.Dispose(false);
        }
    }
}
