/*
 * Wraps a value together with the local time of construction and a Cancelled flag that starts
 * false. Timestamp and Cancelled can both be changed afterwards.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public class TimestampedEvent<T>
    {
        public TimestampedEvent(T _value)
        {
            Cancelled = false;
            Value = _value;
            Timestamp = DateTime.Now;
        }

        public T Value { get; private set; }
        public DateTime Timestamp { get; set; }
        public bool Cancelled { get; set; }
    }
}
