/*
 * Estimates a running timecode for each instance between reported updates. SetValue takes each
 * reported timecode and speed fraction, smooths a speed measured from the timecode change over the
 * elapsed time, and arms a recalibration. One shared background thread is started with the first
 * instance and stopped when the last is disposed. Under the list lock it calls DoCalculate on
 * every registered instance about every 50 ms. DoCalculate steps the estimate by whole frames,
 * nudges it toward the reported code once per SetValue, and publishes it through TC_Calculated,
 * falling back to the reported value on stalls, timeouts and errors.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using RenlaNix;
using Log.CLog;
using ErrorManager;
using IpdDataObject;
using static RenlaNix.CUtilities;

namespace StatusPollingII {
  [Serializable ]
  public class InfoPlayerCalculcated 
  {
    #region Attributes
    /// <summary>
    /// Log category passed to every log call in this class.
    /// </summary>
    private static int s_LogType = 31;
    /// <summary>
    /// Registry walked by the refresh thread; it is also the lock object for adding, removing and
    /// iterating instances.
    /// </summary>
    internal static List<InfoPlayerCalculcated> s_InfoPlayerCalculcateds = new List<InfoPlayerCalculcated>();
    private double m_SpeedValue = 0.0;
    private IpdDataObject.TimeCodeGlobalInfo m_TC_Calculated = new IpdDataObject.TimeCodeGlobalInfo();
    private IpdDataObject.TimeCodeGlobalInfo m_TimeCodeValue = new IpdDataObject.TimeCodeGlobalInfo();
    /// <summary>
    /// Last reported timecode seen by DoCalculate, used to detect that reports keep repeating the
    /// same code.
    /// </summary>
    private IpdDataObject.TimeCodeGlobalInfo m_OldTimeCodeValue = new IpdDataObject.TimeCodeGlobalInfo();
    /// <summary>
    /// Running estimate that DoCalculate advances by whole frames each tick.
    /// </summary>
    private IpdDataObject.TimeCodeGlobalInfo m_CurrentTimeCodeValue = new IpdDataObject.TimeCodeGlobalInfo();
    private bool m_Increment = true;
    int m_CounterInfoReceived = 0;
    double m_CalculatedSpeedInst = 0.0;
    double m_CalculatedSpeedMoy = 0.0;
    // Fraction of a frame that the whole-frame steps have not yet applied.
    double m_SpeedFraction = 0.0;
    /// <summary>
    /// Times the gap between DoCalculate ticks, which sets how many frames each tick advances.
    /// </summary>
    private RenlaNix.CCounter m_Counter;
    /// <summary>
    /// Times the gap between SetValue calls, used to measure the speed from timecode changes.
    /// </summary>
    private RenlaNix.CCounter m_CounterValue;
    private bool m_Recalibrate = false;
    private string m_Name;
    internal bool m_PerformCalculated = false;
    /// <summary>
    /// Drives both the 30 second timeout and the stall window in DoCalculate.
    /// </summary>
    private DateTime m_LastSetValue = DateTime.Now;
    private static Thread s_RefreshThread;
    private static IpdDataObject.TimeCodeGlobalInfo s_CurrentTimeCode = new IpdDataObject.TimeCodeGlobalInfo();
    private static IpdDataObject.TimeCodeGlobalInfo s_TimeCodeValue = new IpdDataObject.TimeCodeGlobalInfo();
    private string m_CallingClass;
    /// <summary>
    /// Caller stack trace for each live instance, kept in step with the registry.
    /// </summary>
    public static List<string> s_InfoPlayerCalculcatedsLooker = new List<string>();
    #endregion //Attributes
    #region Properties
    public IpdDataObject.TimeCodeGlobalInfo TC_Calculated {
      get { 
        return this.m_TC_Calculated; 
      } 
    }
    #endregion Properties
    #region Constructors
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="_Name"></param>
    public InfoPlayerCalculcated(string _Name)
    {
      try {
        this.m_SpeedValue = 0.0;
        this.m_CounterInfoReceived = 0;

        this.m_CalculatedSpeedInst = 0.0;
        this.m_CalculatedSpeedMoy = 0.0;
        this.m_Recalibrate = false;
        this.m_Name = _Name;
        this.m_Counter = new CCounter();
        this.m_CounterValue = new CCounter();
        lock (s_InfoPlayerCalculcateds) {
          s_InfoPlayerCalculcateds.Add(this);
          m_CallingClass = CUtil.GetStackTrace();
          s_InfoPlayerCalculcatedsLooker.Add(m_CallingClass);
          // The thread is started only when the registry goes from empty to one entry while the
          // flag is set; if the flag is off at that moment, later instances do not start it.
          if (s_InfoPlayerCalculcateds.Count == 1 && StatusPollingClient.s_CalculateInfo) {
            // Thread body runs over the whole static registry, not just this instance; the second
            // argument caps its stack at 10 KB.
            s_RefreshThread = new Thread(new ThreadStart(this.DoCalculateForAllInfoPlayer), 10 * 1024);
            s_RefreshThread.Name = "StatusPolling - Calculate Info Player";
            s_RefreshThread.Start();
          }
        }
      }
      catch (Exception ex) {
        Log.CLog.Log.AddException(s_LogType, ex);
      }
    }
    #endregion Constructors
    #region Methods
    /// <summary>
    /// Dispose methods
    /// </summary>
    /// <param name="Disposing"></param>
    public void Dispose(bool Disposing)
    {
      try {
        lock (s_InfoPlayerCalculcateds) {
          s_InfoPlayerCalculcateds.Remove(this);
          s_InfoPlayerCalculcatedsLooker.Remove(m_CallingClass);
          // The shared thread is stopped only when the last instance leaves the registry.
          if (s_InfoPlayerCalculcateds.Count == 0 && s_RefreshThread != null) {
            CUtil.StopThread(s_RefreshThread);
            s_RefreshThread = null;
          }
        }
      }
      catch (Exception ex) {
        Log.CLog.Log.AddException(s_LogType, ex);
      }
    }

    /// <summary>
    /// Set value of TC, SPEED
    /// </summary>
    /// <param name="_TimeCodeValue"></param>
    /// <param name="_SpeedNValue"></param>
    /// <param name="_SpeedDValue"></param>
    public void SetValue(IpdDataObject.TimeCodeGlobalInfo _TimeCodeValue, short _SpeedNValue, short _SpeedDValue, bool _DoCalculate) 
    {
      try {
        m_PerformCalculated = _DoCalculate;
        m_LastSetValue = DateTime.Now;
        try {
          // Elapsed time since the previous SetValue; restarting right away makes each reading
          // cover exactly one interval.
          double ms = m_CounterValue.StopCounter();          
          m_CounterValue.StartCounter();
          double TCDelta = _TimeCodeValue.TOD.Value - m_TimeCodeValue.TOD.Value;
          // With double division a zero denominator gives an infinite or NaN value here rather
          // than an exception.
          double Delta, SpeedValueReceived = (double)_SpeedNValue / (double)_SpeedDValue;
          if (ms > 1) {
            // Measured speed from the timecode change over the elapsed time; intervals of 1 or
            // less fall back to the reported speed instead.
            m_CalculatedSpeedInst = TCDelta / ms * 200.0;
            if (m_CalculatedSpeedInst != 0) {
              Delta = m_CalculatedSpeedMoy / m_CalculatedSpeedInst;
              // Smoothing is kept only while the average stays within a factor of two of the new
              // reading. For example, average 1.0 and reading 1.2 give ratio 0.83, so the average
              // becomes (9 + 1.2) / 10 = 1.02; a reading of 3 gives ratio 0.33 and resets the
              // average to 3.
              if (0.5 < Delta && Delta < 2)
                m_CalculatedSpeedMoy = (m_CalculatedSpeedMoy * 9 + m_CalculatedSpeedInst) / 10.0;
              else
                m_CalculatedSpeedMoy = m_CalculatedSpeedInst;
            }
            else
              m_CalculatedSpeedMoy = SpeedValueReceived;
          }
          else
            m_CalculatedSpeedMoy = SpeedValueReceived;
          // A measured average more than 2 away from the reported speed, or a reported speed of
          // exactly 1, is replaced by the reported speed.
          if (Math.Abs(m_CalculatedSpeedMoy - SpeedValueReceived) > 2)
            m_CalculatedSpeedMoy = SpeedValueReceived;

          if (SpeedValueReceived == 1)
            m_CalculatedSpeedMoy = SpeedValueReceived;
          // An unchanged timecode between reports marks the player as not moving, so DoCalculate
          // stops stepping and the reported code is published directly.
          if (TCDelta == 0)
            m_Increment = false;
          else
            m_Increment = true;
        }
        catch (Exception) {
          m_CalculatedSpeedInst = 0;
          m_CalculatedSpeedMoy = 0;
        }
        m_TimeCodeValue = (IpdDataObject.TimeCodeGlobalInfo)_TimeCodeValue.Clone();
        // Video formats are copied so the estimate and the published code step in the same format
        // as the reported code.
        m_CurrentTimeCodeValue.TOD.Value.SetVideoFormat ( (byte)m_TimeCodeValue.TOD.Value.VideoFormat ) ;
        m_CurrentTimeCodeValue.USR.Value.SetVideoFormat ((byte)m_TimeCodeValue.USR.Value.VideoFormat);
        m_TC_Calculated.TOD.Value.SetVideoFormat ((byte)m_TimeCodeValue.TOD.Value.VideoFormat);
        m_TC_Calculated.USR.Value.SetVideoFormat ((byte)m_TimeCodeValue.USR.Value.VideoFormat);
        m_TC_Calculated.PrimaryTcType.Value = m_TimeCodeValue.PrimaryTcType.Value;
        // When calculation is off or the code is not moving, the published value is the reported
        // one; otherwise DoCalculate owns it.
        if (!m_PerformCalculated || !m_Increment) {
          this.m_TC_Calculated.TOD.Value.SetValue(m_TimeCodeValue.TOD.Value);
          this.m_TC_Calculated.USR.Value.SetValue(m_TimeCodeValue.USR.Value);
        }
        // Unlike SpeedValueReceived above, a zero denominator here gives speed 0, which
        // DoCalculate treats as holding still.
        if (_SpeedDValue != 0)
          this.m_SpeedValue = (double)_SpeedNValue / (double)_SpeedDValue;
        else
          this.m_SpeedValue = 0;
        // Arms one correction of the estimate on the next moving DoCalculate tick.
        this.m_Recalibrate = true;
      }
      catch (Exception ex) {
        Log.CLog.Log.AddException(s_LogType, ex);
      }
    }
    private void DoCalculateForAllInfoPlayer()
    {
      try {
        while (true) {
          try {
            System.Threading.Thread.Sleep(50);
            // The list is read under its lock, so a constructor or Dispose on another thread
            // cannot change it during the loop.
            lock (s_InfoPlayerCalculcateds) {
              // Instances are processed one after another on this single thread, so their shared
              // static scratch timecodes are not used by two of them at once from this loop.
              for (int i = 0; i < s_InfoPlayerCalculcateds.Count; i++) {
                s_InfoPlayerCalculcateds[i].DoCalculate();
              }
            }
          }
          catch (Exception ex) {
            Log.CLog.Log.AddException(s_LogType, ex);
          }
        }
      }
      catch (Exception ex) {
        Log.CLog.Log.AddException(s_LogType, ex);
      }
    }
    /// <summary>
    /// DoCalculate current information player
    /// </summary>
    public void DoCalculate()
    {
      // Calculation is also switched off here after 30 seconds without SetValue and stays off
      // until a later SetValue passes true.
      if (!m_PerformCalculated)
        return;
      try {
        if (s_CurrentTimeCode == null)
          s_CurrentTimeCode = new IpdDataObject.TimeCodeGlobalInfo();
        if (s_TimeCodeValue == null)
          s_TimeCodeValue = new TimeCodeGlobalInfo();
        // Static scratch values are shared by all instances and cleared on each call, so they hold
        // nothing between calls.
        s_CurrentTimeCode.Reset(true);
        s_TimeCodeValue.Reset(true);
        if ((DateTime.Now - m_LastSetValue).TotalSeconds > 30) {
          m_PerformCalculated = false;
          return;
        }
        int LoopCount;
        double LoopCountdouble, SpeedPlayer, SpeedCalculated, FirstRefresh;
        double Refresh;
        if (m_Increment == false) {
          m_CounterInfoReceived = 0;
          return;
        }
        // A repeated reported code at non-zero speed counts as a stall tick only within 1 second
        // of the last report or after 5; between those it resets.
        if ((m_OldTimeCodeValue.TOD.Value == m_TimeCodeValue.TOD.Value) && (m_SpeedValue != 0)) {
          // 25 images max without tc change , other onw can change tc value only
          if ((DateTime.Now - this.m_LastSetValue).TotalSeconds < 1 || (DateTime.Now - m_LastSetValue).TotalSeconds > 5)
            m_CounterInfoReceived++;
          else 
            m_CounterInfoReceived = 0;
        }
        else {
          m_CounterInfoReceived = 0;
          this.m_OldTimeCodeValue.TOD.Value.SetValue(m_TimeCodeValue.TOD.Value);
          this.m_OldTimeCodeValue.USR.Value.SetValue(m_TimeCodeValue.USR.Value);
        }
        // At about 50 ms per tick, 25 stall ticks take at least about 1.25 s; the estimate is then
        // dropped in favour of the reported code until the code changes.
        if (m_CounterInfoReceived >= 25)
        {
          m_CounterInfoReceived = 25;
          m_TC_Calculated.TOD.Value.SetValue(m_TimeCodeValue.TOD.Value);
          m_TC_Calculated.USR.Value.SetValue(m_TimeCodeValue.USR.Value);
          return;
        }
        // Measured and reported speeds within 10 percent of each other, in either direction, use
        // the reported speed; otherwise the measured average drives the stepping. A zero reported
        // speed gives an infinite or NaN ratio, lands in the last branch and then holds.
        Refresh = m_CalculatedSpeedMoy / m_SpeedValue;
        if (0.9 < Refresh && Refresh < 1.1) {
          SpeedCalculated = m_SpeedValue;
          SpeedPlayer = m_SpeedValue;
        }
        else if (-0.9 > Refresh && Refresh > -1.1) {
          SpeedCalculated = m_SpeedValue;
          SpeedPlayer = m_SpeedValue;
        }
        else {
          SpeedCalculated =m_CalculatedSpeedMoy;
          SpeedPlayer = m_SpeedValue;
        }
        s_TimeCodeValue.TOD.Value.SetValue(m_TimeCodeValue.TOD.Value);
        s_TimeCodeValue.USR.Value.SetValue(m_TimeCodeValue.USR.Value);
        try {
          double LoopCountTime = m_Counter.StopCounter();
          this.m_Counter.StartCounter();
          // Ticks are the elapsed time divided by 10 and rounded, never below 1; for example, 53
          // gives 5.
          LoopCount = System.Convert.ToInt32(LoopCountTime / 10.0);
          if (LoopCount == 0)
            LoopCount = 1;
        }
        catch (Exception) {
          LoopCount = 1;
        }
        // Any reported speed below 0.1, including negative speeds, holds the estimate at the
        // reported code instead of stepping it.
        if (SpeedPlayer < 0.1) {
          m_CurrentTimeCodeValue.TOD.Value.SetValue(s_TimeCodeValue.TOD.Value);
          m_CurrentTimeCodeValue.USR.Value.SetValue(s_TimeCodeValue.USR.Value);
          s_CurrentTimeCode.TOD.Value.SetValue(m_CurrentTimeCodeValue.TOD.Value);
          s_CurrentTimeCode.USR.Value.SetValue(m_CurrentTimeCodeValue.USR.Value);
        }
        else {
          // Gap between reported code and estimate, taken before this tick's step, for use by the
          // recalibration below.
          FirstRefresh = s_TimeCodeValue.TOD.Value - m_CurrentTimeCodeValue.TOD.Value;
          // Frames to advance are 50 per thousand for PAL and 60 otherwise, times speed and ticks.
          // For example, PAL at speed 1 with 5 ticks gives 0.25; the fraction the long cast leaves
          // is carried to the next step.
          if (m_TimeCodeValue.TOD.Value.VideoFormat == CIPRemoteConstants.LSM_Video.VIDEO_PAL)
            LoopCountdouble = 50 * SpeedCalculated * LoopCount / 1000.0;
          else
            LoopCountdouble = 60 * SpeedCalculated * LoopCount / 1000.0;
          LoopCountdouble += m_SpeedFraction;
          // Carry example: 0.25 per tick leaves a fraction until the fourth tick reaches 1.0,
          // which advances one frame and resets the carry to 0.
          m_SpeedFraction = LoopCountdouble - (long)LoopCountdouble;
          m_CurrentTimeCodeValue.TOD.Value += (long)LoopCountdouble;
          s_CurrentTimeCode.TOD.Value.SetValue(m_CurrentTimeCodeValue.TOD.Value);

          m_CurrentTimeCodeValue.USR.Value += (long)LoopCountdouble;
          s_CurrentTimeCode.USR.Value.SetValue(m_CurrentTimeCodeValue.USR.Value);

          if (m_Recalibrate) {
            m_Recalibrate = false;
            // A gap under 2 frames between the reported and the estimated timecode is closed by
            // half (rounded away from zero) on each recalibration. A larger gap snaps the estimate
            // to the reported value.
            if (Math.Abs(FirstRefresh) < 2) {
              // A gap of 1 frame gives Round(0.5) = 1, so it is closed in one recalibration.
              m_CurrentTimeCodeValue.TOD.Value += (long)Math.Round(FirstRefresh / 2.0, MidpointRounding.AwayFromZero);
              m_CurrentTimeCodeValue.USR.Value += (long)Math.Round(FirstRefresh / 2.0, MidpointRounding.AwayFromZero);
            }
            else {
              m_CurrentTimeCodeValue.TOD.Value.SetValue(s_TimeCodeValue.TOD.Value);
                m_CurrentTimeCodeValue.USR.Value.SetValue(s_TimeCodeValue.USR.Value);
            }
          }
        }
        // In the moving branch the scratch code was filled before recalibration, so a correction
        // shows only from the next tick.
        m_TC_Calculated.TOD.Value.SetValue(s_CurrentTimeCode.TOD.Value);
        m_TC_Calculated.USR.Value.SetValue(s_CurrentTimeCode.USR.Value);
      }
      catch (System.Threading.ThreadAbortException) {
      }
      catch (Exception ex) {
        Log.CLog.Log.AddException(s_LogType, ex);
        m_CurrentTimeCodeValue.TOD.Value.SetValue(m_TimeCodeValue.TOD.Value);
        m_TC_Calculated.TOD.Value.SetValue(m_TimeCodeValue.TOD.Value);
        m_CurrentTimeCodeValue.USR.Value.SetValue(m_TimeCodeValue.USR.Value);
        m_TC_Calculated.USR.Value.SetValue(m_TimeCodeValue.USR.Value);
      }
    }
    #endregion Methods
  }
}
