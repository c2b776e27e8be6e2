/*
 * Holds one timeline storage record for the controller layer as a set of value holders
 * (DataPrimitif, DataEnum) exposed through read-only properties. From takes a logic-layer record,
 * clones it and adopts the clone's own holder objects as its fields. After From, the properties
 * therefore return the clone's holders rather than the ones created at construction. To goes the
 * other way: it asks LogicFactory for a new logic record and copies each value into it through
 * explicit casts of the properties. Both methods log exceptions instead of throwing.
 */
using System;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using TORBETOR.IPDirector.Logic.LogicData;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// DataTimelineStorage represents timeline storage
    /// </summary>
    internal class DataTimelineStorage :
            ICtrlDataTimelineStorageInternal
    {
        /// <summary>
        /// Last logic record used: the clone taken by From, or the new record built by the latest
        /// To. Neither method reads a value left in it by an earlier call, because each one assigns
        /// it before using it.
        /// </summary>
        private ILogicDataTimelineStorage m_ILogicDataTimelineStorage;

        #region members
        public DataPrimitif<int> ID
        {
            get
            {
                return m_ID;
            }
        }
        public DataPrimitif<string> Name
        {
            get
            {
                return m_Name;
            }
        }
        public DataPrimitif<uint> SerialNumber
        {
            get
            {
                return m_SerialNumber;
            }
        }
        public DataPrimitif<byte> AccessOnlyViaSDTI
        {
            get
            {
                return m_AccessOnlyViaSDTI;
            }
        } 
        public DataPrimitif<Int16> SdtiNetworkId
        {
            get
            {
                return m_SdtiNetworkId;
            }
        }
        public DataEnum<CIPRemoteConstants.StorageState, byte> State
        {
            get
            {
                return m_State;
            }
        } 
        #endregion

        #region Slave2aLive

        public DataPrimitif<uint> E2aSlaveServerSN
        {
            get
            {
                return m_E2aSlaveServerSN;
            }
        }
        public DataPrimitif<bool> E2aSlaveRec1
        {
            get
            {
                return m_E2aSlaveRec1;
            }
        }
        public DataPrimitif<bool> E2aSlaveRec2
        {
            get
            {
                return m_E2aSlaveRec2;
            }
        }
        #endregion

        protected string m_LogType = "CtrlData";

        /// <summary>
        /// Each holder starts as a new empty instance, so the properties return a non-null object
        /// before From has run; From then replaces these references outright.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<uint> m_SerialNumber = new DataPrimitif<uint>();
        protected DataEnum<CIPRemoteConstants.StorageState, byte> m_State = new DataEnum<CIPRemoteConstants.StorageState, byte>();
        protected DataPrimitif<Int16> m_SdtiNetworkId = new DataPrimitif<Int16>();
        protected DataPrimitif<byte> m_AccessOnlyViaSDTI = new DataPrimitif<byte>();

        protected DataPrimitif<uint> m_E2aSlaveServerSN = new DataPrimitif<uint>();
        protected DataPrimitif<bool> m_E2aSlaveRec1 = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_E2aSlaveRec2 = new DataPrimitif<bool>();

     
        /// <summary>
        /// A null argument makes the Clone call throw; the exception is logged and no field
        /// changes. A failure partway through leaves the earlier fields already pointing at the
        /// clone's holders and the later ones unchanged.
        /// </summary>
        public void From(
            ILogicDataTimelineStorage _ILogicDataTimelineStorage)
        {
            try
            {
                // The holders below are read from the object Clone returns, not from the argument
                // itself.
                m_ILogicDataTimelineStorage = (ILogicDataTimelineStorage)_ILogicDataTimelineStorage.Clone();
                m_ID = m_ILogicDataTimelineStorage.ID;
                m_Name = m_ILogicDataTimelineStorage.Name;
                m_SerialNumber = m_ILogicDataTimelineStorage.SerialNumber;
                m_State = m_ILogicDataTimelineStorage.State;
                m_SdtiNetworkId = m_ILogicDataTimelineStorage.SdtiNetworkId;
                m_AccessOnlyViaSDTI = m_ILogicDataTimelineStorage.AccessOnlyViaSDTI;
                m_E2aSlaveServerSN = m_ILogicDataTimelineStorage.E2aSlaveServerSN;
                m_E2aSlaveRec1 = m_ILogicDataTimelineStorage.E2aSlaveRec1;
                m_E2aSlaveRec2 = m_ILogicDataTimelineStorage.E2aSlaveRec2;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public ILogicDataTimelineStorage To()
        {
            try
            {
                // A new logic record is made on every call, so a record returned by an earlier To
                // is not touched by a later one.
                m_ILogicDataTimelineStorage = LogicFactory.Instance.CreateILogicDataTimelineStorage("DataTimelineStorage.To()");
                // Each cast relies on a conversion defined on the holder type to extract the plain
                // value; for example, (int)ID yields the stored int, which is then set on the new
                // record's own holder.
                m_ILogicDataTimelineStorage.ID.Value = (int)ID;
                m_ILogicDataTimelineStorage.Name.Value = (string)Name;
                m_ILogicDataTimelineStorage.SerialNumber.Value = (uint)SerialNumber;
                m_ILogicDataTimelineStorage.State.Value = (CIPRemoteConstants.StorageState)State;
                m_ILogicDataTimelineStorage.SdtiNetworkId.Value = (Int16)SdtiNetworkId;
                m_ILogicDataTimelineStorage.AccessOnlyViaSDTI.Value = (byte)AccessOnlyViaSDTI;
                m_ILogicDataTimelineStorage.E2aSlaveServerSN.Value = (uint)E2aSlaveServerSN;
                m_ILogicDataTimelineStorage.E2aSlaveRec1.Value = (bool)E2aSlaveRec1;
                m_ILogicDataTimelineStorage.E2aSlaveRec2.Value = (bool)E2aSlaveRec2;

                return m_ILogicDataTimelineStorage;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // Reached only when an exception was caught above, so callers get null on any failure.
            return null;
        }
    }
}
