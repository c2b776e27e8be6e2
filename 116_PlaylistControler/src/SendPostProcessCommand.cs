/*
 * Command with no inverse that forwards an element Guid and an IPD position to
 * PlaylistXT.Command_SendPostProcessCommand. Execute logs any exception and returns false, and
 * Undo returns null.
 */
#region Using directives

using System;

using IpdDataObject;
#endregion

namespace PlaylistControler
{
    class SendPostProcessCommand : PlaylistCommand
    {

        PlaylistXT m_plXT = null;
        int m_IpdPosition = 0;
        /// <summary>
        /// This field hides the inherited m_OperationGroupGuid that the other commands use. The
        /// constructor sets both fields to the same value.
        /// </summary>
        Guid m_OperationGroupGuid;
        Guid m_elemGuid;

        public PlaylistXT PlaylistXT
        {
            get { return m_plXT; }
            set { m_plXT = value; }
        }


        public SendPostProcessCommand(PlaylistXT plXT, Guid _elemGuid, int IpdPosition, Guid _OperationGroupGuid)
            : base(_OperationGroupGuid)
        {
            try
            {
                m_plXT = plXT;
                m_IpdPosition = IpdPosition;
                m_OperationGroupGuid = _OperationGroupGuid;
                m_elemGuid = _elemGuid;
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        public override string ToString()
        {
            try
            {
                return "SendPostProcessCommand ";
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }

            return "";
        }

        public override bool Execute()
        {

            try
            {
                return m_plXT.Command_SendPostProcessCommand (m_elemGuid, m_IpdPosition);
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        /// <summary>
        /// Returning null means this command has no undo step.
        /// </summary>
        public override UndoManager.Command Undo()
        {
            return null;
        }

        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
        }

    }
}
