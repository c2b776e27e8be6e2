/*
 * Shows an array of clip summaries in a grid, one row per clip, and lets a caller step through the
 * grid and read back the highlighted clip. The constructor stores the array and the mode, then
 * calls UpdateClipList to build the rows. Each row's Tag holds its summary, which GetSelectedClip
 * returns. SelectNext and SelectPrevious hand their work to the private I_ methods through
 * DoBeginInvoke. Every method catches its own exceptions and logs them with log type 49 instead of
 * throwing.
 */
using System;
using System.Windows.Forms;

namespace ShuttlePro
{
    public partial class frmLastClip: Form
    {
        #region Methodes

        #region Selection
        /// <summary>
        /// Rebuilds the rows from m_ClipList. When the array is null, the existing rows stay as
        /// they are. The first column depends on the mode: PlayList shows ClipName, LibCliOuth
        /// shows LouthID, LibVar shows VarID, and any other mode leaves the column as an empty
        /// string.
        /// </summary>
        public void UpdateClipList()
        {
            try
            {
               
                if (m_ClipList != null)
                {
                    // Clearing first keeps row index i equal to array index i, which the Rows[i]
                    // writes below depend on.
                    this.datagridViewClipList.Rows.Clear();
                    for (int i = 0; i < m_ClipList.Length; i++)
                    {
                        string displayText = "";
                        if(m_modeId == Settings.CSettingList.ModeId.PlayList)
                        { 
                            displayText = m_ClipList[i].ClipName;
                        }
                        else if (m_modeId == Settings.CSettingList.ModeId.LibCliOuth)
                        {
                            displayText = m_ClipList[i].LouthID;
                        }
                        else if (m_modeId == Settings.CSettingList.ModeId.LibVar)
                        {
                            displayText = m_ClipList[i].VarID;
                        }
                        this.datagridViewClipList.Rows.Add();
                        this.datagridViewClipList.Rows[i].Cells[0].Value = displayText;
                        this.datagridViewClipList.Rows[i].Cells[0].Style = new System.Windows.Forms.DataGridViewCellStyle();
                        this.datagridViewClipList.Rows[i].Cells[1].Value = m_ClipList[i].DisplayLsmKey;
                        this.datagridViewClipList.Rows[i].Cells[2].Value = m_ClipList[i].SourceName;
                        // Keeping the summary object in Tag lets GetSelectedClip return it
                        // directly, with no lookup by index.
                        this.datagridViewClipList.Rows[i].Tag = m_ClipList[i];
                    }
                }
            }
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Only queues I_SelectNext, so the selection has not yet moved when this returns.
        /// </summary>
        public void SelectNext()
        {
            // On le fait dans le thread d'IHM
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(
                    new RenlaNix.CCShowDelegate.DelegateDo(I_SelectNext));
            }
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
        }
        /// <summary>
        /// In full-row selection mode, setting CurrentCell moves the selection. The move wraps:
        /// with 5 rows and row 4 selected, the selection goes to row 0. With no selection, row 0 is
        /// chosen. If the grid is empty, the Rows[0] access throws and the exception is logged.
        /// </summary>
        private void I_SelectNext()
        {
            try
            {
                if (this.datagridViewClipList.SelectedRows.Count == 1)
                {
                    if (this.datagridViewClipList.SelectedRows[0].Index < this.datagridViewClipList.Rows.Count - 1)
                    {
                        this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[this.datagridViewClipList.SelectedRows[0].Index + 1].Cells[0];
                    }
                    else
                    {
                        this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[0].Cells[0];
                    }
                }
                else if (this.datagridViewClipList.SelectedRows.Count == 0)
                {
                    this.datagridViewClipList.Rows[0].Selected = true;
                    this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[0].Cells[0];
                }
            }
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
        }

        public void SelectPrevious()
        {
            // On le fait dans le thread d'IHM
            try
            {
            RenlaNix.StaticMatrixFunction.DoBeginInvoke(
                    new RenlaNix.CCShowDelegate.DelegateDo(I_SelectPrevious));
            }
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Mirrors I_SelectNext: with 5 rows and row 0 selected, the selection wraps to row 4. With
        /// no selection, it starts at row 0, not the last row.
        /// </summary>
        private void I_SelectPrevious()
        {
            try
            {
                if (this.datagridViewClipList.SelectedRows.Count == 1)
                {
                    if (this.datagridViewClipList.SelectedRows[0].Index > 0)
                    {
                        this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[this.datagridViewClipList.SelectedRows[0].Index - 1].Cells[0];
                    }
                    else
                    {
                        this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[this.datagridViewClipList.Rows.Count - 1].Cells[0];
                    }
                }
                else if (this.datagridViewClipList.SelectedRows.Count == 0)
                {
                    this.datagridViewClipList.Rows[0].Selected = true;
                    this.datagridViewClipList.CurrentCell = this.datagridViewClipList.Rows[0].Cells[0];
                }
            }
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// MultiSelect is off, so the count is 0 or 1. The method returns null when nothing is
        /// selected or when the cast fails and is logged.
        /// </summary>
        public PlayerControler.CClipSummary GetSelectedClip()
        {
            try
            {
                if (this.datagridViewClipList.SelectedRows.Count == 1)
                {
                    return ((PlayerControler.CClipSummary)this.datagridViewClipList.SelectedRows[0].Tag);
                }
            }
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
            return null;
        }

        /// <summary>
        /// After this, SelectedRows.Count is 0, so the next SelectNext or SelectPrevious restarts
        /// at row 0.
        /// </summary>
        public void ClearSelection()
        {
            try
            {
                if (this.datagridViewClipList.SelectedRows.Count == 1)
                {
                    this.datagridViewClipList.SelectedRows[0].Selected = false;
                }
            }
            catch (System.Exception Exc)
            {
                Log.CLog.Log.AddException(m_LogType, Exc);
            }
        }
        #endregion
        #endregion
    }
}
