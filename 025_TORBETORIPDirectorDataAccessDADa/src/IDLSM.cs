namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure;


    /// <summary>
    /// Class implementing the IDAPrivateIDLSM interface
    /// </summary>
    [TableDBName("NO_TABLE")]
    [Serializable]
    internal class IDLSM : DataObjectBase<IDAIDLSM, IDLSM>, IDAPrivateIDLSM
    {
        #region private / protected members
        //
        // By default, no names binding.
        //
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        /// <summary>
        /// Properties binding between their name in the class and some other names use for DB or other purpose.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        /// <summary>
        /// Properties bindingbetween their name in the class and the name of the corresponding field name in table DB
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        /// <summary>
        /// Name of the corresponding table in database.
        /// </summary>
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        
        protected DataPrimitif<short> m_LsmID = new DataPrimitif<short>();
        [FieldDBName(true, "LsmID", false, false, false, false, false)]
        public DataPrimitif<short> LsmID
        {
            get { return m_LsmID; }
        }

        protected DataPrimitif<char> m_Camera = new DataPrimitif<char>();
        [FieldDBName(true, "Camera", false, false, false, false, false)]
        public DataPrimitif<char> Camera
        {
            get { return m_Camera; }
        }
        #endregion private / protected members

        #region Constructors & Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public IDLSM()
            : base("IDLSM", 0, 0)
        {
        }

        protected IDLSM(string _className)
            : base(_className, 0, 0)
        {
        }
        #endregion Constructors & Destructor

        #region Public methods
        /// <summary>
        /// Convert this object to a Byte Array
        /// </summary>
        /// <returns>The byte Array</returns>
        public override byte[] ToByte()
        {
            byte[] buffer = null;
            ArrayList tmpBuffer = new ArrayList();
            try
            {
                // LsmID is written as two bytes; the camera letter is then packed into the high
                // nibble of the second byte.
                foreach (byte b in m_LsmID.Value.IPD_ToByteArray())
                {
                    tmpBuffer.Add(b);
                }

                buffer = new byte[tmpBuffer.Count];
                tmpBuffer.CopyTo(0, buffer, 0, tmpBuffer.Count);

                // Only the first character is used, in upper case, so 'b' is written the same way
                // as 'B'.
                char temp = m_Camera.Value.ToString().ToUpper()[0];
                //if temp = A camera = 0000 
                // if camera = B camera = 0001 
                // if camera = C camera = 0010
                if (temp >= 'A' && temp <= MulticamUtilities.GetCameraMaximum())
                {
                    // For example, camera 'C' gives (67 - 65) << 4 = 0x20, which is added to
                    // buffer[1]. If the LsmID already uses those high bits, they are mixed with
                    // the camera value.
                    buffer[1] += Convert.ToByte((temp - 65) << 4);
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }

            return buffer;
        }

        /// <summary>
        /// Convert the Byte Array to this class
        /// </summary>
        /// <param name="_byteData">The byte Array</param>
        /// <returns>The last position of the byte array processed</returns>
        public override int FromByte(params byte[] _byteData)
        {
            return this.FromByte(0, _byteData);
        }
        /// <summary>
        /// Convert the Byte Array to this class
        /// </summary>
        /// <param name="_startCounterSource">the starting position</param>
        /// <param name="_byteData">The byte Array</param>
        /// <returns>The last position of the byte array processed</returns>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            int lastPosition = _startCounterSource;
            try
            {
                //byte double = 00ffffff and 11111111
                //first 4bits (right) represent the LSM
                //last 4bits Camera description : if camera = 0000 camera = A
                //                                if camera = 0001  camera = B
                //                                if camera = 0010  camera = C         
                m_Camera.ForceValue = Convert.ToChar((_byteData[lastPosition + 1] >> 4) + 65);
                // The camera bits are cleared in a local copy, so the caller's array is left as is.
                byte lowByte = (byte)(_byteData[lastPosition + 1] & 0xf);
                
                // After the mask, LsmID is built from the first byte and only the low 4 bits of
                // the second byte.
                m_LsmID.ForceValue = Int16Extend.IPD_FromByteArray(m_LsmID.ForceValue, _byteData[lastPosition], lowByte);
                // The record is always exactly 2 bytes.
                lastPosition += 2;
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp); 
                lastPosition = _byteData.Length;
            }

            return lastPosition;
        }

        #endregion Public methods
    }
}
