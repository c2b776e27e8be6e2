/*
 * Runs one deferred unit of work and records its outcome. The constructor stores a delegate, its
 * parameters and an optional callback, and the state starts at New. CommandQueue moves the command
 * to Waiting. Its worker thread then calls Execute, which stamps the start time, runs the
 * delegate, stores the result and elapsed time, moves the state on and calls the callback. The
 * finally block sets m_synchro, so that callers blocked in WaitEndOfExecution are released whether
 * the work succeeded, failed or was aborted.
 */
using System;
using System.Threading;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public class Command
    {
        private static string m_LogType = "CommandQueue";

        /// <summary>
        /// States seen in this document: New after construction, Waiting once CommandQueue.Enqueue
        /// runs, Processing, Processed or Aborted inside Execute, and TimedOut when set by the
        /// queue's watch thread.
        /// </summary>
        public enum CommandState
        {
            New,
            Waiting,
            Processing,
            Processed,
            Aborted,
            TimedOut
        }

        internal Command.CommandState m_State;

        public Command.CommandState State
        {
            get
            {
                return m_State;
            }
        }

        internal TimeSpan m_ExecutionTime = new TimeSpan(0);

        /// <summary>
        /// Stays at DateTime.MinValue until Execute begins, so StartingTime and ToString report
        /// that value for a command that has not run.
        /// </summary>
        private DateTime m_StartingTime = DateTime.MinValue;

        public TimeSpan ExecutionTime
        {
            get
            {
                TimeSpan s = new TimeSpan(0);

                try
                {
                    // While the command is running, the time is measured live from the start, so a
                    // watcher polling ExecutionTime sees it grow. After the run it returns the
                    // stored duration.
                    if (this.State == CommandState.Processing)
                    {
                        return DateTime.Now - m_StartingTime;
                    }
                    else
                    {
                        return m_ExecutionTime;
                    }
                }
                catch (Exception e)
                {
                    LogManager.Instance.AddException(e);
                }

                return s;
            }
        }

        public DateTime StartingTime
        {
            get
            {
                return m_StartingTime;
            }
        }

        private object m_Result;

        public object Result
        {
            get
            {
                return m_Result;
            }
        }

        private object[] m_Params;

        private string m_Name;

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        /// <summary>
        /// OperationToDo is always called with the m_Params array captured in the constructor, and
        /// its return value becomes Result.
        /// </summary>
        public delegate object ObjectDelegateWithParms(params object[] _parms);

        internal ObjectDelegateWithParms OperationToDo;

        public delegate void VoidDelegateWithParms(params object[] _parms);

        public delegate object ObjectDelegate();

        public delegate void VoidDelegate();

        /// <summary>
        /// Created signaled. CommandQueue.Enqueue resets it so that waiters block until Execute's
        /// finally sets it again.
        /// </summary>
        internal AutoResetEvent m_synchro = new AutoResetEvent(true);

        public delegate void CallbackDelegate(Command _command);

        private string m_ApplicationType = string.Empty;

        public string ApplicationType
        {
            get { return m_ApplicationType; }
        }

        internal CallbackDelegate CallbackMethod;

        /// <summary>
        /// The state is left at New, so the command does nothing until a queue marks it Waiting and
        /// dequeues it.
        /// </summary>
        public Command(string _Name, string _ApplicationType, Command.ObjectDelegateWithParms _OperationToDo, CallbackDelegate _CallbackMethod, params object[] _parms)
        {
            try
            {
                this.m_Name = _Name;
                this.m_ApplicationType = _ApplicationType;
                this.m_Params = _parms;
                this.OperationToDo = _OperationToDo;
                this.CallbackMethod = _CallbackMethod;
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        internal void Execute()
        {
            try
            {
                // Only a Waiting command runs. If the same instance is dequeued a second time, it
                // finds Processed here and skips the work, but it still signals and logs in the
                // finally block.
                if (this.m_State == CommandState.Waiting)
                {
                    m_StartingTime = DateTime.Now;
                    m_State = CommandState.Processing;

                    if (OperationToDo != null)
                        m_Result = OperationToDo(m_Params);

                    m_ExecutionTime = DateTime.Now - m_StartingTime;
                    // The state is set to Processed before the callback runs, so the callback sees
                    // the final state, Result and ExecutionTime.
                    m_State = CommandState.Processed;

                    Callback();
                }
            }
            catch (ThreadAbortException threadAbortException)
            {
                // Reached when the worker thread is aborted mid-run, for example by the queue's
                // timeout handling. The runtime rethrows ThreadAbortException at the end of this
                // catch block, after the finally block below has run.
                m_State = CommandState.Aborted;
                m_ExecutionTime = DateTime.Now - m_StartingTime;

                Callback();
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);

                // Exceptions raised before the state became Processing, or by the callback, are
                // only logged. Only a failure during the work itself marks the command Aborted and
                // calls the callback.
                if (m_State == CommandState.Processing)
                {
                    m_State = CommandState.Aborted;
                    m_ExecutionTime = DateTime.Now - m_StartingTime;

                    Callback();
                }
            }
            finally
            {
                m_synchro.Set();

                LogManager.Instance.AddLog("Command", ToString());
            }
        }

        internal void Callback()
        {
            try
            {
                // Exceptions thrown by the callback are logged here and never reach Execute.
                if (this.CallbackMethod != null)
                {
                    CallbackMethod(this);
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
        }

        public bool WaitEndOfExecution()
        {
            return WaitEndOfExecution(-1);
        }

        public bool WaitEndOfExecution(int _TimeOut)
        {
            bool res = false;
            try
            {
                // A command that was never enqueued returns false at once, even though m_synchro
                // starts signaled.
                if (m_State == CommandState.New)
                    res = false;
                else
                {
                    // With the default of -1 the wait is infinite. The result is false only when
                    // _TimeOut milliseconds pass before Execute finishes.
                    res = m_synchro.WaitOne(_TimeOut, true);

                    // Signal again so that later or concurrent waiters are released too.
                    if (res)
                        m_synchro.Set();
                }
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }
            return res;
        }

        public override string ToString()
        {
            string result = "";
            try
            {
                // "hh" is the 12-hour clock hour, so a start at 14:05 prints as 02:05:00.000.
                result = " Command : " + m_Name
                    + " - " + m_State.ToString()
                    + " - Started at " + m_StartingTime.ToString("hh:mm:ss.fff")
                    + " - Execution Time : " + m_ExecutionTime.ToString()
                    + " - Result : " + (m_Result == null ? "" : m_Result.ToString());
            }
            catch (Exception e)
            {
                LogManager.Instance.AddException(e);
            }

            return result;
        }
    }
}
