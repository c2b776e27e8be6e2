/*
 * Holds the values of one IDAWSPlaylist record as a plain property bag: each property reads or
 * writes its private field with no checks, conversion or side effects. Unset values are marked by
 * sentinels chosen per type: int.MinValue for integers, Int16.MinValue for the short, and
 * Guid.Empty, String.Empty and DateTime.MinValue for the rest. A reader should therefore compare
 * against these markers rather than against zero or null. Byte, uint, bool and enum fields have no
 * sentinel and start at their language default.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class WSPlaylist : IDAWSPlaylist
    {
        /// <summary>
        /// int.MinValue (-2147483648) marks an ID not yet assigned, so a stored 0 can still be told
        /// apart from unset.
        /// </summary>
        private int m_ID = int.MinValue;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        private int m_ItemID = int.MinValue;
        public int ItemID
        {
            get { return m_ItemID; }
            set { m_ItemID = value; }
        }
        private Guid m_Guid = Guid.Empty;
        public Guid Guid
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }
        private string m_Name = String.Empty;
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        private int m_LsmSerialNum = int.MinValue;
        public int LsmSerialNum
        {
            get { return m_LsmSerialNum; }
            set { m_LsmSerialNum = value; }
        }
        private int m_LsmPlaylistNum = int.MinValue;
        public int LsmPlaylistNum
        {
            get { return m_LsmPlaylistNum; }
            set { m_LsmPlaylistNum = value; }
        }
        private string m_UmID = String.Empty;
        public string UmID
        {
            get { return m_UmID; }
            set { m_UmID = value; }
        }
        private string m_VarID = String.Empty;
        public string VarID
        {
            get { return m_VarID; }
            set { m_VarID = value; }
        }
        /// <summary>
        /// Unset is Int16.MinValue, that is -32768, rather than int.MinValue, since the field is a
        /// short.
        /// </summary>
        private short m_ClipCount = Int16.MinValue;
        public short ClipCount
        {
            get { return m_ClipCount; }
            set { m_ClipCount = value; }
        }
        private Guid m_GangID = Guid.Empty;
        public Guid GangID
        {
            get { return m_GangID; }
            set { m_GangID = value; }
        }
        private int m_GangPos = int.MinValue;
        public int GangPos
        {
            get { return m_GangPos; }
            set { m_GangPos = value; }
        }
        /// <summary>
        /// Not initialized, so it starts as the enum's zero value whether or not that is a named
        /// member.
        /// </summary>
        private CIPRemoteConstants.SyncType m_GangType;
        public CIPRemoteConstants.SyncType GangType
        {
            get { return m_GangType; }
            set { m_GangType = value; }
        }
        private Guid m_FillKeyID = Guid.Empty;
        public Guid FillKeyID
        {
            get { return m_FillKeyID; }
            set { m_FillKeyID = value; }
        }
        /// <summary>
        /// Starts at 0, which cannot be told apart from an explicitly stored position 0.
        /// </summary>
        private byte m_FillKeyPos;
        public byte FillKeyPos
        {
            get { return m_FillKeyPos; }
            set { m_FillKeyPos = value; }
        }
        private CIPRemoteConstants.FillAndKeyType m_FillKeyType;
        public CIPRemoteConstants.FillAndKeyType FillKeyType
        {
            get { return m_FillKeyType; }
            set { m_FillKeyType = value; }
        }
        /// <summary>
        /// Starts as five null slots. The getter hands out this same array, so writes to its slots
        /// change the object. The setter stores any array, of any length or null, by reference.
        /// </summary>
        private IDAWSKeyword[] m_KW = new IDAWSKeyword[5];
        public IDAWSKeyword[] KW
        {
            get { return m_KW; }
            set { m_KW = value; }
        }
        private string m_TapeID = String.Empty;
        public string TapeID
        {
            get { return m_TapeID; }
            set { m_TapeID = value; }
        }
        private string m_AuxTrackID = String.Empty;
        public string AuxTrackID
        {
            get { return m_AuxTrackID; }
            set { m_AuxTrackID = value; }
        }
        private bool m_IsTimeLine;
        public bool IsTimeLine
        {
            get { return m_IsTimeLine; }
            set { m_IsTimeLine = value; }
        }
        private string m_Duration = String.Empty;
        public string Duration
        {
            get { return m_Duration; }
            set { m_Duration = value; }
        }
        private DateTime m_CreationDate = DateTime.MinValue;
        public DateTime CreationDate
        {
            get { return m_CreationDate; }
            set { m_CreationDate = value; }
        }
        private string m_Owner = String.Empty;
        public string Owner
        {
            get { return m_Owner; }
            set { m_Owner = value; }
        }
        private byte m_RegenMode;
        public byte RegenMode
        {
            get { return m_RegenMode; }
            set { m_RegenMode = value; }
        }
        /// <summary>
        /// No sentinel: starts at 0, the same as RegenMode above.
        /// </summary>
        private uint m_RegenTC;
        public uint RegenTC
        {
            get { return m_RegenTC; }
            set { m_RegenTC = value; }
        }
        private bool m_HasSplitAudio;
        public bool HasSplitAudio
        {
            get { return m_HasSplitAudio; }
            set { m_HasSplitAudio = value; }
        }
        /// <summary>
        /// Marked unset with Int32.MinValue, the same value as the int.MinValue used by the other
        /// integer fields.
        /// </summary>
        private int m_MetadataProfileID = Int32.MinValue;
        public int MetadataProfileID
        {
            get { return m_MetadataProfileID; }
            set { m_MetadataProfileID = value; }
        }
        /// <summary>
        /// Left null until assigned, unlike the string fields, so callers must check for null
        /// before enumerating it.
        /// </summary>
        private List<IDAWSBin> m_InBins;
        public List<IDAWSBin> InBins
        {
            get { return m_InBins; }
            set { m_InBins = value; }
        }

        /// <summary>
        /// Held as an int with its own int.MinValue marker, separate from the string Duration
        /// field; nothing here keeps the two in step.
        /// </summary>
        private int m_TotalDuration = Int32.MinValue;
        public int TotalDuration
        {
            get { return m_TotalDuration; }
            set { m_TotalDuration = value; }
        }
    }
}
