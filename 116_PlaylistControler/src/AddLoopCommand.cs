/*
 * Adds a loop over a span of playlist elements with a run count, and can build the command that
 * takes the loop away again. Execute asks a ganged-playlist manager, built from this playlist's
 * ID, for the elements that match the stored first and last element GUIDs. It then calls
 * Command_AddLoop on the PlaylistXT with the matches for this playlist, which also fills m_ticket.
 * Undo reads the loop ID that the first element now carries, so it gives a useful result only
 * after Execute has run. Exceptions are logged, and Execute then returns false.
 */
using System;
using System.Collections.Generic;
using Log.CLog;
using CLog = Log.CLog;
using IpdDataObject;
using UndoManager;
using ErrorManager;
using CAVSP;
using MagicManager;

namespace PlaylistControler
{
    public class AddLoopCommand : PlaylistCommand
    {
        private IpdDataObject.PlaylistCtrlPlaylistElem m_PlaylistElemFirst = new IpdDataObject.PlaylistCtrlPlaylistElem();

        private IpdDataObject.PlaylistCtrlPlaylistElem m_PlaylistElemLast = new IpdDataObject.PlaylistCtrlPlaylistElem();

        private int m_ElemIDFirst = 0;

        private int m_ElemIDLast = 0;

        private PlaylistXT m_plXT = null;

        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }

        private ushort m_nbRunLoop;

        private bool m_ExecuteForAllGang = false;

        #region Constructor

        /// <summary>
        /// Only stores the arguments and resets m_ticket to 0. No lookup happens until Execute.
        /// </summary>
        public AddLoopCommand(PlaylistXT plXT, PlaylistCtrlPlaylistElem _PlaylistElemFirst, PlaylistCtrlPlaylistElem _PlaylistElemLast, ushort nbRunLoop, Guid _OperationGroupGuid, bool _ExecuteForAllGang)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_PlaylistElemFirst = _PlaylistElemFirst;
                m_PlaylistElemLast = _PlaylistElemLast;
                m_plXT = plXT;
                m_nbRunLoop = nbRunLoop;
                m_ticket = 0;
                m_ExecuteForAllGang = _ExecuteForAllGang;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion


        #region UndoManageInterface implementation



        /// <summary>
        /// Finds the playlist's current copy of the first element by ElemGuid and takes its IDLoop.
        /// If no element matches, 0 is passed on. The RemoveLoopCommand keeps the same operation
        /// group GUID.
        /// </summary>
        public override Command Undo()
        {
            Int32 elem = 0;
            foreach (PlaylistCtrlPlaylistElem EL in m_plXT.PlaylistItem.PlaylistElems)
            {
                if (EL.ElemGuid.Value == m_PlaylistElemFirst.ElemGuid.Value)
                {
                    elem = (int)EL.IDLoop.Value;
                    break;
                }
            }
            return new RemoveLoopCommand(m_plXT, m_PlaylistElemFirst, m_PlaylistElemLast, elem, m_OperationGroupGuid);
        }



        #endregion



        #region Command Implementation

        public override bool Execute()
        {
            try
            {
                MagicManager.GangedPlaylistManager gManager = new GangedPlaylistManager(m_plXT.PlaylistItem.ID.Value);

                if (gManager != null)
                {
                    PlaylistCtrlPlaylistElem FristElemOnAllPlaylist = null;
                    PlaylistCtrlPlaylistElem LastElemOnAllPlaylist = null;

                    // Both dictionaries are read by playlist ID, so each is expected to map a
                    // playlist ID to the element that matches the given GUID in that playlist.
                    Dictionary<int, PlaylistCtrlPlaylistElem> dicFirst = gManager.GetCorrespondingElemForAllPlaylist(m_PlaylistElemFirst.ElemGuid.Value);
                    Dictionary<int, PlaylistCtrlPlaylistElem> dicLast = gManager.GetCorrespondingElemForAllPlaylist(m_PlaylistElemLast.ElemGuid.Value);

                    // Both ends must resolve in this playlist. If either lookup fails, no loop is
                    // added and Execute returns false.
                    if (dicFirst.TryGetValue(m_plXT.PlaylistItem.ID.Value, out FristElemOnAllPlaylist) && dicLast.TryGetValue(m_plXT.PlaylistItem.ID.Value, out LastElemOnAllPlaylist))
                    {
                        // Whatever Command_AddLoop returns becomes the result of Execute.
                        return m_plXT.Command_AddLoop(FristElemOnAllPlaylist, LastElemOnAllPlaylist, m_nbRunLoop, out m_ticket);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Builds the label from the ID members of both stored elements. Any exception is logged,
        /// and an empty string is returned.
        /// </summary>
        public override string ToString()
        {
            try
			{
                return "Add Loop From " + m_PlaylistElemFirst.ID + "To " + m_PlaylistElemLast.ID;
			}
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return "";
        }


        #endregion
        #region Plugin Command implementation

        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
        }
        #endregion

    }
}
