/*
 * Declares a server contract that raises three player property change events, each carrying the
 * channel plus its old and new values. It keeps a set of machines keyed by uint ID through add,
 * mode, registration-check and remove calls.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingServer
{
    #region ILogic Status Polling Synchro DB Server Static

    interface ILogicStatusPollingSynchroDBServerStatic
    {
        event			IPEvent<ILogicStatusPollingSynchroDBServerStatic, ILogicStatusPollingChannelValueEventData<uint>>.IPEventEventHandler ePlayerPropertyChanged_IdElem;
        event			IPEvent<ILogicStatusPollingSynchroDBServerStatic, ILogicStatusPollingChannelValueEventData<uint>>.IPEventEventHandler ePlayerPropertyChanged_IdElemPrv;
        event			IPEvent<ILogicStatusPollingSynchroDBServerStatic, ILogicStatusPollingChannelValueEventData<byte>>.IPEventEventHandler ePlayerPropertyChanged_numPLst;

        void			Init(bool _EnableMulticamDebugInfo, int _PoolingCounter, bool _BroadcastMessage);
        /// <summary>
        /// _MaskPlay is a byte, so it holds at most eight bits, while _MaskRec is a ushort with
        /// sixteen.
        /// </summary>
        void            AddMachine(uint _IdMachine, byte _MaskPlay, ushort _MaskRec, uint _PasserelMachineIDLsm, bool _BySTDI);
        void            SetMode(uint _IdMachine, bool _Light);
        bool			IsMachineRegistered(uint _IdMachine);
        void            RemoveMachine(uint _IdMachine);
        void            DoSendRequest(bool _SendIsAlive, bool _fromMaster);

    }
    #endregion
}
