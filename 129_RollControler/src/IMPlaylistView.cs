/*
 * Declares what a playlist view offers its controlling code: repainting for a playlist item,
 * reporting selected rows, building grid columns, menu setup, and responses to player, capacity,
 * lock, progress and waiting-state changes.
 */
using System.Collections.Generic;

namespace RollControler
{
    public interface IMPlaylistView
    {
        void RepaintMPlaylist(IpdDataObject.PlaylistItem _playlist);
        void LinkedPlayerChanged(List<IpdDataObject.PlayerItem> _players);
        List<int> getClipListSelectedRows();        
        LorviDor.IpdDataGridView MPlaylistDataGrid { get; }
        /// <summary>
        /// Column layout is passed in as a single parameter string, not as typed column
        /// definitions.
        /// </summary>
        void InitColumnMPlaylistDatagrid(string oGridParams);
        bool IsRollGroupAlreadyAssigned(byte _roll_group_id);
        void ResetMenu(int _SelectedColumnIndex, bool _DisplayInsertLive);
        void SetLoopMenu();
    
        void RefreshWindowSize();
        void ActivateView();
        void CapacityChanged(CRollControler.COnAirElem cOnAirElem);
        void RemovePlaylistFromView();
        void LockChanged(PlayerControler.LockType _LockType);
        void setOnlineProgressBar(int _percentage);
        void WaitingIconeSatusChanged(bool _Running);
    }
}
