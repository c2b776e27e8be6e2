/*
 * Pairs a VTR device type with a video mode and serializes them as exactly two bytes, type first,
 * without any field selector. The parameterless constructor defaults to DVR1 and _50I. FromByte
 * reads the pair back in the same order and returns the offset after it.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using RenlaNix;
    using CLog = global::Log.CLog;

    [Serializable]
    public class VtrDevice : DataObjectBase, IEquatable<VtrDevice>
    {
        
        #region Binding

        /// <summary>
        /// These overrides point the base class at static storage shared by every VtrDevice
        /// instance.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            set { s_PropertiesBinding = value; }
            get { return s_PropertiesBinding; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            set { s_DBPropertiesBinding = value; }
            get { return s_DBPropertiesBinding; }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        /// Static and initially an empty string, so one assignment applies to all VtrDevice
        /// objects.
        /// </summary>
        public override string TableName
        {
            set { s_TableName = value; }
            get { return s_TableName; }
        }
        private static string s_TableName = "";

        #endregion

        #region IDataObject Members       
        #region Binding

        /// <summary>
        /// Enum wrappers whose second type argument is byte; each value is written as one byte.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.VtrDeviceType, byte> DeviceType
        {
            get { return m_DeviceType; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.LSM_Video, byte> VtrVideoMode
        {
            get { return m_VtrVideoMode; }
        }
        #endregion

            #region Variables

        protected DataEnum<CIPRemoteConstants.VtrDeviceType, byte> m_DeviceType = new DataEnum<CIPRemoteConstants.VtrDeviceType, byte>();
        protected DataEnum<CIPRemoteConstants.LSM_Video, byte> m_VtrVideoMode = new DataEnum<CIPRemoteConstants.LSM_Video, byte>();

        #endregion

        #region Constructeur 

        /// <summary>
        /// Chains to the two-argument constructor with DVR1 and _50I as defaults.
        /// </summary>
        public VtrDevice()
            : this(CIPRemoteConstants.VtrDeviceType.DVR1, CIPRemoteConstants.LSM_Video._50I)
        {
        }

        /// <summary>
        /// Passes "VtrDevice", 0 and 0 to the base, then sets both values through Value.
        /// </summary>
        public VtrDevice(CIPRemoteConstants.VtrDeviceType vtrDevice, CIPRemoteConstants.LSM_Video vtrVideoMode)
            : base("VtrDevice", 0, 0)
        {
            m_DeviceType.Value = vtrDevice;
            m_VtrVideoMode.Value = vtrVideoMode;
        }

        #endregion
      



        #region IEquatable<VtrDevice> Members

        /// <summary>
        /// Routes the typed comparison through Equals(object), so the result is whatever that
        /// method decides for these two objects.
        /// </summary>
        public bool Equals(VtrDevice other)
        {
            return this.Equals((object)other);
        }

        #endregion

        #region Functions

        /// <summary>
        /// Writes the device type then the video mode, each cast to a byte. If an exception occurs,
        /// it is logged and the bytes added before it are returned.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> lenghtbyte = new List<byte>();
            try
            {
                lenghtbyte.Add((byte)m_DeviceType.Value);
                lenghtbyte.Add((byte)m_VtrVideoMode.Value);
            }
            catch (System.Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            return lenghtbyte.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return (FromByte(0, _ByteData));
        }

        /// <summary>
        /// Always reads two bytes when the data is long enough. For example, a start of 4 takes the
        /// type from byte 4 and the mode from byte 5, and returns 6. Each byte is cast through int
        /// to its enum type.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int CounterSource = _StartCounterSource;
            try
            {
                m_DeviceType.ForceValue = (CIPRemoteConstants.VtrDeviceType)(int)_ByteData[CounterSource];
                CounterSource++;
                m_VtrVideoMode.ForceValue = (CIPRemoteConstants.LSM_Video)(int)_ByteData[CounterSource];
                CounterSource++;
            }
            catch (System.Exception ex)
            {
                // Data shorter than two bytes past the start throws here. The returned offset is
                // then the array length.
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                CounterSource = _ByteData.Length; ;
            }
            return CounterSource;
        }

        #endregion
        #endregion
    }
}
