/*
 * Plain data holder for a clip placed in a timeline. It holds identifiers, names, timecode limits
 * and in/out points, media, storage and machine attributes, and status bytes, each exposed through
 * a get/set property over its own field. No property checks or derives anything, so pairs such as
 * TCIn and TCOut, or BorneIn and BorneOut, are never checked against each other.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class TimelineClipInfo : IDATimelineClipInfo
    {
        #region internal member
        /// <summary>
        /// Each timecode holder starts as its own new DataObject, so a fresh instance never returns
        /// null from LimitIn, LimitOut, TCIn, TCOut or Duration unless a setter stores null.
        /// </summary>
        DataObject<TimeCode> m_LimitIn = new DataObject<TimeCode>();
        DataObject<TimeCode> m_LimitOut = new DataObject<TimeCode>();
        DataObject<TimeCode> m_TCIn = new DataObject<TimeCode>();
        DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();
        DataObject<TimeCode> m_duration = new DataObject<TimeCode>();
        /// <summary>
        /// The int IDs start at 0, so an unset ID and a stored 0 look the same to a reader.
        /// </summary>
        int m_id;
        /// <summary>
        /// Strings start as null here, while the ws holders below start theirs at String.Empty.
        /// </summary>
        string m_ClipLouthID;
        /// <summary>
        /// Enum fields start at their zero value, whether or not that value is a named member.
        /// </summary>
        CIPRemoteConstants.TC_PRIMARY m_PrimaryType;
        string m_name;
        string m_displayLSMKey;
        CIPRemoteConstants.AssetItemType m_type;
        CIPRemoteConstants.Mode m_Mode;
        int m_MSListID;
        CIPRemoteConstants.StorageType m_StorageType;
        CIPRemoteConstants.TypeMachine m_TypeMachine;
        CIPRemoteConstants.AssetItemSLSMType m_NbChannelAV;
        int m_ClipProtectIn;
        /// <summary>
        /// Byte fields hold only 0 to 255; a wider integer needs an explicit cast to be assigned.
        /// </summary>
        byte m_XFileStatus;
        /// <summary>
        /// The uint fields cannot hold negative values, so assigning a signed int needs an explicit
        /// cast, which wraps negative inputs.
        /// </summary>
        uint m_LsmSerialNum;
        byte m_VideoFormat;
        uint m_BorneIn;
        uint m_BorneOut;
        string m_varID;
        byte m_DiffStatus;
        int m_MediaItemID;
        /// <summary>
        /// The source timecodes are created up front in the same way as the ones above.
        /// </summary>
        DataObject<TimeCode> m_TCSourceTOD = new DataObject<TimeCode>();
        DataObject<TimeCode> m_TCSourceUSR = new DataObject<TimeCode>();
        /// <summary>
        /// LsmID is a short here, while wsClip_V01 keeps its LsmID as a string, so moving the value
        /// between them needs conversion.
        /// </summary>
        short m_LsmID;
        bool m_IsInJobRestoreList;
        bool m_IsLight;
        #endregion internal member


        #region public member get/set
        /// <summary>
        /// Every setter stores the value as given, with no range, null or consistency check.
        /// </summary>
        public int Id { get { return m_id; } set { m_id = value; } }
        public string ClipLouthID { get { return m_ClipLouthID; } set { m_ClipLouthID = value; } }
        public DataObject<TimeCode> LimitIn { get { return m_LimitIn; } set { m_LimitIn = value; } }
        public DataObject<TimeCode> LimitOut { get { return m_LimitOut; } set { m_LimitOut = value; } }
        public DataObject<TimeCode> TCIn { get { return m_TCIn; } set { m_TCIn = value; } }
        public DataObject<TimeCode> TCOut { get { return m_TCOut; } set { m_TCOut = value; } }
        public CIPRemoteConstants.TC_PRIMARY PrimaryType { get { return m_PrimaryType; } set { m_PrimaryType = value; } }
        public string Name { get { return m_name; } set { m_name = value; } }
        public DataObject<TimeCode> Duration { get { return m_duration; } set { m_duration = value; } }
        public string DisplayLSMKey { get { return m_displayLSMKey; } set { m_displayLSMKey = value; } }
        public CIPRemoteConstants.AssetItemType Type { get { return m_type; } set { m_type = value; } }
        public CIPRemoteConstants.Mode Mode { get { return m_Mode; } set { m_Mode = value; } }
        public int MSListID { get { return m_MSListID; } set { m_MSListID = value; } }
        public CIPRemoteConstants.StorageType StorageType { get { return m_StorageType; } set { m_StorageType = value; } }
        public CIPRemoteConstants.TypeMachine TypeMachine { get { return m_TypeMachine; } set { m_TypeMachine = value; } }
        public CIPRemoteConstants.AssetItemSLSMType NbChannelAV { get { return m_NbChannelAV; } set { m_NbChannelAV = value; } }
        public int ClipProtectIn { get { return m_ClipProtectIn; } set { m_ClipProtectIn = value; } }
        public byte XFileStatus { get { return m_XFileStatus; } set { m_XFileStatus = value; } }
        public uint LsmSerialNum { get { return m_LsmSerialNum; } set { m_LsmSerialNum = value; } }
        public byte VideoFormat { get { return m_VideoFormat; } set { m_VideoFormat = value; } }
        public uint BorneIn { get { return m_BorneIn; } set { m_BorneIn = value; } }
        public uint BorneOut { get { return m_BorneOut; } set { m_BorneOut = value; } }
        public string VarID { get { return m_varID; } set { m_varID = value; } }
        public byte DiffStatus { get { return m_DiffStatus; } set { m_DiffStatus = value; } }
        public int MediaItemID { get { return m_MediaItemID; } set { m_MediaItemID = value; } }
        public DataObject<TimeCode> TCSourceTOD { get { return m_TCSourceTOD; } set { m_TCSourceTOD = value; } }
        public DataObject<TimeCode> TCSourceUSR { get { return m_TCSourceUSR; } set { m_TCSourceUSR = value; } }
        public short LsmID { get { return m_LsmID; } set { m_LsmID = value; } }
        public bool IsInJobResoreList { get { return m_IsInJobRestoreList; } set { m_IsInJobRestoreList = value; } }
        public bool IsLight { get { return m_IsLight; } set { m_IsLight = value; } }
        #endregion public member get/set
    }
}
