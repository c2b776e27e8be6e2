/*
 * Groups sixteen channel objects and serializes the selected ones back to back. Its six-byte
 * selector is split in two: bytes 0 and 1 form a bitmap with one bit per channel index, and bytes
 * 2 to 5 are the field selector handed to every selected channel. ToByte and FromByte walk the
 * channels in index order, so sender and reader must use the same selector. FromByte passes the
 * byte offset from one channel on to the next.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
    using System;
    using System.Collections.Generic;
    using static RenlaNix.CConvert;
    using static RenlaNix.CManageBitmap;

    [Serializable]
    public class IPDirectorZalneVels : DataObjectBase
    {
        #region properties

        /// <summary>
        /// Static storage shared by all instances, as in IPDirectorZalneVel.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }


        [FieldDBName(false)]
        public DataObject<IPDirectorZalneVel>[] IPDirecorZalneVelList
        {
            get { return m_IPDirectorZalneVelList; }
        }

        #endregion

        #region members

        /// <summary>
        /// Champs portant les donnees
        /// </summary>

        protected DataObject<IPDirectorZalneVel>[] m_IPDirectorZalneVelList = new DataObject<IPDirectorZalneVel>[16];

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";

        #endregion


        #region constructors

        /// <summary>
        /// Constructeur de l'objet destine a contenir les infos des voies
        /// </summary>
        public IPDirectorZalneVels()
            : base("IPDirectorZalneVels", 6, 0)
        {
            // Every slot is filled at construction, so no slot is null when the ToByte and
            // FromByte loops reach it.
            for (byte i = 0; i < m_IPDirectorZalneVelList.Length; i++)
            {
                m_IPDirectorZalneVelList[i] = new DataObject<IPDirectorZalneVel>();
            }
        }
        #endregion

        #region private or protected methodes

        public override byte[] ToByte()
        {
            List<byte> listToReturn = new List<byte>();

            try
            {
                byte[] fieldSelectorchildren = new byte[2];
                byte[] fieldSelectorUnderChildren = new byte[4];

                // Only the first two bytes decide which channels are included, which gives sixteen
                // bits, one per slot. m_FieldSelector must hold at least six bytes; otherwise
                // these copies throw, and an empty result is returned after logging.
                fieldSelectorchildren[0] = m_FieldSelector[0];
                fieldSelectorchildren[1] = m_FieldSelector[1];

                fieldSelectorUnderChildren[0] = m_FieldSelector[2];
                fieldSelectorUnderChildren[1] = m_FieldSelector[3];
                fieldSelectorUnderChildren[2] = m_FieldSelector[4];
                fieldSelectorUnderChildren[3] = m_FieldSelector[5];

                // Channels are written in ascending index with no separator or count, so the
                // reader relies on the same bitmap to know which channels follow. Example: with
                // bits 0 and 3 set, a field selector naming only NumUser, and no other changed
                // fields in either channel, the output is two bytes: channel 0's NumUser, then
                // channel 3's.
                for (int i = 0; i < m_IPDirectorZalneVelList.Length; i++)
                {
                    if (ManageBitmap.isBitRised(i, fieldSelectorchildren))
                    {
                        // Each selected channel gets its own copy of the 4-byte selector, so the
                        // bits a channel raises for its changed fields do not carry over to the
                        // channels that follow in the loop.
                        m_IPDirectorZalneVelList[i].Value.FieldSelector = (byte[])fieldSelectorUnderChildren.Clone();
                        listToReturn.AddRange(m_IPDirectorZalneVelList[i].Value.ToByte());
                    }
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }

            return listToReturn.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int startCounterSource = _StartCounterSource;
            try
            {
                byte[] fieldSelectorchildren = new byte[2];
                byte[] fieldSelectorUnderChildren = new byte[4];

                fieldSelectorchildren[0] = m_FieldSelector[0];
                fieldSelectorchildren[1] = m_FieldSelector[1];

                fieldSelectorUnderChildren[0] = m_FieldSelector[2];
                fieldSelectorUnderChildren[1] = m_FieldSelector[3];
                fieldSelectorUnderChildren[2] = m_FieldSelector[4];
                fieldSelectorUnderChildren[3] = m_FieldSelector[5];

                for (int i = 0; i < m_IPDirectorZalneVelList.Length; i++)
                {
                    if (ManageBitmap.isBitRised(i, fieldSelectorchildren))
                    {
                        // A channel's FromByte only tests bits in its selector, so every selected
                        // channel is given the same four bytes.
                        m_IPDirectorZalneVelList[i].Value.FieldSelector = fieldSelectorUnderChildren;
                        // Each channel returns the offset past its own bytes, and that offset
                        // becomes the start of the next selected channel.
                        startCounterSource = m_IPDirectorZalneVelList[i].Value.FromByte(startCounterSource, _ByteData);
                    }
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
                // On failure the offset is set to the buffer end, as in
                // IPDirectorZalneVel.FromByte.
                startCounterSource = _ByteData.Length;
            }

            return startCounterSource;
        }
        #endregion
    }
}
