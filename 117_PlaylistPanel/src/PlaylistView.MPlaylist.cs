using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdDataObject;
using RollControler;

namespace PlaylistPanel
{
    /// <summary>
    /// The playlist panel as the M-Playlist (AB roll) view: opened for a roll group, it is driven by
    /// a CRollControler, which shares the panel's grid, menus and indicators with its players.
    /// </summary>
    public partial class PlaylistView : IMPlaylistView
    {
        private CRollControler m_RollControler;

        /// <summary>
        /// Shows the playlist of roll group _GroupRollID (IMatrix.DoOpenMPlaylist): the panel's
        /// CRollControler links the group's players.
        /// </summary>
        public void OpenMPlaylist(byte _GroupRollID)
        {
            try
            {
                if (m_RollControler == null)
                {
                    m_RollControler = new CRollControler(this);
                    m_RollControler.WakeUp();
                    m_RollControler.InitMPlaylistGrid();
                }
                m_RollControler.LinkToRollGroupID(_GroupRollID);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public LorviDor.IpdDataGridView MPlaylistDataGrid { get { return clipListDataGrid; } }
        public void RepaintMPlaylist(PlaylistItem _playlist) { repaintClipList(_playlist); }
        public void ResetMenu(int _SelectedColumnIndex, bool _DisplayInsertLive) { resetMenu(_SelectedColumnIndex, _DisplayInsertLive); }
        public void RemovePlaylistFromView() { PlaylistDeleted(); }
        public void RefreshWindowSize() { BeginUI(new DelegateVoidVoid(PerformLayout)); }
        void IMPlaylistView.ActivateView() { ActivateView(); }
        public void InitColumnMPlaylistDatagrid(string oGridParams) { InitColumnClipListDatagrid(oGridParams); }

        public void LinkedPlayerChanged(List<PlayerItem> _players)
        {
            List<string> names = new List<string>();
            if (_players != null)
                foreach (PlayerItem player in _players)
                    names.Add(player.DefaultName.Value);
            setConnectedChannel(string.Join(" / ", names.ToArray()));
        }

        /// <summary>True when another open M-Playlist panel already shows roll group _roll_group_id.</summary>
        public bool IsRollGroupAlreadyAssigned(byte _roll_group_id)
        {
            foreach (PlaylistView view in ComponentManager.CComponentManager.componentManager.GetAllIChildFormFromType<PlaylistView>())
            {
                if (!ReferenceEquals(view, this) && view.m_RollControler != null && view.m_RollControler.CurrentRollGroupID == _roll_group_id)
                    return true;
            }
            return false;
        }

        /// <summary>Remaining time of the element on one of the roll players, shown in the break box.</summary>
        public void CapacityChanged(CRollControler.COnAirElem cOnAirElem)
        {
            if (cOnAirElem.RemainingTime != null)
                setTcBreakBox(cOnAirElem.RemainingTime);
        }

        /// <summary>
        /// Column layout "Name|Visible|Width||Name|Visible|Width..." in display order, as GetLayout
        /// and SaveColumnGridState write it.
        /// </summary>
        private void InitColumnClipListDatagrid(string _columnState)
        {
            string[] columns = _columnState.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < columns.Length; i++)
            {
                string[] values = columns[i].Split('|');
                DataGridViewColumn column;
                bool visible;
                int width;
                if (values.Length < 3 || (column = clipListDataGrid.Columns[values[0]]) == null)
                    continue;
                if (bool.TryParse(values[1], out visible))
                    column.Visible = visible;
                if (int.TryParse(values[2], out width) && width > 0)
                    column.Width = width;
                column.DisplayIndex = Math.Min(i, clipListDataGrid.Columns.Count - 1);
            }
        }

        /// <summary>Stores the column layout of the clip list as the user's ClipListGridParams.</summary>
        private void SaveColumnGridState()
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn column in clipListDataGrid.Columns)
                    columns.Add(column);
                columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
                List<string> state = new List<string>();
                foreach (DataGridViewColumn column in columns)
                    state.Add(column.Name + "|" + column.Visible + "|" + column.Width);

                db = new CIpRemoteDb.CIpRemoteDb("SaveColumnClipListGridState", m_LogType);
                int affectedRows;
                db.Update(out affectedRows, "UPDATE UserParams SET ClipListGridParams=@1 WHERE UserID=@2", string.Join("||", state.ToArray()), UserManager.CUserManager.UserManager.UserID);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (db != null)
                    db.Destroy();
            }
        }
    }
}
