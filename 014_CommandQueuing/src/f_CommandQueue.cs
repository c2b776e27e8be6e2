#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using RenlaNix;
using static RenlaNix.CUtilities;

using ErrorManager;
using CLog = Log.CLog;

#endregion

namespace CommandQueuing
{
    /// <summary>
    /// A command represent a call to any method you would like.
    /// It has four parameters : a Name, a ApplicationType, the method to process
    /// and a callback method called once the command is finished.
    /// You can create a Command by : <code>Command c = new Command("MyMethodName",1,MyMethodName,null);</code>
    /// </summary>
    public class Command
    {
        #region Delegates & Events

        /// <summary>
        /// Delegate Definition for a method that takes no param and returns void
        /// </summary>
        public delegate void VoidDelegate();

        /// <summary>
        /// Delegate definition for a method that takes no param and returns an object
        /// </summary>
        /// <returns></returns>
        public delegate object ObjectDelegate();

        /// <summary>
        /// Delegate definition for a method that takes parms and returns an object
        /// </summary>
        /// <param name="_parms"></param>
        /// <returns></returns>
        public delegate object ObjectDelegateWithParms(params object[] _parms);

        /// <summary>
        /// Delegate definition for a method that takes parms and returns void
        /// </summary>
        /// <param name="_parms"></param>
        public delegate void VoidDelegateWithParms(params object[] _parms);

        /// <summary>
        /// Delegate definition for a callback method
        /// </summary>
        /// <param name="_command"></param>
        public delegate void CallbackDelegate(Command _command);

        #endregion

        #region CommandState enum

        public enum CommandState
        {
            New,
            Waiting,
            Processing,
            Processed,
            Aborted,
            TimedOut
        }

        #endregion

        #region Fields

        private static int m_LogType = 112;

        /// <summary>
        /// Set to Waiting by Enqueue before it runs; Execute does nothing unless the state is
        /// Waiting, so a command left at New never runs.
        /// </summary>
        internal CommandState m_State = CommandState.New;

        internal TimeSpan m_ExecutionTime = new TimeSpan(0);
        private DateTime m_StartingTime = DateTime.MinValue;

        /// <summary>
        /// Created signalled so that waiting on a command that was never queued returns at once;
        /// Enqueue resets it and Execute sets it again in its finally block, whatever the outcome.
        /// </summary>
        internal System.Threading.AutoResetEvent m_synchro = new AutoResetEvent(true);

        private object m_Result;
        private object[] m_Params;
        private string m_Name;
        private int m_ApplicationType;
        internal ObjectDelegateWithParms OperationToDo;
        internal CallbackDelegate CallbackMethod;
        #endregion

        #region Properties

        public CommandState State
        {
            get { return m_State; }
        }

        /// <summary>
        /// While the command runs, this grows live from the start time; the watch thread compares
        /// it against the one hour limit to detect a timeout.
        /// </summary>
        public TimeSpan ExecutionTime
        {
            get
            {
                TimeSpan ts = new TimeSpan(0);

                try
                {
                    // After Processing ends the stored duration is returned, so a finished
                    // command's time stops growing.
                    if (State == CommandState.Processing)
                    {
                        return DateTime.Now - m_StartingTime;
                    }
                    else
                    {
                        return m_ExecutionTime;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

                return ts;
            }
        }

        public DateTime StartingTime
        {
            get { return m_StartingTime; }
        }

        public object Result
        {
            get { return m_Result; }
        }

        public string Name
        {
            get { return m_Name; }
        }

        public int ApplicationType
        {
            get { return m_ApplicationType; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// constructor for a command that has no parameters and returns a value
        /// </summary>
        /// <param name="_Name"></param>
        /// <param name="_ApplicationType"></param>
        /// <param name="_OperationToDo"></param>
        public Command(string _Name, int _ApplicationType, ObjectDelegate _OperationToDo, CallbackDelegate _CallbackMethod)
            : this(_Name, _ApplicationType, (_parms) => _OperationToDo(), _CallbackMethod, new object[0])
        {
        }


        /// <summary>
        /// constructor for a command that has no parameters and no return value
        /// </summary>
        /// <param name="_Name"></param>
        /// <param name="_ApplicationType"></param>
        /// <param name="_OperationToDo"></param>
        public Command(string _Name, int _ApplicationType, VoidDelegate _OperationToDo, CallbackDelegate _CallbackMethod)
            : this(_Name, _ApplicationType, (_parms) => { _OperationToDo(); return null; }, _CallbackMethod, new object[0])
        {
        }

        /// <summary>
        /// constructor with parms & no return value
        /// </summary>
        /// <param name="_Name"></param>
        /// <param name="_ApplicationType"></param>
        /// <param name="_OperationToDo"></param>
        /// <param name="_parms"></param>
        public Command(string _Name, int _ApplicationType, VoidDelegateWithParms _OperationToDo, CallbackDelegate _CallbackMethod, params object[] _parms)
            : this(_Name, _ApplicationType, (_params) => { _OperationToDo(_params); return null; }, _CallbackMethod, _parms)
        {
        }

        /// <summary>
        /// constructor with parms and return value
        /// </summary>
        /// <param name="_Name"></param>
        /// <param name="_ApplicationType"></param>
        /// <param name="_OperationToDo"></param>
        /// <param name="_parms"></param>
        public Command(string _Name, int _ApplicationType, ObjectDelegateWithParms _OperationToDo, CallbackDelegate _CallbackMethod, params object[] _parms)
        {
            // All four constructors end here; the other three wrap their delegate into this
            // object-returning form, with a null result when the wrapped delegate returns void.
            try
            {
                m_Name = _Name;
                m_ApplicationType = _ApplicationType;
                m_Params = _parms;
                OperationToDo = _OperationToDo;
                CallbackMethod = _CallbackMethod;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Execute the command.
        /// </summary>
        internal void Execute()
        {
            try
            {
                // Only Waiting commands run, so calling Execute twice on the same command runs it
                // only once.
                if (m_State == CommandState.Waiting)
                {
                    //the call
                    m_StartingTime = DateTime.Now;

                    // State must be Processing before the operation runs, because ExecutionTime
                    // only measures from the start time while in this state.
                    m_State = CommandState.Processing;
                    if (OperationToDo != null)
                        m_Result = OperationToDo(m_Params);

                    m_ExecutionTime = DateTime.Now - m_StartingTime;
                    m_State = CommandState.Processed;
                    // The callback runs only after the state is Processed and the duration is
                    // stored, so the callback sees final values.
                    Callback();
                }
            }
            catch (ThreadAbortException)
            {
                // An abort from the watch thread or from Abort lands here; the callback still
                // fires with the state set to Aborted.
                m_State = CommandState.Aborted;
                m_ExecutionTime = DateTime.Now - m_StartingTime;
                Callback();
            }

            catch (Exception ex)
            {
                // Other exceptions from the operation are logged, the state is set to Aborted
                // and the callback fires; the event is still set below.
                CLog.Log.AddException(m_LogType, ex);
                m_State = CommandState.Aborted;
                m_ExecutionTime = DateTime.Now - m_StartingTime;
                Callback();
            }
            finally
            {
                // Always signalled so that WaitEndOfExecution callers are released even when the
                // operation throws or is aborted.
                m_synchro.Set();
                CLog.Log.AddLog(m_LogType, ToString());
            }
        }

        internal void Callback()
        {
            try
            {
                // The callback is handed to DoBeginInvoke rather than called directly, so it does
                // not run inline on the queue's worker thread.
                if (CallbackMethod != null)
                    StaticMatrixFunction.DoBeginInvoke(CallbackMethod, new Object[] { this });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Waits with no time limit (-1).
        /// </summary>
        public bool WaitEndOfExecution()
        {
            return WaitEndOfExecution(-1);
        }

        /// <summary>
        /// Wait until command is finished
        /// </summary>
        public bool WaitEndOfExecution(int _TimeOut)
        {
            bool bFinished = false;
            try
            {

                // A command never queued returns false at once instead of blocking, even though
                // its event is already signalled.
                if (m_State == CommandState.New)
                    bFinished = false;
                else
                    bFinished = m_synchro.WaitOne(_TimeOut, true);
                // Signalled again so that other or later waiters on a finished command are released too.
                if (bFinished)
                    m_synchro.Set();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return bFinished;
        }

        #endregion

        #region Overriden methods

        public override string ToString()
        {
            string strToString = "";
            try
            {
                strToString = " Command : " + m_Name +
                               " - " + m_State.ToString() +
                               " - Started at " + m_StartingTime.ToString("hh:mm:ss.fff") +
                               " - Execution Time : " + m_ExecutionTime.ToString() +
                               " - Result : " + (m_Result == null ? "" : m_Result.ToString())
                              ;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return strToString;
        }

        #endregion

    }

    /// <summary>
    /// CommandQueue that can be used to run commands one by one.
    /// </summary>
    public class CommandQueue : IEnumerable<Command>
    {
        #region Enums & Delegates

        public delegate void CommandAddedHandler(CommandQueue _Source, Command _command);

        /// <summary>
        /// The values mirror ThreadState so the worker thread's state can be cast straight across;
        /// 512 is outside those members and marks that there is no worker thread.
        /// </summary>
        public enum QueueState
        {
            Running = System.Threading.ThreadState.Running,
            StopRequested = System.Threading.ThreadState.StopRequested,
            SuspendRequested = System.Threading.ThreadState.SuspendRequested,
            Background = System.Threading.ThreadState.Background,
            Unstarted = System.Threading.ThreadState.Unstarted,
            Stopped = System.Threading.ThreadState.Stopped,
            WaitSleepJoin = System.Threading.ThreadState.WaitSleepJoin,
            Suspended = System.Threading.ThreadState.Suspended,
            AbortRequested = System.Threading.ThreadState.AbortRequested,
            Aborted = System.Threading.ThreadState.Aborted,
            NotRunning = 512
        }

        #endregion

        #region Fields

        private Queue<Command> m_Queue = new System.Collections.Generic.Queue<Command>();
        private Thread m_WorkingThread;
        private ThreadStart m_Threadstart;

        private Thread m_WatchThread;
        private readonly TimeSpan MAX_EXECUTION_TIME = new TimeSpan(1, 0, 0);
        /// <summary>
        /// Set only while Abort runs, so DoWork can tell a deliberate stop from an unexpected abort
        /// and report only the latter.
        /// </summary>
        private bool m_IsNormallyAborting = false;
        private Command m_Current = null;

        public static readonly DateTime NODATE = DateTime.MinValue;
        private DateTime m_LastStartedExecutionTime = NODATE;

        private static int m_LogType = 112;

        /// <summary>
        /// Created on type load, so the worker and watch threads start as soon as the class is
        /// first used.
        /// </summary>
        private static CommandQueue m_GlobalInstance = new CommandQueue();

        private ManualResetEvent m_ManualResetEvent;


        #endregion

        #region Properties

        public static CommandQueue GlobalInstance
        {
            get { return m_GlobalInstance; }
        }

        public QueueState State
        {
            get
            {
                // ThreadState can combine flags (for example Background with WaitSleepJoin), so
                // the cast may give a value that is not a named member.
                if (m_WorkingThread != null)
                    return ((QueueState)(int) m_WorkingThread.ThreadState);

                return QueueState.NotRunning;
            }
        }

        public int Count
        {
            get { return m_Queue.Count; }
        }

        public Command Current
        {
            get { return m_Current; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new command queue
        /// </summary>
        public CommandQueue()
        {
            // The watch thread starts before the worker, so timeouts are checked from the start.
            try
            {
                m_ManualResetEvent = new ManualResetEvent(false);
                m_Threadstart = new ThreadStart(DoWork);

                m_WatchThread = new Thread(DoWatch);
                m_WatchThread.Start();
                Start();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Enqueue the command in the queue
        /// </summary>
        /// <param name="_command">The command to add to the queue</param>
        public void Enqueue(Command _command)
        {
            try
            {
                // With no matrix the command runs at once on the caller's thread and bypasses the
                // queue and the CommandAdded event.
                if (StaticMatrixFunction.matrix == null)
                {
                    _command.m_synchro.Reset();
                    _command.m_State = Command.CommandState.Waiting;
                    _command.Execute();
                }
                else
                {
                    // The event is reset and the state set to Waiting before the command becomes
                    // visible in the queue, so the worker cannot run it while it is still New.
                    _command.m_synchro.Reset();
                    _command.m_State = Command.CommandState.Waiting;
                    lock (m_Queue)
                    {
                        m_Queue.Enqueue(_command);
                    }
                    // Wakes the worker; the command is already in the queue at this point, so the
                    // wakeup cannot find it empty.
                    m_ManualResetEvent.Set();
                    if (CommandAdded != null)
                        CommandAdded(this, _command);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Abort the queue execution, The run queue will stop without waiting for the
        /// commands to finish. To restart the queue, you can call start and the queue
        /// will start back with the next enqueued command.
        /// </summary>
        public void Abort()
        {
            try
            {

                // This flag must be raised before the thread is stopped, so DoWork sees it while
                // handling the abort.
                m_IsNormallyAborting = true;
                CUtil.StopThread(m_WorkingThread);
                // Cleared so that Start builds a new thread; a stopped Thread object cannot be
                // started again.
                m_WorkingThread = null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                m_IsNormallyAborting = false;
            }
        }

        /// <summary>
        /// Start the commandqueue.
        /// </summary>
        public void Start()
        {
            try
            {
                // If the worker is already running, Start on it throws, and that is logged below.
                if (m_WorkingThread == null)
                    m_WorkingThread = new Thread(m_Threadstart);

                m_WorkingThread.Start();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Destroy the queue, 
        /// the queue will be aborted/properly terminated and waiting commands will be lost
        /// </summary>
        public void Destroy()
        {
            try
            {
                Abort();

                // The watch thread is stopped after the worker, so it cannot restart the worker
                // through a timeout in between.
                CUtil.StopThread(m_WatchThread);
                m_WatchThread = null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void Enqueue(string _Name, int _ApplicationType, Command.VoidDelegate _ToDo, Command.CallbackDelegate _CallbackMethod)
        {
            try
            {
                Command c = new Command(_Name, _ApplicationType, _ToDo, _CallbackMethod);
                Enqueue(c);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Thread related

        private void DoWork()
        {
            try
            {
                //the main processing loop
                while (true)
                {
                    try
                    {
                        // The loop keeps going without waiting while the last pass found a
                        // command, and so drains the queue; it blocks on the event only once a
                        // pass finds it empty.
                        while (m_Current != null || m_ManualResetEvent.WaitOne())
                        {
                            // Reset before dequeuing, so an Enqueue that lands after this point
                            // sets the event again and is not lost.
                            m_ManualResetEvent.Reset();

                            m_Current = null;
                            lock (m_Queue)
                            {
                                if (m_Queue.Count > 0)
                                {
                                    // Only the dequeue is locked; the command runs outside the
                                    // lock, so Enqueue never waits for a running command.
                                    m_Current = m_Queue.Dequeue();
                                }
                            }

                            if (m_Current != null)
                            {
                                try
                                {
                                    m_Current.Execute();
                                }
                                catch (ThreadAbortException)
                                {
                                    //Fall silent please!
                                }
                                catch (Exception ex)
                                {
                                    CLog.Log.AddException(m_LogType, ex);
                                }
                            }
                        }
                    }
                    catch (ThreadAbortException tae)//if the thread is aborted, let's exit after recording the exception
                    {
                        if (!m_IsNormallyAborting)
                        {
                            //the thread has been aborted because of something undesired
                            CErrorManager.ErrorManager.AddError((Form)null, "GENERAL_ERROR_COMMANDQUEUEABORTED");
                            CLog.Log.AddException(m_LogType, tae);
                        }
                        // A ThreadAbortException is raised again at the end of each catch anyway;
                        // rethrowing leaves the loop, and the outer handler ends the thread
                        // quietly.
                        throw;
                    }
                    catch (Exception ex)
                    {
                        // Other errors are logged and the outer while(true) starts waiting again,
                        // so one bad pass does not stop the queue.
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                //Fall silent please!
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void DoWatch()
        {
            try
            {
                while (true)
                {
                    // Read into a local once, because the worker thread can change m_Current
                    // between the checks below.
                    Command c = m_Current;
                    if (c != null)
                    {
                        if (c.ExecutionTime > MAX_EXECUTION_TIME)
                        {//seems the command has just timedout.
                            // Abort kills the worker thread, so Start must follow to build a new
                            // thread for the commands still waiting in the queue.
                            Abort();
                            // Set after Abort, so it overrides the Aborted state that Execute
                            // writes when the abort lands.
                            c.m_State = Command.CommandState.TimedOut;

                            Start();
                            CErrorManager.ErrorManager.AddError((Form)null, "GENERAL_ERROR_COMMANDTIMEDOUT", c.Name);
                        }
                    }
                    // Checks every half of the limit: 3,600,000 ms / 2 = 1,800,000 ms (30
                    // minutes), so a timeout can be seen up to 1.5 hours after the start.
                    Thread.Sleep(Convert.ToInt32(MAX_EXECUTION_TIME.TotalMilliseconds) / 2);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public event CommandAddedHandler CommandAdded;

        #endregion


        #region IEnumerable<Command> Members

        public IEnumerator<Command> GetEnumerator()
        {
            // Enumerates a copy of the queue taken under its lock, so queue changes while this
            // runs do not affect the enumerator.
            lock (m_Queue)
            {
                return new List<Command>(m_Queue).GetEnumerator();
            }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
