// VtrInfo class

using System;
using System.Collections.Generic;
using System.Text;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region using

    #endregion using

	#region class

	#region Interface

	#endregion Interface

	/** 
	'\brief <para> Class implementing the IDAVtrInfo interface</para> 
	*/
	[TableDBName("NO_TABLE")]
	[Serializable]
	internal class VtrInfo:DataObjectBase<IDAVtrInfo, VtrInfo>, IDAVtrInfo
	{
		#region private / protected members

		//
		// By default, no names binding.
		//
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Both binding maps and the table name are static, so every VtrInfo instance shares them
        /// and setting one through any instance's property changes it for all. By default no names
        /// are bound.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        /// <summary>
        /// Properties binding between their name in the class and some other names use for DB or other purpose.
        /// </summary>
        internal  override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        /// <summary>
		/// Properties bindingbetween their name in the class and the name of the corresponding field name in table DB
		/// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        /// <summary>
		/// Name of the corresponding table in database.
		/// </summary>
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }


        /// <summary>
        /// Each field below goes into the ToByte stream in a fixed order, and FromByte reads them
        /// back in that same order: Timecode, PreRoll, InPreset, OutPreset, JobItemID, LockUserID,
        /// VtrDevice, Status, VtrID, RunningMode, AutoEditMode, IsVitcLtcValid, IsAlive,
        /// AutoEditError, Delta, LtcDelta, VitcDelta. Moving a field in one method without the
        /// other shifts every later field.
        /// </summary>
        protected DataObject<TimeCode> m_Timecode = new DataObject<TimeCode>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCode> Timecode
        {
            get { return m_Timecode; }
        }
        /// <summary>
        /// Serialized as 4 bytes; FromByte reads it with BitConverter.ToUInt32.
        /// </summary>
        protected DataPrimitif<UInt32> m_PreRoll = new DataPrimitif<UInt32>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<UInt32> PreRoll
        {
            get { return m_PreRoll; }
        }
        protected DataObject<TimeCode> m_InPreset = new DataObject<TimeCode>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCode> InPreset
        {
            get { return m_InPreset; }
        }
        protected DataObject<TimeCode> m_OutPreset = new DataObject<TimeCode>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<TimeCode> OutPreset
        {
            get { return m_OutPreset; }
        }
        /// <summary>
        /// Read back as a 4-byte Int32 just before LockUserID, even though LockUserID is declared
        /// further down.
        /// </summary>
        protected DataPrimitif<int> m_JobItemID = new DataPrimitif<int>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<int> JobItemID
        {
            get { return m_JobItemID; }
        }
        /// <summary>
        /// ToByte writes whatever the device's own ToByte returns, but FromByte always consumes
        /// exactly two bytes here (device type, then LSM video), so the two sides line up only when
        /// the device writes two bytes.
        /// </summary>
        protected DataObject<IDAVtrDevice> m_VtrDevice = new DataObject<IDAVtrDevice>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<IDAVtrDevice> VtrDevice
        {
            get { return m_VtrDevice; }
        }
        /// <summary>
        /// Stored in the stream as a single byte cast from the enum, so only values up to 255
        /// survive a round trip.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.VtrRunningMode, byte> m_RunningMode = new DataEnum<CIPRemoteConstants.VtrRunningMode, byte>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.VtrRunningMode, byte> RunningMode
        {
            get { return m_RunningMode; }
        }
        protected DataEnum<CIPRemoteConstants.VtrAutoEditMode, byte> m_AutoEditMode = new DataEnum<CIPRemoteConstants.VtrAutoEditMode, byte>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.VtrAutoEditMode, byte> AutoEditMode
        {
            get { return m_AutoEditMode; }
        }
        /// <summary>
        /// Written as a one-byte length followed by that many ASCII bytes, the same layout used for
        /// LtcDelta and VitcDelta.
        /// </summary>
        protected DataPrimitif<string> m_AutoEditError = new DataPrimitif<string>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> AutoEditError
        {
            get { return m_AutoEditError; }
        }
        /// <summary>
        /// The VTR status  
        /// </summary>
        protected DataObject<IDAVtrStatus> m_Status = new DataObject<IDAVtrStatus>();
        /// <summary>
        /// The VTR status  
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<IDAVtrStatus> Status
        {
            // Unlike VtrDevice, the status has a variable length: FromByte hands the cursor to the
            // status's own FromByte and continues from the position it returns.
            get { return m_Status; }
        }
        /// <summary>
        /// Written and read as one raw byte, with no conversion.
        /// </summary>
        protected DataPrimitif<byte> m_VtrID = new DataPrimitif<byte>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> VtrID
        {
            get { return m_VtrID; }
        }
        /// <summary>
        /// Takes one byte in the stream: ToByte writes 1 or 0, and FromByte treats any nonzero byte
        /// as true.
        /// </summary>
        protected DataPrimitif<bool> m_IsVitcLtcValid = new DataPrimitif<bool>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> IsVitcLtcValid
        {
            get { return m_IsVitcLtcValid; }
        }
        protected DataPrimitif<bool> m_IsAlive = new DataPrimitif<bool>();
        /// <summary>
        /// Is the VTR dialog alive  
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> IsAlive
        {
            get { return m_IsAlive; }
        }
        protected DataPrimitif<int> m_LockUserID = new DataPrimitif<int>();
        /// <summary>
        /// The id of the lock user from the vtr
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<int> LockUserID
        {
            get { return m_LockUserID; }
        }
        /// <summary>
        /// Sits between AutoEditError and LtcDelta in the stream and is read back as a 4-byte
        /// Int32.
        /// </summary>
        protected DataPrimitif<int> m_Delta = new DataPrimitif<int>();
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<int> Delta
        {
            get { return m_Delta; }
        }
        /// <summary>
        /// This property will be deprecated
        /// </summary>
        protected DataPrimitif<string> m_LtcDelta = new DataPrimitif<string>();
        /// <summary>
        /// This property will be deprecated  
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> LtcDelta
        {
            get { return m_LtcDelta; }
        }
        /// <summary>
        /// This property will be deprecated
        /// </summary>
        protected DataPrimitif<string> m_VitcDelta = new DataPrimitif<string>();
        /// <summary>
        /// This property will be deprecated  
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<string> VitcDelta
		{
			get { return m_VitcDelta; }
		}

		#endregion private / protected members

		#region Constructors & Destructor

		/// <summary>
		/// Constructor
		/// </summary>
		public VtrInfo()
            : base("VtrInfo", 0, 0)
        {
            // Filling these two in the constructor means ToByte can call their ToByte on a fresh
            // object. FromByte later replaces them with directly constructed VtrDevice and
            // VtrStatus objects rather than factory ones.
            m_VtrDevice.Value = DAFactory.Instance.CreateIDAVtrDevice("VtrInfo");
            m_Status.Value = DAFactory.Instance.CreateIDAVtrStatus("VtrInfo");
        }

		#endregion Constructors & Destructor

		#region Public methods

        /// <summary>
        /// Convert this object to a Byte Array
        /// </summary>
        /// <returns>The byte Array</returns>
        public override byte[] ToByte()
        {
            // Bytes gather here and are returned even if a later step throws. For example, if
            // AutoEditError's Value were null, its Length call would throw, the exception would be
            // logged, and the caller would get only the bytes up to IsAlive.
            List<byte> temp = new List<byte>();
            try
            {
                // The timecode goes out as its IRQ value; FromByte reads 4 bytes and restores them
                // with SetIRQ.
                temp.AddRange(m_Timecode.Value.ToIRQ().IPD_ToByteArray());
                temp.AddRange(m_PreRoll.Value.IPD_ToByteArray());
                temp.AddRange(m_InPreset.Value.ToIRQ().IPD_ToByteArray());
                temp.AddRange(m_OutPreset.Value.ToIRQ().IPD_ToByteArray());
                temp.AddRange(m_JobItemID.Value.IPD_ToByteArray());
                temp.AddRange(m_LockUserID.Value.IPD_ToByteArray());
                // The device and status each write their own byte layout, so this method's output
                // length depends on theirs.
                temp.AddRange(m_VtrDevice.Value.ToByte());
                temp.AddRange(m_Status.Value.ToByte());
                temp.Add(m_VtrID.Value);
                temp.Add((byte)m_RunningMode.Value);
                temp.Add((byte)m_AutoEditMode.Value);
                // Convert.ToByte on a bool yields 1 for true and 0 for false.
                temp.Add(Convert.ToByte(m_IsVitcLtcValid.Value));//we use only 1 byte in DB !
                temp.Add(Convert.ToByte(m_IsAlive.Value));
                // Each string is prefixed by a one-byte length, so only lengths up to 255
                // round-trip; a longer string is cut to its first 255 characters. The length is the
                // character count, which matches the ASCII byte count.
                temp.Add((byte)Math.Min(m_AutoEditError.Value.Length, 255));
                // The Substring cap keeps the byte count equal to the prefix. For example, a
                // 300-character message writes a prefix of 255 followed by its first 255
                // characters.
                temp.AddRange(Encoding.ASCII.GetBytes(m_AutoEditError.Value.Substring(0, Math.Min(m_AutoEditError.Value.Length, 255))));
                temp.AddRange(m_Delta.Value.IPD_ToByteArray());
                temp.Add((byte)Math.Min(m_LtcDelta.Value.Length, 255));
                temp.AddRange(Encoding.ASCII.GetBytes(m_LtcDelta.Value.Substring(0, Math.Min(m_LtcDelta.Value.Length, 255))));
                temp.Add((byte)Math.Min(m_VitcDelta.Value.Length, 255));
                temp.AddRange(Encoding.ASCII.GetBytes(m_VitcDelta.Value.Substring(0, Math.Min(m_VitcDelta.Value.Length, 255))));
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }

            // Nothing is added after the strings, so the final VitcDelta bytes end the record.
            return temp.ToArray();
        }

        /// <summary>
        /// Convert the Byte Array to this object
        /// </summary>
        /// <param name="_ByteData">The byte Array</param>
        /// <returns>the length of byte array readed to the class</returns>
        public override int FromByte(params byte[] _ByteData)
        {
            // Parsing starts at offset 0, so the return value is then also the number of bytes
            // consumed.
            return this.FromByte(0, _ByteData);
        }
        /// <summary>
        /// Convert the Byte Array to this object after start counter
        /// </summary>
        /// <param name="_startCounterSource">the position of the array from witch to begin the convertion</param>
        /// <param name="_byteData">The byte Array</param>
        /// <returns>the length of byte array readed to the class</returns>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            // Cursor into _byteData; each step below advances it by exactly the width it has just
            // read.
            int lastFieldPos = _startCounterSource;
            try
            {
                // Called before any field is read. Fields that are not rewritten, namely a string
                // whose length byte is zero, keep whatever Reset leaves in them.
                Reset(false);

                m_Timecode.ForceValue = new TimeCode();
                // BitConverter reads in the machine's byte order, and it throws if fewer than 4
                // bytes remain from the cursor, which sends control to the catch block.
                m_Timecode.Value.SetIRQ(BitConverter.ToUInt32(_byteData, lastFieldPos));
                lastFieldPos += 4;
                
                m_PreRoll.ForceValue = BitConverter.ToUInt32(_byteData, lastFieldPos);
                lastFieldPos += 4;
                
                m_InPreset.ForceValue = new TimeCode();
                m_InPreset.Value.SetIRQ(BitConverter.ToUInt32(_byteData, lastFieldPos));
                lastFieldPos += 4;
                
                m_OutPreset.ForceValue = new TimeCode();
                m_OutPreset.Value.SetIRQ(BitConverter.ToUInt32(_byteData, lastFieldPos));
                lastFieldPos += 4;

                m_JobItemID.ForceValue = BitConverter.ToInt32(_byteData, lastFieldPos);
                lastFieldPos += 4;

                m_LockUserID.ForceValue = BitConverter.ToInt32(_byteData, lastFieldPos);
                lastFieldPos += 4;
                
                // The two bytes are cast straight to the enums through int, with no range check
                // against the defined members.
                m_VtrDevice.ForceValue = new VtrDevice((CIPRemoteConstants.VtrDeviceType)(int)_byteData[lastFieldPos], (CIPRemoteConstants.LSM_Video)(int)_byteData[lastFieldPos+1]);
                lastFieldPos += 2;

                m_Status.ForceValue = new VtrStatus();
                // The status's FromByte returns the absolute next position rather than a byte
                // count, so its result replaces the cursor directly.
                lastFieldPos = m_Status.Value.FromByte(lastFieldPos, _byteData);

                m_VtrID.ForceValue = _byteData[lastFieldPos];
                lastFieldPos++;

                m_RunningMode.ForceValue = (CIPRemoteConstants.VtrRunningMode)(int)_byteData[lastFieldPos];
                lastFieldPos++;

                m_AutoEditMode.ForceValue = (CIPRemoteConstants.VtrAutoEditMode)(int)_byteData[lastFieldPos];
                lastFieldPos++;

                m_IsVitcLtcValid.ForceValue = Convert.ToBoolean(_byteData[lastFieldPos]);//we use only 1 byte in DB !
                lastFieldPos++;

                m_IsAlive.ForceValue = Convert.ToBoolean(_byteData[lastFieldPos]);
                lastFieldPos++;

                // The length prefix for a string. For example, with a prefix of 5 the next 5 bytes
                // are decoded and the cursor moves 6 bytes in total. With a prefix of 0 only the
                // prefix byte is skipped.
                byte length = _byteData[lastFieldPos];
                lastFieldPos++;
                if (length > 0)
                {
                    m_AutoEditError.ForceValue = Encoding.ASCII.GetString(_byteData, lastFieldPos, length);
                    lastFieldPos += length;
                }

                // A 4-byte Int32 between the two string groups. If a string's prefix overstates
                // the bytes that are left, GetString throws first and this line is never reached.
                m_Delta.ForceValue = BitConverter.ToInt32(_byteData, lastFieldPos);
                lastFieldPos += 4;
                
                // The same prefix-and-ASCII scheme as AutoEditError, applied here to LtcDelta.
                length = _byteData[lastFieldPos];
                lastFieldPos++;
                if (length > 0)
                {
                    m_LtcDelta.ForceValue = Encoding.ASCII.GetString(_byteData, lastFieldPos, length);
                    lastFieldPos += length;
                }

                // The last field in the stream. Once it is read, the cursor points just past the
                // whole record.
                length = _byteData[lastFieldPos];
                lastFieldPos++;
                if (length > 0)
                {
                    m_VitcDelta.ForceValue = Encoding.ASCII.GetString(_byteData, lastFieldPos, length);
                    lastFieldPos += length;
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                // On any failure the whole buffer counts as consumed, so a caller that parses
                // several records back to back stops here instead of reading from a half-parsed
                // offset.
                lastFieldPos = _byteData.Length;
            }

            // The result is an absolute position, not a count from the start. For example,
            // starting at 10 and reading a 50-byte record returns 60, which a caller can pass as
            // the start of the next record.
            return lastFieldPos;
        }

		#endregion Public methods
	}

	#endregion class
}
