/*
 * Holds a VTR device description made of two enum values, a device type and a video mode, and
 * serializes them as two bytes in that order. There is no field selection, so every call writes or
 * reads both bytes. Each enum is converted to and from a byte by a direct cast, which keeps only
 * the numeric value. The binding tables and table name are static and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    class VtrDevice : DataObjectBase<IDAVtrDevice, VtrDevice>, IDAVtrDevice
    {
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.VtrDeviceType, byte> DeviceType 
        { 
            get { return this.m_DeviceType; } 
        }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.LSM_Video, byte> VtrVideoMode
        {
            get { return this.m_VtrVideoMode; }
        }

        /// <summary>
        /// A parameterless construction uses the device type and video mode named in the chained
        /// call.
        /// </summary>
        public VtrDevice()
            : this(CIPRemoteConstants.VtrDeviceType.SONY, CIPRemoteConstants.LSM_Video.SD_PAL)
        {
        }

        protected DataEnum<CIPRemoteConstants.VtrDeviceType, byte> m_DeviceType = new DataEnum<CIPRemoteConstants.VtrDeviceType,byte>();
        protected DataEnum<CIPRemoteConstants.LSM_Video, byte> m_VtrVideoMode = new DataEnum<CIPRemoteConstants.LSM_Video, byte>();

        /// <summary>
        /// The initial values are set through Value, while FromByte later assigns through
        /// ForceValue.
        /// </summary>
        public VtrDevice(CIPRemoteConstants.VtrDeviceType vtrDevice, CIPRemoteConstants.LSM_Video vtrVideoMode)
            : base("VtrDevice", 0, 0)
        {
            this.m_DeviceType.Value = vtrDevice;
            this.m_VtrVideoMode.Value = vtrVideoMode;
        }

        /// <summary>
        /// Produces exactly two bytes, device type first and video mode second, each being the
        /// enum's underlying byte value.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> byteSource = new List<byte>();
            try
            {
                byteSource.Add((byte)this.m_DeviceType.Value);
                byteSource.Add((byte)this.m_VtrVideoMode.Value);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return byteSource.ToArray();
        }
        public override int FromByte(params byte[] _byteData)
        {
            return this.FromByte(0, _byteData);
        }
        /// <summary>
        /// Reads the device type at the start offset and the video mode at the next index, then
        /// returns the start plus two. A C# cast from byte to an enum does not check that the value
        /// is defined, so an unknown byte is stored as an undefined enum value and does not throw.
        /// </summary>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            int startCounter = _startCounterSource;
            try
            {
                this.m_DeviceType.ForceValue = (CIPRemoteConstants.VtrDeviceType)_byteData[startCounter];
                startCounter++;
                this.m_VtrVideoMode.ForceValue = (CIPRemoteConstants.LSM_Video)_byteData[startCounter];
                startCounter++;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // A buffer with fewer than two bytes left throws, and the returned position
                // becomes the buffer length.
                startCounter = _byteData.Length;
            }
            return startCounter;
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
    }
}
