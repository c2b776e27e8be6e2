/*
 * Redraws one track by refreshing the E2A panel, then running I_RedrawTrack on the draw control's
 * thread and returning its result.
 */
using System;
using System.Windows.Forms;

namespace TimeLine_Engine
{
    public partial class TleView : UserControl, TimeLine.ITimeLineChild, TleDataClasses.ITLEView
    {
        public bool RedrawTrack(int _track)
        {
            try
            {
                m_E2APanel.RedrawPanel();
                Control drawControl = m_DrawControl;
                TleDataClasses.Delegates.m_IntBoolDel redrawDelegate = new TleDataClasses.Delegates.m_IntBoolDel(I_RedrawTrack);
                // Invoke blocks until I_RedrawTrack finishes on the control's UI thread, so its
                // boolean result can be returned directly.
                return (bool)drawControl.Invoke(redrawDelegate, new object[] { _track });
            }
            catch (Exception ex)
            {
                // Any exception from the panel refresh or the invoke is logged and reported as
                // false.
                Log.CLog.Log.AddException(m_LogType, ex);
                return false;
            }
        }
    }
}
