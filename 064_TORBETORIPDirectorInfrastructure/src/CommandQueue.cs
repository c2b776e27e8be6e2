/*
 * Runs Commands one at a time, in FIFO order, on a single worker thread, with a second thread that
 * watches for overlong runs. Enqueue marks a command Waiting, adds it under a lock on m_Queue and
 * sets m_ManualResetEvent. DoWork waits on that event, dequeues commands and calls Execute until
 * the queue is empty. DoWatch reads m_Current every three minutes. If the running command has
 * taken more than six minutes, it aborts the worker, marks the command TimedOut and starts a new
 * worker. A process-wide instance is available through GlobalInstance, and other instances can be
 * built the same way.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public class CommandQueue : IEnumerable<Command>
    {
        /// <summary>
        /// The values up to 256 match System.Threading.ThreadState, so the numeric cast in State
        /// keeps their meaning. Combined flags give values with no single name. NotRunning (512) is
        /// added for the case where there is no worker.
        /// </summary>
        public enum QueueState
        {
            Running = 0,
            StopRequested = 1,
            SuspendRequested = 2,
            Background = 4,
            Unstarted = 8,
            Stopped = 16,
            WaitSleepJoin = 32,
            Suspended = 64,
            AbortRequested = 128,
            Aborted = 256,
            NotRunning = 512
        }

        public delegate void CommandAddedHandler(CommandQueue _Source, Command _command);
        public event CommandAddedHandler CommandAdded;

        public static CommandQueue GlobalInstance
        {
            get { return m_GlobalInstance; }
        }

        /// <summary>
        /// 6 minutes. A command whose ExecutionTime exceeds this is treated as hung by DoWatch.
        /// </summary>
        private readonly TimeSpan MAX_EXECUTION_TIME = new TimeSpan(0, 6, 0);
        public static readonly DateTime NODATE = DateTime.MinValue;

        private IPThread m_WorkingThread;

        private System.Collections.Generic.Queue<Command> m_Queue = new System.Collections.Generic.Queue<Command>();

        private ThreadStart m_Threadstart;

        private IPThread m_WatchThread;

        /// <summary>
        /// Set only during Abort so that DoWork's catch can tell a requested stop from an
        /// unexpected abort and skip the error log.
        /// </summary>
        private bool m_IsNormallyAborting = false;

        private DateTime m_LastStartedExecutionTime = NODATE;

        private Command m_Current;

        private ManualResetEvent m_ManualResetEvent; // Pourvoir débloquer la queue en cas d'ajout d'element en dehors du Dequeue par exemple

        private static string m_LogType = "CommandQueue";

        public QueueState State
        {
            get { if (m_WorkingThread != null) return (QueueState)m_WorkingThread.ThreadState; else return QueueState.NotRunning; }
        }

        public int Count
        {
            get { return m_Queue.Count; }
        }

        public Command Current
        {
            get { return m_Current; }
        }

        /// <summary>
        /// Built by the static initializer, so its watch and worker threads start as soon as the
        /// class is first used.
        /// </summary>
        private static CommandQueue m_GlobalInstance = new CommandQueue();

        public CommandQueue()
        {
            try
            {
                m_ManualResetEvent = new ManualResetEvent(false);
                m_Threadstart = new ThreadStart(DoWork);

                // The watch thread is started once per queue and lives until Destroy. Abort and
                // Start only replace the worker.
                m_WatchThread = new IPThread(new ThreadStart(DoWatch));
                m_WatchThread.Start();

                Start();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        public void Enqueue(Command _command)
        {
            try
            {
                // Resetting before the command becomes visible to the worker ensures
                // WaitEndOfExecution blocks until this run's Execute signals.
                _command.m_synchro.Reset();
                _command.m_State = Command.CommandState.Waiting;
                lock (m_Queue)
                {
                    m_Queue.Enqueue(_command);
                }
                m_ManualResetEvent.Set();

                // The CommandAdded event is raised on the enqueuing thread, after the command is
                // already queued, so the worker may already be running it.
                if (CommandAdded != null)
                    CommandAdded(this, _command);
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        public void Abort()
        {
            try
            {
                // Abort leaves m_WorkingThread null, so a later Start builds a new thread from the
                // same m_Threadstart.
                m_IsNormallyAborting = true;
                m_WorkingThread.Stop();
                m_WorkingThread = null;
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
            finally
            {
                m_IsNormallyAborting = false;
            }
        }

        public void Start()
        {
            try
            {

                if (m_WorkingThread == null)
                    m_WorkingThread = new IPThread(m_Threadstart);

                m_WorkingThread.Start(); // Si le thread n'a pas été stoppé seul un appel a start est utile pour le relancer
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        public void Destroy()
        {
            try
            {
                // The worker is stopped first and then the watch thread, so no timeout check can
                // restart the worker after Destroy.
                Abort();
                m_WatchThread.Stop();
                m_WatchThread = null;
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        public void Enqueue(string _Name, string _ApplicationType, Command.VoidDelegate _ToDo, Command.CallbackDelegate _CallbackMethod)
        {
            try
            {
                // Adapts a parameterless action to the delegate shape Command expects. The
                // resulting command's Result is always null.
                Command c = new Command(_Name, _ApplicationType, (object[] _parms) =>
                {
                    _ToDo();
                    return null;
                }, _CallbackMethod);

                Enqueue(c);
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        private void DoWork()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        // After a command runs, m_Current is non-null, so the loop goes round
                        // without waiting and drains the queue. Once a pass finds the queue empty,
                        // m_Current is null and the thread blocks on the event again.
                        while (m_Current != null || m_ManualResetEvent.WaitOne())
                        {
                            // The reset happens before the dequeue, under the lock. Any Enqueue
                            // that slips in afterwards either lands in this dequeue or sets the
                            // event again, so no command is left waiting unseen.
                            m_ManualResetEvent.Reset();
                            m_Current = null;
                            lock (m_Queue)
                            {
                                if (m_Queue.Count > 0)
                                    m_Current = m_Queue.Dequeue();
                            }
                            if (m_Current != null)
                            {
                                try
                                {
                                    m_Current.Execute();
                                }
                                catch (ThreadAbortException threadAbortException)
                                { }
                                catch (Exception e)
                                {
                                    LogManager.Instance.AddException(e);
                                }
                            }
                        }
                    }
                    catch (ThreadAbortException e)
                    {
                        // An abort requested through Abort is silent. Any other abort is logged
                        // with the command that was running.
                        if (!m_IsNormallyAborting)
                        {
                            LogManager.Instance.AddError("InfraLibrary", "GENERAL_ERROR_COMMANDQUEUEABORTED on " + m_Current.ToString());
                            LogManager.Instance.AddException(e);
                        }
                    }
                    catch (Exception e)
                    {
                        LogManager.Instance.AddException(e);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        private void DoWatch()
        {
            try
            {
                while (true)
                {
                    Command c;
                    // The field is copied once so that the check and the log use the same command
                    // even if the worker moves on meanwhile.
                    c = m_Current;
                    if (c != null && c.ExecutionTime > MAX_EXECUTION_TIME)
                    {
                        // The worker is replaced rather than just the command being cancelled.
                        // Commands still queued are picked up by the new thread that Start
                        // creates.
                        Abort();
                        c.m_State = Command.CommandState.TimedOut;
                        Start();
                        LogManager.Instance.AddError("InfraLibrary", "GENERAL_ERROR_COMMANDTIMEDOUT on " + c.Name);

                    }
                    // 360000 ms / 2 = 180000 ms, a three-minute poll. A hung command is therefore
                    // noticed somewhere between six and nine minutes after it started.
                    Thread.Sleep(Convert.ToInt32(MAX_EXECUTION_TIME.TotalMilliseconds) / 2);
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

        }

        public IEnumerator<Command> GetEnumerator()
        {
            lock (m_Queue)
            {
                // A snapshot copy is taken under the lock, so enumeration is not disturbed by
                // later Enqueue or Dequeue calls and does not hold the lock.
                return new List<Command>(m_Queue).GetEnumerator();
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
