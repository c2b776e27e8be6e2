/*
 * Buffers shuttle button constants in a queue that locks on itself and raises EventEnqueue after
 * each add. It also declares the native ShuttlePro2 entry points with the callback shapes they
 * take. Native code reports jog/shuttle and button state through delegateFctShuttleCommand, and
 * ExpInitEx adds a status callback.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static ShuttlePro.CShuttlePro;

namespace ShuttlePro
{
    class CCommandQueue : Queue<buttonconstants>
    {
        public CCommandQueue()
        {

        }

        /// <summary>
        /// The event fires outside the lock, after the item is stored, so a handler can dequeue it.
        /// Exceptions from handlers are caught and dropped.
        /// </summary>
        public void Enqueue(buttonconstants obj)
        {
            try
            {

                lock (this)
                {
                    base.Enqueue(obj);
                }

                //Notifies that the queue received a new element.
                if (EventEnqueue != null)
                    EventEnqueue(this, null);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On an empty queue the base Dequeue throws, the catch absorbs it, and EVENT_NONE is
        /// returned.
        /// </summary>
        public buttonconstants Dequeue()
        {
            buttonconstants obj = buttonconstants.EVENT_NONE;
            try
            {
                lock (this)
                {
                    obj = base.Dequeue();
                }

            }
            catch (Exception)
            {
            }
            return obj;
        }

        public event EventHandler EventEnqueue;
    }

    class ShuttlePro2Wrapper
    {
        //const const
        public const int SHUTTLE_PRO_STATUS_OK = 0;
        public const int SHUTTLE_PRO_STATUS_TOO_MANY_ERRORS = 1;

        //const delegates
        public delegate void delegateFctShuttleCommand(ushort ui16_JogShuttle, ushort ui16_Buttons);
        //dlt bitfield field(uint ui32_ShuttleStatus)
        //bitfield possible values (bitwise OR'ed):
        //	SHUTTLE_PRO_STATUS_OK
        //	SHUTTLE_PRO_STATUS_TOO_MANY_ERRORS
        public delegate void delegateFctShuttleStatus(uint ui32_ShuttleStatus);

        //const dlls
        [DllImport("ShuttlePro2", EntryPoint = "ExpInit")]
        public static extern int ExpInit(delegateFctShuttleCommand dlgt);
        [DllImport("ShuttlePro2", EntryPoint = "ExpClose")]
        public static extern int ExpClose();
        /// <summary>
        /// Native code calls back through function pointers made from these delegates, which work
        /// only while managed code keeps the delegates referenced.
        /// </summary>
        [DllImport("ShuttlePro2", EntryPoint = "ExpInitEx")]
        public static extern int ExpInitEx(delegateFctShuttleCommand dlgtsc, delegateFctShuttleStatus dlgtss);
    }


    #region delegate

    public interface IShuttleProCommandHandler
    {
        ShuttleProCommand GetShuttleProCommand();
    }

    #endregion
}
