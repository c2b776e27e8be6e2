/*
 * An undoable playlist command that changes how many times a loop in a PlaylistXT runs. Undo
 * builds a mirror command with the old and new run counts swapped. Execute resolves which loop to
 * change and hands it to PlaylistXT.Command_UpdateLoop, which also returns a ticket.
 */
using System;
using System.Runtime.InteropServices;
using RenlaNix;
using CIpRemoteCom;
using IpdDataObject;

namespace PlaylistControler
{
    public class UpdateLoopCommand : PlaylistCommand
    {
        private PlaylistXT m_plXT;
        private int m_OldRunLoop;
        private int m_NewRunLoop;
        private int m_IDLoop = 0;

        /// <summary>
        /// Used to find the loop when no element still carries m_IDLoop.
        /// </summary>
        private System.Guid m_elemGuid;

        /// <summary>
        /// Return or set the playlist
        /// </summary>
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }

        /// <summary>
        /// The constructor of UpdateLoopCommand command
        /// </summary>
        /// <param name="plXT">The playlist holding the loop</param>
        public UpdateLoopCommand(PlaylistXT plXT, int IDLoop, int _NewRunLoop, int _OldRunLoop, System.Guid elemGuid, System.Guid _OperationGroupGuid):
            base(_OperationGroupGuid)
        {
            try
            {
                m_OldRunLoop = _OldRunLoop;
                m_NewRunLoop = _NewRunLoop;
                m_elemGuid = elemGuid;

                m_plXT = plXT;
                m_IDLoop = IDLoop;
                // Reset here; Execute fills it through the out parameter of Command_UpdateLoop.
                m_ticket = 0;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Generate undo command 
        /// </summary>
        public override UndoManager.Command Undo()
        {
            // Example: a command that changes the run count from 2 to 5 undoes as one that changes
            // it from 5 back to 2, with the same loop ID, element and operation group.
            UpdateLoopCommand undocommand = new UpdateLoopCommand(m_plXT, m_IDLoop, m_OldRunLoop, m_NewRunLoop, m_elemGuid,
                                                                  m_OperationGroupGuid);
            return undocommand;
        }

        /// <summary>
        /// Update the run count of the wanted loop.
        /// </summary>
        public override bool Execute()
        {
            // The loop ID is resolved in two steps. If any element still has IDLoop equal to
            // m_IDLoop, that ID is used; otherwise the element with a matching ElemGuid supplies
            // its IDLoop, if above 0. Example: m_IDLoop is 3, no element has loop 3, and the
            // matching element has loop 7, so the update goes to loop 7. If neither search
            // matches, or the search throws, m_IDLoop is passed on unchanged.
            int IDLoop = m_IDLoop;
            bool bFind = false;
            try
            {
                for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                {
                    if (m_plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value == IDLoop)
                    {
                        bFind = true;
                        break;
                    }
                }

                if (!bFind)
                {
                    for (int i = 0; i < m_plXT.PlaylistItem.PlaylistElems.Count; i++)
                    {
                        if (m_plXT.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value == m_elemGuid && m_plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0)
                        {
                            IDLoop = (int)m_plXT.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                            break;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return m_plXT.Command_UpdateLoop(IDLoop, m_NewRunLoop, out m_ticket);
        }

        public override string ToString()
        {
            try
            {
                // Shows the stored loop ID, not the one Execute may have resolved.
                return "Update Loop " + m_IDLoop.ToString();
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return "";
        }

        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        { }
    }
}
