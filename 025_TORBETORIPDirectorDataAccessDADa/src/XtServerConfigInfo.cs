using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Implémentation d'informations sur la configuration des serveurs XT
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    internal partial class XtServerConfigInfo : DataObjectBase<IDAXtServerConfigInfo, XtServerConfigInfo>, IDAXtServerConfigInfo
    {
        /// <summary>
        /// Static, so this binding map is shared by every XtServerConfigInfo instance.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Shared across instances; assigning it through one object changes it for all.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Gets or sets the DB properties binding.
        /// </summary>
        /// <value>The DB properties binding.</value>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// The class is mapped to "NO_TABLE", and this name starts empty until it is assigned.
        /// </summary>
        private static String s_TableName = String.Empty;
        /// <summary>
        /// Gets or sets the name of the table.
        /// </summary>
        /// <value>The name of the table.</value>
        public override String TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        /// <summary>
        /// Gets the config id value.
        /// </summary>
        [FieldDBName]
        public DataPrimitif<UInt32> ConfigId
        {
            get { return m_ConfigId; }
        }

        /// <summary>
        /// Gets the identifier name value.
        /// </summary>
        [FieldDBName]
        public DataPrimitif<String> ConfigName
        {
            get { return m_ConfigName; }
        }

        /// <summary>
        /// Gets the codec type value.
        /// </summary>
        [FieldDBName]
        public DataPrimitif<UInt32> CodecType
        {
            get { return m_CodecType; }
        }

        /// <summary>
        /// Gets the bit rate value.
        /// </summary>
        [FieldDBName]
        public DataPrimitif<UInt32> BitRate
        {
            get { return m_BitRate; }
        }

        /// <summary>
        /// Gets the nb recorders value.
        /// </summary>
        [FieldDBName]
        public DataPrimitif<UInt32> NbRecorders
        {
            get { return m_NbRecorders; }
        }

        /// <summary>
        /// Gets the nb players value.
        /// </summary>
        [FieldDBName]
        public DataPrimitif<UInt32> NbPlayers
        {
            get { return m_NbPlayers; }
        }

        /// <summary>
        /// Gets the nb monos per channel value.
        /// </summary>
        [FieldDBName]
        public DataPrimitif<UInt32> NbMonosPerChannel
        {
            get { return m_NbMonosPerChannel; }
        }

        /// <summary>
        /// Gets the Xt video standard value.
        /// </summary>
        [FieldDBName]
        public DataPrimitif<UInt32> XTServerVideoStandard
        {
            get { return m_XTServerVideoStandard; }
        }

        /// <summary>
        /// Gets the audio mode value.
        /// </summary>
        [FieldDBName]
        public DataPrimitif<UInt32> AudioMode
        {
            get { return m_AudioMode; }
        }


        /// <summary>
        /// Gets or sets the Storage value
        /// </summary>
        public IDAStorage Storage
        {
            get { return m_Storage; }
            set { m_Storage = value; }
        }

        #region { Attributs }

        /// <summary>
        /// Not a mapped field and not written by ToByte, so it travels neither to the database nor
        /// over the network.
        /// </summary>
        private IDAStorage m_Storage;

        /// <summary>
        /// The configuration identifier
        /// </summary>
        protected DataPrimitif<UInt32> m_ConfigId = new DataPrimitif<UInt32>();
        /// <summary>
        /// The configuration name
        /// </summary>
        protected DataPrimitif<String> m_ConfigName = new DataPrimitif<String>();
        /// <summary>
        /// The codec type
        /// </summary>
        protected DataPrimitif<UInt32> m_CodecType = new DataPrimitif<UInt32>();
        /// <summary>
        /// The bit rate
        /// </summary>
        protected DataPrimitif<UInt32> m_BitRate = new DataPrimitif<UInt32>();
        /// <summary>
        /// The number recorders
        /// </summary>
        protected DataPrimitif<UInt32> m_NbRecorders = new DataPrimitif<UInt32>();
        /// <summary>
        /// The number players
        /// </summary>
        protected DataPrimitif<UInt32> m_NbPlayers = new DataPrimitif<UInt32>();
        /// <summary>
        /// The number monos/channels
        /// </summary>
        protected DataPrimitif<UInt32> m_NbMonosPerChannel = new DataPrimitif<UInt32>();
        /// <summary>
        /// The video standard
        /// </summary>
        protected DataPrimitif<UInt32> m_XTServerVideoStandard = new DataPrimitif<UInt32>();
        /// <summary>
        /// The audio mode
        /// </summary>
        protected DataPrimitif<UInt32> m_AudioMode = new DataPrimitif<UInt32>();
        #endregion

        #region { Constructeurs }

        /// <summary>
        /// Initializes a new instance of the <see cref="XtServerConfigInfo" /> class.
        /// </summary>
        public XtServerConfigInfo()
            : base("XtServerConfigInfo", 0, 0)
        {
            m_Storage = null;
            // Every field gets an explicit default so ToByte never meets a null string; a null
            // ConfigName would stop the packing at that point.
            m_ConfigId.Value = 0;
            m_ConfigName.Value = string.Empty;
            m_CodecType.Value = 0;
            m_BitRate.Value = 0;
            m_NbRecorders.Value = 0;
            m_NbPlayers.Value = 0;
            m_NbMonosPerChannel.Value = 0;
            m_XTServerVideoStandard.Value = 0;
            m_AudioMode.Value = 0;
        }
        #endregion
        #region { Methods }

        /// <summary>
        /// Méthode de serialisation de l'objet pour sequence XT utilisant System.Net.Sockets.NetworkStream pour envoi via le réseau
        /// </summary>
        /// <returns>tableau d'octets</returns>
        public override byte[] ToByte()
        {
            // Set when the name is cut to fit its fixed size, but the flag is not checked
            // afterwards.
            bool isPartial = false;
            List<byte> byteData = new List<byte>();
            try
            {
                // Layout is 4 bytes of ID, a fixed-size name block of XtConfigNameSize bytes, then
                // seven 4-byte values: 32 + XtConfigNameSize bytes in all.
                byteData.AddRange(m_ConfigId.Value.IPD_ToByteArray());
                // The name always takes exactly XtConfigNameSize bytes, so the reader can skip it
                // by that fixed amount whatever the text length.
                byteData.AddRange(m_ConfigName.Value.IPD_ToByteArray(CIPRemoteConstants.XtConfigNameSize, out isPartial));
                byteData.AddRange(m_CodecType.Value.IPD_ToByteArray());
                byteData.AddRange(m_BitRate.Value.IPD_ToByteArray());
                byteData.AddRange(m_NbRecorders.Value.IPD_ToByteArray());
                byteData.AddRange(m_NbPlayers.Value.IPD_ToByteArray());
                byteData.AddRange(m_NbMonosPerChannel.Value.IPD_ToByteArray());
                byteData.AddRange(m_XTServerVideoStandard.Value.IPD_ToByteArray());
                byteData.AddRange(m_AudioMode.Value.IPD_ToByteArray());
            }
            catch (Exception e)
            {
                // On failure a partly built array is returned, shorter than the fixed layout
                // expects.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return byteData.ToArray();
        }

        /// <summary>
        /// Méthode de déserialisation de l'objet pour XtSequence quand il utilises System.Net.Sockets.NetworkStream pour réception via le réseau
        /// </summary>
        /// <param name="_byteData">tableau d'octet à déserialiser</param>
        /// <returns>la position du pointeur dans ce tableau d'octets </returns>
        public override Int32 FromByte(params byte[] _byteData)
        {
            // Reads from offset zero; the other overload handles a record embedded at an offset.
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// froms the byte.
        /// </summary>
        /// <param name="_startCounterSource">The _ start counter source.</param>
        /// <param name="_byteData">The _ bytes data.</param>
        /// <returns>System.Int32.</returns>
        public override Int32 FromByte(Int32 _startCounterSource, params byte[] _byteData)
        {
            Int32 Position = 0;
            Byte[] sTemp = null;
            Int32 StartCounter = _startCounterSource;

            // on donnes les tous a la main 
            // l'ordre des variable dans les message sont importantes 
            // on prend bien les meme type que pour la serialisation 
            //message du client 
            try
            {
                // Indexes are explicit here and the counter is advanced separately afterwards,
                // unlike the post-increment style used in the other records.
                m_ConfigId.ForceValue = m_ConfigId.ForceValue.IPD_FromByteArray(_byteData[StartCounter], _byteData[StartCounter + 1], _byteData[StartCounter + 2], _byteData[StartCounter + 3]);
                StartCounter += 4;


                // The name block is copied into its own buffer so the string read sees exactly
                // XtConfigNameSize bytes and no following fields.
                sTemp = new Byte[CIPRemoteConstants.XtConfigNameSize];
                for (int i = StartCounter; i < StartCounter + CIPRemoteConstants.XtConfigNameSize; i++)
                {
                    sTemp[Position] = _byteData[i];
                    Position++;
                }
                // The name is assigned through Value, while every numeric field uses ForceValue.
                m_ConfigName.Value = m_ConfigName.Value.IPD_FromByteArray(false, sTemp);
                // The offset moves past the whole fixed block whatever the decoded text length,
                // keeping later fields aligned with ToByte.
                StartCounter += CIPRemoteConstants.XtConfigNameSize;

                m_CodecType.ForceValue = m_CodecType.ForceValue.IPD_FromByteArray(_byteData[StartCounter], _byteData[StartCounter + 1], _byteData[StartCounter + 2], _byteData[StartCounter + 3]);
                StartCounter += 4;
                m_BitRate.ForceValue = m_BitRate.ForceValue.IPD_FromByteArray(_byteData[StartCounter], _byteData[StartCounter + 1], _byteData[StartCounter + 2], _byteData[StartCounter + 3]);
                StartCounter += 4;
                m_NbRecorders.ForceValue = m_NbRecorders.ForceValue.IPD_FromByteArray(_byteData[StartCounter], _byteData[StartCounter + 1], _byteData[StartCounter + 2], _byteData[StartCounter + 3]);
                StartCounter += 4;
                m_NbPlayers.ForceValue = m_NbPlayers.ForceValue.IPD_FromByteArray(_byteData[StartCounter], _byteData[StartCounter + 1], _byteData[StartCounter + 2], _byteData[StartCounter + 3]);
                StartCounter += 4;
                m_NbMonosPerChannel.ForceValue = m_NbMonosPerChannel.ForceValue.IPD_FromByteArray(_byteData[StartCounter], _byteData[StartCounter + 1], _byteData[StartCounter + 2], _byteData[StartCounter + 3]);
                StartCounter += 4;
                m_XTServerVideoStandard.ForceValue = m_XTServerVideoStandard.ForceValue.IPD_FromByteArray(_byteData[StartCounter], _byteData[StartCounter + 1], _byteData[StartCounter + 2], _byteData[StartCounter + 3]);
                StartCounter += 4;
                m_AudioMode.ForceValue = m_AudioMode.ForceValue.IPD_FromByteArray(_byteData[StartCounter], _byteData[StartCounter + 1], _byteData[StartCounter + 2], _byteData[StartCounter + 3]);
                StartCounter += 4;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Marks the whole buffer as consumed so a caller parsing several records stops;
                // fields read before the failure keep their new values.
                StartCounter = _byteData.Length;//en cas d'exception on consomme tout
            }
            // On success this is the start offset plus 32 plus XtConfigNameSize.
            return StartCounter;
        }

        public override bool Equals(IDAXtServerConfigInfo other)
        {
            // Always false, even when an instance is compared with itself.
            return false;
        }
        #endregion
    }
}
