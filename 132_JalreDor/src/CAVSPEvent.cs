/*
 * Queues decoded events, each tagged with a family byte and a command, and releases them after a
 * delay. Add keeps only the newest entry for two family/command pairs and makes every other entry
 * due at once. Dequeue removes the first entry in list order whose timestamp is at least four
 * seconds old. Both lock on the list, and Add raises EventEnqueue outside the lock.
 */
using System;
using System.Collections.Generic;
using RenlaNix;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace JalreDor
{
    [Serializable]
    internal class CAVSPEvent
    {
        public byte Famille;
        public bool DecodeError;
        public CEventData EventData;
        public CAVSPEvent(byte _Famille, CEventData _EventData, bool _DecodeError)
        {
            Famille = _Famille;
            EventData = _EventData;
            DecodeError = _DecodeError;
        }
    }

    [Serializable]
    internal class CAVSPEventQueue : List<TimestampedEvent<CAVSPEvent>>
    {
        public event EventHandler EventEnqueue;
        public CAVSPEventQueue() : base() { }
        public new void Add(TimestampedEvent<CAVSPEvent> evmt) 
        {
            try
            {
                lock (this)
                {
                    // For these two pairs, older pending events with the same pair are dropped and
                    // the new one keeps its own timestamp, so it waits four seconds.
                    if ((evmt.Value.Famille == 0x10 && evmt.Value.EventData.intCommande == 0x0a) || (evmt.Value.Famille == 0x9D && evmt.Value.EventData.intCommande == 0x04))
                    {
                        for (int i = 0; i < this.Count; i++)
                        {
                            if ((this[i].Value.Famille == evmt.Value.Famille) && (this[i].Value.EventData.intCommande == evmt.Value.EventData.intCommande))
                            {
                                this.RemoveAt(i);
                                // Step back because RemoveAt shifts the next entry into index i.
                                i--;
                            }
                        }
                    }
                    else
                    {
                        // MinValue makes the entry due on the next Dequeue.
                        evmt.Timestamp = DateTime.MinValue;
                    }
                    base.Add(evmt);
                }
                if (EventEnqueue != null)
                    EventEnqueue(this, null);
            }
            catch (Exception)  { throw; }
        }
        public TimestampedEvent<CAVSPEvent> Dequeue()
        {
            TimestampedEvent<CAVSPEvent> ret = null;
            try
            {
                lock (this)
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        // An entry stamped 10:00:00 becomes due at 10:00:04.
                        if (DateTime.Compare(this[i].Timestamp.AddSeconds(4), DateTime.Now) <= 0)
                        {
                            ret = this[i];
                            this.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            catch (Exception) { }
            // Null when nothing is due or when an exception was swallowed.
            return ret;
        }
    }
}
