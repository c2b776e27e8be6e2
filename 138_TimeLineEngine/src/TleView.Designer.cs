using System;
using System.Drawing;
using System.Windows.Forms;

namespace TimeLine_Engine
{
	public partial class TleView : System.Windows.Forms.UserControl, TimeLine.ITimeLineChild, TleDataClasses.ITLEView
	{
        private void debugToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string tag = "";
            ToolStripMenuItem tsmiClicked = null;
            bool chk = false;


            try
            {
                if (e.ClickedItem is ToolStripMenuItem)
                {
                    tsmiClicked = (ToolStripMenuItem)e.ClickedItem;
                    if (((ToolStripMenuItem)e.ClickedItem).Tag != null && ((ToolStripMenuItem)e.ClickedItem).Tag is string)
                    {
                        tag = (string)tsmiClicked.Tag;
                    }
                    else
                    {
                        tag = "";
                    }

                    if (tag == DebugClass.TOOLTIPS.ToString())
                    {
                        chk = DebugStatus.SwitchFlag(DebugClass.TOOLTIPS); 
                        tsmiClicked.Checked = chk;
                    }
                    if (tag == DebugClass.STANDARDCONSOLE.ToString())
                    {
                        chk = DebugStatus.SwitchFlag(DebugClass.STANDARDCONSOLE);
                        tsmiClicked.Checked = chk;
                    }

                    if (tag == DebugClass.LASTNOTIFICATIONS.ToString())
                    {
                        chk = DebugStatus.SwitchFlag(DebugClass.LASTNOTIFICATIONS); 
                        tsmiClicked.Checked = chk;

                    }

                    if (tag == DebugClass.AUDIOLEVEL.ToString())
                    {
                        chk = DebugStatus.SwitchFlag(DebugClass.AUDIOLEVEL);  
                        tsmiClicked.Checked = chk;

                    }


                    if (tag == "RELOADFROMXT")
                    {
                        m_controller.ITimeLineController.ReloadFromXT();
                    }

                    if (tsmiClicked == dEBUGshowChecksumsToolStripMenuItem)
                    {
                        UInt64 checksumXT;
                        UInt64 checksumDB;

                        m_controller.ITimeLineController.performCheckSumDBXT(out checksumXT, out checksumDB);

                        UInt64 checksumGUI = m_controller.getCheckSum();

                        UInt64 checksumTrack;
                        String text = "";
                        text += "Checksum XT\t: " + checksumXT.ToString() + " (0x" + checksumXT.ToString("X") + ")\n";
                        text += "Checksum DB\t: " + checksumDB.ToString() + " (0x" + checksumDB.ToString("X") + ")\n";
                        text += "Checksum GUI\t: " + checksumGUI.ToString() + " (0x" + checksumGUI.ToString("X") + ")\n";

                        text += "\nChecksums per track\n";
                        foreach (TleDataClasses.TleTrack track in m_model.TimeLine.TrackList)
                        {
                            checksumTrack = m_controller.getCheckSum(track);

                            text += "track " + track.Num + ": " + checksumTrack.ToString() + " (0x" + checksumTrack.ToString("X") + ")\n";
                        }

                        System.Windows.Forms.MessageBox.Show(text);
                    }

                    if (tsmiClicked == dEBUGshowStatusToolStripMenuItem)
                    {
                        dEBUGshowStatusToolStripMenuItem.Checked = !dEBUGshowStatusToolStripMenuItem.Checked;
                        m_controller.ITimeLineController.SetStatusDBIntegrity(dEBUGshowStatusToolStripMenuItem.Checked);
                    }

                    if (tsmiClicked == dEBUGshowLatestChecksumDiffsToolStripMenuItem)
                    {
                        dEBUGshowLatestChecksumDiffsToolStripMenuItem.Checked = !dEBUGshowLatestChecksumDiffsToolStripMenuItem.Checked;

                        dEBUGtextBoxChecksumDiffDBGUI.Visible = !dEBUGtextBoxChecksumDiffDBGUI.Visible;
                        dEBUGtextBoxChecksumDiffXTDB.Visible = !dEBUGtextBoxChecksumDiffXTDB.Visible;
                    }

                    if (tsmiClicked == DEBUGcommitTLforE2AToolStripMenuItem)
                    {
                        m_controller.ITimeLineController.Commit();
                    }

                    if (tsmiClicked == dEBUGblinkE2AToolStripMenuItem)
                    {
                        dEBUGblinkE2AToolStripMenuItem.Checked = !dEBUGblinkE2AToolStripMenuItem.Checked;
                        m_E2APanel.SetCommitButtonState((dEBUGblinkE2AToolStripMenuItem.Checked) ? TimeLine.E2APanel.E2ACommitButtonState.COMMITED : TimeLine.E2APanel.E2ACommitButtonState.COMMIT);
                    }

                    if (tsmiClicked == DEBUGprocessCommitedTLToolStripMenuItem)
                    {
                        m_controller.ProcessTimeLine();
                        RedrawTimeLineAndTracks();
                        Render();
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        private void dEBUGshowSpecialInfoOnBlocksToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem tsmiClicked = null;

            try
            {
                if (e.ClickedItem is ToolStripMenuItem)
                {
                    tsmiClicked = (ToolStripMenuItem)e.ClickedItem;

                    if (tsmiClicked.Checked)
                    {
                        tsmiClicked.Checked = false;
                        dEBUGshowSpecialInfoOnBlocksToolStripMenuItem.Tag = null;
                    }
                    else
                    {
                        foreach (ToolStripMenuItem item in dEBUGshowSpecialInfoOnBlocksToolStripMenuItem.DropDownItems)
                        {
                            item.Checked = item == tsmiClicked;
                        }

                        dEBUGshowSpecialInfoOnBlocksToolStripMenuItem.Tag = tsmiClicked.Tag;
                    }
                }

                RedrawTimeLineAndTracks();
                Render();
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        public Boolean DEBUGGetChecked(String _name)
        {
            ToolStripMenuItem item;

            try
            {
                foreach (ToolStripItem itemTree in debugToolStripMenuItem.DropDownItems)
                {
                    if (itemTree is ToolStripMenuItem)
                    {
                        item = (ToolStripMenuItem)itemTree;

                        if (item.Name == _name)
                        {
                            return item.Checked;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

            return false;
        }

        public void SetChecksumDiffs(UInt64 _xtdb, Int64 _dbgui)
        {
            try
            {
                dEBUGtextBoxChecksumDiffXTDB.Text = _xtdb.ToString();
                dEBUGtextBoxChecksumDiffDBGUI.Text = _dbgui.ToString();
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }



        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (timerScroll.Enabled)
                {
                    timerScroll.Stop();
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        #region ITimeLineChild Members

        public Bitmap CreateThumb(Image _bmp, int _width, float _imageRatio, Boolean _border)
        {
            return null;
        }

        #endregion

        #region ILockFormChild Members

        public void LockFormDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            panelRender_DragDrop(sender, e);
        }

        public void LockFormDragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            panelRender_DragEnter(sender, e);
        }

        public void LockFormDragLeave(object sender, EventArgs e)
        {
            panelRender_DragLeave(sender, e);
        }

        public void LockFormDragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            panelRender_DragOver(sender, e);
        }

        #endregion
    }
}
