/*
 * Maps one row of the Timeline table onto typed value wrappers and encodes part of that row to and
 * from a fixed-order byte stream. It also holds a plain carrier of options for copying, moving or
 * converting timelines. Every column lives in a DataPrimitif, DataObject or DataEnum wrapper
 * exposed through a getter only, so callers change values through the wrapper rather than
 * replacing it. In ToByte, each wrapper's WasChanged flag decides whether its value or a zero
 * default is written. ToByte and FromByte must walk the fields in exactly the same order, and
 * FromByte returns the offset just past what it consumed so a caller can continue decoding the
 * same buffer. The static lookups each create their own database object, run one query and destroy
 * it in a finally block, logging failures instead of throwing them.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;

using static RenlaNix.CConvert;
using static RenlaNix.CManageBitmap;
using System.Windows.Forms;

using TorvoLinReturnCode.General;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

using CLog = global::Log.CLog;
using CIpRemoteDb;

#endregion

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("TimeLine")]
    public class Timeline : DataObjectBase
    {
        #region Private variable
        // propriétés ProtocolDeserializer 
        // On force l'initialisation des variables dans les classes dérivées.
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Together with s_PropertiesBinding above, these maps are static, so every Timeline
        /// instance shares them. Assigning through the override properties on one instance changes
        /// what all instances see.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Starts empty and is shared by all instances; the TableName setter changes it for every
        /// Timeline at once.
        /// </summary>
        private static string s_TableName = "";

        // Ces données sont codées en DB et en byte[*]
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        /// <summary>
        /// Of the wrappers below, ToByte never writes these: ID, Description, EstimatedDuration,
        /// NombreMono, NowLinePosition, both dates, SQLStatus, ProfileID, VideoFormat, the five
        /// KWIDs, DisplayLsmTlNum, SortLsmTlNum and Owner. Guid is written only under the IPCLIENT
        /// coding style.
        /// </summary>
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataPrimitif<int> m_LsmSerialNum = new DataPrimitif<int>();
        /// <summary>
        /// Travels as two bytes in the stream, directly after the one-byte TLVersion.
        /// </summary>
        protected DataPrimitif<Int16> m_LsmTimeLineNum = new DataPrimitif<Int16>();
        protected DataPrimitif<String> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<String> m_Description = new DataPrimitif<string>();
        /// <summary>
        /// Written as its own byte just before the VarID area. ToByte does not derive it from the
        /// VarID string; whatever value is stored is written as is.
        /// </summary>
        protected DataPrimitif<byte> m_VarId_Size = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_ReadOnly = new DataPrimitif<byte>();
        protected DataPrimitif<Int16> m_NumberOfTracks = new DataPrimitif<Int16>();
        /// <summary>
        /// Takes 8 bytes in the stream, 4 of time code followed by 4 of user bits, and FromByte
        /// skips exactly 8 after decoding it.
        /// </summary>
        protected DataObject<TimeCode> m_InitialTC = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_EstimatedDuration = new DataObject<TimeCode>();
        /// <summary>
        /// Unsigned, encoded on 4 bytes.
        /// </summary>
        protected DataPrimitif<uint> m_EffectiveDuration = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_NombreMono = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_DefaultEffect = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_DefaultEffectDuration = new DataPrimitif<UInt16>();
        protected DataObject<TimeCode> m_NowLinePosition = new DataObject<TimeCode>();
        protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<DateTime> m_LastUpdateDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<byte> m_TLVersion = new DataPrimitif<byte>();
        // Encode in baseDB only
        protected DataEnum<RenlaNix.CIPRemoteConstants.SQLStatus, byte> m_SQLStatus = new DataEnum<RenlaNix.CIPRemoteConstants.SQLStatus, byte>();
        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_AudioConfiguration = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VideoFormat = new DataPrimitif<byte>();
        /// <summary>
        /// KWID1 to KWID5 are the slots the Keywords getter reads; a slot that is null or holds -1
        /// counts as empty and is skipped.
        /// </summary>
        protected DataPrimitif<int> m_KWID1 = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWID2 = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWID3 = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWID4 = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWID5 = new DataPrimitif<int>();
        protected DataPrimitif<String> m_DisplayLsmTlNum = new DataPrimitif<string>();
        protected DataPrimitif<String> m_SortLsmTlNum = new DataPrimitif<string>();
        protected DataPrimitif<String> m_Owner = new DataPrimitif<string>();

        // Ces données ne sont pas toujours prises en compte dans les bases de données
        private List<TimelineTrack> m_tracks;
        private List<TimelineLocator> m_Locators;
        private RenlaNix.CIPRemoteConstants.LSM_Video m_TimelineVideoFormat;
        /// <summary>
        /// Lazily filled cache for the Keywords getter; once built it is reused as is.
        /// </summary>
        private List<Keyword> m_Keywords;
        private List<int> m_BinIds;
        private List<int> m_PublishedGroupIds;
        /// <summary>
        /// Holds a clone of whatever was assigned, never the caller's own instance.
        /// </summary>
        private IMetadataController m_MetadataController;

        #endregion

        #region Properties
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
        #endregion

        #region field properties
        /// <summary>
        /// Id permet d'identifier de manière unique une LsmTL c'est la clé primaire de la base de données IpRemote
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// UId permet d'identifier de manière unique une LsmTL indépendamment des constructeurs LSm:c'est la clé primaire de la base de données IpRemote
        /// </summary>
        [FieldDBName(true, "Guid", false, true, false, false, true)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }
        /// <summary>
        /// SerialNumber c'est le numéro de la configuration LSM à laquelle la LsmTL appartient c'est la clé primaire de la base de données IpRemote
        /// </summary>
        [FieldDBName(true, "LsmSerialNum", false, true, false, true, true)]
        public DataPrimitif<int> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }
        /// <summary>
        /// LsmTimeLineNum c'est l'identifiant de la LsmTL pour un LSM donné c'est la clé primaire de la base de données IpRemote
        /// </summary>
        [FieldDBName(true, "LsmTimeLineNum", false, true, false, true, true)]
        public DataPrimitif<Int16> LsmTimeLineNum
        {
            get { return m_LsmTimeLineNum; }
        }
        /// <summary>
        /// Nom de l'enregistrement
        /// </summary>
        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }
        /// <summary>
        /// Commentaire associés à l'enregistrement
        /// </summary>
        [FieldDBName(true, "Description", false, true, false, false, false)]
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }
        /// <summary>
        /// Taille de la variable du Key Id en UTF16
        /// </summary>
        [FieldDBName(false, "VarId_Size", false, false, false, false, false)]
        public DataPrimitif<byte> VarId_Size
        {
            get { return m_VarId_Size; }
        }
        /// <summary>
        /// Valeur unique du Keyid
        /// </summary>
        [FieldDBName(true, "VarID", false, true, false, false, false)]
        public DataPrimitif<string> VarID
        {
            get { return m_VarID; }
        }
        /// <summary>
        /// Read sreve Usage TRUE ou FALSE 
        /// </summary>
        [FieldDBName(true, "ReadOnly", false, true, false, false, false)]
        public DataPrimitif<byte> ReadOnly
        {
            get { return m_ReadOnly; }
        }
        /// <summary>
        /// Nombre de tracks max 12 (S8+),
        /// </summary>
        [FieldDBName(true, "NumberOfTracks", false, true, false, true, true)]
        public DataPrimitif<Int16> NumberOfTracks
        {
            get { return m_NumberOfTracks; }
        }
        /// <summary>
        /// Temps de start
        /// </summary>
        [FieldDBName(true, "InitialTC", false, true, false, false, false)]
        public DataObject<TimeCode> InitialTC
        {
            get { return m_InitialTC; }
        }
        /// <summary>
        /// Durée maximale
        /// </summary>
        [FieldDBName(true, "EstimatedDuration", false, true, false, false, false)]
        public DataObject<TimeCode> EstimatedDuration
        {
            get { return m_EstimatedDuration; }
        }
        /// <summary>
        /// Durée Effective (calculé sur les trames vidéo)
        /// </summary>
        [FieldDBName(true, "EffectiveDuration", false, false, false, false, false)]
        public DataPrimitif<uint> EffectiveDuration
        {
            get { return m_EffectiveDuration; }
        }
        /// <summary>
        /// Nombre de mono
        /// </summary>
        [FieldDBName(false, "NombreMono", false, false, false, false, false)]
        public DataPrimitif<byte> NombreMono
        {
            get { return m_NombreMono; }
        }
        /// <summary>
        /// Effect déclenché par lecture Loading d'un clip [0 non actif, 1 actif; 2 cross effect; 3 dissolve effect ]
        /// </summary>
        [FieldDBName(false, "DefaultEffect", false, false, false, false, false)]
        public DataPrimitif<byte> DefaultEffect
        {
            get { return m_DefaultEffect; }
        }
        /// <summary>
        /// Durée de l’effect par defaut
        /// </summary>
        [FieldDBName(false, "DefaultEffectDuration", false, false, false, true, false)]
        public DataPrimitif<UInt16> DefaultEffectDuration
        {
            get { return m_DefaultEffectDuration; }
        }
        /// <summary>
        /// Position du now line 
        /// </summary>
        [FieldDBName(true, "NowLinePosition", false, true, false, false, false)]
        public DataObject<TimeCode> NowLinePosition
        {
            get { return m_NowLinePosition; }
        }
        /// <summary>
        /// Date de création
        /// </summary>
        [FieldDBName(true, "CreationDate", false, true, false, false, false)]
        public DataPrimitif<DateTime> CreationDate
        {
            get { return m_CreationDate; }
        }
        /// <summary>
        /// Date de la dernière mise à jour
        /// </summary>
        [FieldDBName(true, "LastUpdateDate", false, true, false, false, false)]
        public DataPrimitif<DateTime> LastUpdateDate
        {
            get { return m_LastUpdateDate; }
        }
        /// <summary>
        /// Timeline Version date de la dernière modif
        /// </summary>
        [FieldDBName(false, "TLVersion", false, true, false, false, false)]
        public DataPrimitif<byte> TLVersion
        {
            get { return m_TLVersion; }
        }
        /// <summary>
        /// Etat de la Timeline pour la BaseDB
        /// </summary>
        [FieldDBName(true, "SQLStatus", false, false, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.SQLStatus, byte> SQLStatus
        {
            get { return m_SQLStatus; }
        }
        /// <summary>
        /// Rev pour le moment pas utilisé
        /// </summary>
        [FieldDBName(true, "ProfileID", false, true, false, false, false)]
        public DataPrimitif<int> ProfileID
        {
            get { return m_ProfileID; }
        }
        /// <summary>
        /// Type mono/Stéréo
        /// </summary>
        [FieldDBName(true, "AudioConfiguration", false, true, false, true, true)]
        public DataPrimitif<byte> AudioConfiguration
        {
            get { return m_AudioConfiguration; }
        }
        /// <summary>
        /// Video Format NTSC/PAL/DEFAULT
        /// </summary>
        [FieldDBName(false, "VideoFormat", false, true, false, true, true)]
        public DataPrimitif<byte> VideoFormat
        {
            get { return m_VideoFormat; }
        }
        /// <summary>
        /// Mot Clef 1
        /// </summary>
        [FieldDBName(true, "KWID1", false, true, false, false, false)]
        public DataPrimitif<int> KWID1
        {
            get { return m_KWID1; }
        }
        /// <summary>
        /// Mot Clef 2
        /// </summary>
        [FieldDBName(true, "KWID2", false, true, false, false, false)]
        public DataPrimitif<int> KWID2
        {
            get { return m_KWID2; }
        }
        /// <summary>
        /// Mot Clef 3
        /// </summary>
        [FieldDBName(true, "KWID3", false, true, false, false, false)]
        public DataPrimitif<int> KWID3
        {
            get { return m_KWID3; }
        }
        /// <summary>
        /// Mot Clef 4
        /// </summary>
        [FieldDBName(true, "KWID4", false, true, false, false, false)]
        public DataPrimitif<int> KWID4
        {
            get { return m_KWID4; }
        }
        /// <summary>
        /// Mot Clef 5
        /// </summary>
        [FieldDBName(true, "KWID5", false, true, false, false, false)]
        public DataPrimitif<int> KWID5
        {
            get { return m_KWID5; }
        }
        /// <summary>
        /// Numerl sous forme "0-xxxx"
        /// </summary>
        [FieldDBName(true, "DisplayLsmTimeLineNum", false, true, false, false, false)]
        public DataPrimitif<string> DisplayLsmTlNum
        {
            get { return m_DisplayLsmTlNum; }
        }
        /// <summary>
        /// Numerl sous forme "0-xxxx" permettant un tri lexico
        /// </summary>
        [FieldDBName(true, "SortLsmTimeLineNum", false, true, false, false, false)]
        public DataPrimitif<string> SortLsmTlNum
        {
            get { return m_SortLsmTlNum; }
        }
        /// <summary>
        /// Propriétaire de la timeline
        /// </summary>
        [FieldDBName(true, "Owner", false, false, false, false, true)]
        public DataPrimitif<string> Owner
        {
            get { return m_Owner; }
        }
        /// <summary>
        /// Liste des track
        /// </summary>
        public List<TimelineTrack> Tracks
        {
            // The setter stores the caller's list reference itself, so later changes to that list
            // show through this property.
            get { return m_tracks; }
            set { m_tracks = value; }
        }
        /// <summary>
        /// Liste des Locators
        /// </summary>
        public List<TimelineLocator> Locators
        {
            get { return m_Locators; }
            set { m_Locators = value; }
        }
        /// <summary>
        /// Liste des keywords
        /// </summary>
        public Keyword[] Keywords
        {
            // Builds the array from the KWID slots on the first call and from the cached list
            // afterwards. Any exception is logged and yields an empty array instead of
            // propagating.
            get
            {
                Keyword[] l_Keywordlist = null;

                try
                {
                    List<int> l_KwIDs = new List<int>();
                    // Slots are taken in order 1 to 5, each only when it is not null and not -1.
                    // For example, KWID1=7, KWID2=-1, KWID3 null, KWID4=12 and KWID5=-1 give the
                    // list [7, 12].
                    if (KWID1.IsNull == false && KWID1.Value != -1)
                    {
                        l_KwIDs.Add(KWID1.Value);
                    }
                    if (KWID2.IsNull == false && KWID2.Value != -1)
                    {
                        l_KwIDs.Add(KWID2.Value);
                    }
                    if (KWID3.IsNull == false && KWID3.Value != -1)
                    {
                        l_KwIDs.Add(KWID3.Value);
                    }
                    if (KWID4.IsNull == false && KWID4.Value != -1)
                    {
                        l_KwIDs.Add(KWID4.Value);
                    }
                    if (KWID5.IsNull == false && KWID5.Value != -1)
                    {
                        l_KwIDs.Add(KWID5.Value);
                    }

                    // The cache is built only while m_Keywords is null. Once built, later calls
                    // return it even if the KWID slots have changed since, and the ID list
                    // gathered above is then unused.
                    if (m_Keywords == null)
                    {
                        m_Keywords = new List<Keyword>();

                        foreach (int l_kwId in l_KwIDs)
                        {
                            Keyword newKw = new Keyword();
                            newKw.ID.Value = l_kwId;
                            // A keyword whose LoadFromDB(false) call returns false is dropped
                            // silently, so the result can be shorter than the number of filled
                            // slots.
                            if (newKw.LoadFromDB(false) == true)
                            {
                                m_Keywords.Add(newKw);
                            }
                        }

                        // ToArray returns a new array, so resizing or reassigning entries in it
                        // does not alter the cache; the Keyword objects themselves are shared.
                        l_Keywordlist = m_Keywords.ToArray();
                    }
                    else
                    {
                        l_Keywordlist = m_Keywords.ToArray();
                    }
                }
                catch (System.Exception ex)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                    // Returns an empty array rather than null after a failure, so callers can
                    // enumerate the result without a null check.
                    l_Keywordlist = new Keyword[0];
                }
                return l_Keywordlist;
            }
        }

        public RenlaNix.CIPRemoteConstants.LSM_Video TimelineVideoFormat
        {
            get { return m_TimelineVideoFormat; }
            set { m_TimelineVideoFormat = value; }
        }

        public List<int> BinIds
        {
            get { return m_BinIds; }
            set { m_BinIds = value; }
        }

        public List<int> PublishedGroupIds
        {
            get { return m_PublishedGroupIds; }
            set { m_PublishedGroupIds = value; }
        }

        public IMetadataController MetadataController
        {
            get { return m_MetadataController; }
            // A null assignment is ignored and keeps the previous controller; any other value is
            // cloned before it is stored.
            set { if (value != null) m_MetadataController = (IMetadataController)value.Clone(); }
        }

        #endregion

        #region constructor
        /// <summary>
        /// Field initializers have already created every wrapper before this body runs, while the
        /// list fields and the metadata controller stay null.
        /// </summary>
        public Timeline()
            : base("Timeline", 0, 0)
        {

        }
        #endregion

        #region Member Function
        /// <summary>
        /// Codage de l'objet pour IpDirector
        /// </summary>
        /// <returns></returns>
        override public byte[] ToByte()
        {
            // Bytes are gathered in this list. If any step throws, the list is cleared and an
            // empty array is returned, so callers never receive a partial encoding.
            List<byte> l_BList = new List<byte>();
            try
            {
                bool l_unicode = false;
                // The unicode flag is reset on every encode, so a bit raised by an earlier call
                // cannot leak into this one.
                m_UnicodeFlag = new byte[1];
                // Ces datas sont NON persistentes et sont liés à l'IHM
                // Pas de codage pour m_Tracks,m_KeyWords,m_Locators

                // Codage pour version TL
                byte l_TLVersion = (m_TLVersion.WasChanged == true) ? m_TLVersion.Value : (byte)0;
                // Each field follows the same rule: when WasChanged is false, a zero default (or
                // an empty string for text) is written whatever Value holds.
                l_BList.Add(l_TLVersion);

                // Codage pour m_LsmTimeLineNum
                Int16 l_LsmTimeLineNum = (m_LsmTimeLineNum.WasChanged == true) ? m_LsmTimeLineNum.Value : (Int16)0;
                // LsmTimeLineNum follows TLVersion as two bytes.
                l_BList.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(l_LsmTimeLineNum));

                // Codage pour m_Name 
                string l_Name = (m_Name.WasChanged == true) ? m_Name.Value : "";
                // The name is written into a fixed area of TimelineNameSize bytes. The converter
                // reports through l_unicode whether the text needed unicode encoding.
                l_BList.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(l_Name, RenlaNix.CIPRemoteConstants.TimelineNameSize, out l_unicode));

                // Bit 0 of m_UnicodeFlag records that the name needed unicode.
                if (l_unicode == true)
                    ManageBitmap.riseBit(0, m_UnicodeFlag);

                // Codage pour m_VarId_Size 
                l_BList.Add((byte)m_VarId_Size);

                // Codage pour m_VarID  
                string l_VarID = (m_VarID.WasChanged == true) ? m_VarID.Value : "";
                // VarID gets its own fixed area of TimelineVarIDSize bytes. This reuses l_unicode,
                // but m_UnicodeFlag is set from the name result only.
                l_BList.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(l_VarID, RenlaNix.CIPRemoteConstants.TimelineVarIDSize, out l_unicode));

                // Codage pour m_ReadOnly
                byte l_ReadOnly = (m_ReadOnly.WasChanged == true) ? m_ReadOnly.Value : (byte)0;
                l_BList.Add(l_ReadOnly);

                // Codage pour m_NumberOfTracks
                Int16 l_NumberOfTracks = (m_NumberOfTracks.WasChanged == true) ? m_NumberOfTracks.Value : (Int16)0;
                // Then two bytes for the track count, followed by the 8-byte InitialTC block.
                l_BList.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(l_NumberOfTracks));

                // Codage pour m_InitialTC : 4 bytes timeCode + 4 bytes userBits
                l_BList.AddRange(m_InitialTC.Value.ToByte());

                // Codage pour m_EffectiveDuration

                uint l_EffectiveDuration = (m_EffectiveDuration.WasChanged == true) ? m_EffectiveDuration.Value : (uint)0;
                // Four bytes for the effective duration, then single bytes for the audio
                // configuration and the default effect.
                l_BList.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(l_EffectiveDuration));

                // Codage pour m_AudioConfiguration
                byte l_AudioConfiguration = (m_AudioConfiguration.WasChanged == true) ? m_AudioConfiguration.Value : (byte)0;
                l_BList.Add(l_AudioConfiguration);

                // Codage pour m_DefaultEffect
                byte l_DefaultEffect = (m_DefaultEffect.WasChanged == true) ? m_DefaultEffect.Value : (byte)0;
                l_BList.Add(l_DefaultEffect);

                // Codage pour m_DefaultEffectDuration
                UInt16 l_DefaultEffectDuration = (m_DefaultEffectDuration.WasChanged == true) ? m_DefaultEffectDuration.Value : (UInt16)0;
                // This is the last field in every coding style. FromByte expects the same layout:
                // 23 bytes of fixed-size fields plus the name and VarID areas, and 16 more for the
                // Guid under IPCLIENT.
                l_BList.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(l_DefaultEffectDuration));

                // Codage pour m_Guid
                if (this.CodageStyle == CodageStyle.IPCLIENT)
                    l_BList.AddRange(m_Guid.Value.ToByteArray());
            }
            catch (System.Exception ex)
            {
                // Only the exception is logged; the caller sees the failure as an empty array.
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                // En cas d'exception on ne renvoie rien
                l_BList.Clear();
            }
            return l_BList.ToArray();
        }
        /// <summary>
        /// Décodage de l'objet
        /// </summary>
        /// <param name="_ByteData">source des données avec pour début _StartCounterSource</param>
        /// <output name="_CounterSource">compteur de parcours de données source</param>
        /// <returns></returns>
        override public int FromByte(params byte[] _ByteData)
        {
            // Decodes from the start of the buffer, so the returned value equals the number of
            // bytes consumed.
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Décodage de l'objet
        /// </summary>
        /// <param name="_ByteData">source des données avec pour début _StartCounterSource</param>
        /// <output name="_CounterSource">compteur de parcours de données source</param>
        /// <returns></returns>
        override public int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // A running offset that starts at _StartCounterSource and moves past each field as it
            // is read, in the order ToByte wrote them.
            int l_CounterSource = _StartCounterSource;
            try
            {
                // The flag is reset before decoding, like in ToByte.
                m_UnicodeFlag = new byte[1];

                // Décodage pour m_TLVersion
                m_TLVersion.ForceValue = _ByteData[l_CounterSource];
                // One byte for TLVersion, then the offset moves on to the two-byte timeline
                // number.
                l_CounterSource++;
                // Décodage pour m_LsmTimeLineNum
                m_LsmTimeLineNum.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[l_CounterSource], _ByteData[l_CounterSource + 1] });
                // Two bytes consumed for LsmTimeLineNum.
                l_CounterSource += 2;
                // Décodage pour m_Name
                m_Name.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(false, new byte[] { 
                                                                                                    _ByteData[l_CounterSource+0],  _ByteData[l_CounterSource +1], _ByteData[l_CounterSource +2], _ByteData[l_CounterSource + 3],  _ByteData[l_CounterSource +4],  _ByteData[l_CounterSource +5], 
                                                                                                    _ByteData[l_CounterSource +6],  _ByteData[l_CounterSource +7], _ByteData[l_CounterSource +8], _ByteData[l_CounterSource + 9],  _ByteData[l_CounterSource +10], _ByteData[l_CounterSource +11], 
                                                                                                    _ByteData[l_CounterSource +12], _ByteData[l_CounterSource+13], _ByteData[l_CounterSource +14],  _ByteData[l_CounterSource +15], _ByteData[l_CounterSource +16], _ByteData[l_CounterSource +17], 
                                                                                                    _ByteData[l_CounterSource +18], _ByteData[l_CounterSource+19], _ByteData[l_CounterSource +20],  _ByteData[l_CounterSource +21],  _ByteData[l_CounterSource +22],  _ByteData[l_CounterSource +23] 
                                                                                                }
                );
                // Moves past the name area by TimelineNameSize, the same width ToByte uses for the
                // name.
                l_CounterSource += (int)RenlaNix.CIPRemoteConstants.TimelineNameSize;
                // Décodage pour m_VarId_Size
                m_VarId_Size.Value = _ByteData[l_CounterSource];
                // VarId_Size is one byte and precedes the VarID area, matching the encoding order.
                l_CounterSource++;
                // Décodage pour m_VarID
                byte[] l_TempInfo = new byte[RenlaNix.CIPRemoteConstants.TimelineVarIDSize];
                int l_Indice = 0;
                // Copies the TimelineVarIDSize bytes of the VarID area into a separate buffer
                // before converting it to text.
                for (int l_I = l_CounterSource; l_I < l_CounterSource + RenlaNix.CIPRemoteConstants.TimelineVarIDSize; l_I++)
                {
                    l_TempInfo[l_Indice] = _ByteData[l_I];
                    l_Indice++;
                }
                m_VarID.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(ManageBitmap.isBitRised(0, m_UnicodeFlag), l_TempInfo);
                // Moves past the whole fixed VarID area regardless of how long the decoded string
                // is.
                l_CounterSource += RenlaNix.CIPRemoteConstants.TimelineVarIDSize;
                // Décodage pour m_ReadOnly
                m_ReadOnly.ForceValue = _ByteData[l_CounterSource];
                // ReadOnly is a single byte, then two bytes for the track count follow.
                l_CounterSource++;
                // Décodage pour m_NumberOfTracks
                m_NumberOfTracks.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[l_CounterSource], _ByteData[l_CounterSource + 1] });
                l_CounterSource += 2;
                // Décodage pour m_InitialTC
                m_InitialTC.Value.FromByte(l_CounterSource, _ByteData);
                // InitialTC decodes itself from the shared buffer, but the offset here is moved by
                // a fixed 8, matching its 4 bytes of time code and 4 of user bits.
                l_CounterSource += 8;
                // Décodage pour m_EffectiveDuration
                m_EffectiveDuration.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[l_CounterSource], _ByteData[l_CounterSource + 1], _ByteData[l_CounterSource + 2], _ByteData[l_CounterSource + 3] });
                // Four bytes consumed for EffectiveDuration.
                l_CounterSource += 4;
                // Décodage pour m_AudioConfiguration
                m_AudioConfiguration.Value = _ByteData[l_CounterSource];
                l_CounterSource++;
                // Décodage pour m_DefaultEffect
                m_DefaultEffect.Value = _ByteData[l_CounterSource];
                // AudioConfiguration and DefaultEffect took one byte each.
                l_CounterSource++;
                // Décodage pour m_DefaultEffectDuration
                m_DefaultEffectDuration.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[l_CounterSource], _ByteData[l_CounterSource + 1] });
                // The offset now sits 23 bytes plus the two text areas past the start, which ends
                // the stream for every style except IPCLIENT.
                l_CounterSource += 2;
                //  Décodage pour m_Guid
                if (this.CodageStyle == CodageStyle.IPCLIENT)
                {
                    // The Guid block exists only under IPCLIENT. Encoder and decoder must use the
                    // same CodageStyle, or every later offset in the buffer is off by 16.
                    byte[] l_Guid = new byte[16];
                    Array.Copy(_ByteData, l_CounterSource, l_Guid, 0, 16);
                    l_CounterSource += 16;
                    // The Guid(byte[]) constructor reads the same byte order that Guid.ToByteArray
                    // wrote, so the value round-trips unchanged.
                    m_Guid.Value = new Guid(l_Guid);
                }
            }
            catch (System.Exception ex)
            {
                // A buffer that is too short raises an index exception here. Fields decoded before
                // the failure keep their new values.
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                // En cas d'exception on positionne le compteur sur la fin du tableau de données pour éviter les décodages divers.
                l_CounterSource = _ByteData.Length;
            }
            // Returns the offset just past the last byte read. For example, decoding from offset
            // 10 under IPCLIENT returns 10 + 23 + TimelineNameSize + TimelineVarIDSize + 16.
            return l_CounterSource;
        }

        /// <summary>
        /// Get LsmTlID By Guid.
        /// </summary>
        /// <param name="_Guid"></param>
        /// <returns>Return ID in DB, if doesn't exist return int.minValue</returns>
        public static int GetIDByGuid(Guid _Guid)
        {
            object l_result = null;
            // int.MinValue is the not-found result, returned for an empty Guid, for a failed
            // query, for a DBNull value and after any logged exception.
            int l_ID = int.MinValue;
            CIpRemoteDb.CIpRemoteDb l_IPRemote_Db = null;

            try
            {
                // An empty Guid skips the database entirely.
                if (_Guid != System.Guid.Empty)
                {
                    l_IPRemote_Db = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid",DataObjectBase.m_LogType);

                    // The Guid is passed as the @1 parameter rather than concatenated into the
                    // SQL. Both an OK return code and a non-DBNull value are required.
                    if ((TorvoLinCode)l_IPRemote_Db.Scalar(ref l_result, "SELECT ID FROM Timeline WHERE Guid = @1", _Guid) == (TorvoLinCode)Default.OK && l_result != DBNull.Value)
                    {
                        // Converts through the value's string form before producing the int.
                        l_ID = Convert.ToInt32(l_result.ToString());
                    }
                }
            }
            catch (System.Exception ex)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try, so a failure in Destroy is logged and the computed ID
                // is still returned.
                try
                {
                    if (l_IPRemote_Db != null)
                    {
                        l_IPRemote_Db.Destroy();
                        l_IPRemote_Db = null;
                    }
                }
                catch (System.Exception ex)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }

            return l_ID;
        }

        /// <summary>
        /// Get LsmTlIDs By Guids.
        /// </summary>
        /// <param name="_Guid"></param>
        /// <returns>Return ID in DB, if doesn't exist return null</returns>
        public static List<int> GetIDsByGuids(List<Guid> _Guid)
        {
            // Null means the query was not run or not OK. An empty list means it ran and matched
            // nothing.
            List<int> l_ID = null;
            string l_SQL = string.Empty;
            CIpRemoteDb.CIpRemoteDb l_IPRemote_Db = null;
            System.Data.SqlClient.SqlDataReader l_DataReader = null;

            try
            {
                // A null or empty Guid list returns null without touching the database.
                if (_Guid != null && _Guid.Count > 0)
                {
                    l_SQL = "SELECT ID FROM TimeLine WHERE Guid IN (";
                    for (int i = 0; i < _Guid.Count; i++)
                    {
                        // Each Guid is written as a quoted string literal in the default
                        // hyphenated hex format. For two Guids a and b the text becomes SELECT ID
                        // FROM TimeLine WHERE Guid IN ('a','b'), after the trailing comma is
                        // trimmed below.
                        l_SQL += "'" + _Guid[i].ToString() + "',";
                    }
                    // Strips only the final comma before closing the parenthesis, so the list
                    // always has at least one element here.
                    l_SQL = l_SQL.TrimEnd(',') + ")";

                    l_IPRemote_Db = new CIpRemoteDb.CIpRemoteDb("GetIDsByGuids",DataObjectBase.m_LogType);
                    if ((TorvoLinCode)l_IPRemote_Db.Select(ref l_DataReader, l_SQL) == (TorvoLinCode)Default.OK)
                    {
                        // The list is created before reading starts, so an exception partway
                        // through returns the IDs read so far rather than null.
                        l_ID = new List<int>();
                        while (l_DataReader.Read())
                        {
                            // Rows come back in whatever order the database returns them, with no
                            // link kept to the input Guid order.
                            l_ID.Add(l_DataReader.GetInt32(0));
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The reader is closed before the database object is destroyed, and each step
                    // is guarded by a null check because a failure can leave either one unset.
                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader = null;
                    }
                    if (l_IPRemote_Db != null)
                    {
                        l_IPRemote_Db.Destroy();
                        l_IPRemote_Db = null;
                    }
                }
                catch (System.Exception ex)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }

            return l_ID;
        }

        /// <summary>
        /// Get Guid By Timeline ID
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns>Return guid in DB, if doesn't exist return Guid.Empty</returns>
        public static Guid GetGuidByID(int _ID)
        {
            object l_result = null;
            // Guid.Empty is the not-found result, also used for IDs of zero or below and after
            // logged failures.
            Guid l_Guid = System.Guid.Empty;
            CIpRemoteDb.CIpRemoteDb l_IPRemote_Db = null;

            try
            {
                // IDs of zero or below never reach the database.
                if (_ID > 0)
                {
                    l_IPRemote_Db = new CIpRemoteDb.CIpRemoteDb("GetGuidByID",DataObjectBase.m_LogType);

                    if ((TorvoLinCode)l_IPRemote_Db.Scalar(ref l_result, "SELECT Guid FROM Timeline WHERE ID = @1", _ID) == (TorvoLinCode)Default.OK && l_result != DBNull.Value)
                    {
                        // Builds the Guid by parsing the column's string form.
                        l_Guid = new Guid(l_result.ToString());
                    }
                }
            }
            catch (System.Exception ex)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_IPRemote_Db != null)
                    {
                        l_IPRemote_Db.Destroy();
                        l_IPRemote_Db = null;
                    }
                }
                catch (System.Exception ex)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }

            return l_Guid;
        }

        /// <summary>
        /// Get Timeline IDs by their VarID in db.
        /// </summary>
        /// <param name="_VarID"></param>
        /// <returns>Return IDs in DB, empty list if none exists</returns>
        public static List<int> GetIDByVarID(string _VarID)
        {
            CIpRemoteDb.CIpRemoteDb l_IpRemote_Db = null;
            System.Data.SqlClient.SqlDataReader l_DataReader = null;
            List<int> l_TimelineId = null;
            string l_Sql = string.Empty;
            try
            {
                l_IpRemote_Db = new CIpRemoteDb.CIpRemoteDb("GetIDByVarID", DataObjectBase.m_LogType);
                // The list is created right after the database object. A failed or empty query
                // therefore returns an empty list, and null comes back only if creating the
                // database object itself throws.
                l_TimelineId = new List<int>();

                l_Sql = "SELECT ID FROM Timeline WHERE VarID = @1";
                // The VarID is bound as the @1 parameter, and every matching row is returned,
                // since several timelines can share one VarID.
                if ((TorvoLinCode)l_IpRemote_Db.Select(ref l_DataReader, l_Sql, _VarID) == (TorvoLinCode)Default.OK)
                {
                    while (l_DataReader.Read())
                    {
                        // NULL IDs are skipped rather than added.
                        if (l_DataReader.IsDBNull(0) == false)
                        {
                            // Unboxes the column directly to int, so a column of any other type
                            // throws. That exception is caught and logged, and the rows read
                            // before it are returned.
                            l_TimelineId.Add((int)l_DataReader[0]);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader = null;
                    }
                    if (l_IpRemote_Db != null)
                    {
                        l_IpRemote_Db.Destroy();
                        l_IpRemote_Db = null;
                    }
                }
                catch (System.Exception ex)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }
            return l_TimelineId;
        }

        /// <summary>
        /// Get Timeline VarID by Timeline ID
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns>Return VarID in DB, if doesn't exist return empty string</returns>
        public static string GetVarIDByID(int _ID)
        {
            object l_result = null;
            // An empty string is the fallback for IDs of zero or below, a non-OK query, a DBNull
            // value or a logged exception.
            string l_VarID = string.Empty;
            CIpRemoteDb.CIpRemoteDb l_IPRemote_Db = null;

            try
            {
                // Non-positive IDs return the empty string without a query.
                if (_ID > 0)
                {
                    l_IPRemote_Db = new CIpRemoteDb.CIpRemoteDb("GetVarIDByID",DataObjectBase.m_LogType);

                    if ((TorvoLinCode)l_IPRemote_Db.Scalar(ref l_result, "SELECT VarID FROM Timeline WHERE ID = @1", _ID) == (TorvoLinCode)Default.OK && l_result != DBNull.Value)
                    {
                        // The value is returned in its string form as stored in the VarID column.
                        l_VarID = l_result.ToString();
                    }
                }
            }
            catch (System.Exception ex)
            {
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_IPRemote_Db != null)
                    {
                        l_IPRemote_Db.Destroy();
                        l_IPRemote_Db = null;
                    }
                }
                catch (System.Exception ex)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }

            return l_VarID;
        }
        #endregion
    }
    /// <summary>
    /// Usefull client timelineInfo
    /// </summary>
    public class CopyTimeLineInfo
    {
    
        /// <summary>
        /// Plain state with no validation and no rules between fields. Every value starts at 0,
        /// false or null until a caller sets it.
        /// </summary>
        private int m_SerialNumSourceCopyTimeLine;
        private int m_SerialNumDestinationCopyTimeLine;
        private int m_NumTimelineSourceCopyTimeLine;
        private int m_NumTimelineDestinationCopyTimeLine;
        private int m_userID;
        private bool m_ConvertPlaylist;
        private bool m_MoveTimeline;
        private bool m_MoveForceDelete;
        private bool m_DeleteOriginalPlaylist;
        
        private int m_IDPlaylist;
        private int m_LSMNumPlaylist;
        private string m_VarID;
        private string m_TLName;
        private bool m_FromConvertPL;

        /// <summary>
        /// The property is declared above its backing field m_OriginalPlaylistForConversion, which
        /// sits just below it.
        /// </summary>
        public int OriginalPlaylistForConversion
        {
            get { return m_OriginalPlaylistForConversion; }
            set { m_OriginalPlaylistForConversion = value; }
        }
        private int m_OriginalPlaylistForConversion;


        /// <summary>
        /// Serial number where is the original timeline
        /// </summary>
        public int SerialNumSourceCopyTimeLine
        {
            // Each property simply reads and writes its own field, with no side effects and no
            // checks on the value assigned.
            get { return m_SerialNumSourceCopyTimeLine; }
            set { m_SerialNumSourceCopyTimeLine = value; }
        }
        /// <summary>
        /// Serial number where is the destination timeline
        /// </summary>
        public int SerialNumDestinationCopyTimeLine
        {
            get { return m_SerialNumDestinationCopyTimeLine; }
            set { m_SerialNumDestinationCopyTimeLine = value; }
        }
        /// <summary>
        /// Num of the original timeline
        /// </summary>
        public int NumTimelineSourceCopyTimeLine
        {
            get { return m_NumTimelineSourceCopyTimeLine; }
            set { m_NumTimelineSourceCopyTimeLine = value; }
        }
        /// <summary>
        /// Num of the destination timeline
        /// </summary>
        public int NumTimelineDestinationCopyTimeLine
        {
            get { return m_NumTimelineDestinationCopyTimeLine; }
            set { m_NumTimelineDestinationCopyTimeLine = value; }
        }
        /// <summary>
        /// Id user from IpRemote system  
        /// </summary>
        public int UserID
        {
            get { return m_userID; }
            set { m_userID = value; }
        }

        /// <summary>
        /// Do we convert as playlist ?
        /// </summary>
        public bool ConvertPlaylist
        {
            get { return m_ConvertPlaylist; }
            set { m_ConvertPlaylist = value; }
        }

        /// <summary>
        /// Are we moving the timeline ?
        /// </summary>
        public bool MoveTimeline
        {
            get { return m_MoveTimeline; }
            set { m_MoveTimeline = value; }
        }

        /// <summary>
        /// Are we force deleting the move,
        /// If true will not register copy timeline
        /// </summary>
        public bool MoveForceDelete
        {
            get { return m_MoveForceDelete; }
            set { m_MoveForceDelete = value; }
        }

        /// <summary>
        /// Like the other flags here, this is only stored; nothing in this class acts on it.
        /// </summary>
        public bool DeleteOriginalPlaylist
        {
            get { return m_DeleteOriginalPlaylist; }
            set { m_DeleteOriginalPlaylist = value; }
        }

        public int IDPlaylist
        {
            get { return m_IDPlaylist; }
            set { m_IDPlaylist = value; }
        }

        public int LSMNumPlaylist
        {
            get { return m_LSMNumPlaylist; }
            set { m_LSMNumPlaylist = value; }
        }

        /// <summary>
        /// Independent of Timeline's own VarID; setting one does not change the other.
        /// </summary>
        public string VarID
        {
            get { return m_VarID; }
            set { m_VarID = value; }
        }

        public string TLName
        {
            get { return m_TLName; }
            set { m_TLName = value; }
        }

        /// <summary>
        /// Set this property to true if "CopyToTimelineSourceCopyTimeLine" is call from "ConvertToTimeline" function
        /// </summary>
        public bool FromConvertPL
        {
            // Stored only; any behaviour tied to this flag lives in the code that reads it.
            get { return m_FromConvertPL; }
            set { m_FromConvertPL = value; }
        }

    }
}
