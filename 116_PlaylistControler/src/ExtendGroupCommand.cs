/*
 * Undoable playlist command that adds a list of playlist elements to the group with the given
 * Guid. Execute passes the stored list, the group Guid, the loop id and the operation group Guid
 * to PlaylistXT.Command_ExtendGroup and returns its result. Undo builds an UnExtendGroupCommand
 * from the same values, so the undo step works on the same elements and group.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using CAVSP;

namespace PlaylistControler
{
    class ExtendGroupCommand : PlaylistCommand
    {
        private Guid m_GroupGuid;
        /// <summary>
        /// Playlist courante
        /// </summary>
        private PlaylistXT m_plXT;
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }
        /// <summary>
        /// The constructor replaces this list with the caller's own list, not a copy. Later changes
        /// to that list are therefore seen by Execute and by the undo command.
        /// </summary>
        private List<PlaylistCtrlPlaylistElem> m_PlaylistElems = new List<PlaylistCtrlPlaylistElem>();
        /// <summary>
        /// The constructor always overwrites this with the caller's value. That value goes
        /// unchanged to both Command_ExtendGroup and UnExtendGroupCommand.
        /// </summary>
        private Int32 m_AppenLoopID = -1;

        /// <summary>
        /// Constructeur
        /// </summary>
        public ExtendGroupCommand(PlaylistXT plXT,
                                  List<PlaylistCtrlPlaylistElem> _PlaylistElems,
                                  Guid _GroupGuid,
                                  Guid _OperationGroupGuid,
                                  Int32 _AppenLoopID)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_PlaylistElems = _PlaylistElems;
                m_GroupGuid = _GroupGuid;
                m_AppenLoopID = _AppenLoopID;

                m_plXT = plXT;
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
        }
        /// <summary>
        /// Undo
        /// </summary>
        public override UndoManager.Command Undo()
        {
            UnExtendGroupCommand Command = new UnExtendGroupCommand(m_plXT, m_PlaylistElems, m_GroupGuid, m_OperationGroupGuid, m_AppenLoopID);
            return Command;
        }
        /// <summary>
        /// Execute
        /// </summary>
        public override bool Execute()
        {
            return m_plXT.Command_ExtendGroup(m_PlaylistElems, m_GroupGuid, m_AppenLoopID, m_OperationGroupGuid);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            try
            {
                // If building the text throws, the exception is logged and an empty string is
                // returned instead.
                return "Extend group " + m_GroupGuid.ToString();
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(m_LogType, exp);
            }
            return "";
        }
        //CAV
        #region Connexion au serveur
        public override void XTCommand(CAVSP.CAVSP _cAVSP, Int32 _userID, UInt32 _rout)
        {
        }
        #endregion
    }
}
