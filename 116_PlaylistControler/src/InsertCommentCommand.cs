/*
 * Inserts one comment element into a playlist next to a target element, as an undoable playlist
 * command. The constructor stores a clone of the given element and the placement flags. Execute
 * first decides whether the comment joins a loop by looking at the target element and the one
 * before it. It then passes the element to Command_InsertComment on the shared PlaylistXT. Undo
 * wraps the same stored element in a RemoveCommentCommand, so the loop values Execute wrote onto
 * it are what the removal sees.
 */
using System;
using PlaylistControler;
using static RenlaNix.CIPRemoteConstants;

namespace PlaylistControler
{
    /// <summary>
    /// La command d'inserer un Comment sur la playlist
    /// </summary>
    public class InsertCommentCommand : PlaylistCommand
    {
        #region members

        /// <summary>
        /// Clone of the caller's element, so the caller's copy is not touched; Execute overwrites
        /// its IDLoop and NbRunLoop before insertion.
        /// </summary>
        private IpdDataObject.PlaylistCtrlPlaylistElem m_PlaylistElem;
        private PlaylistXT m_plXT;

        /// <summary>
        /// Element the comment is placed against; when it is Guid.Empty no match is searched and
        /// the comment always ends up outside any loop.
        /// </summary>
        private Guid m_RelativeElemGuid;
        private bool m_AddIntoGroup;
        private bool m_AddIntoLoop;


        #endregion

        #region properties
        public Guid RelativeElemGuid
        {
            get { return m_RelativeElemGuid; }
            set { m_RelativeElemGuid = value; }
        }

        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }


        public IpdDataObject.PlaylistCtrlPlaylistElem PlaylistElem
        {
            get { return m_PlaylistElem; }
        }
        #endregion

        #region constructor

        public InsertCommentCommand(
            PlaylistXT plXT,
            IpdDataObject.PlaylistCtrlPlaylistElem _PlaylistElem,
            Guid _RelativeElemGuid,
            bool _AddIntoGroup,
            bool _AddIntoLoop,
            Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_plXT = plXT;
                m_PlaylistElem = (IpdDataObject.PlaylistCtrlPlaylistElem)_PlaylistElem.Clone();

                m_RelativeElemGuid = _RelativeElemGuid;
                m_AddIntoGroup = _AddIntoGroup;
                m_AddIntoLoop = _AddIntoLoop;

                // A comment not meant for a group loses the group id it came with, so it is not
                // inserted as a group member.
                if (!m_AddIntoGroup && m_PlaylistElem.IsInGroupID != 0)
                {
                    m_PlaylistElem.IsInGroupID.Value = 0;
                }
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }
        }

        #endregion

        #region operations

        public override UndoManager.Command Undo()
        {
            // The removal targets the stored clone, not the caller's original element.
            RemoveCommentCommand undoCommand = new RemoveCommentCommand(m_plXT, m_PlaylistElem, m_OperationGroupGuid);
            return undoCommand;
        }

        public override bool Execute()
        {
            bool bShiftLoopElem = false;
            bool bSrcFound = false;

            // The scan does not stop at the match; it runs over the whole playlist.
            for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
            {
                if (m_RelativeElemGuid != Guid.Empty && m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_RelativeElemGuid)
                {
                    bSrcFound = true;

                    // The target sits strictly inside a loop, neither its first nor its last
                    // element, so the comment inherits that loop. For example, the third element
                    // of a five-element loop with id 7 gives the comment IDLoop 7 and that loop's
                    // run count.
                    if (m_plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0 && ((!m_plXT.PlaylistItem.PlaylistElems[i].Value.IsLastElemOfLoop.Value && !m_plXT.PlaylistItem.PlaylistElems[i].Value.IsFirstElemOfLoop.Value)))
                    {
                        m_PlaylistElem.IDLoop.Value = m_plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                        m_PlaylistElem.NbRunLoop.Value = m_plXT.PlaylistItem.PlaylistElems[i].Value.NbRunLoop.Value;
                        bShiftLoopElem = true;
                    }
                    else if (i > 0 && (m_plXT.PlaylistItem.PlaylistElems[i - 1].Value.IDLoop.Value > 0 && (!m_plXT.PlaylistItem.PlaylistElems[i - 1].Value.IsLastElemOfLoop.Value && !m_plXT.PlaylistItem.PlaylistElems[i - 1].Value.IsFirstElemOfLoop.Value) ||
                        (m_plXT.PlaylistItem.PlaylistElems[i - 1].Value.IsFirstElemOfLoop.Value && m_plXT.PlaylistItem.PlaylistElems[i].Value.IsLastElemOfLoop.Value))) // on legacy, if previous loop is only 1 element, it is a group
                    {
                        // Otherwise the loop comes from the preceding element. This happens when
                        // that element is mid-loop, or when it opens a loop and the target closes
                        // one.
                        m_PlaylistElem.IDLoop.Value = m_plXT.PlaylistItem.PlaylistElems[i - 1].Value.IDLoop.Value;
                        m_PlaylistElem.NbRunLoop.Value = m_plXT.PlaylistItem.PlaylistElems[i - 1].Value.NbRunLoop.Value;
                        bShiftLoopElem = true;
                    }
                }
            }
            // With no matching target or no loop to join, both loop fields are reset to 0 so the
            // comment sits outside every loop.
            if (!bSrcFound || !bShiftLoopElem)
            {
                m_PlaylistElem.IDLoop.Value = 0;
                m_PlaylistElem.NbRunLoop.Value = 0;
            }

            return m_plXT.Command_InsertComment(m_PlaylistElem, m_RelativeElemGuid, m_AddIntoGroup, m_AddIntoLoop);
        }


        /// <summary>
        /// Returns the command's tostring
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            try
            {
                // Any exception here, such as a null comment value, is logged and an empty string
                // is returned instead.
                return "Insert Comment:" + m_PlaylistElem.Comment.Value.Trim() + " in playlist:" + m_plXT.PlaylistItem.ID.Value + " before RelativeElemGuid:" + m_RelativeElemGuid;
            }
            catch (Exception _Exception)
            {
                Log.CLog.Log.AddException(m_LogType, _Exception);
            }

            return "";
        }


        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
        }

        #endregion

    }
}
