using System;
using System.Collections.Generic;
using System.Threading;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    /// <summary>
    /// Extrapolates a recorder channel's timecode between polls at a fixed 1x rate, since recorders
    /// report no speed.
    /// </summary>
    [Serializable]
    internal class InfoRecorderCalculcated : ILogicInfoRecorderCalculcated
    {
        #region Members of ILogicInfoRecorderCalculcated Interface

        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo TC_Calculated
        {
            get { return m_TC_Calculated; }
        }
        #endregion
        #region Variables

        #region Principal Variables
        /// <summary>
        /// Time code current TOD in the current video format
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo m_TC_Calculated = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo();
        /// <summary>
        /// The TimeCode TOD of the machine
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo m_TimeCodeValue = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo();
        /// <summary>
        /// The old TimeCode TOD of the machine
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo m_OldTimeCodeValue = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo();
        /// <summary>
        /// Indicate if the calculate method is sued or not
        /// </summary>
        internal bool m_PerformCalculated;
        #endregion

        #region Private Variables
        /// <summary>
        /// Class name 
        /// </summary>
        private static string s_LogType = "LogicStatusPollingClient";

        /// <summary>
        /// The current video TimeCode display
        /// </summary>
        private static TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo s_CurrentTimeCode;
        /// <summary>
        /// Counter to restart the calculation if the TimeCode is too old
        /// </summary>
        private int m_CounterInfoReceived = 0;
        /// <summary>
        /// Counter to decrment or increment the value of TC in each sec
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPCounter m_Counter;
        /// <summary>
        /// Counter to calculate the speed
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPCounter m_CounterValue;
        /// <summary>
        /// Shared refresh thread for all recorder instances, started by the first and stopped by
        /// the last.
        /// </summary>
        private static TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPThread s_RefreshThread;


        /// <summary>
        /// The last TimeCode TOD
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo m_CurrentTimeCodeValue = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo();
        /// <summary>
        /// Use to recalibrate the timecode calculate (because TC from logger have a low refresh rate)
        /// </summary>
        private bool m_Recalibrate = false;
        /// <summary>
        /// boolean indicated if the current timecode must be incremented
        /// </summary>
        private bool m_Increase;
        /// <summary>
        /// Fraction of frame not yet applied by the extrapolation steps
        /// </summary>
        private double m_SpeedFraction = 0;
        /// <summary>
        /// Name of the current class 
        /// </summary>
        private string m_Name;
        /// <summary>
        /// Calling class
        /// </summary>
        private string m_CallingClass;

        /// <summary>
        /// List of infoRecorderCalculcated
        /// </summary>
        internal static List<InfoRecorderCalculcated> s_CInfoRecorderCalculcateds = new List<InfoRecorderCalculcated>();
        /// <summary>
        /// Look the opened infoplayer
        /// </summary>
        public static List<string> s_CInfoRecorderCalculcatedsLooker = new List<string>();
        /// <summary>
        /// Last time A set value
        /// </summary>
        private DateTime m_LastSetValue = DateTime.Now;
        #endregion
        #endregion

        #region Constructor / Desctructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_Name">Name of the instance</param>
        public InfoRecorderCalculcated(string _Name)
        {
            try
            {
                m_Recalibrate = false;
                m_Name = _Name;
                m_Counter = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPCounter();
                m_CounterValue = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPCounter();

                // The first registered instance starts the shared thread, and only when
                // calculation is enabled.
                lock (s_CInfoRecorderCalculcateds)
                {
                    s_CInfoRecorderCalculcateds.Add(this);
                    m_CallingClass = TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPDebug.GetStackTrace();
                    s_CInfoRecorderCalculcatedsLooker.Add(m_CallingClass);

                    if (s_CInfoRecorderCalculcateds.Count == 1 && StatusPollingClient.s_CalculateInfo)
                    {
                        s_RefreshThread = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPThread(new System.Threading.ThreadStart(DoCalculateForAllInfoRecorder));
                        s_RefreshThread.Thread.Name = "StatusPolling - Calculate Info Recorder";
                        s_RefreshThread.Start();
                    }
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

        }

        /// <summary>
        /// Dispose the variable
        /// </summary>
        /// <param name="Disposing">boolen tha indicate if the  destructor is called by the Garbadge</param>
        public void Dispose(bool Disposing)
        {
            try
            {
                lock (s_CInfoRecorderCalculcateds)
                {
                    s_CInfoRecorderCalculcateds.Remove(this);
                    s_CInfoRecorderCalculcatedsLooker.Remove(m_CallingClass);

                    // Removing the last instance stops the thread; a later instance starts a new
                    // one.
                    if (s_CInfoRecorderCalculcateds.Count == 0 && s_RefreshThread != null)
                    {
                        s_RefreshThread.Stop();
                        s_RefreshThread = null;
                    }
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }
        #endregion

        #region Implementation of ILogicInfoRecorderCalculcated Interface
        /// <summary>
        /// Set the current value of TimeCode TOD
        /// </summary>
        /// <param name="_TimeCodeValue">The new value of TC TOD</param>
        /// <param name="_DoCalculate">Indicate if the TimeCode must be calculated</param>
        public void SetValue(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo _TimeCodeValue, bool _DoCalculate)
        {
            try
            {
                m_PerformCalculated = _DoCalculate;
                m_LastSetValue = DateTime.Now;

                // A clone is stored so later changes to the caller's object do not alter the
                // reference value.
                m_TimeCodeValue = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo)_TimeCodeValue.Clone();

                //Nead to set the videoFormat to the current one 
                m_CurrentTimeCodeValue.TOD.SetVideoFormat((byte)m_TimeCodeValue.TOD.VideoFormat);
                m_TC_Calculated.TOD.SetVideoFormat((byte)m_TimeCodeValue.TOD.VideoFormat);

                m_CurrentTimeCodeValue.USR.SetVideoFormat((byte)m_TimeCodeValue.USR.VideoFormat);
                m_TC_Calculated.USR.SetVideoFormat((byte)m_TimeCodeValue.USR.VideoFormat);
                //check if the recorder is not playing
                if (m_OldTimeCodeValue.TOD == m_TimeCodeValue.TOD)
                {
                    m_Increase = false;
                }
                else
                    m_Increase = true;

                //Set tc calculed only if dont Perform Calculate
                if (!m_PerformCalculated)
                {
                    // Without calculation the published value follows each poll directly.
                    m_TC_Calculated.TOD.SetValue(m_TimeCodeValue.TOD);
                    m_TC_Calculated.USR.SetValue(m_TimeCodeValue.USR);
                }
                m_TC_Calculated.PrimaryTcType = m_TimeCodeValue.PrimaryTcType;
                // The next DoCalculate step snaps the running value to this poll.
                m_Recalibrate = true;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        #endregion

        #region Thread - Calculate periodically the TimeCode
        /// <summary>
        /// Extrapolate the TimeCode with the speed value.
        /// The smooth beahavior of the TimeCode without using this method is not guaranteed !
        /// Must be performed in a specific thread
        /// </summary>
        private void DoCalculateForAllInfoRecorder()
        {
            try
            {

                while (true)
                {
                    try
                    {
                        // Recorders tick every 125 ms, a coarser rate than players.
                        Thread.Sleep(125);
                        // The list is walked under its lock, so a constructor or Dispose on
                        // another thread cannot change it during the loop.
                        lock (s_CInfoRecorderCalculcateds)
                        {
                            for (int i = 0; i < s_CInfoRecorderCalculcateds.Count; i++)
                            {
                                s_CInfoRecorderCalculcateds[i].DoCalculate();
                            }
                        }

                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        break;
                    }
                    catch (Exception e)
                    {
                        TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                //Nothing to do the thread have been aborted
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Extrapolate the TimeCode with the speed value.
        /// The smooth beahavior of the TimeCode without using this method is not guaranteed !
        /// Must be performed in a specific thread
        /// </summary>
        public void DoCalculate()
        {
			if (!m_PerformCalculated)
			{
				return;
			}
                try
                {

                    s_CurrentTimeCode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo();

                    //Do calculate only if the last setvalue is not too old
                    if ((DateTime.Now - m_LastSetValue).TotalSeconds > 30)
                    {
                        m_PerformCalculated = false;
                        return;
                    }
                    //Check the information received
                    if (m_OldTimeCodeValue.TOD == m_TimeCodeValue.TOD)
                    {
                        //If the last TimeCode was received less than 5 seconds or more than 10 seconds ago
                        if (((DateTime.Now - m_LastSetValue).TotalSeconds) < 5 || ((DateTime.Now - m_LastSetValue).TotalSeconds) > 10)
                            m_CounterInfoReceived++;
                        else
                            m_CounterInfoReceived = 0;
                    }
                    else
                    {
                        m_OldTimeCodeValue.TOD.SetValue(m_TimeCodeValue.TOD);
                        m_OldTimeCodeValue.USR.SetValue(m_TimeCodeValue.USR);
                        m_CounterInfoReceived = 0;
                    }

                    //If at least to refresh TimeCode, keep the current TC and don't calculate the next one
                    if (m_CounterInfoReceived >= 125)
                    {
                        m_CounterInfoReceived = 125;
                        m_TC_Calculated.TOD.SetValue(m_TimeCodeValue.TOD);
                        m_TC_Calculated.USR.SetValue(m_TimeCodeValue.USR);
                    }
                    else if (m_Increase)
                    {
                        //Compute the counter value and set it to Zero
                        //Calculate the CounterSpeed
                        double dValue;
                        int counterSpeed;
                        try
                        {
                            dValue = m_Counter.StopCounter();
                            m_Counter.StartCounter();
                            //Calculate the CounterSpeed
                            counterSpeed = System.Convert.ToInt32(dValue / 10); //counterSpeed in ms

                            if (counterSpeed == 0)
                                counterSpeed = 1;
                        }
                        catch (Exception)
                        {
                            counterSpeed = 1; //counterSpeed in ms
                        }

                        double Speed;
                        //speed in SMPTE Frame(256) / seconds
                        if (m_TimeCodeValue.TOD.VideoFormat == TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.LSM_Video.LSM_Video_PAL)
                            Speed = (double)50 * counterSpeed / 1000; //PAL
                        else
                            Speed = (double)60 * counterSpeed / 1000; //NTSC
                        // The fraction the whole-frame steps leave is carried to the next step.
                        Speed += m_SpeedFraction;
                        m_SpeedFraction = Speed - (long)Speed;

                        //Increment or decrement the current TCValue according on the speed
                        m_CurrentTimeCodeValue.TOD = m_CurrentTimeCodeValue.TOD + (long)Speed;
                        s_CurrentTimeCode.TOD.SetValue(m_CurrentTimeCodeValue.TOD);

                        m_CurrentTimeCodeValue.USR = m_CurrentTimeCodeValue.USR + (long)Speed;
                        s_CurrentTimeCode.USR.SetValue(m_CurrentTimeCodeValue.USR);

                        // After a fresh poll the running value snaps to it rather than easing in.
                        if (m_Recalibrate)
                        {
                            m_Recalibrate = false;
                            m_CurrentTimeCodeValue.TOD.SetValue(m_TimeCodeValue.TOD);
                            m_TC_Calculated.TOD.SetValue(m_TimeCodeValue.TOD);

                            m_CurrentTimeCodeValue.USR.SetValue(m_TimeCodeValue.USR);
                            m_TC_Calculated.USR.SetValue(m_TimeCodeValue.USR);
                        }
                        else
                        {
                            m_Recalibrate = false;
                            m_TC_Calculated.TOD.SetValue(s_CurrentTimeCode.TOD);
                            m_TC_Calculated.USR.SetValue(s_CurrentTimeCode.USR);
                        }
                

                    }
                    else
                    {
                        // These assign the polled objects themselves, not copies, so the published
                        // value shares them with m_TimeCodeValue.
                        m_TC_Calculated.TOD = m_TimeCodeValue.TOD;
                        m_TC_Calculated.USR = m_TimeCodeValue.USR;
                    }
                }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                // The fallback copy is wrapped again so a second failure is logged and does not
                // escape the thread.
                try
                {
                    m_CurrentTimeCodeValue.TOD.SetValue(m_TimeCodeValue.TOD);
                    m_TC_Calculated.TOD.SetValue(m_TimeCodeValue.TOD);

                    m_CurrentTimeCodeValue.USR.SetValue(m_TimeCodeValue.USR);
                    m_TC_Calculated.USR.SetValue(m_TimeCodeValue.USR);
                }
                catch (Exception ex)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                }
            }
        }

        #endregion
    }
}
