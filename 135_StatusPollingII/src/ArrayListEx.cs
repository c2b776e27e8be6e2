/*
 * Wraps ArrayList so that each overridden operation runs the base call inside lock(this) and then
 * raises a matching change event after the lock is released. Failures, including exceptions thrown
 * by event handlers, are logged under log type 31 and swallowed. Callers therefore get a -1 return
 * or a list left as it was, rather than an exception.
 */
using System.Collections;
using System;

namespace StatusPollingII
{
    [Serializable]
    public class ArrayListEx : ArrayList
    {
        /// <summary>
        /// Log category passed to every AddException call in this class.
        /// </summary>
        private static int s_LogType = 31;
		
        /// <summary>
        /// Each event is raised with null EventArgs, only after the base call returned, and
        /// handlers run without the list lock held.
        /// </summary>
        public event EventHandler EventAdd;
        public event EventHandler EventInsert;
        public event EventHandler EventRemove;
        public event EventHandler EventRemoveAt;
        public event EventHandler EventClear;

		

        public override int BinarySearch(object value, IComparer comparer)
        {
            int index = -1;
            try
            {
                lock (this)
                {
                    // On an exception -1 is returned. That equals ~0, the base result for a value
                    // that is not found and would sort first, so the two cases cannot be told
                    // apart.
                    index = base.BinarySearch(value, comparer);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
            return index;
        }

        public override int Add(object value)
        {
            int index = -1;
            try
            {
                lock (this)
                {
                    index = base.Add(value);
                }

                // If a handler throws, the exception is logged but the index already stored from
                // base.Add is still returned.
                if (EventAdd != null)
                    EventAdd(this, null);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
            return index;
        }

        public override void Insert(int index, object value)
        {
            try
            {
                lock (this)
                {
                    base.Insert(index, value);
                }
                if (EventInsert != null)
                    EventInsert(this, null);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }

        public override void Remove(object obj)
        {
            try
            {
                lock (this)
                {
                    base.Remove(obj);
                }
                if (EventRemove != null)
                    EventRemove(this, null);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }

        public override void RemoveAt(int index)
        {
            try
            {
                lock (this)
                {
                    // An index at or past Count is skipped without error, yet EventRemoveAt is
                    // still raised. A negative index makes the base call throw, and that is
                    // logged.
                    if (Count > index)
                        base.RemoveAt(index);
                }
                if (EventRemoveAt != null)
                    EventRemoveAt(this, null);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }

        public override void Clear()
        {
            try
            {
                lock (this)
                {
                    base.Clear();
                }
                if (EventClear != null)
                    EventClear(this, null);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
    }
}
