/*
 * Provides a pair of events for a command source of type T: one for received data and one for
 * received-data errors, each held in its own IPEvent. Handlers attach through the public event
 * accessors. Code that raises them can first call the IsSomeoneListening methods to skip decoding
 * when nobody has subscribed. Raising the data event first runs the virtual InvalidCache hook, so
 * a subclass can drop stale state before any handler sees the new data. The error event skips that
 * hook.
 */
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal class CommandEvent<T> : ILogicCommandEvent<T>
    {
        private IPEvent<T, ILogicEventData> eEvent_DataReceived = new IPEvent<T, ILogicEventData>(false);
        public event TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<T, ILogicEventData>.IPEventEventHandler Event_DataReceived
        {
            add
            {
                eEvent_DataReceived.eEvent += value;
            }
            remove
            {
                eEvent_DataReceived.eEvent -= value;
            }
        }

        private IPEvent<T, ILogicEventData> eEvent_DataReceivedError = new IPEvent<T, ILogicEventData>(false);
        public event TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<T, ILogicEventData>.IPEventEventHandler Event_DataReceivedError
        {
            add
            {
                eEvent_DataReceivedError.eEvent += value;
            }
            remove
            {
                eEvent_DataReceivedError.eEvent -= value;
            }
        }

        /// <summary>
        /// Empty here. RaiseEventDataReceived calls it before any handler runs, so an override sees
        /// each update first.
        /// </summary>
        protected virtual void InvalidCache(T command, ILogicEventData enventData)
        {
        }

        public void RaiseEventDataReceived(T command, ILogicEventData enventData)
        {
            // Must come before RaiseEvent so handlers never read cached values that the incoming
            // data has made stale.
            InvalidCache(command, enventData);

            eEvent_DataReceived.RaiseEvent(command, enventData);
        }

        public bool IsSomeoneListeningDataReceived()
        {
            return eEvent_DataReceived.IsSomeoneListening();
        }

        public bool IsSomeoneListeningDataReceivedError()
        {
            return eEvent_DataReceivedError.IsSomeoneListening();
        }

        public void RaiseEventDataReceivedError(T command, ILogicEventData enventData)
        {
            eEvent_DataReceivedError.RaiseEvent(command, enventData);
        }
        
        /// <summary>
        /// Returns b unchanged: true yields true, false yields false.
        /// </summary>
        protected static bool IsTrue(bool b)
        {
            if (b)
            {
                return true;
            }
            return false;
        }
    }
}
