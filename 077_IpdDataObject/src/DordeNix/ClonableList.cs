/*
 * A list of cloneable elements that also serves as an IData value. Clone builds a new list holding
 * a clone of each element in order, logs any failure under log type 98 and rethrows it. The IData
 * members carry no state: IsNull reads false, WasChanged reads true, ValueObject reads null, and
 * their setters discard what they are given.
 */
using System;
using System.Collections.Generic;

namespace DordeNix
{
    [Serializable()]
    public class ClonableList<T> : List<T>, IData
                                 where T : ICloneable
    {
        public object Clone()
        {
            ClonableList<T> _Copy = null;

            try
            {
                _Copy = new ClonableList<T>();

                // Each element is cloned. A null element throws, and the error is logged and
                // passed on to the caller.
                for (int i = 0; i < this.Count; i++)
                {
                    // Clone returns object, so each copy is cast back to T; an element whose Clone
                    // returns another type throws InvalidCastException here.
                    _Copy.Add((T)this[i].Clone());
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(98, e);
                throw;
            }

            return _Copy;
        }

        #region IData Members

        public Type Type
        {
            get { return this.GetType(); }
        }

        public bool IsNull
        {
            get
            {
                return false;
            }
            set
            {
                
            }
        }

        public bool WasChanged
        {
            get
            {
                return true;
            }
            set
            {
                
            }
        }

        public object ValueObject
        {
            get
            {
                return null;
            }
            set
            {
                
            }
        }

        public void SetToNull()
        {
            // SetToNull and Reset both just empty the list, so IsNull still reads false
            // afterwards.
            this.Clear() ;
        }

        public void Reset()
        {
            this.Clear();
        }

        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            return 0;
        }

        #endregion
    }
}
