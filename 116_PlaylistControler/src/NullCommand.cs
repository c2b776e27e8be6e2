using System;
using CAVSP;

namespace PlaylistControler
{
    /// <summary>
    /// Class NullCommand. Empty Command.
    /// </summary>
    public class  NullCommand:PlaylistCommand
    {
        /// <summary>
        /// Kept so Undo can build its reverse step with the same operation Guid that was passed to
        /// the base constructor.
        /// </summary>
        private Guid m_operationGuid;
        /// <summary>
        /// NullCommand
        /// </summary>
        /// <param name="_OperationGuid">Operation Guid</param>
        public NullCommand(Guid _OperationGuid)
            : base(_OperationGuid)
        {
            m_operationGuid = _OperationGuid;
        }

        /// <summary>
        /// Undo.
        /// </summary>
        /// <returns>Command.</returns>
        public override UndoManager.Command Undo()
        {
            // Undo returns a fresh empty command with the same operation Guid, so undoing this
            // step still yields a step that belongs to the same operation and does nothing.
            NullCommand nullCmd = new NullCommand(m_operationGuid);
            return nullCmd;       
        }


        /// <summary>
        /// Execute Command.
        /// </summary>
        /// <returns>True if Command Execution was successfull, False otherwise.</returns>
        public override bool Execute()
        {
            // Running an empty step cannot fail, so it always reports success.
            return true;
        }

        /// <summary>
        /// Returns the string representation of this class.
        /// </summary>
        /// <returns>A formated string.</returns>
        public override string ToString()
        {
            try
            {
                return "Null Command";
            }
            catch (Exception e)
            {
                // m_LogType comes from the base command.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return "";
        }

        /// <summary>
        /// Send the command to a network object. Nothing is sent for an empty command.
        /// </summary>
        /// <param name="_cAVSP">The Network object.</param>
        /// <param name="_userID">User ID.</param>
        /// <param name="_rout">Route.</param>
        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
         
        }
    }
}
