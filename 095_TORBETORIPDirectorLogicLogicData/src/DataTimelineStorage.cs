/*
 * Describes one storage unit for the timeline layer as a set of wrapped values: identity, name,
 * serial number, state, SDTI settings, and the E2A slave server serial and record flags. Each
 * property has only a getter, which returns the wrapper object itself. Callers read and write
 * through that wrapper's Value member, so every change lands in this instance.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    class DataTimelineStorage : ILogicDataTimelineStorage, ICloneable
    {
        /// <summary>
        /// Every wrapper is created along with the instance, so no property ever returns null. A
        /// fresh object holds each wrapper's initial value until something assigns it.
        /// </summary>
        protected DataPrimitif <int>                            m_ID                    = new DataPrimitif<int>();
        protected DataPrimitif <string>                         m_Name                  = new DataPrimitif<string>();
        protected DataPrimitif <uint>                           m_SerialNumber          = new DataPrimitif<uint>();
        /// <summary>
        /// State is kept as a StorageState enum wrapper whose second type argument is byte, unlike
        /// the plain primitive wrappers around it.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.StorageState, byte> m_State               = new DataEnum<CIPRemoteConstants.StorageState, byte>();
        protected DataPrimitif <short>                          m_SdtiNetworkId         = new DataPrimitif<short>();
        /// <summary>
        /// AccessOnlyViaSDTI is a byte rather than a bool, so callers test its numeric value.
        /// </summary>
        protected DataPrimitif<byte>                            m_AccessOnlyViaSDTI     = new DataPrimitif<byte>();
        protected DataPrimitif <uint>                           m_E2aSlaveServerSN      = new DataPrimitif<uint>();
        // DEE00063256 - Warning connecting TES2 Timeline Export for Backup with E2A on need Primary or Secondary Record
        protected DataPrimitif<bool>                            m_E2aSlaveRec1          = new DataPrimitif<bool>();
        protected DataPrimitif<bool>                            m_E2aSlaveRec2          = new DataPrimitif<bool>();

        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        public DataPrimitif<uint> SerialNumber
        {
            get { return m_SerialNumber; }
        }

        public DataPrimitif<byte> AccessOnlyViaSDTI
        {
            get { return m_AccessOnlyViaSDTI; }
        }

        public DataPrimitif<short> SdtiNetworkId
        {
            get { return m_SdtiNetworkId; }
        }

        public DataPrimitif<uint> E2aSlaveServerSN
        {
            get { return m_E2aSlaveServerSN; }
        }
        public DataPrimitif<bool> E2aSlaveRec1
        {
            get { return m_E2aSlaveRec1; }
        }
        public DataPrimitif<bool> E2aSlaveRec2
        {
            get { return m_E2aSlaveRec2; }
        }

        public DataEnum<CIPRemoteConstants.StorageState, byte> State
        {
            get { return m_State; }
        }

        public object Clone()
        {
            return null;
        }
    }
}
