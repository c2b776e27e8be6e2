using System;
using RenlaNix;
using CLog = Log.CLog;

namespace TimeLine_Engine
{
    /// <summary>
    /// The edit-to-air buttons of the view, as the controller sets them through ITLEView: they go
    /// to the view's edit-to-air panel.
    /// </summary>
    public partial class TleView
    {
        public void SetButton(bool _playOrPause, bool _enabledOrChecked, bool _value)
        {
            try
            {
                if (m_E2APanel != null)
                    m_E2APanel.SetButton(_playOrPause, _enabledOrChecked, _value);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void CheckButtonColors(CIPRemoteConstants.LsmChannelImgMode _imgMode)
        {
            try
            {
                if (m_E2APanel != null)
                {
                    m_E2APanel.SetLsmChannelImgMode(_imgMode);
                    m_E2APanel.CheckButtonColors();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>The undo and redo buttons of the edit panel; ignored while the mouse is locked.</summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_LockMouse) return;
                if (!m_withBorder) RaiseControlClick();
                m_controller.ITimeLineController.Undo();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnRedo_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_LockMouse) return;
                if (!m_withBorder) RaiseControlClick();
                m_controller.ITimeLineController.Redo();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
