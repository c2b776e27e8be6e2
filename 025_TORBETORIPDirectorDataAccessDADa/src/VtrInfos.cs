/*
 * Packs a count of VTR entries and that many IDAVtrInfo objects into one byte stream, and reads
 * the stream back. The layout is one count byte followed by each entry's own bytes in order, so
 * ToByte and FromByte must walk the entries in the same order. The type maps to no database table
 * and holds its data in DataPrimitif and DataObject wrappers.
 */
#region USING

using System;
using System.Collections.Generic;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")] // No in DataBase
    internal class VtrInfos : DataObjectBase<IDAVtrInfos, VtrInfos>, IDAVtrInfos
    {
        /// <summary>
        /// A single byte, so at most 255 entries; the array length follows this value.
        /// </summary>
        protected DataPrimitif<byte> m_VtrNum = new DataPrimitif<byte>();
        protected DataObject<IDAVtrInfo>[] m_ListVtrInfo;

        //static variables
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Static, so all VtrInfos instances share one set of bindings and one table name through
        /// the overridden properties below.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static string s_TableName = string.Empty;

        #region Properties
        /// <summary>
        /// Corresponds to the field Properties Binding
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Corresponds to the field Properties Binding
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Corresponds to the field Table Name
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        [FieldDBNameAttribute(false)]
        public DataObject<IDAVtrInfo>[] ListVtrInfo
        {
            get { return m_ListVtrInfo; }
        }

        [FieldDBNameAttribute(false)]
        public DataPrimitif<byte> VtrNum
        {
            get { return m_VtrNum; }
        }
        #endregion

        #region Constructors
        public VtrInfos():base("VtrInfos")
        {
        }

        /// <summary>
        /// Builds the given number of entries, each created empty by the factory; the parameterless
        /// constructor allocates no array.
        /// </summary>
        public VtrInfos(byte _vtrNum):base("VtrInfos")
        {
            m_VtrNum.Value = _vtrNum;
            m_ListVtrInfo = new DataObject<IDAVtrInfo>[_vtrNum];
            for (byte c = 0; c < m_VtrNum.Value; c++)
            {
                m_ListVtrInfo[c] = new DataObject<IDAVtrInfo>();
                m_ListVtrInfo[c].Value = DAFactory.Instance.CreateIDAVtrInfo("VtrInfos");

            }

        }


        #endregion

        /// <summary>
        /// The count byte goes first, then each entry's bytes; on an exception the bytes collected
        /// so far are still returned.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> _retour = new List<byte>();

            try
            {
                _retour.Add(m_VtrNum);

                for (byte c = 0; c < m_VtrNum.Value; c++)
                {
                    foreach (byte _byte in m_ListVtrInfo[c].Value.ToByte())
                    {
                        _retour.Add(_byte);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return _retour.ToArray();
        }

        public override int FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Returns the offset just past the last byte consumed, so a caller can read the next
        /// object from the same array. For data starting with 2 at offset 0, the count is 2 and the
        /// first entry's FromByte continues from offset 1 and returns where the second begins. On
        /// an exception the offset is set to the array length, which leaves nothing further to
        /// read.
        /// </summary>
        public override int FromByte(int _StartCounterSource, Byte[] _ByteData)
        {
            int _offset = _StartCounterSource;
            try
            {
                // The reset and the fresh array discard any earlier entries, so the object
                // reflects only this buffer.
                Reset(false);
                m_VtrNum.ForceValue = _ByteData[_offset]; _offset++;
                m_ListVtrInfo = new DataObject<IDAVtrInfo>[m_VtrNum.Value];
                for (int c = 0; c < m_VtrNum.Value; c++)
                {
                    m_ListVtrInfo[c] = new DataObject<IDAVtrInfo>();
                    m_ListVtrInfo[c].Value = DAFactory.Instance.CreateIDAVtrInfo("VtrInfos");
                    m_ListVtrInfo[c].ForceValue = new VtrInfo();

                    _offset = m_ListVtrInfo[c].Value.FromByte(_offset, _ByteData);
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                _offset = _ByteData.Length;
            }

            return _offset;
        }
    }
}
