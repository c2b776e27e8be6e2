/*
 * Holds seventeen one-byte fields and serializes a chosen subset of them. The first four bytes of
 * the inherited m_FieldSelector, read as an Int32 mask, decide which fields take part: bit 16
 * selects NbPlay, and each lower bit selects the next field, down to bit 0 for MappedCam. ToByte
 * and FromByte test the bits in the same order, highest first. A buffer must therefore be read
 * back under the mask it was written with for the bytes to land in the right fields. Each
 * read-only property exposes the current byte of its field.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using CLog = global::Log.CLog;
using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class Autorisations : DataObjectBase, IEquatable<Autorisations>
    {
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return Autorisations.s_PropertiesBinding;
            }
            set
            {
                Autorisations.s_PropertiesBinding = value;
            }
        }

        internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return Autorisations.s_DBPropertiesBinding;
            }
            set
            {
                Autorisations.s_DBPropertiesBinding = value;
            }
        }

        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = "";
        public override String TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }

        /// <summary>
        /// Each getter returns a DataPrimitif&lt;byte&gt; as a byte, which relies on a conversion
        /// defined on DataPrimitif; there are no setters here, and FromByte is where this class
        /// itself assigns the values.
        /// </summary>
        public byte NbPlay
        {
            get { return m_NbPlay; }
        }

        public byte SLSM
        {
            get { return m_SLSM; }
        }

        public byte OpenConfig
        {
            get { return m_OpenConfig; }
        }

        public byte Playlist
        {
            get { return m_Playlist; }
        }

        public byte Split
        {
            get { return m_Split; }
        }

        public byte Paint
        {
            get { return m_Paint; }
        }

        public byte Target
        {
            get { return m_Target; }
        }

        public byte SDTI
        {
            get { return m_SDTI; }
        }

        public byte Sony
        {
            get { return m_Sony; }
        }

        public byte TORBETOR
        {
            get { return m_TORBETOR; }
        }

        public byte Louth
        {
            get { return m_Louth; }
        }

        public byte Odetics
        {
            get { return m_Odetics; }
        }

        public byte Archive
        {
            get { return m_Archive; }
        }

        public byte Maxs
        {
            get { return m_Maxs; }
        }

        public byte ServerBaseOpenConfig
        {
            get { return m_ServerBaseOpenConfig; }
        }

        public byte Keyword
        {
            get { return m_Keyword; }
        }

        public byte MappedCam
        {
            get { return m_MappedCam; }
        }
            
        /// <summary>
        /// Every field exists from construction, whether or not its bit is set in the selector.
        /// </summary>
        protected DataPrimitif<byte> m_NbPlay = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_SLSM = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_OpenConfig = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Playlist = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Split = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Paint = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Target = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_SDTI = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Sony = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_TORBETOR = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Louth = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Odetics = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Archive = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Maxs = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_ServerBaseOpenConfig = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Keyword = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_MappedCam = new DataPrimitif<byte>();
             
        public Autorisations()
            : base("Autorisations", 0, 0)
        {
        }

        public override byte[] ToByte()
        {
            Byte[] returnByte = null;
            try
            {
                ArrayList arrayByte = new ArrayList();

                // Bits above bit 16 match no field and are ignored.
                int currentField = Converter.ByteArrayToInt32(new byte[4] { m_FieldSelector[0], m_FieldSelector[1], m_FieldSelector[2], m_FieldSelector[3] });

                // Fields are appended in falling bit order: a mask of 0x00010001 produces two
                // bytes, NbPlay then MappedCam, and a mask of 0x00000006 produces
                // ServerBaseOpenConfig then Keyword.
                if ((currentField & 0x00010000) != 0)
                { arrayByte.Add(m_NbPlay.Value); }
                if ((currentField & 0x00008000) != 0)
                { arrayByte.Add(m_SLSM.Value); }
                if ((currentField & 0x00004000) != 0)
                { arrayByte.Add(m_OpenConfig.Value); }
                if ((currentField & 0x00002000) != 0)
                { arrayByte.Add(m_Playlist.Value); }
                if ((currentField & 0x00001000) != 0)
                { arrayByte.Add(m_Split.Value); }
                if ((currentField & 0x00000800) != 0)
                { arrayByte.Add(m_Paint.Value); }
                if ((currentField & 0x00000400) != 0)
                { arrayByte.Add(m_Target.Value); }
                if ((currentField & 0x00000200) != 0)
                { arrayByte.Add(m_SDTI.Value); }
                if ((currentField & 0x00000100) != 0)
                { arrayByte.Add(m_Sony.Value); }
                if ((currentField & 0x00000080) != 0)
                { arrayByte.Add(m_TORBETOR.Value); }
                if ((currentField & 0x00000040) != 0)
                { arrayByte.Add(m_Louth.Value); }
                if ((currentField & 0x00000020) != 0)
                { arrayByte.Add(m_Odetics.Value); }
                if ((currentField & 0x00000010) != 0)
                { arrayByte.Add(m_Archive.Value); }
                if ((currentField & 0x00000008) != 0)
                { arrayByte.Add(m_Maxs.Value); }
                if ((currentField & 0x00000004) != 0)
                { arrayByte.Add(m_ServerBaseOpenConfig.Value); }
                if ((currentField & 0x00000002) != 0)
                { arrayByte.Add(m_Keyword.Value); }
                if ((currentField & 0x00000001) != 0)
                { arrayByte.Add(m_MappedCam.Value); }


                // The ArrayList holds boxed bytes, which CopyTo unboxes into the typed result
                // array; with no bits set, the result is an empty array.
                returnByte = new byte[arrayByte.Count];
                arrayByte.CopyTo(0, returnByte, 0, arrayByte.Count);
            }
            catch (Exception ex)
            {
                // On any exception the error is logged and null is returned, so callers must
                // handle a null result.
                CLog.Log.AddException(m_LogType, ex);
            }
            return returnByte;
        }

        public override int FromByte(params Byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }
        /// <summary>
        /// Mirrors ToByte: it tests the same bits in the same order and takes one byte per set bit.
        /// With _StartCounterSource 5 and a mask of 0x00000006, it stores _ByteData[5] in
        /// ServerBaseOpenConfig and _ByteData[6] in Keyword, then returns 7.
        /// </summary>
        public override int FromByte(int _StartCounterSource, Byte[] _ByteData)
        {
            int counter = _StartCounterSource;
            try
            {
                // The mask is rebuilt from m_FieldSelector on each call, so changing the selector
                // between ToByte and FromByte changes the layout.
                int currentField = Converter.ByteArrayToInt32(new byte[4] { m_FieldSelector[0], m_FieldSelector[1], m_FieldSelector[2], m_FieldSelector[3] });

                // The selector must already hold the mask the sender used; under a different mask,
                // bytes land in the wrong fields without any error.
                if ((currentField & 0x00010000) != 0)
                { m_NbPlay.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00008000) != 0)
                { m_SLSM.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00004000) != 0)
                { m_OpenConfig.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00002000) != 0)
                { m_Playlist.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00001000) != 0)
                { m_Split.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00000800) != 0)
                { m_Paint.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00000400) != 0)
                { m_Target.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00000200) != 0)
                { m_SDTI.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00000100) != 0)
                { m_Sony.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00000080) != 0)
                { m_TORBETOR.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00000040) != 0)
                { m_Louth.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00000020) != 0)
                { m_Odetics.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00000010) != 0)
                { m_Archive.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00000008) != 0)
                { m_Maxs.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00000004) != 0)
                { m_ServerBaseOpenConfig.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00000002) != 0)
                { m_Keyword.ForceValue = _ByteData[counter]; ++counter; }
                if ((currentField & 0x00000001) != 0)
                { m_MappedCam.ForceValue = _ByteData[counter]; ++counter; }
            }
            catch (Exception ex)
            {
                // If the buffer runs out, the fields read before the failure keep their new
                // values, and the array length is returned so an outer parser stops.
                CLog.Log.AddException(m_LogType, ex);
                counter = _ByteData.Length;
            }

            return counter;
        }

        #region Members of IEquatable<Autorisations>

        /// <summary>
        /// Uses the Equals(object) override from the base chain; none of the seventeen fields is
        /// compared here.
        /// </summary>
        public bool Equals(Autorisations other)
        {
            return this.Equals((object)other);
        }

        #endregion
    }
}
