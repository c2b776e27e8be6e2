/*
 * Undoable command that removes a loop from a playlist, identified by its first and last elements.
 * The constructor narrows the given bounds to asset heads: it takes the first asset head at or
 * after the given first element, and the last asset head above that one by scanning back from the
 * given last element. Execute reads the loop ID from the live first element before asking
 * PlaylistXT to remove the loop. Undo rebuilds the loop with AddLoopCommand over the same bounds
 * and the first element's run count.
 */
using System;
using IpdDataObject;
using PlaylistControler.Properties;
using static RenlaNix.CIPRemoteConstants;

namespace PlaylistControler
{
    public class RemoveLoopCommand : PlaylistCommand
    {
        #region Constructors
        public RemoveLoopCommand(PlaylistXT plXT, PlaylistCtrlPlaylistElem _FirstElemOfLoop, PlaylistCtrlPlaylistElem _LastElemOfLoop, int IDLoop, Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_FirstElemOfLoop = _FirstElemOfLoop;
                // Falls back to the passed element's own position when its guid is not found in
                // the current playlist.
                int iS = _FirstElemOfLoop.IpdPosition.Value;
                foreach (PlaylistCtrlPlaylistElem s in plXT.PlaylistItem.PlaylistElems)
                {
                    if (s.ElemGuid.Value == m_FirstElemOfLoop.ElemGuid.Value)
                    {
                        iS = s.IpdPosition.Value;
                        break;
                    }
                }

                // The position is used directly as a list index; the first asset head found
                // scanning forward replaces the passed element, which is kept when no asset head
                // follows.
                for (int i = iS; i < plXT.PlaylistItem.PlaylistElems.Count; i++)
                {
                    if (plXT.PlaylistItem.PlaylistElems[i].Value.ElemType.Value == ElemPlsType.eElemPlsAssetHead)
                    {
                        m_FirstElemOfLoop = plXT.PlaylistItem.PlaylistElems[i].Value;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

            // Assigned outside the try block so the last bound is set even when the scan for the
            // first bound throws.
            m_LastElemOfLoop = _LastElemOfLoop;
            try
            {
                int iS = _LastElemOfLoop.IpdPosition.Value;
                foreach (PlaylistCtrlPlaylistElem s in plXT.PlaylistItem.PlaylistElems)
                {
                    if (s.ElemGuid.Value == m_LastElemOfLoop.ElemGuid.Value)
                    {
                        iS = s.IpdPosition.Value;
                        break;
                    }
                }

                // Scans backward down to, but not including, the chosen first element's position,
                // so the chosen last element always lies after it; for example, with first at 3
                // and last at 7, indices 7, 6, 5 and 4 are checked, and the passed last element is
                // kept when none is an asset head.
                for (int i = iS; i > m_FirstElemOfLoop.IpdPosition.Value; i--)
                {
                    if (plXT.PlaylistItem.PlaylistElems[i].Value.ElemType.Value == ElemPlsType.eElemPlsAssetHead)
                    {
                        m_LastElemOfLoop = plXT.PlaylistItem.PlaylistElems[i].Value;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

            m_plXT = plXT;
            m_IDLoop = IDLoop;
            m_ticket = 0;
        }
        #endregion


        #region implementation of abstract class PlaylistCommand

        public override UndoManager.Command Undo()
        {
            // The run count is read from m_FirstElemOfLoop's NbRunLoop when Undo runs.
            AddLoopCommand redoPlaylistCommand = new AddLoopCommand(m_plXT, m_FirstElemOfLoop, m_LastElemOfLoop, m_FirstElemOfLoop.NbRunLoop.Value, m_OperationGroupGuid, true);
            return redoPlaylistCommand;
        }


        public override bool Execute()
        {
            try
            {
                // Takes the loop ID from the element now in the playlist with the first element's
                // guid, overriding the constructor argument; if no element matches, the previous
                // value is kept.
                foreach (PlaylistCtrlPlaylistElem s in m_plXT.PlaylistItem.PlaylistElems)
                {
                    if (s.ElemGuid.Value == m_FirstElemOfLoop.ElemGuid.Value)
                    {
                        m_IDLoop = (int)s.IDLoop.Value;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

            return m_plXT.Command_RemoveLoop(m_IDLoop, out m_ticket);
        }

        public override string ToString()
        {
            try
            {
                return "Remove Loop " + m_IDLoop.ToString();
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);

            }
            return "";

        }

        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
        }
        #endregion

        #region Private members

        private PlaylistXT m_plXT;
        private PlaylistCtrlPlaylistElem m_FirstElemOfLoop = new PlaylistCtrlPlaylistElem();
        private PlaylistCtrlPlaylistElem m_LastElemOfLoop = new PlaylistCtrlPlaylistElem();
        /// <summary>
        /// Set from the constructor argument and refreshed by Execute before each removal.
        /// </summary>
        private int m_IDLoop;

        #endregion

        #region Properties
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }
        #endregion
    }
}
