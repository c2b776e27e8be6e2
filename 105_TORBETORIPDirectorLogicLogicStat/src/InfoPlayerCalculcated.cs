using System;
using System.Collections.Generic;
using System.Threading;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    /// <summary>
    /// Extrapolates a player channel's timecode between status polls from the reported speed and a
    /// measured average speed, so TC_Calculated keeps moving when polls are sparse.
    /// </summary>
    [Serializable]
    internal class InfoPlayerCalculcated : ILogicInfoPlayerCalculcated
    {
        #region Members of ILogicInfoPlayerCalculcated Interface

        /// <summary>
        /// Read by callers while the shared refresh thread writes it, so a reader can see TOD and
        /// USR from different steps.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo TC_Calculated
        {
            get { return m_TC_Calculated; }
        }
        #endregion

        #region Variables
        /// <summary>
        /// Class Name
        /// </summary>
        private static string s_LogType = "LogicStatusPollingClient";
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
        /// The speed value of the requested machine
        /// </summary>
        private double m_SpeedValue = 0;
        /// <summary>
        /// A counter to restart the calculation of the timeCode value if it's too old
        /// </summary>
        private int m_CounterInfoReceived = 0;
        /// <summary>
        /// Indicate if we need to increment or decrement the current TC.
        /// </summary>
        private bool m_Increment = true;
        /// <summary>
        /// Instantaneous speed calculed
        /// </summary>
        private double m_CalculatedSpeedInst = 0;
        /// <summary>
        /// Speed average calculated
        /// </summary>
        private double m_CalculatedSpeedMoy = 0;
        /// <summary>
        /// Fraction of frame not yet applied by the extrapolation steps
        /// </summary>
        private double m_SpeedFraction = 0;
        #endregion
        #region Private Variables

        /// <summary>
        /// The current video TimeCode display
        /// </summary>
        private static TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo s_CurrentTimeCode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo();
        /// <summary>
        /// Copy of the machine TimeCode used during the calculation
        /// </summary>
        private static TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo s_TimeCodeValue = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo();
        /// <summary>
        /// Counter to decrment or increment the value of TC in each sec
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPCounter m_Counter;
        /// <summary>
        /// Counter to calculate the speed
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPCounter m_CounterValue;

        /// <summary>
        /// The current TimeCode TOD 
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo m_CurrentTimeCodeValue = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo();
        /// <summary>
        /// Use to recalibrate the timecode calculate (because TC from logger have a low refresh rate)
        /// </summary>
        private bool m_Recalibrate = false;
        /// <summary>
        /// Calling class name
        /// </summary>
        private string m_CallingClass;

        /// <summary>
        /// Name of the current class 
        /// </summary>
        private string m_Name;

        /// <summary>
        /// List of infoPlayerCalculcated
        /// </summary>
        internal static List<InfoPlayerCalculcated> s_InfoPlayerCalculcateds = new List<InfoPlayerCalculcated>();
        /// <summary>
        /// Use to Perform a Calculated or not
        /// </summary>
        internal bool m_PerformCalculated;
        /// <summary>
        /// Culcalated Thread
        /// </summary>
        private static TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPThread s_RefreshThread;
        /// <summary>
        /// List of Calling class
        /// </summary>
        public static List<string> s_InfoPlayerCalculcatedsLooker = new List<string>();
        /// <summary>
        /// last setvalue
        /// </summary>
        private DateTime m_LastSetValue = DateTime.Now;
        #endregion
        #endregion

        #region Constructor / Desctructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_Name">Name of the instance</param>
        public InfoPlayerCalculcated(string _Name)
        {
            // Any failure is logged and swallowed, so an instance can exist without being
            // registered in the shared list.
            try
            {
                m_SpeedValue = 0;
                m_CounterInfoReceived = 0;
                m_CalculatedSpeedInst = 0;
                m_CalculatedSpeedMoy = 0;
                m_Recalibrate = false;
                m_Name = _Name;
                m_Counter = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPCounter();
                m_CounterValue = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPCounter();

                // The first registered instance starts the shared refresh thread; later ones only
                // join the list it walks.
                lock (s_InfoPlayerCalculcateds)
                {
                    s_InfoPlayerCalculcateds.Add(this);
                    // The captured stack trace is kept in the looker list so open instances can be
                    // traced back to whoever created them.
                    m_CallingClass = TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPDebug.GetStackTrace();
                    s_InfoPlayerCalculcatedsLooker.Add(m_CallingClass);
                    // The thread is started only when the count is exactly 1 and calculation is
                    // enabled, so with it disabled no instance is ever extrapolated.
                    if (s_InfoPlayerCalculcateds.Count == 1 && StatusPollingClient.s_CalculateInfo)
                    {
                        s_RefreshThread = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPThread(new System.Threading.ThreadStart(DoCalculateForAllInfoPlayer));
                        s_RefreshThread.Thread.Name = "StatusPolling - Calculate Info Player";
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
                lock (s_InfoPlayerCalculcateds)
                {
                    // Removing the last instance stops the shared thread; a later constructor call
                    // starts a fresh one.
                    s_InfoPlayerCalculcateds.Remove(this);
                    s_InfoPlayerCalculcatedsLooker.Remove(m_CallingClass);

                    if (s_InfoPlayerCalculcateds.Count == 0 && s_RefreshThread != null)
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

        #region Implementation of ILogicInfoPlayerCalculcated Interface

        /// <summary>
        /// Set the current TimeCode value and the current Speed value
        /// </summary>
        /// <param name="_TimeCodeValue">Exact TimeCode to be set</param>
        /// <param name="_SpeedNValue">Numerator of the speed at this TimeCode</param>
        /// <param name="_SpeedDValue">Denominator of the speed at this TimeCode</param>
        /// <param name="_DoCalculate">Indicate if the TimeCode must be calculated</param>
        public void SetValue(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo _TimeCodeValue, short _SpeedNValue, short _SpeedDValue, bool _DoCalculate)
        {
            try
            {
                m_PerformCalculated = _DoCalculate;
                m_LastSetValue = DateTime.Now;

                //Calculate the DeltaTime past from the last PlayerInfo and determine the instantaneous speed and the average speed
                try
                {

                    // DeltaTime is whatever the counter reports since the previous SetValue; the
                    // first call measures from construction.
                    double DeltaTime = m_CounterValue.StopCounter();
                    m_CounterValue.StartCounter();
                    // Frame difference between this poll and the previous one, used with DeltaTime
                    // to estimate the real speed.
                    double DeltaTCValue = _TimeCodeValue.TOD - m_TimeCodeValue.TOD;
                    // A zero denominator makes this infinite or NaN rather than throwing, so Speed
                    // can be non-finite here; m_SpeedValue is guarded separately further down.
                    double Speed = (double)_SpeedNValue / (double)_SpeedDValue;

                    //If values are correct
                    if (DeltaTime > 1)
                    {
                        //recaldulate the instantaneous speed (convert in SMPTE Frame(256), with the DeltaTime (in seconds) and by apply with proportionality factor... ~ 200
                        m_CalculatedSpeedInst = ((double)(DeltaTCValue / DeltaTime) * 200);
                       
                        //If the calculated speed is not Zero, then recalculate the Speed moy
                        if (m_CalculatedSpeedInst != 0)
                        {
                            //Check if the speed calculated is not too different compare to the average speed, Then make the mooving average speed
                            double rapportSpeed = m_CalculatedSpeedMoy / m_CalculatedSpeedInst;
                            // Only a new estimate within a factor of 2 of the average is blended
                            // in; otherwise it replaces the average. Example: average 1.0, instant
                            // 1.5 gives (9 + 1.5) / 10 = 1.05.
                            if (0.5 < rapportSpeed && rapportSpeed < 2)
                            {
                                m_CalculatedSpeedMoy = (double)((double)(m_CalculatedSpeedMoy * 9) + m_CalculatedSpeedInst) / (double)10;
                            }
                            else
                                m_CalculatedSpeedMoy = m_CalculatedSpeedInst; //else set the instantaneous speed directly to average speed
                        }
                        else
                            m_CalculatedSpeedMoy = Speed; //else set to the average speed the Received speed (supposed correctly know)

                    }
                    else
                        m_CalculatedSpeedMoy = Speed; //else set to the average speed the Received speed (supposed correctly know)

                    //compare the average speed to the Received speed, and if there is a huge diffrence, set the received speed directly
                    if (Math.Abs(m_CalculatedSpeedMoy - Speed) > 2)
                        m_CalculatedSpeedMoy = Speed;
                    // At normal play speed the reported value always wins over the estimate.
                    if(Speed == 1)
                        m_CalculatedSpeedMoy = Speed;
                    // An unchanged timecode between polls marks the channel as stopped, and
                    // DoCalculate then stops extrapolating it.
                    if (DeltaTCValue == 0)
                        m_Increment = false;
                    else
                        m_Increment = true;
                }
                catch (Exception)
                {
                    //Make sure the speed value (a true value, will be calculted 
                    m_CalculatedSpeedInst = 0;
                    // On any failure the average falls back to 0, so DoCalculate uses the reported
                    // speed unless the ratio test fails.
                    m_CalculatedSpeedMoy = 0;
                }



                // A clone is stored so later changes to the caller's object do not alter the
                // reference timecode.
                m_TimeCodeValue = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo)_TimeCodeValue.Clone();

                //Nead to set the videoFormat to the current one 
                m_CurrentTimeCodeValue.TOD.SetVideoFormat((byte)m_TimeCodeValue.TOD.VideoFormat);
                // Working and published timecodes take the incoming video format before any value
                // is copied into them, so frame arithmetic uses the right rate.
                m_CurrentTimeCodeValue.USR.SetVideoFormat((byte)m_TimeCodeValue.USR.VideoFormat);

                m_TC_Calculated.TOD.SetVideoFormat((byte)m_TimeCodeValue.TOD.VideoFormat);
                m_TC_Calculated.USR.SetVideoFormat((byte)m_TimeCodeValue.USR.VideoFormat);
                m_TC_Calculated.PrimaryTcType = m_TimeCodeValue.PrimaryTcType;


                //Set tc calculed only if dont Perform Calculate
                if (!m_PerformCalculated || !m_Increment)
                {
                    // When not extrapolating, or the channel is stopped, the published value jumps
                    // straight to the polled one.
                    m_TC_Calculated.TOD.SetValue(m_TimeCodeValue.TOD);
                    m_TC_Calculated.USR.SetValue(m_TimeCodeValue.USR);
                }
                if (_SpeedDValue != 0)
                    m_SpeedValue = (double)_SpeedNValue / (double)_SpeedDValue;
                else
                    m_SpeedValue = 0;
                // Tells the next DoCalculate step to correct its running value against this fresh
                // poll.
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
        private void DoCalculateForAllInfoPlayer()
        {
            // Body of the shared refresh thread; it runs until aborted through IPThread.Stop.
            try
            {

                while (true)
                {
                    try
                    {
                        // Ticks about every 50 ms, so DoCalculate steps are roughly 50 ms apart.
                        Thread.Sleep(50);
                        // The list is walked under its lock, so a constructor or Dispose on
                        // another thread cannot change it during the loop.
                        lock (s_InfoPlayerCalculcateds)
                        {
                            for (int i = 0; i < s_InfoPlayerCalculcateds.Count; i++)
                            {
                                s_InfoPlayerCalculcateds[i].DoCalculate();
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
			// Also false after 30 seconds without SetValue; only a new SetValue with calculation
			// requested turns it back on.
			if (!m_PerformCalculated)
			{
				return;
			}
            try
            {
                // The static scratch timecodes are shared by all instances, which only works
                // because a single thread calls DoCalculate.
                s_CurrentTimeCode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo();
                s_TimeCodeValue = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCodeGlobalInfo();

                //Do calculate only if the last setvalue is not too old
                if ((DateTime.Now - m_LastSetValue).TotalSeconds > 30)
                {
                    m_PerformCalculated = false;
                    return;
                }

                //bool used to indicate if the tc must be add
                if (m_Increment == false)
                {
                    //if don't increment, determine a beug cancel with the counter
                    m_CounterInfoReceived = 0;
                }
                else
                {
                    //Check the information received
                    if (m_OldTimeCodeValue.TOD == m_TimeCodeValue.TOD && m_SpeedValue != 0)
                    {
                        //If the last TimeCode was received less than 1 second or more than 5 seconds ago
                        if (((DateTime.Now - m_LastSetValue).TotalSeconds) < 1 || ((DateTime.Now - m_LastSetValue).TotalSeconds) > 5)
                            m_CounterInfoReceived++;
                        else
                            m_CounterInfoReceived = 0;
                    }
                    else
                    {
                        //Reset the counter
                        m_CounterInfoReceived = 0;
                        m_OldTimeCodeValue.TOD.SetValue(m_TimeCodeValue.TOD);
                        m_OldTimeCodeValue.USR.SetValue(m_TimeCodeValue.USR);
                    }

                    //If at least to refresh TimeCode, keep the current TC and don't calculate the next one
                    if (m_CounterInfoReceived >= 25)
                    {
                        m_CounterInfoReceived = 25;
                        m_TC_Calculated.TOD.SetValue(m_TimeCodeValue.TOD);
                        m_TC_Calculated.USR.SetValue(m_TimeCodeValue.USR);
                    }
                    else
                    {
                        //calculate the rapport between the speed recalculated and the one received     
                        double rapportSpeed = m_CalculatedSpeedMoy / m_SpeedValue;
                        double InfoValue;
                        double SpeedValue;
                        
                        //if the rapportSpeed is near 1 correct it to 1
                        if (0.9 < rapportSpeed && rapportSpeed < 1.1)
                        {
                            InfoValue = m_SpeedValue;
                            SpeedValue = m_SpeedValue;
                        }
                        else if (-0.9 > rapportSpeed && rapportSpeed > -1.1)
                        {
                            InfoValue = m_SpeedValue;
                            SpeedValue = m_SpeedValue;
                        }
                        else
                        {
                            InfoValue = m_CalculatedSpeedMoy; //else use the calculated average speed
                            SpeedValue = m_SpeedValue;
                        }

                        //Set the TOD value
                        s_TimeCodeValue.TOD.SetValue(m_TimeCodeValue.TOD);
                        //Set the USR value
                        s_TimeCodeValue.USR.SetValue(m_TimeCodeValue.USR);


                        //Compute the counter value and set it to Zero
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

                        // Below 0.1x, including reverse speeds, the value is held at the polled
                        // timecode instead of extrapolated.
                        if (SpeedValue < 0.1)
                        {
                            m_CurrentTimeCodeValue.TOD.SetValue(s_TimeCodeValue.TOD);
                            m_CurrentTimeCodeValue.USR.SetValue(s_TimeCodeValue.USR);
                            s_CurrentTimeCode.TOD.SetValue(m_CurrentTimeCodeValue.TOD);
                            s_CurrentTimeCode.USR.SetValue(m_CurrentTimeCodeValue.USR);
                        }
                        else
                        {
                            //Calculate the difference between machine TC and value calculated
                            double ctrlTC = (double)(s_TimeCodeValue.TOD - m_CurrentTimeCodeValue.TOD);

                            //Calculate the nbFrame theorically to add at the last value 
                            double speed;
                            //speed in SMPTE Frame(256) / seconds
                            if (m_TimeCodeValue.TOD.VideoFormat == TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.LSM_Video.LSM_Video_PAL)
                                speed = (double)50 * InfoValue * counterSpeed / 1000; //PAL
                            else
                                speed = (double)60 * InfoValue * counterSpeed / 1000; //NTSC
                            // The fraction the whole-frame steps leave is carried to the next step.
                            speed += m_SpeedFraction;
                            m_SpeedFraction = speed - (long)speed;
                            
                            //Increment or decrement the current TCValue according on the speed
                            m_CurrentTimeCodeValue.TOD = m_CurrentTimeCodeValue.TOD + (long)speed;
                            s_CurrentTimeCode.TOD.SetValue(m_CurrentTimeCodeValue.TOD);
                            
                            m_CurrentTimeCodeValue.USR = m_CurrentTimeCodeValue.USR + (long)speed;
                            s_CurrentTimeCode.USR.SetValue(m_CurrentTimeCodeValue.USR);

                            // After a fresh poll, a small gap (under 2) is halved, rounded away
                            // from zero, to ease in; a larger gap snaps to the polled value.
                            if (m_Recalibrate)
                            {
                                m_Recalibrate = false;

                                
                                //If the difference is acceptable, apply the gettingValue
                                if (Math.Abs(ctrlTC) < 2)
                                {
                                    m_CurrentTimeCodeValue.TOD = m_CurrentTimeCodeValue.TOD + (long)Math.Round((double)ctrlTC / (double)2, MidpointRounding.AwayFromZero);
                                    m_CurrentTimeCodeValue.USR = m_CurrentTimeCodeValue.USR + (long)Math.Round((double)ctrlTC / (double)2, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    m_CurrentTimeCodeValue.TOD.SetValue(s_TimeCodeValue.TOD);
                                    m_CurrentTimeCodeValue.USR.SetValue(s_TimeCodeValue.USR);
                                }
                                
                            }

                        }
                        //Set the value of the PlayerInfo calculated
                        m_TC_Calculated.TOD.SetValue(s_CurrentTimeCode.TOD);
                        // The published value is taken from before recalibration, so a correction
                        // shows on the next step.
                        m_TC_Calculated.USR.SetValue(s_CurrentTimeCode.USR);
                    }
                }
              
             
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                // On any failure the running and published values fall back to the last polled
                // timecode.
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                m_CurrentTimeCodeValue.TOD.SetValue(m_TimeCodeValue.TOD);
                m_TC_Calculated.TOD.SetValue(m_TimeCodeValue.TOD);

                m_CurrentTimeCodeValue.USR.SetValue(m_TimeCodeValue.USR);
                m_TC_Calculated.USR.SetValue(m_TimeCodeValue.USR);
            }
        }

        #endregion
    }
}
