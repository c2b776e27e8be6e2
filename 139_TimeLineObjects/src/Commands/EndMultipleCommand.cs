using System;

using IpdDataObject;
using UndoManager;
using CAVSP;
using CLog = Log.CLog;

namespace TimeLineObjects.Commands
{
    /// <summary>
    /// Command to end a multiple command well.
    /// </summary>
    public class EndMultipleCommand : TimeLineCommand
    {
        /// <summary>
        /// Set only by the constructors here and read by callers; it is never sent to the server.
        /// </summary>
        private bool m_ForceInError;
        private bool m_CommandNotSent;

        public bool ForceInError
        {
            get { return m_ForceInError; }
            set { m_ForceInError = value; }
        }

        public bool CommandNotSent
        {
            get { return m_CommandNotSent; }
            set { m_CommandNotSent = value; }
        }


        /// <summary>
        /// Closes a group of commands sent as one multiple command. The command carries no timeline
        /// arguments, only the serial number and instance number.
        /// </summary>
        public EndMultipleCommand()
        {
            Type = (Byte)TimeLineCommand.CommandType.TLEndMultipleCommand;
            m_ForceInError = false;
        }

        public EndMultipleCommand(bool _forceInError)
        {
            Type = (Byte)TimeLineCommand.CommandType.TLEndMultipleCommand;
            m_ForceInError = _forceInError;
        }

        #region Command members

        override public Command Undo()
        {
            try
            {
                return this;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(TimeLineCommand.m_LogType, e);
                return null;
            }
        }

        override public Command Redo()
        {
            return this;
        }

        public override string ToString()
        {
            return "End of Multiple Command ";
        }

        public override void XTCommand(CAVSP.CAVSP _cAVSP, Int32 _userID, uint _rout)
        {
            try
            {
                uint iTicketEmission = 0;
                // Sends no timeline argument.
                _cAVSP.IpClientTimeLineCommand.EndMultipleCommand(_rout, 
                    (byte)BaseObjectType.TIMELINE, 
                    true,
                    SerialNum, 
                    InstanceNumber,
                    _userID, 
                    out iTicketEmission);
                Ticket = (UInt32)iTicketEmission;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(TimeLineCommand.m_LogType, e);
            }
        }

        #endregion

    }
}
