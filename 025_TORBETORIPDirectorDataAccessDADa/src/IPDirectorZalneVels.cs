/*
 * Packs and unpacks a fixed set of sixteen child records as one byte stream, driven by a six-byte
 * field selector. The first two selector bytes form a sixteen-bit mask that picks which children
 * take part. The remaining four bytes are handed to each picked child as that child's own
 * selector. ToByte appends the picked children's bytes in index order, and FromByte reads them
 * back in the same order by passing one running offset from child to child. Both sides must
 * therefore use the same selector for a round trip to line up.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Collections.Generic;
using System.Linq;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [System.Serializable]
    [TableDBNameAttribute("NO_TABLE")]
     internal class IPDirectorZalneVels : DataObjectBase<IDAIPDirectorZalneVels, IPDirectorZalneVels>, IDAIPDirectorZalneVels
	{
        #region "attributs static"
        //-------------------------------------------------------------------
        //  P R O P E R T I E S
        //-------------------------------------------------------------------
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
       
        /// <summary>
        /// These static fields are reached through the overridden properties above, so the bindings
        /// and table name are shared by every instance of this class.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
        #endregion "attributs static"

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataObject<IDAIPDirectorZalneVel>[] IPDirecorZalneVelList { get { return m_IPDirectorZalneVelList; } }


        /// <summary>
        /// Sixteen slots, one for each bit of the two-byte mask that ToByte and FromByte test.
        /// </summary>
        protected DataObject<IDAIPDirectorZalneVel>[] m_IPDirectorZalneVelList = new DataObject<IDAIPDirectorZalneVel>[16];


        //-------------------------------------------------------------------
        //  C O N S T R U C T E U R  &  D E S T R U C T E U R
        //-------------------------------------------------------------------
        public IPDirectorZalneVels()
            :
            base("IPDirectorZalneVels", 6, 0)
        {
            for (byte i = 0; i < m_IPDirectorZalneVelList.Length; i++)
            {
                m_IPDirectorZalneVelList[i] = new DataObject<IDAIPDirectorZalneVel>();
                // Every slot is filled at construction, so the serialization loops can reach Value
                // for any index without a null check.
                m_IPDirectorZalneVelList[i].Value = DAFactory.Instance.CreateIDAIPDirectorZalneVel("IPDirectorZalneVels");
            }

        }


        //-------------------------------------------------------------------
        //  P U B L I C   M E T H O D S
        //-------------------------------------------------------------------
        public override byte[] ToByte()
        {
            List<byte> ret = new List<byte>();
            // If any child throws, the exception is logged and the bytes gathered before the
            // failure are still returned.
            try
            {
                // The six selector bytes are split: bytes 0 and 1 choose children, and bytes 2 to
                // 5 become each chosen child's selector.
                byte[] fieldSelectorIn = new byte[2];
                byte[] fieldSelectorSend = new byte[4];

                fieldSelectorIn[0] = m_FieldSelector[0];
                fieldSelectorIn[1] = m_FieldSelector[1];

                fieldSelectorSend[0] = m_FieldSelector[2];
                fieldSelectorSend[1] = m_FieldSelector[3];
                fieldSelectorSend[2] = m_FieldSelector[4];
                fieldSelectorSend[3] = m_FieldSelector[5];

                for (int i = 0; i < m_IPDirectorZalneVelList.Length; i++)
                {
                    // Children whose mask bit is clear write nothing, so the output length depends
                    // on the mask.
                    if( fieldSelectorIn.IPD_IsBitRised(i) )
                    {
                        m_IPDirectorZalneVelList[i].Value.FieldSelector = fieldSelectorSend;
                        ret.AddRange(m_IPDirectorZalneVelList[i].Value.ToByte());
                    }
                }
            }
            catch (System.Exception _Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);

            }
            return ret.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            // Reading begins at offset 0 of the buffer.
            return FromByte(0, _ByteData);
        }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Each chosen child returns the offset just past what it read, and that offset becomes
            // the start for the next child. For example, starting at 10 with two children that
            // read 5 bytes each, the result is 20.
            int startCounter = _StartCounterSource;
            try
            {
                byte[] fieldSelectorIn = new byte[2];
                byte[] fieldSelectorSend = new byte[4];

                fieldSelectorIn[0] = m_FieldSelector[0];
                fieldSelectorIn[1] = m_FieldSelector[1];

                fieldSelectorSend[0] = m_FieldSelector[2];
                fieldSelectorSend[1] = m_FieldSelector[3];
                fieldSelectorSend[2] = m_FieldSelector[4];
                fieldSelectorSend[3] = m_FieldSelector[5];

                for (int i = 0; i < m_IPDirectorZalneVelList.Length; i++)
                {
                    if (fieldSelectorIn.IPD_IsBitRised(i))
                    {
                        m_IPDirectorZalneVelList[i].Value.FieldSelector = fieldSelectorSend;
                        startCounter = m_IPDirectorZalneVelList[i].Value.FromByte(startCounter, _ByteData);
                    }
                }
            }
            catch (System.Exception _Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);
                // After a failure the whole buffer is reported as consumed, so a caller that goes
                // on parsing from the returned offset reads nothing further.
                startCounter = _ByteData.Length;

            }
            return startCounter;
        }
    }

}
