/*
 * Base class for objects that refresh performance counters on a dedicated thread at a fixed
 * period. A derived class supplies InitializeCounterMethod and UpdateCounterMethod.
 * StartUpdateCounter runs UpdateCounter on a new thread, which initializes once, then updates
 * every Interval seconds until 100 updates in a row fail, then calls FlushCounterMethod. The
 * constructor derives the counter instance name from the running executable. Because the class
 * name shadows System.Diagnostics.PerformanceCounter, that framework type is written out in full
 * here.
 */
using System;
using System.Threading;
using System.Diagnostics;

using static RenlaNix.CUtilities;
using Log.CLog;

namespace MonitoringManager
{
    #region StopProcessDelegate
    public abstract class PerformanceCounter
    {
        #region Field

        /// <summary>
        /// Default period in seconds, copied into each instance's Interval.
        /// </summary>
        static private int s_UpdateCounterInterval = 5; // 5 seconds
        
        /// <summary>
        /// Seconds between updates; UpdateCounter sleeps m_Interval * 1000 ms, so the default of 5
        /// gives 5000 ms.
        /// </summary>
        private int m_Interval = UpdateCounterInterval;
        protected Thread m_Thread;
        protected string m_CategoryName = string.Empty;
        protected string m_CategoryHelp = string.Empty;
        protected string m_InstanceName = string.Empty;
        public readonly int m_LogType = 119;

        private Object m_ParentObject;

        #endregion

        #region Delegate
        // Method prototype of the delegate
        public delegate void UpdateCounterDelegate();
        #endregion

        #region Properties
        /// <summary>
        /// The update counter interval
        /// </summary>
        public static int UpdateCounterInterval
        {
            get { return s_UpdateCounterInterval; }
        }

        /// <summary>
        /// The performance counter interval
        /// </summary>
        public int Interval
        {
            get
            {
                return m_Interval;
            }
            set
            {
                // Values below 1 are raised to 1, so 0 or -3 both give a one-second period and the
                // loop always sleeps between updates.
                if (value >= 1)
                    m_Interval = value;
                else
                    m_Interval = 1;
            }
        }

        protected object ParentObject
        {
            get 
            { 
                return m_ParentObject; 
            }
            set 
            { 
                m_ParentObject = value; 
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Performance counter constructor
        /// </summary>
        public PerformanceCounter(Object _ParentObject, string _CategoryName, string _CategoryHelp)
        {
            try
            {
                // Keep Parent Object
                m_ParentObject = _ParentObject;

                m_CategoryName = _CategoryName;
                m_CategoryHelp = _CategoryHelp;
                // Depends only on the process's executable name; see GetInstanceName for when it
                // is empty.
                m_InstanceName = GetInstanceName();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Chains to the three-argument constructor first, then applies the interval through the
        /// clamping setter.
        /// </summary>
        public PerformanceCounter(Object _ParentObject, string _CategoryName, string _CategoryHelp, int _Interval)
            :this(_ParentObject, _CategoryName, _CategoryHelp)
        {
            try
            {
                Interval = _Interval;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Destructor
        ~PerformanceCounter()
        {
            // Stops a still-running update thread when the object is finalized.
            StopUpdateCounter();
        }
        #endregion

        #region UpdateCounter Thread Methodes
        /// <summary>
        /// Start the update counter thread
        /// </summary>
        public void StartUpdateCounter()
        {
            try
            {
                // Only one thread at a time: a call while m_Thread is set does nothing.
                // UpdateCounter clears m_Thread when it exits, which allows a later start.
                if (m_Thread == null)
                {
                    // The second argument is the new thread's maximum stack size in bytes.
                    m_Thread = new Thread(new ThreadStart(UpdateCounter), 10240);
                    m_Thread.Start();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Stop the update counter thread
        /// </summary>
        public void StopUpdateCounter()
        {
            try
            {
                if (m_Thread != null)
                {
                    CUtil.StopThread(m_Thread);
                    // Cleared so that StartUpdateCounter can create a new thread.
                    m_Thread = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Update counter thread
        /// </summary>
        protected void UpdateCounter()
        {
            int l_ErrorCounter = 0;

            // If InitializeCounterMethod throws, the loop never runs, FlushCounterMethod is
            // skipped and the exception is logged. A ThreadAbortException counts as a normal stop
            // and also skips the flush.
            try
            {
                // Call the specific initializing counters
                InitializeCounterMethod();

                // Ends only after 100 consecutive failed updates, because any success resets the
                // count: 99 failures followed by one success start again from 0. Update failures
                // are swallowed without logging and each is still followed by the sleep, so at the
                // default 5-second period stopping takes about 500 seconds.
                while (l_ErrorCounter < 100)
                {
                    try
                    {
                        // Call the specific Update counters
                        UpdateCounterMethod();

                        l_ErrorCounter = 0;
                    }
                    catch (Exception)
                    {
                        l_ErrorCounter++;
                    }

                    // Put the thread Unconditionally in WaitSleepJoin state for this interval.
                    Thread.Sleep(m_Interval * 1000);
                }

                // Call the specific flush counters
                FlushCounterMethod();
            }
            catch (ThreadAbortException)
            {
                // Expected exception
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleared on every exit path so a finished thread does not block
                // StartUpdateCounter.
                m_Thread = null;
            }
        }

        /// <summary>
        /// Override to update counters
        /// </summary>
        abstract public void UpdateCounterMethod();

        /// <summary>
        /// Override to initialize counters
        /// </summary>
        abstract public void InitializeCounterMethod();

        /// <summary>
        /// Override to flush counters
        /// </summary>
        virtual public void FlushCounterMethod()
        {
            try
            {
                // The default flush releases the shared counter resources held by
                // System.Diagnostics; an override keeps this only by calling the base method.
                System.Diagnostics.PerformanceCounter.CloseSharedResources();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Performance Counter's Methods
        /// <summary>
        /// Build the Instance name
        /// </summary>
        public string GetInstanceName()
        {
            string l_Result = string.Empty;

            try
            {
                // Executable path from the command line, without double quotes
                string l_CommandLine = Environment.GetCommandLineArgs()[0].Replace("\"", "").ToLower();

                // Executable name without the vhost suffix
                string l_Executable = System.IO.Path.GetFileNameWithoutExtension(l_CommandLine);
                // Strips the six-character ".vhost" suffix. For example, "ipdirector.vhost.exe"
                // becomes "ipdirector.vhost" once the extension is removed, then "ipdirector".
                if (l_Executable.EndsWith(".vhost"))
                    l_Executable = l_Executable.Substring(0, l_Executable.Length - 6);

                // The file name was lowercased above, so the match ignores its case. Only these
                // four executables get a name; any other executable, or an exception while reading
                // the command line, yields an empty string.
                switch (l_Executable)
                {
                    case "ipdirector":
                        l_Result = "IpDirector";
                        break;

                    case "drivedetectorservice":
                        l_Result = "DriveDetector";
                        break;

                    case "synchrodbservice":
                        l_Result = "SynchroDB";
                        break;

                    case "ipschedulerservice":
                        l_Result = "IPScheduler";
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return l_Result;
        }
        #endregion
    }
    #endregion
}
