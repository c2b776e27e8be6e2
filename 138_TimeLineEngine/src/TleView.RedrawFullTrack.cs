/*
 * Redraws one full track by running I_RedrawFullTrack on the thread that owns m_DrawControl. The
 * one-argument overload uses the stored m_FullTrackMode instead of a caller-supplied mode.
 * Exceptions are logged and turn into false.
 */
using System;
using System.Windows.Forms;

using TimeLine;
using TimeLineObjects;
using TleDataClasses;
using ScreenManager;
using IpdDataObject;
using CLog = Log.CLog;
using LorviDor;



namespace TimeLine_Engine
{
    public partial class TleView : UserControl, ITimeLineChild, ITLEView
    {
        #region Interface implementation

        public bool RedrawFullTrack(int _track, TleDataClasses.TleFullTrackMode _mode)
        {
            bool success = false; 
            try
            {
                // Invoke blocks until I_RedrawFullTrack finishes, then returns its result boxed as
                // object, hence the cast to bool.
                success = (bool)m_DrawControl.Invoke(new TleDataClasses.Delegates.m_FullTrackDel(I_RedrawFullTrack),
                    new object[] { _track, _mode });  
            }
            catch (Exception ex)
            {
                // Invoke failures and redraw exceptions both end here.
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }

            return success;
        }

        public bool RedrawFullTrack(int _track)
        {
            bool success = false;
            try
            {
                // Mode is read from m_FullTrackMode when this call is made.
                success = (bool)m_DrawControl.Invoke(new TleDataClasses.Delegates.m_FullTrackDel(I_RedrawFullTrack),
                    new object[] { _track, m_FullTrackMode });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }

            return success;
        }

        #endregion
    }
}
