/*
 * Describes one source item as twelve wrapped values: plain values in DataPrimitif wrappers, and
 * CIPRemoteConstants enum values in DataEnum wrappers whose second type argument is byte. The
 * constructor creates every wrapper, so the values of a freshly built item can be read and written
 * through each property without null checks. Each property exposes the wrapper object itself, so
 * callers change a value through its wrapper, and the change is visible to anyone holding the same
 * item.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class DataTimelineSourceItem : ILogicDataTimelineSourceItem, ICloneable
    { 
        #region Private Properties
        /// <summary>
        /// The fields stay null until the constructor fills them. The setters accept any wrapper,
        /// including null, and reading a value through a null wrapper would throw.
        /// </summary>
        private DataEnum<CIPRemoteConstants.LsmRecorderType, byte> m_ChannelType;
        private DataPrimitif<string> m_Description;
        private DataPrimitif<int> m_ID;
        private DataPrimitif<uint> m_LsmSerialNum;
        private DataEnum<CIPRemoteConstants.Mode, byte> m_Mode;
        private DataPrimitif<string> m_Name;
        private DataPrimitif<byte> m_Num;
        private DataEnum<CIPRemoteConstants.OnlineStatus, byte> m_Online;
        private DataPrimitif<byte> m_RecorderNum;
        private DataPrimitif<uint> m_RecorderSerialNum;
        private DataEnum<CIPRemoteConstants.SQLStatus, byte> m_Status;
        private DataEnum<CIPRemoteConstants.SourceItemType, byte> m_Type;
        #endregion

        #region Public Properties
        /// <summary>
        /// Setting a property swaps the wrapper object instead of writing its value, so code that
        /// kept the old wrapper goes on seeing the old value.
        /// </summary>
        public DataEnum<CIPRemoteConstants.LsmRecorderType, byte> ChannelType
        {
            get { return m_ChannelType; }
            set { m_ChannelType = value; }
        }

        public DataPrimitif<string> Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        /// <summary>
        /// Each numeric wrapper's range follows its generic argument: Num and RecorderNum hold 0 to
        /// 255, ID is a signed 32-bit int, and both serial numbers are unsigned 32-bit.
        /// </summary>
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public DataPrimitif<uint> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
            set { m_LsmSerialNum = value; }
        }

        public DataEnum<CIPRemoteConstants.Mode, byte> Mode
        {
            get { return m_Mode; }
            set { m_Mode = value; }
        }

        public DataPrimitif<string> Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public DataPrimitif<byte> Num
        {
            get { return m_Num; }
            set { m_Num = value; }
        }

        public DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online
        {
            get { return m_Online; }
            set { m_Online = value; }
        }

        public DataPrimitif<byte> RecorderNum
        {
            get { return m_RecorderNum; }
            set { m_RecorderNum = value; }
        }

        public DataPrimitif<uint> RecorderSerialNum
        {
            get { return m_RecorderSerialNum; }
            set { m_RecorderSerialNum = value; }
        }

        public DataEnum<CIPRemoteConstants.SQLStatus, byte> Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        public DataEnum<CIPRemoteConstants.SourceItemType, byte> Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Assigns through the properties rather than the fields; the result is the same because
        /// each setter only stores its value.
        /// </summary>
        public DataTimelineSourceItem()
        {
            // Every wrapper is created here.
            ChannelType = new DataEnum<CIPRemoteConstants.LsmRecorderType, byte>();
            Description = new DataPrimitif<string>();
            ID = new DataPrimitif<int>();
            LsmSerialNum = new DataPrimitif<uint>();
            Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();
            Name = new DataPrimitif<string>();
            Num = new DataPrimitif<byte>();
            Online = new DataEnum<CIPRemoteConstants.OnlineStatus, byte>();
            RecorderNum = new DataPrimitif<byte>();
            RecorderSerialNum = new DataPrimitif<uint>();
            Status = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();
            Type = new DataEnum<CIPRemoteConstants.SourceItemType, byte>();
        }
        #endregion

        #region ICloneable Members
        public object Clone()
        {
            return null;
        }
        #endregion
    }
}
