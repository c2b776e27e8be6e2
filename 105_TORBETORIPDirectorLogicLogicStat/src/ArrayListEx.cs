/*
 * ArrayList subclass that runs add, insert, remove, remove-at, clear and binary search inside a
 * lock on the list itself. After each change it raises the matching event with null event args,
 * once the lock is released. Exceptions from these calls are caught and logged under s_LogType, so
 * the caller gets -1 or nothing instead of an error. T only types the new Add, Insert and Remove
 * overloads. The inherited object overloads can still be called, and they raise no event.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    [Serializable]
    internal class ArrayListEx<T> : System.Collections.ArrayList
    {
        public event System.EventHandler EventAdd;
        public event System.EventHandler EventInsert;
        public event System.EventHandler EventRemove;
        public event System.EventHandler EventRemoveAt;
        public event System.EventHandler EventClear;

        /// <summary>
        /// Returns -1 when an exception is logged. This cannot be told apart from the base result
        /// for "not found, would go at index 0": an empty list searched for any key also yields ~0,
        /// which is -1.
        /// </summary>
        public override int BinarySearch(object value, System.Collections.IComparer comparer)
        {
            int valuetorn = -1;

            try
            {
                lock (this)
                {
                    valuetorn = base.BinarySearch(value, comparer);
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

            return valuetorn;
        }

        public int Add(T value)
        {
            int valuetorn = -1;

            try
            {
                lock (this)
                {
                    valuetorn = base.Add(value);
                }
                // Handlers run after the lock is released, so other threads are not blocked while
                // they execute. The event fires only if the add did not throw.
                if (EventAdd != null)
                {
                    EventAdd(this, null);
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

            return valuetorn;
        }

        public void Insert(int index, T value)
        {
            try
            {
                lock (this)
                {
                    base.Insert(index, value);
                }
                if (EventInsert != null)
                {
                    EventInsert(this, null);
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        public void Remove(T obj)
        {
            try
            {
                lock (this)
                {
                    base.Remove(obj);
                }
                if (EventRemove != null)
                {
                    EventRemove(this, null);
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        public override void RemoveAt(int index)
        {
            try
            {
                lock (this)
                {
                    // An index at or past Count is skipped without error, yet EventRemoveAt still
                    // fires. With Count 3, index 3 removes nothing and still raises the event. A
                    // negative index reaches the base method, which throws
                    // ArgumentOutOfRangeException, and that is logged.
                    if (this.Count > index)
                        base.RemoveAt(index);
                }
                if (EventRemoveAt != null)
                {
                    EventRemoveAt(this, null);
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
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
                {
                    EventClear(this, null);
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Log category shared by every catch block in this class.
        /// </summary>
        static private string s_LogType = "LogicStatusPollingClient";
    }
}
