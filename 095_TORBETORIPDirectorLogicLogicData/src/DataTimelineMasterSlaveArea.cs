/*
 * Holds master/slave display state as three strings and six flags with plain getters and setters.
 * Nothing here checks or links the values: the strings start null, every flag starts false, and
 * setting one flag never changes another.
 */
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class DataTimelineMasterSlaveArea : ILogicDataTimelineMasterSlaveArea
    {
        #region Private Methods
        /// <summary>
        /// The three strings hold whatever text the caller assigns, with no format imposed here.
        /// </summary>
        private string localStatusState;
        private string serverConnectionLabel;
        private string serverConnectionStatus;

        private bool masterStorageManaged;
        private bool syncEnabled;
        private bool e2A;
        /// <summary>
        /// IAmSlave and IAmMaster are stored separately, so both can be true or both false at once;
        /// any rule between them has to be kept by the code that sets them.
        /// </summary>
        private bool iAmSlave;
        private bool sameSDTI;
        private bool iAmMaster;
        #endregion

        #region ILogicDataTimelineMasterSlaveArea Methods
        public string LocalStatusState
        {
            get { return this.localStatusState; }
            set { this.localStatusState = value; }
        }

        public string ServerConnectionLabel
        {
            get { return this.serverConnectionLabel; }
            set { this.serverConnectionLabel = value; }
        }

        public string ServerConnectionStatus
        {
            get { return this.serverConnectionStatus; }
            set { this.serverConnectionStatus = value; }
        }


        public bool MasterStorageManaged
        {
            get { return this.masterStorageManaged; }
            set { this.masterStorageManaged = value; }
        }

        public bool SyncEnabled
        {
            get { return this.syncEnabled; }
            set { this.syncEnabled = value; }
        }

        public bool E2A
        {
            get { return this.e2A; }
            set { this.e2A = value; }
        }

        public bool IAmSlave
        {
            get { return this.iAmSlave; }
            set { this.iAmSlave = value; }
        }

        public bool SameSDTI
        {
            get { return this.sameSDTI; }
            set { this.sameSDTI = value; }
        }

        public bool IAmMaster
        {
            get { return this.iAmMaster; }
            set { this.iAmMaster = value; }
        }

        #endregion

    }
}
