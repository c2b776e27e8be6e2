/*
 * Undoable playlist command that removes one tag from one playlist element, found by the element's
 * Guid and the tag's Guid. Execute searches the PlaylistXT element list for that element and
 * records its numeric ID. It then swaps the stored tag for a clone of the live tag, so the undo
 * data matches what is really removed, and calls Command_RemoveTag. Undo builds an
 * InsertTagCommand from the same element Guid and the stored tag, so it carries the refreshed tag
 * only if Execute ran first.
 */
#region Using directives

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using IpdDataObject;
using CAVSP;
#endregion

namespace PlaylistControler
{
    public class RemoveTagCommand : PlaylistCommand
    {

        PlaylistXT m_plXT = null;
        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }


        Guid m_ElemGuid = System.Guid.Empty;
		/// <summary>
		/// Starts as the caller's tag; Execute may replace it with a clone of the live tag, and
		/// Undo and ToString both read whichever value is here.
		/// </summary>
		DataObject<PlaylistTag> m_oldTag = new DataObject<PlaylistTag>();


        public RemoveTagCommand(PlaylistXT plXT, Guid _ElemGuid, DataObject<IpdDataObject.PlaylistTag> _oldTag,  Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_ElemGuid = _ElemGuid;
				m_oldTag = _oldTag;
                m_plXT = plXT;
                m_ticket = 0;
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        public override UndoManager.Command Undo()
        {
			InsertTagCommand cmd = new InsertTagCommand (m_plXT, m_ElemGuid, m_oldTag, m_OperationGroupGuid);
			return cmd;
        }

        public override bool Execute()
        {
			int i = 0, elemID = 0;

			try {
                // With an empty tag Guid the search is skipped, elemID stays 0, and Execute
                // returns false without calling Command_RemoveTag.
                if (m_oldTag.Value.TagGuid.Value != System.Guid.Empty)
                {
                   for (int _i = 0; _i < m_plXT.PlaylistItem.PlaylistElems.Count; _i++)
                    {
                        if (m_plXT.PlaylistItem.PlaylistElems[_i].Value.ElemGuid.Value == m_ElemGuid)
                        {
                            elemID = (int)m_plXT.PlaylistItem.PlaylistElems[_i].Value.ID.Value;
                            for (i = 0; i < m_plXT.PlaylistItem.PlaylistElems[_i].Value.tags.Count; i++)
                            {
                                if (m_oldTag.Value.TagGuid.Value == m_plXT.PlaylistItem.PlaylistElems[_i].Value.tags[i].Value.TagGuid.Value)
                                {
                                    // The clone keeps the undo copy apart from the playlist's own
                                    // tag object, and it is marked WasChanged before it goes to
                                    // Command_RemoveTag and to the InsertTagCommand built by Undo.
                                    m_oldTag = (DataObject<PlaylistTag>)m_plXT.PlaylistItem.PlaylistElems[_i].Value.tags[i].Clone();
                                    m_oldTag.WasChanged = true;
                                    break;
                                }
                            }
                        }
                    }
                }    
            }
            catch (Exception _e) {
                Log.CLog.Log.AddException(m_LogType, _e);
            }

            // elemID <= 0 covers three cases: the element was not found, the tag Guid was empty,
            // or an exception occurred before the ID was read. If the element is found but no tag
            // matches, the caller's tag is still sent.
            return (elemID <= 0) ? false : m_plXT.Command_RemoveTag ( (int)elemID, m_oldTag, out m_ticket);
        }

        public override string ToString()
        {
            try
            {
                return "Remove Tag ID:" + m_oldTag.Value.ID.Value.ToString () + " Type:" + m_oldTag.Value.ToString() + " cmd:" + m_oldTag.Value.Command.Value + " TCField:" + m_oldTag.Value.TcField.Value  + " to ElemID:"+m_ElemGuid.ToString() + " TagGuid:" + m_oldTag.Value.TagGuid.Value;
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
            return "";
        }


        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
        }
    }
}
