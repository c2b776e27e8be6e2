namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure;

    /// <summary>
    /// Class implementing the IDAGroupList interface
    /// </summary>
    [TableDBName("NO_TABLE")]
    [Serializable]
    internal class GroupList : DataObjectBase<IDAGroupList, GroupList>, IDAGroupList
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
        /// The groups of the list
        /// </summary>
        protected DataPrimitif<Int32>[] m_Groups= new DataPrimitif<int>[0];
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<Int32>[] Groups
        {
            get { return m_Groups; }
        }
        #endregion private / protected members

        #region Constructors & Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public GroupList()
            :base("GroupList", 0, 0)
        {
        }
        /// <summary>
        /// Constructor with fixe default size
        /// </summary>
        /// <param name="_length">Size of the array</param>
        public GroupList(int _length)
            : this()
        {
            this.m_Groups = new DataPrimitif<int>[_length];
            for (int i = 0; i < _length; i++)
            {
                this.m_Groups[i] = new DataPrimitif<int>();
            }
        }
        /// <summary>
        /// Constructor with variable size array, will copy the content
        /// </summary>
        /// <param name="_array">Array of object</param>
        public GroupList(Int32[] _array)
            : this()
        {
            this.m_Groups = new DataPrimitif<int>[_array.Length];
            for (int i = 0; i < _array.Length; i++)
            {
                this.m_Groups[i] = new DataPrimitif<int>();
                this.m_Groups[i].Value = _array[i];
            }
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
            try
            {
                ArrayList temp = new ArrayList();

                // Layout: a 4-byte element count followed by 4 bytes per group. For example, 3
                // groups give 4 + 3*4 = 16 bytes.
                temp.AddRange(this.m_Groups.Length.IPD_ToByteArray());
                
                for (int i = 0; i < this.m_Groups.Length; i++)
                {
                    temp.AddRange(this.m_Groups[i].Value.IPD_ToByteArray());
                }
                // Convert the ArrayList back to the array of bytes
                buffer = new byte[temp.Count];
                // ArrayList holds boxed bytes, so each one is unboxed back into the array.
                for (int i = 0; i < temp.Count; i++)
                {
                    buffer[i] = (byte)temp[i];
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }

            // If an exception is raised, null is returned instead of a partial buffer.
            return buffer;
        }

        /// <summary>
        /// Convert the Byte Array to this object
        /// </summary>
        /// <param name="_ByteData">The byte Array</param>
        /// <returns>The ulilised length</returns>
        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Convert the Byte Array to this object
        /// </summary>
        /// <param name="_StartCounterSource">The start position</param>
        /// <param name="_ByteData">The byte Array</param>
        /// <returns>The ulilised length</returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int lastPosition = _StartCounterSource;
            try
            {
                // This tests the whole array length, not the bytes left after the start position.
                // If fewer than 4 bytes are present, the groups are left unchanged and the start
                // position is returned.
                if (_ByteData.Length > 3)
                {
                    byte[] intBuff = new byte[4];

                    intBuff[0] = _ByteData[lastPosition];
                    intBuff[1] = _ByteData[lastPosition + 1];
                    intBuff[2] = _ByteData[lastPosition + 2];
                    intBuff[3] = _ByteData[lastPosition + 3];
                    lastPosition += 4;

                    // The count comes from the data; a count larger than the bytes present raises
                    // an index error, which is handled by the catch block below.
                    Int32 lgr = intBuff.IPD_ToInt32();

                    ArrayList value = new ArrayList();

                    // intBuff is reused for each element; this works because the value is
                    // converted before the next one is read.
                    for (int i = 1; i <= lgr; ++i)
                    {
                        intBuff[0] = _ByteData[lastPosition];
                        intBuff[1] = _ByteData[lastPosition + 1];
                        intBuff[2] = _ByteData[lastPosition + 2];
                        intBuff[3] = _ByteData[lastPosition + 3];
                        value.Add(intBuff.IPD_ToInt32());
                        lastPosition += 4;
                    }

                    // The existing array is replaced only after every element has been read, so a
                    // failed read leaves the previous groups in place.
                    this.m_Groups = new DataPrimitif<int>[value.Count];
                    for (int i = 0; i < value.Count; i++)
                    {
                        this.m_Groups[i] = new DataPrimitif<int>();
                        this.m_Groups[i].ForceValue = (int)value[i];
                    }
                }

                // Returns the position after the last group, for example start + 4 + 4*count.
                return lastPosition;
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                lastPosition = _ByteData.Length;
            }

            return lastPosition;
        }
        #endregion Public methods
    }
}
