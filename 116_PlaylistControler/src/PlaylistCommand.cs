/*
 * Base for playlist commands. It holds the GUID that groups the commands of one operation, a value
 * that Execute fills, and a queueing flag. Redo returns the same instance, and Execute returns
 * false unless a subclass overrides it.
 */
using System;
using Log;
using Log.CLog;
using CAVSP;
using IpdContextMenu;
using IpdConnection;
using UndoManager;
using ErrorManager;
using BinManager;


namespace PlaylistControler
{
    public abstract class PlaylistCommand : Command
    {
        public uint m_ticket = 0;

        public Guid m_OperationGroupGuid = Guid.Empty;

        bool m_MustBeEnqueued;
        public bool MustBeEnqueued
        {
            get { return m_MustBeEnqueued; }
            set { m_MustBeEnqueued = value; }
	    }
        protected int m_LogType = 38;

        public PlaylistCommand(Guid _OperationGroupGuid)
        {
            m_OperationGroupGuid = _OperationGroupGuid;
        }
        
        /// <summary>
        /// Returning this means redo reuses the arguments stored at construction.
        /// </summary>
        public override Command Redo()
        {
            return this;
        }


        public virtual bool Execute()
        {
            return false;
        }
    }
}
