/*
 * Holds a five-byte VTR status block, one DataPrimitif<byte> per byte, and exposes single bits of
 * it as boolean flags and a tape direction. FromByte reads the bytes from a stream position and
 * returns the next position, SetStatus copies them from an offset, and ToByte writes them back in
 * the same order. Each flag reads the stored bytes when it is called, so it reflects whichever
 * load ran last.
 */
using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;
using RenlaNix;
using ZaltaRel;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [global::System.Serializable]
    public class VtrStatus : DataObjectBase, IEquatable<VtrStatus>
    {
        #region PropretiesBinding

        /// <summary>
        /// Both binding dictionaries, like s_TableName below, are static, so every VtrStatus
        /// instance reads and replaces the same value; the dictionaries start as null.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        { 
            get { return VtrStatus.s_PropertiesBinding; }
            set { VtrStatus.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return VtrStatus.s_DBPropertiesBinding; }
            set { VtrStatus.s_DBPropertiesBinding = value; }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        #endregion

        #region TableName

        private static string s_TableName = "";

        public override string TableName 
        {
            get { return VtrStatus.s_TableName; }

            set { VtrStatus.s_TableName = value; }
        }
        #endregion
        #region field decleration

        [FieldDBName(DBFieldBinding = false)]
        public DataPrimitif<byte>[] Status { get { return m_Status; } }
        #endregion

        #region local attributes

        protected DataPrimitif<byte>[] m_Status;

        #endregion

        #region constructor/destructor

        /// <summary>
        /// Constructor of VtrStatus class
        /// </summary>
        public VtrStatus()
            : base("VtrStatus")
        {
            // The block is exactly five bytes: the flags below index elements 0, 1, 2 and 4, and
            // FromByte, SetStatus and ToByte all loop over this length. Every element is created
            // here so none is null when first read.
            this.m_Status = new DataPrimitif<byte>[5];
            for (int i = 0; i < this.m_Status.Length; i++)
                this.m_Status[i] = new DataPrimitif<byte>();
        }

        #endregion

        #region PublicMetods
      
        /// <summary>
        /// Emits the element values in index order, one byte each. If reading any element throws,
        /// the exception is logged and an empty array is returned rather than a partial one.
        /// </summary>
        public override byte[] ToByte()
        {
            //update serialized data
            List<byte> byteData = new List<byte>();
            try
            {
                foreach (DataPrimitif<byte> temp in this.m_Status)
                    byteData.Add(temp.Value);
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                byteData.Clear();
            }

            return byteData.ToArray();
        }

        public override int FromByte(params byte[] byteData)
        {
            // Reads from the start of the buffer, so on success the returned position is 5, just
            // past the status bytes.
            return FromByte(0, byteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int counter = _StartCounterSource; //counter is the value of the current counter position in the data stream
            try
            {
                base.Reset(false);
                //get the serialized data
                for (int i = 0; i < m_Status.Length; i++)
                {
                    m_Status[i].ForceValue = _ByteData[counter];
                    counter++;//increment the stream counter
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // On any failure, such as a buffer too short for five bytes from the start
                // position, the returned position jumps to the buffer end, and elements already
                // read keep their new values; e.g. start 3 on a 6-byte buffer sets elements 0 to 2
                // and returns 6.
                counter = _ByteData.Length;
            }
            return counter; //return the stream counter
        }

        /// <summary>
        /// Each flag tests one mask against one byte, so a multi-bit mask such as 0x2D (bits 0, 2,
        /// 3 and 5) is true only when every bit in it is set.
        /// </summary>
        public bool IsLocal { get { return (this.m_Status[0].Value & 0x01) == 0x01; } }
        public bool IsHardError { get { return (this.m_Status[0].Value & 0x04) == 0x04; } }
        public bool IsReferenceVideoMissing { get { return (this.m_Status[0].Value & 0x10) == 0x10; } }
        public bool IsCassetteOut { get { return (this.m_Status[0].Value & 0x20) == 0x20; } }
        public bool IsNoCtrl { get { return (this.m_Status[0].Value & 0x2D) == 0x2D; } }

        public bool IsPlay { get { return (this.m_Status[1].Value & 0x01) == 0x01; } }
        public bool IsRecord { get { return (this.m_Status[1].Value & 0x02) == 0x02; } }
        public bool IsFastForward { get { return (this.m_Status[1].Value & 0x04) == 0x04; } }
        public bool IsRewind { get { return (this.m_Status[1].Value & 0x08) == 0x08; } }
        public bool IsStop { get { return (this.m_Status[1].Value & 0x20) == 0x20; } }
        public bool IsStandByOn { get { return (this.m_Status[1].Value & 0x80) == 0x80; } }

        public bool IsCueUpComplete { get { return (this.m_Status[2].Value & 0x01) == 0x01; } }
        public bool IsStill { get { return (this.m_Status[2].Value & 0x02) == 0x02; } }
        /// <summary>
        /// Bit 0x04 of byte 2 selects Reverse when set and Forward otherwise.
        /// </summary>
        public RenlaNix.CIPRemoteConstants.VtrTapeDirection TapeDirection { get { return ((this.m_Status[2].Value & 0x04) == 0x04) ? (RenlaNix.CIPRemoteConstants.VtrTapeDirection.Reverse) : (RenlaNix.CIPRemoteConstants.VtrTapeDirection.Forward); } }
        public bool IsVar { get { return (this.m_Status[2].Value & 0x08) == 0x08; } }
        public bool IsJog { get { return (this.m_Status[2].Value & 0x10) == 0x10; } }
        public bool IsShuttle { get { return (this.m_Status[2].Value & 0x20) == 0x20; } }
        /// <summary>
        /// Mask 0x38 covers the IsVar, IsJog and IsShuttle bits, so this is true only when all
        /// three are set together.
        /// </summary>
        public bool IsSearch { get { return (this.m_Status[2].Value & 0x38) == 0x38; } }
        public bool IsLocked { get { return (this.m_Status[2].Value & 0x80) == 0x80; } }

        public bool IsPrerollOrCueUp { get { return (this.m_Status[4].Value & 0x01) == 0x01; } }
        public bool IsEditMode { get { return (this.m_Status[4].Value & 0x10) == 0x10; } }
        
        /// <summary>
        /// Copies data[offset] to data[offset + 4] by assigning Value, without the base Reset that
        /// FromByte does, and reports nothing to the caller; if the range runs past the array,
        /// earlier elements stay changed and the exception is only logged.
        /// </summary>
        public void SetStatus(byte[] data, int offset)
        {
            try
            {
                for (int i = 0; i < this.m_Status.Length; i++)
                    this.m_Status[i].Value = data[i + offset];
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Used to check equality of two objects 1 compare to attribute no reference
        /// </summary>
        /// <returns>true if the two objects are equals</returns>
        public bool Equals(VtrStatus other)
        {
            return base.Equals(other);
        }
        #endregion

    }
}
