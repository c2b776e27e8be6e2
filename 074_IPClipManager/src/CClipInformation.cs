/*
 * Holds decoded events, each tagged with a family byte and a decode-error flag, and queues them in
 * a non-generic Queue whose Enqueue and Dequeue lock on the queue instance. After each add,
 * Enqueue raises EventEnqueue so a subscriber can drain the queue. Dequeue trims capacity after
 * every removal and returns null rather than throwing when the queue is empty.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using MetadataII;
using IpdDataObject;

namespace IPClipManager
{
    [Serializable]
    class CAVSPEvent
    {
        public byte Famille;
        public bool DecodeError;
        public RenlaNix.CEventData EventData;


        public CAVSPEvent(byte _Famille, RenlaNix.CEventData _EventData, bool _DecodeError)
        {
            Famille = _Famille;
            EventData = _EventData;
            DecodeError = _DecodeError;
        }

    }

    [Serializable]
    class CAVSPEventQueue : Queue
    {
        public event System.EventHandler EventEnqueue;

        public CAVSPEventQueue()
        {

        }

        public override void Enqueue(Object obj)
        {
            try
            {
                lock (this)
                {
                    base.Enqueue(obj);
                }
                // The event is raised outside the lock, so handlers can dequeue without
                // contention. Any exception from a handler propagates to the caller.
                if (EventEnqueue != null)
                    EventEnqueue(this, null);
            }
            catch (Exception)
            {
                throw;
            }

        }

        public override Object Dequeue()
        {
            Object retObj = null;
            try
            {
                lock (this)
                {
                    // On an empty queue base.Dequeue throws InvalidOperationException. The empty
                    // catch below absorbs it, so callers get null and must check for it.
                    retObj = base.Dequeue();
                    base.TrimToSize();
                }
            }
            catch (Exception)
            {
            }
            return retObj;
        }
    }
}
