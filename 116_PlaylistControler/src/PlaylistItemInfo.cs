/*
 * A plain settings holder for a playlist item: its name and fill-and-key type, the LSMs and bins
 * it refers to, five keyword ID slots, a metadata controller, default and publishing options, and
 * default identifier strings. Every settable property stores and returns its value as is, with no
 * validation.
 */
using System.Collections.Generic;
using IpdDataObject;
using MetadataII;
using TORVOLINMessageBox;

namespace PlaylistControler
{
    public class PlaylistItemInfo
    {
        /// <summary>
        /// The name and the tape, VarID and UmID strings start empty rather than null. The list,
        /// both arrays and the metadata controller start null until assigned.
        /// </summary>
        private string m_PlaylistName = "";
        /// <summary>
        /// FillKeyNameType has only a getter, and nothing in this class assigns its field. It
        /// therefore reads as the enum value that equals 0.
        /// </summary>
        private CPlaylistControler.FillKeyNameType m_FillKeyNameType;
        private RenlaNix.CIPRemoteConstants.FillAndKeyType m_FillAndKeyType;
        private List<int> m_LsmSerialNum;
        private string m_TapeID = "";
        private string m_VarID = "";
        private string m_UmID = "";
        private int[] m_BinIDs;
        private int m_KeywordID1;
        private int m_KeywordID2;
        private int m_KeywordID3;
        private int m_KeywordID4;
        private int m_KeywordID5;
        private MetadataController m_MetadataController;
        private bool m_SetPlaylistAsDefault;
        private int m_LsmID;
        private int[] m_PublishedGroup;

        public CPlaylistControler.FillKeyNameType FillKeyNameType
        {
            get { return m_FillKeyNameType; }
        }

        public string PlaylistName
        {
            get { return m_PlaylistName; }
            set { m_PlaylistName = value; }
        }
        public RenlaNix.CIPRemoteConstants.FillAndKeyType FillAndKeyType
        {
            get { return m_FillAndKeyType; }
            set { m_FillAndKeyType = value; }
        }
        /// <summary>
        /// The list is stored by reference, so later changes the caller makes to it show through
        /// this property.
        /// </summary>
        public List<int> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
            set { m_LsmSerialNum = value; }
        }
        /// <summary>
        /// BinIDs and PublishedGroup keep the caller's arrays by reference rather than copying
        /// them.
        /// </summary>
        public int[] BinIDs
        {
            get { return m_BinIDs; }
            set { m_BinIDs = value; }
        }
        /// <summary>
        /// The five keyword slots are separate ints that read 0 until they are set.
        /// </summary>
        public int KeywordID1
        {
            get { return m_KeywordID1; }
            set { m_KeywordID1 = value; }
        }
        public int KeywordID2
        {
            get { return m_KeywordID2; }
            set { m_KeywordID2 = value; }
        }
        public int KeywordID3
        {
            get { return m_KeywordID3; }
            set { m_KeywordID3 = value; }
        }
        public int KeywordID4
        {
            get { return m_KeywordID4; }
            set { m_KeywordID4 = value; }
        }
        public int KeywordID5
        {
            get { return m_KeywordID5; }
            set { m_KeywordID5 = value; }
        }
        public MetadataController MetadataController
        {
            get { return m_MetadataController; }
            set { m_MetadataController = value; }
        }
        public bool SetPlaylistAsDefault
        {
            get { return m_SetPlaylistAsDefault; }
            set { m_SetPlaylistAsDefault = value; }
        }

        public int LsmID
        {
            get { return m_LsmID; }
            set { m_LsmID = value; }
        }

        /// <summary>
        /// tape id value by default
        /// </summary>
        public string TapeID
        {
            get { return m_TapeID; }
            set { m_TapeID = value; }
        }
        /// <summary>
        /// groups use if the item is pushed by a LSM
        /// </summary>
        public int[] PublishedGroup
        {
            get { return m_PublishedGroup; }
            set { m_PublishedGroup = value; }
        }

        /// <summary>
        /// VarID (EditNum) value by default
        /// </summary>
        public string VarID
        {
            get { return m_VarID; }
            set { m_VarID = value; }
        }

        /// <summary>
        /// UmID value by default
        /// </summary>
        public string UmID
        {
            get { return m_UmID; }
            set { m_UmID = value; }
        }
    }
}
