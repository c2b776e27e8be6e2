/*
 * Holds an operation number made of two uint fields, a byte field and a ushort field, and converts
 * it to and from text and a binary record. ToByte writes the fields in the same order that
 * FromByte reads them, and FromByte returns the offset just past what it consumed so records can
 * be decoded one after another from a shared buffer. InvalidateNumOp fills every field with its
 * type's maximum, and Reset does the same after the base reset. IsValidNumOp treats that
 * all-maximum pattern and the all-zero pattern as no operation. Constructors, conversions and
 * checks catch and log exceptions rather than throw them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("NO_TABLE")]
    internal class IpNumOpDB : DataObjectBase<IDAIpNumOpDB, IpNumOpDB>, IDAIpNumOpDB
    {
        #region Members

        /// <summary>
        /// Static, so one dictionary serves every IpNumOpDB instance; code that goes through the
        /// PropertiesBinding override, base-class code included, reaches this per-class field.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Also static per class, so a value stored through DBPropertiesBinding is seen by every
        /// IpNumOpDB.
        /// </summary>
        private new static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Starts empty; the TableName setter changes it for the whole class, not for one instance.
        /// </summary>
        private static string s_TableName = string.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        /// <summary>
        /// FromByte assigns the four fields through ForceValue, while the constructors,
        /// InvalidateNumOp and Reset assign them through Value.
        /// </summary>
        protected DataPrimitif<uint> m_NumMachineSynchroDB = new DataPrimitif<uint>();
        [FieldDBName(false,"")]
        public DataPrimitif<uint> NumMachineSynchroDB
        {
            get { return m_NumMachineSynchroDB; }
        }
        protected DataPrimitif<uint> m_NumMachineClientIP = new DataPrimitif<uint>();
        [FieldDBName(false,"")]
        public DataPrimitif<uint> NumMachineClientIP
        {
            get { return m_NumMachineClientIP; }
        }
        protected DataPrimitif<byte> m_TypeSocketStaticClientIP = new DataPrimitif<byte>();
        [FieldDBName(false,"")]
        public DataPrimitif<byte> TypeSocketStaticClientIP
        {
            get { return m_TypeSocketStaticClientIP; }
        }
        protected DataPrimitif<ushort> m_NumOperation = new DataPrimitif<ushort>();
        [FieldDBName(false,"")]
        public DataPrimitif<ushort> NumOperation
        {
            get { return m_NumOperation; }
        }
        #endregion

        #region Constructor

        public IpNumOpDB() : base("IpNumOpDB")
        {
        }
        /// <summary>
        /// Each argument is a byte, so through this constructor the two uint fields can only be
        /// given 0 to 255; the values widen into the uint and ushort fields without loss.
        /// </summary>
        public IpNumOpDB(byte _NumMachineSynchroDB, byte _NumMachineClientIP, byte _TypeSocketStaticClientIP, ushort _NumOperation): this()
        {
            try
            {
                this.m_NumMachineSynchroDB.Value = _NumMachineSynchroDB;
                this.m_NumMachineClientIP.Value = _NumMachineClientIP;
                this.m_TypeSocketStaticClientIP.Value = _TypeSocketStaticClientIP;
                this.m_NumOperation.Value = _NumOperation;
            }
            catch (Exception cException)
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, cException);
            }
        }

        /// <summary>
        /// Expects exactly four parts separated by '-': "3-12-1-450" gives 3, 12, 1 and 450. Any
        /// other part count leaves the fields as the parameterless constructor made them.
        /// </summary>
        public IpNumOpDB(string _str) : this()
        {
            try
            {
                string[] strameo = _str.Split('-');
                if (strameo.Length == 4)
                {
                    // Convert.ToByte limits the first three parts to 0 to 255 and accepts
                    // surrounding spaces, so ToString's " - " form parses when its numbers are
                    // that small. A larger number or the word Null throws and is logged, and
                    // fields assigned before the failing part keep their new values.
                    this.m_NumMachineSynchroDB.Value = System.Convert.ToByte(strameo[0]);
                    this.m_NumMachineClientIP.Value = System.Convert.ToByte(strameo[1]);
                    this.m_TypeSocketStaticClientIP.Value = System.Convert.ToByte(strameo[2]);
                    this.m_NumOperation.Value = System.Convert.ToUInt16(strameo[3]);
                }
            }
            catch (Exception cException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, cException);
            }
        }

        #endregion

        #region Method
        public override string ToString()
        {
            string _str = string.Empty;

            try
            {
                // The cast to Int32 followed by the mask clears the top bit, so the printed number
                // is never negative. In the default unchecked context UInt32.MaxValue casts to -1
                // and masks to 2147483647, which is how an invalidated machine number prints.
                if (!this.m_NumMachineSynchroDB.IsNull)
                    _str += ((Int32)this.m_NumMachineSynchroDB.Value & Int32.MaxValue);
                else
                    _str += "Null";
                // Parts are joined with " - ", and a null part prints as the word Null.
                _str += " - ";
                if (!this.m_NumMachineClientIP.IsNull)
                    _str += ((Int32)m_NumMachineClientIP.Value & Int32.MaxValue);
                else
                    _str += "Null";
                _str += " - ";
                if (!this.m_TypeSocketStaticClientIP.IsNull)
                    _str += this.m_TypeSocketStaticClientIP.Value;
                else
                    _str += "Null";
                _str += " - ";
                if (!this.m_NumOperation.IsNull)
                    _str += this.m_NumOperation.Value;
                else
                    _str += "Null";
            }
            catch (Exception cException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, cException);
            }

            return (_str);
        }
    	 public override byte[] ToByte()
		 {
			 System.Collections.Generic.List<byte> list = new System.Collections.Generic.List<byte>();

			 try
			 {
				 // The order here must match FromByte's reading order: the two uint fields, then
				 // the single byte, then the ushort.
				 list.AddRange(this.m_NumMachineSynchroDB.Value.IPD_ToByteArray());
				 list.AddRange(this.m_NumMachineClientIP.Value.IPD_ToByteArray());
				 list.Add(this.m_TypeSocketStaticClientIP.Value);
				 list.AddRange(this.m_NumOperation.Value.IPD_ToByteArray());
			 }
			 catch(Exception _Exception)
			 {
				 InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
				 // The partial list is discarded, so on failure the caller gets an empty array
				 // rather than a truncated record.
				 list.Clear();
			 }
			 return list.ToArray();
		  }
  		 public override int FromByte(params byte[] _ByteData)
		 {
			 // Reads from the start of the buffer.
			 return FromByte(0, _ByteData);
		 }
 		 public override int FromByte(int _StartCounterSource, byte[] _ByteData)
		 {
			// A successful read consumes 4 + 4 + 1 + 2 = 11 bytes. Starting at offset 5 it returns
			// 16, the offset of whatever follows.
			int iCounterSource = _StartCounterSource;
			try
			{	
				this.m_NumMachineSynchroDB.ForceValue  = this.m_NumMachineSynchroDB.ForceValue.IPD_FromByteArray(new byte[]{ _ByteData[iCounterSource], _ByteData[iCounterSource+1], _ByteData[iCounterSource+2],_ByteData[iCounterSource+3] });  
				iCounterSource += 4;
				this.m_NumMachineClientIP.ForceValue  = this.m_NumMachineClientIP.ForceValue.IPD_FromByteArray(new byte[]{ _ByteData[iCounterSource], _ByteData[iCounterSource+1], _ByteData[iCounterSource+2],_ByteData[iCounterSource+3] });  
				iCounterSource += 4;
				this.m_TypeSocketStaticClientIP.ForceValue = _ByteData[iCounterSource];
				iCounterSource ++;
				this.m_NumOperation.ForceValue = this.m_NumOperation.ForceValue.IPD_FromByteArray(new byte[]{ _ByteData[iCounterSource], _ByteData[iCounterSource+1] }); 
				iCounterSource += 2;
			}
			catch(Exception _Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
                // A buffer holding fewer than 11 bytes past the start offset fails with an index
                // error. Returning the buffer length then tells a sequential reader that nothing
                // more can be read, and fields decoded before the failure keep their new values.
                iCounterSource = _ByteData.Length;
			}
			return iCounterSource;
		 }
        public void Reset( bool _ResetFieldSelector)
        {
            try
            {
                // The base reset runs first and the invalidation second, so the fields end on the
                // all-maximum pattern whatever the base reset leaves in them.
                base.Reset(_ResetFieldSelector);
                this.InvalidateNumOp();
            }
            catch (Exception cException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, cException);
            }
        }

        public void InvalidateNumOp()
        {
            try
            {
                // Together these maximums form one of the two patterns that IsValidNumOp rejects.
                this.m_NumMachineSynchroDB.Value = UInt32.MaxValue;
                this.m_NumMachineClientIP.Value = UInt32.MaxValue;
                this.m_TypeSocketStaticClientIP.Value =  byte.MaxValue; 
                this.m_NumOperation.Value = UInt16.MaxValue;
            }
            catch (Exception cException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, cException);
            }
        }

        public bool IsValidNumOp()
        {
            bool _bResult = false;

            try
            {
                // Only the exact all-zero and all-maximum patterns are rejected, and any mix
                // counts as valid: 0-0-0-5 and max-max-max-0 both return true. An exception leaves
                // the false default.
                if ((this.m_NumMachineSynchroDB.Value == 0) && (this.m_NumMachineClientIP.Value == 0) && (this.m_TypeSocketStaticClientIP.Value == (byte)0) && (this.m_NumOperation.Value == 0))
                {
                    _bResult = false;
                }
                else if ((this.m_NumMachineSynchroDB.Value == UInt32.MaxValue) && (this.m_NumMachineClientIP.Value == UInt32.MaxValue) && (this.m_TypeSocketStaticClientIP.Value == byte.MaxValue) && (this.m_NumOperation.Value == (ushort)UInt16.MaxValue))
                {
                    _bResult = false;
                }
                else
                {
                    _bResult = true;
                }

            }
            catch (Exception cException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, cException);
            }
            return _bResult;
        }

        #endregion

    }
}
