/*
 * Holds one event as a LogicIpdpFamily value, its ILogicEventData payload and a DecodeError flag,
 * each set once by the constructor and read-only to everyone else.
 */
using System;

using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    [Serializable]
    internal class CAVSPEvent
    {
        public LogicIpdpFamily Famille { get; private set; }
        public Boolean DecodeError { get; private set; }
        public ILogicEventData EventData { get; private set; }

        /// <summary>
        /// Argument order differs from property order: the event data comes second and the decode
        /// flag last.
        /// </summary>
        public CAVSPEvent(LogicIpdpFamily _Famille, ILogicEventData _EventData, Boolean _DecodeError)
        {
            Famille = _Famille;
            EventData = _EventData;
            DecodeError = _DecodeError;
        }
    }
}
