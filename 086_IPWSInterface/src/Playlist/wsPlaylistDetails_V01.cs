/*
 * Holds the full description of one playlist for data-contract serialization. It covers identity
 * and naming, serial and list numbering, fill-and-key pairing, keywords, tape and track IDs,
 * timing, owner and regen settings, plus three optional collections. Every property reads or
 * writes its backing field directly, with no validation, conversion or copying. The PlaylistElem
 * list leads into a nested graph: each wsPlaylistElem_V01 creates a wsPlaylistElemTags_V01 with
 * six tags, and each tag creates a swap-audio block of eight output slots.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using CodecManager;
using RenlaNix;
using IPWSInterface.Keyword;
using IPWSInterface.Bin;
using IPWSInterface.Metadata;
using TimeLineObjects;
using System.Xml.Serialization;


namespace IPWSInterface.Playlist
{
    /// <summary>
    /// Both attributes apply. DataContractSerializer writes only the [DataMember] properties below,
    /// while [Serializable] lets field-based formatters such as BinaryFormatter write the private
    /// fields themselves. Renaming a property can change one wire format, and renaming a field can
    /// change the other.
    /// </summary>
    [Serializable]
    [DataContract]
    public class wsPlaylistDetails_V01 : wsObject
    {
        private Guid m_ID = Guid.Empty; // ID (GUID) of the playlist
        private string m_Name = String.Empty; // Name of the playlist
        /// <summary>
        /// These numbers start at int.MinValue instead of 0, so a real value of 0 stays distinct
        /// from a value that was never assigned.
        /// </summary>
        private int m_LsmSerialNum = int.MinValue;
        private int m_LsmPlaylistNum = int.MinValue;
        private string m_UmID = String.Empty;
        private string m_VarID = String.Empty;
        /// <summary>
        /// Int16 caps the count at 32767, and Int16.MinValue makes a new object report -32768
        /// rather than 0.
        /// </summary>
        private Int16 m_ClipCount = Int16.MinValue;
        private int m_MSListID = int.MinValue;
        private int m_MSListPos = int.MinValue;
        /// <summary>
        /// The enum fields here have no initializer, so they start at the member whose underlying
        /// value is 0.
        /// </summary>
        private wsPlaylistSyncType_V01 m_MSListType;
        private int m_FillKeyID = Int32.MinValue;
        /// <summary>
        /// byte.MinValue is 0, so this position has no separate unset marker: a new object and one
        /// explicitly set to 0 look the same.
        /// </summary>
        private byte m_FillKeyPos = byte.MinValue;
        private wsPlaylistFillAndKeyType_V01 m_FillKeyType;
        /// <summary>
        /// The keyword list is created eagerly, so KW is non-null on a constructed object.
        /// DataContractSerializer builds objects without running field initializers, so after
        /// deserialization KW is null if the incoming data omits it.
        /// </summary>
        private IPWSInterface.Keyword.wsKeywordList_V01 m_KW = new wsKeywordList_V01();
        private String m_TapeID = String.Empty;
        private String m_AuxTrackID = String.Empty;
        private bool m_IsTimeLine = false;

        private int m_Duration = Int32.MinValue;
        private DateTime m_CreationDate = DateTime.MinValue;
        private String m_Owner = String.Empty;

        /// <summary>
        /// byte.MinValue and uint.MinValue are both 0, so both regen values start at plain zero,
        /// unlike the int.MinValue defaults above.
        /// </summary>
        private byte m_RegenMode = byte.MinValue;
        private uint m_RegenTC = uint.MinValue;
        private bool m_HasSplitAudio = false;

        /// <summary>
        /// These three collections start null rather than empty, so readers of PlaylistElem,
        /// Metadata or InBins must check for null before iterating.
        /// </summary>
        private List<wsPlaylistElem_V01> m_PlaylistElem = null;
        private wsMetadataObjectValues_V01 m_Metadata = null;

        private List<wsBin_V01> m_InBins = null;

        [DataMember]
        public Guid ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        [DataMember]
        public string Name
        {
            get { return this.m_Name; }
            set { this.m_Name = value; }
        }

        [DataMember]
        public int LsmSerialNum
        {
            get { return this.m_LsmSerialNum; }
            set { this.m_LsmSerialNum = value; }
        }

        [DataMember]
        public int LsmPlaylistNum
        {
            get { return this.m_LsmPlaylistNum; }
            set { this.m_LsmPlaylistNum = value; }
        }

        [DataMember]
        public string UmID
        {
            get { return this.m_UmID; }
            set { this.m_UmID = value; }
        }

        [DataMember]
        public string VarID
        {
            get { return this.m_VarID; }
            set { this.m_VarID = value; }
        }

        [DataMember]
        public short ClipCount
        {
            get { return this.m_ClipCount; }
            set { this.m_ClipCount = value; }
        }

        [DataMember]
        public int MSListID
        {
            get { return this.m_MSListID; }
            set { this.m_MSListID = value; }
        }

        [DataMember]
        public int MSListPos
        {
            get { return this.m_MSListPos; }
            set { this.m_MSListPos = value; }
        }

        [DataMember]
        public wsPlaylistSyncType_V01 MSListType
        {
            get { return this.m_MSListType; }
            set { this.m_MSListType = value; }
        }

        [DataMember]
        public int FillKeyID
        {
            get { return this.m_FillKeyID; }
            set { this.m_FillKeyID = value; }
        }

        [DataMember]
        public byte FillKeyPos
        {
            get { return this.m_FillKeyPos; }
            set { this.m_FillKeyPos = value; }
        }

        [DataMember]
        public wsPlaylistFillAndKeyType_V01 FillKeyType
        {
            get { return this.m_FillKeyType; }
            set { this.m_FillKeyType = value; }
        }

        [DataMember]
        public wsKeywordList_V01 KW
        {
            get { return this.m_KW; }
            set { this.m_KW = value; }
        }

        [DataMember]
        public string TapeID
        {
            get { return this.m_TapeID; }
            set { this.m_TapeID = value; }
        }

        [DataMember]
        public string AuxTrackID
        {
            get { return this.m_AuxTrackID; }
            set { this.m_AuxTrackID = value; }
        }

        [DataMember]
        public bool IsTimeLine
        {
            get { return this.m_IsTimeLine; }
            set { this.m_IsTimeLine = value; }
        }

        [DataMember]
        public int Duration
        {
            get { return this.m_Duration; }
            set { this.m_Duration = value; }
        }

        [DataMember]
        public DateTime CreationDate
        {
            get { return this.m_CreationDate; }
            set { this.m_CreationDate = value; }
        }

        [DataMember]
        public string Owner
        {
            get { return this.m_Owner; }
            set { this.m_Owner = value; }
        }

        [DataMember]
        public byte RegenMode
        {
            get { return this.m_RegenMode; }
            set { this.m_RegenMode = value; }
        }

        [DataMember]
        public uint RegenTC
        {
            get { return this.m_RegenTC; }
            set { this.m_RegenTC = value; }
        }

        [DataMember]
        public bool HasSplitAudio
        {
            get { return this.m_HasSplitAudio; }
            set { this.m_HasSplitAudio = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, not a copy, so adding or removing elements
        /// through it changes this object directly.
        /// </summary>
        [DataMember]
        public List<wsPlaylistElem_V01> PlaylistElem
        {
            get { return this.m_PlaylistElem; }
            set { this.m_PlaylistElem = value; }
        }

        [DataMember]
        public wsMetadataObjectValues_V01 Metadata
        {
            get { return this.m_Metadata; }
            set { this.m_Metadata = value; }
        }

        [DataMember]
        public List<wsBin_V01> InBins
        {
            get { return this.m_InBins; }
            set { this.m_InBins = value; }
        }

    }
}
