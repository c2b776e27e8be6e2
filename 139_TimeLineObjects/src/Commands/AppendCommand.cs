/*
 * Holds the number of a timeline to append into this one, tagged TLAppend. Undo and Redo return
 * the same instance and XTCommand sends nothing, so the number is only read back through
 * TlToAppend.
 */
using System;
using UndoManager;
using Locators;
using IpdDataObject;
using CAVSP;


namespace TimeLineObjects.Commands
{
    public class AppendCommand : TimeLineCommand
    {
        #region Attributes
        private int m_tlToAppend;               //Num tl qui sera appendé dans cette TL.
        #endregion

        public int TlToAppend
        {
            get { return m_tlToAppend; }
            set { m_tlToAppend = value; }
        }

        #region Constructor
        public AppendCommand(int _tlToAppend) 
        {
            m_tlToAppend = _tlToAppend;
            // No element, mode or tracks are set here, so the base class fields keep their default
            // values.
            Type = (byte)TimeLineCommand.CommandType.TLAppend;
        }
        #endregion

        #region Command members

        override public Command Undo() 
        {
            return this;
        }

        override public Command Redo()
        {
            return this;
        }

        override public string ToString()
        {
            return "Append TL";
        }

        override public void XTCommand(CAVSP.CAVSP _cAVSP, Int32 _userID, uint _rout)
        {
        }
        #endregion
    }
}
