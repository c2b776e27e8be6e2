/*
 * Carries master and slave synchronisation state as plain settable booleans and strings. IAmMaster
 * and IAmSlave are separate flags, so keeping them consistent is left to the implementer.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicDataTimelineMasterSlaveArea
    {
        #region Properties

        bool E2A { get; set; }

        string LocalStatusState { get; set; }

        bool MasterStorageManaged { get; set; }

        string ServerConnectionLabel { get; set; }

        string ServerConnectionStatus { get; set; }

        bool SyncEnabled { get; set; }

        bool IAmSlave { get; set; }

        bool SameSDTI { get; set; }

        bool IAmMaster { get; set; }

        #endregion
    }
}
