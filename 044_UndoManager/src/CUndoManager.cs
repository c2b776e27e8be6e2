using System;
using System.Collections.Generic;
using Log.CLog;

namespace UndoManager
{
    /// <summary>
    /// Index 0 is the newest command. Undo walks toward older entries by raising the position, and
    /// redo walks back by lowering it.
    /// </summary>
    public class CUndoManager
    {
        /// <summary>
        /// holds the list of commands for undo processing
        /// </summary>
        private List<Command> m_commandlist;
        /// <summary>
        /// holds the position in the command list, if the current posisition is at the start of the list( position = -1) undo is not enabled
        /// </summary>
        private int m_currentPosition;


        /// <summary>
        /// Every exception caught in this class is logged under this log type instead of being
        /// rethrown.
        /// </summary>
        private static int m_LogType = 124;



        #region
        public int CurrentPosition
        {
            get { return m_currentPosition; }
            set { m_currentPosition = value; }
        }
        #endregion


        /// <summary>
        /// creates a CUndoManager instance, setting capacity of command list to 10 and position to -1
        /// </summary>
        public CUndoManager()
        {
            m_commandlist = new List<Command>();
            // Capacity only presizes the list. It is not a limit, and the list grows past 10
            // entries.
            m_commandlist.Capacity = 10;
            m_currentPosition = -1;
        }

        /// <summary>
        /// this method returns the command of undo operation
        /// </summary>
        public Command Undo()
        {
           return UndoWithMaxLevel(int.MaxValue);
        }
        public Command UndoWithMaxLevel(int _maxLevel)
        {
            Command _cmd = null;
            try
            {
                // if the aggregated undone is receiving the undone of one element at the time
                //respect the max level
                if (m_currentPosition >= _maxLevel)
                    return null;
                // if command is  not the start of the list, move the position to the next node andundo the next command in the collection
                if (m_currentPosition != -1 && m_currentPosition < m_commandlist.Count)
                {
                    Command _tempCommand = m_commandlist[m_currentPosition];

                    // An entry already marked undone is skipped, and the position stays where it
                    // is.
                    if (_tempCommand.Undone == false)//undone commands could be stored
                    {
                        _cmd = m_commandlist[m_currentPosition].Undo();

                        m_commandlist[m_currentPosition].Undone = true;
                        // The position advances only after Undo() returns. If Undo() throws, the
                        // entry stays active and the position does not move.
                        m_currentPosition++;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return _cmd;
        }
        public List<Command> Undo(int _id)
        {
            return null;
        }
        /// <summary>
        /// this function remakes the changes that were undone by Undo(), if there is no action to remake, it will return null
        /// </summary>
        public Command Redo()
        {
            Command _cmd = null;
            try
            {
                // Scanning from the oldest end means the first undone entry found is the one
                // undone most recently, so redo runs in reverse undo order.
                for (int i = m_commandlist.Count - 1; i >= 0; i--)
                {
                    Command _command = m_commandlist[i];

                    if (_command.Undone)
                    {
                        m_commandlist[i].Undone = false;

                        _cmd = _command;
                        // The entry is marked active and the position drops before Redo() is
                        // called. If Redo() throws, the error is logged and the state is not
                        // rolled back.
                        m_currentPosition--;
                        break;
                    }

                }

                if (_cmd == null)
                    return null;

                return _cmd.Redo();

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        /// <summary>
        /// adds a new command to the undo collection
        /// </summary>
        /// <param name="_command"></param>
        public void AddCommand(Command _command)
        {
            //remove all commands which were undone
            try
            {
                // Iterating over a copy lets entries be removed from the live list without
                // breaking the loop.
                List<Command> tempCommList = new List<Command>();

                tempCommList.AddRange(m_commandlist);
                lock (tempCommList)
                {
                    for (int i = 0; i < tempCommList.Count; i++)
                    {
                        Command tempComm = tempCommList[i];
                        if (tempComm.Undone == true)
                        {
                            m_commandlist.Remove(tempComm);

                        }
                    }
                }

                // A new command discards every undone entry, so redo is no longer possible, and
                // the new command becomes the next undo target.
                m_commandlist.Insert(0, _command);
                m_currentPosition = 0;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            //we insert the command at the start of the list, currentPosition indicates then that undo is possible
        }

        /// <summary>
        /// Remove a command from the undo module.
        /// This is needed when a command is supception.
        /// </summary>
        public void RemoveCommand(Command _command)
        {
            try
            {
                List<Command> tempCommList = new List<Command>();

                tempCommList.AddRange(m_commandlist);

                lock (tempCommList)
                {
                    for (int i = 0; i < tempCommList.Count; i++)
                    {
                        Command tempComm = tempCommList[i];
                        if (tempComm == _command)
                        {
                            // Every occurrence of the same instance is removed. The position is
                            // lowered for each removed entry that lies below it.
                            int _index = m_commandlist.IndexOf(tempComm);
                            if (_index >= 0 && _index < m_currentPosition)
                                m_currentPosition--;
                            m_commandlist.Remove(tempComm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Remove a command from the undo module.
        /// This is needed when a command is supception.
        /// </summary>
        public void RemoveCommandAt(int _position)
        {
            try
            {
                // An out-of-range position throws, and the exception is logged. The current
                // position is lowered when the removed entry lies below it.
                m_commandlist.RemoveAt(_position);
                if (_position < m_currentPosition)
                    m_currentPosition--;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void Reset()
        {
            try
            {
                // A fresh list is created rather than cleared, so a list handed out by
                // GetCommandList keeps the old entries.
                m_commandlist = new List<Command>();
                m_currentPosition = -1;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        ///<summary>
        ///returns the command list
        ///</summary>
        public List<Command> GetCommandList()
        {
            // This returns the live list, not a copy, so a caller's changes affect the history
            // directly.
            return m_commandlist;
        }

        ///<summary>
        ///sets the command list
        ///</summary>

        public void SetCommandList(List<Command> _list)
        {
            // The position is not reset here, so it must stay valid for the new list. A null list
            // makes undo and redo log exceptions.
            m_commandlist = _list;
        }

        public Command getCommandBasedOnTicket(uint _ticket)
        {
            try
            {
                if ((m_commandlist != null) && (m_commandlist.Count > 0))
                {
                    // Only one level of AdditionalCommands is searched. A top-level match wins
                    // over a nested one with the same ticket.
                    foreach (Command cmd in m_commandlist)
                    {
                        if (cmd.Ticket == _ticket)
                        {
                            return cmd;
                        }
                        else if ((cmd.AdditionalCommands != null) &&
                                (cmd.AdditionalCommands.Count > 0))
                        {
                            foreach (Command addCmd in cmd.AdditionalCommands)
                            {
                                if (addCmd.Ticket == _ticket)
                                {
                                    return addCmd;
                                }
                            }
                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        /// <summary>
        /// This method returns the current position of the undo manager, used to know the
        /// currebt modification status position
        /// </summary>
        public int getCurrentPosition()
        {
            return m_currentPosition;
        }
    }
}
