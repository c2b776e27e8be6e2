using System;


namespace IpdDataGridControl
{
    /// <summary>
    /// Row index for a grouped grid: each element has a Level (nesting depth) and a LevelPosition
    /// within that level.
    /// </summary>
    public class ManagedDataIndexGridList : ManagedDataIndexList
    {
        /// <summary>
        /// Returns the list index where _Data was inserted. A _Position past the number of rows at
        /// _Level appends at the end.
        /// </summary>
        public int Insert(int _Position, int _Level, ManagedDataIndexGridElement _Data)
        {
            int loop = 0;
            bool found = false;
            int pos_count=0;
            try
            {

                // Position 0 leaves loop at 0, so the row goes first in the list.
                if (_Position != 0)
                {
                    // On rcupre lment n-1 (on cherche la position de l'lment pour l'insrer juste en dessous)
                    while (!found && loop < this.Count)
                    {
                        if (((ManagedDataIndexGridElement)this[loop]).Level == _Level)
                        {
                            // This is the entry just before the target slot. The new row must go
                            // below it and below all of its nested rows.
                            if (pos_count == (_Position - 1))
                            {
                                // Si on est en groups, on va jusqu' la fin du groupe avant d'insrer, sinon on arrte la recherche
                                loop++;

                                // Rows at other levels after the preceding entry are treated as
                                // its nested rows and skipped. The insert index becomes the next
                                // row at _Level, or Count.
                                while (loop < Count)
                                {
                                    // On arrte la recherche ds qu'on retrouve un lment de niveau _Level
                                    if(((ManagedDataIndexGridElement)this[loop]).Level == _Level) 
                                        break;
                                    loop++;
                                }

                                break;
                            }
                            pos_count++;
                        }
                        loop++;
                    }
                }

                if (!found)                
                    this.Insert(loop, _Data);
            }
            catch (Exception Exp)
            {
                Log.CLog.Log.AddException(s_LogType, Exp);
            }

            return loop;
        }

        /// <summary>
        /// Linear scan that returns the first row matching both _Level and _Position.
        /// </summary>
        public ManagedDataIndexGridElement Get(int _Position, int _Level)
        {
            int loop = 0;
            ManagedDataIndexGridElement rValue = null;

            try
            {
                // On slectionne ds qu'on trouve un lment avec le level et la position correspondant.
                while (loop < Count)
                {
                    rValue = (ManagedDataIndexGridElement)this[loop];

                    if (rValue.Level != _Level)
                        rValue = null;
                    else
                        if (rValue.LevelPosition == _Position)
                            break;
                    loop++;
                }

                if (loop == Count)
                    rValue = null;
            }
            catch (Exception Exp)
            {
                Log.CLog.Log.AddException(s_LogType, Exp);
            }

            return rValue;
        }

        /// <summary>
        /// Renumbers the rows at _Level after _RowID consecutively from _RowID's own LevelPosition.
        /// For example, if it is 2, the next two rows at that level get 3 and 4.
        /// </summary>
        public void UpdateLevelPosition(int _RowID, int _Level)
        {

           

            int loop = 0;
            int currentpos = 0;

           

            try
            {
                // On mets  jour la position de tous les lments de niveau Level dont l'id est suprieur  _RowID

                if (_RowID + 1 < Count)
                {
                    loop = _RowID + 1;
                    currentpos = ((ManagedDataIndexGridElement)this[_RowID]).LevelPosition;

                    while (loop < Count)
                    {
                        // A shallower row ends the group, so later rows keep their positions.
                        if (((ManagedDataIndexGridElement)this[loop]).Level < _Level)
                            break;

                        if (((ManagedDataIndexGridElement)this[loop]).Level == _Level)
                        {
                            currentpos++;
                            ((ManagedDataIndexGridElement)this[loop]).LevelPosition = currentpos;
                        }
                        loop++;
                    }
                }
            }
            catch (Exception Exp)
            {
                Log.CLog.Log.AddException(s_LogType, Exp);
            }
        }
    }
}
