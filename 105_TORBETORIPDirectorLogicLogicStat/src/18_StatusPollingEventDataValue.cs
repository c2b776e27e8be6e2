/*
 * StatusPollingValueEventData is an immutable record of one source item's old and new value, set
 * once in its constructor. StatusPollingEventDataQueueElement holds a sender, a payload and an
 * IPEvent so the event can be fired later by calling Raise. FactoryPrivate builds both types and
 * hands them out only through their interfaces.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    internal class StatusPollingValueEventData<T> : ILogicStatusPollingValueEventData<T>
    {
        public int SourceItemID { get; private set; }

        public T OldValue { get; private set; }

        public T NewValue { get; private set; }

        public StatusPollingValueEventData(int _sourceItemID, T _OldValue, T _NewValue)
        {
            this.SourceItemID = _sourceItemID;
            this.OldValue = _OldValue;
            this.NewValue = _NewValue;
        }
    }

    internal class StatusPollingEventDataQueueElement<Tdata> : ILogicStatusPollingEventDataQueueElement<Tdata>, IEventWithDataAndSender
    {
        public ILogicStatusPollingClientInternal Instance { get; protected set; }

        public Tdata Data { get; protected set; }

        public IPEvent<ILogicStatusPollingClientInternal, Tdata> Event { get; protected set; }

        public StatusPollingEventDataQueueElement(ILogicStatusPollingClientInternal _instance, Tdata _data, IPEvent<ILogicStatusPollingClientInternal, Tdata> _event)
        {
            this.Instance = _instance;
            this.Data = _data;
            this.Event = _event;
        }

        /// <summary>
        /// Raise passes the stored Instance as the sender and Data as the payload. Nothing is
        /// checked first, so a null Event throws here.
        /// </summary>
        public void Raise()
        {
            Event.RaiseEvent(Instance, Data);
        }
    }

}
