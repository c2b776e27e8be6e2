/*
 * Gathers the parameters needed to produce a thumbnail for an asset item. These are clip
 * identifiers, recorder user and LSM numbers, camera and video format, time-of-day and limit
 * timecodes, two address and port pairs, credentials and a file path. The parameterless
 * constructor gives every field a known starting value, so callers only set what they have. No
 * setter validates its input, and nothing here checks that the values agree with one another.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class CreateThumbnailInfo : IDACreateThumbnailInfo
    {
        /// <summary>
        /// The constructor sets this to -1, which marks an asset item that has not been assigned.
        /// </summary>
        private int m_AssetitemID;
        private string m_ClipMaterialID;
        private string m_ClipLouthID;
        private byte m_XTNumUser;
        private short m_LsmID;
        private string m_Camera;
        private byte m_VideoFormat;
        /// <summary>
        /// Each timecode field starts as TimeCode.Empty rather than null, so readers can call
        /// members on it without a null check.
        /// </summary>
        private TimeCode m_AssetItemTodTCIn;
        private TimeCode m_ProtectOut;
        /// <summary>
        /// Nullable, so "no list" is null and stays distinct from every real int, unlike
        /// AssetitemID, which uses -1.
        /// </summary>
        private Nullable<int> m_MSListID;
        private TimeCode m_AssetItemTodLimitIn;
        private TimeCode m_AssetItemTodLimitOut;
        /// <summary>
        /// The first of two address and port pairs, which are kept as separate fields. The strings
        /// start null and the ports start at 0.
        /// </summary>
        private string m_IpAddress;
        private int m_Port;
        private string m_IpAddress2;
        private int m_Port2;
        /// <summary>
        /// User and Pass are plain strings that start null and are stored exactly as the caller
        /// assigns them.
        /// </summary>
        private string m_User;
        private string m_Pass;
        private int m_SerialNumber;
        /// <summary>
        /// The constructor defaults this to AssetItemType.UtPlaylistItem, so an object whose Type
        /// is never set behaves as that kind.
        /// </summary>
        private CIPRemoteConstants.AssetItemType m_Type;
        private string m_FullPath;
        private byte m_DiffStatus;

        public int AssetitemID
        {
            get
            {
                return m_AssetitemID;
            }
            set
            {
                m_AssetitemID = value;
            }
        }

        public string ClipMaterialID
        {
            get
            {
                return m_ClipMaterialID;
            }
            set
            {
                m_ClipMaterialID = value;
            }
        }

        public string ClipLouthID
        {
            get
            {
                return m_ClipLouthID;
            }
            set
            {
                m_ClipLouthID = value;
            }
        }

        public byte XTNumUser
        {
            get
            {
                return m_XTNumUser;
            }
            set
            {
                m_XTNumUser = value;
            }
        }

        public short LsmID
        {
            get
            {
                return m_LsmID;
            }
            set
            {
                m_LsmID = value;
            }
        }

        public string Camera
        {
            get
            {
                return m_Camera;
            }
            set
            {
                m_Camera = value;
            }
        }

        public byte VideoFormat
        {
            get
            {
                return m_VideoFormat;
            }
            set
            {
                m_VideoFormat = value;
            }
        }

        public TimeCode AssetItemTodTCIn
        {
            get
            {
                return m_AssetItemTodTCIn;
            }
            set
            {
                m_AssetItemTodTCIn = value;
            }
        }

        public TimeCode ProtectOut
        {
            get
            {
                return m_ProtectOut;
            }
            set
            {
                m_ProtectOut = value;
            }
        }

        public Nullable<int> MSListID
        {
            get
            {
                return m_MSListID;
            }
            set
            {
                m_MSListID = value;
            }
        }

        public TimeCode AssetItemTodLimitIn
        {
            get
            {
                return m_AssetItemTodLimitIn;
            }
            set
            {
                m_AssetItemTodLimitIn = value;
            }
        }

        public TimeCode AssetItemTodLimitOut
        {
            get
            {
                return m_AssetItemTodLimitOut;
            }
            set
            {
                m_AssetItemTodLimitOut = value;
            }
        }

        public string IpAddress
        {
            get
            {
                return m_IpAddress;
            }
            set
            {
                m_IpAddress = value;
            }
        }

        public int Port
        {
            get
            {
                return m_Port;
            }
            set
            {
                m_Port = value;
            }
        }

        public string IpAddress2
        {
            get
            {
                return m_IpAddress2;
            }
            set
            {
                m_IpAddress2 = value;
            }
        }

        public int Port2
        {
            get
            {
                return m_Port2;
            }
            set
            {
                m_Port2 = value;
            }
        }

        public string User
        {
            get
            {
                return m_User;
            }
            set
            {
                m_User = value;
            }
        }

        public string Pass
        {
            get
            {
                return m_Pass;
            }
            set
            {
                m_Pass = value;
            }
        }

        public int SerialNumber
        {
            get
            {
                return m_SerialNumber;
            }
            set
            {
                m_SerialNumber = value;
            }
        }

        public CIPRemoteConstants.AssetItemType Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        public string FullPath
        {
            get
            {
                return m_FullPath;
            }
            set
            {
                m_FullPath = value;
            }
        }

        public byte DiffStatus
        {
            get
            {
                return m_DiffStatus;
            }
            set
            {
                m_DiffStatus = value;
            }
        }

        /// <summary>
        /// Sets every field explicitly. References become null, numbers 0, timecodes
        /// TimeCode.Empty, and MSListID null. AssetitemID and Type are the exceptions.
        /// </summary>
        public CreateThumbnailInfo()
        {
            // -1 rather than 0, so an unset ID cannot be mistaken for a valid one of 0.
            m_AssetitemID = -1;
            m_ClipMaterialID = null;
            m_ClipLouthID = null;
            m_XTNumUser = 0;
            m_LsmID = 0;
            m_Camera = null;
            m_VideoFormat = 0;
            m_AssetItemTodTCIn = TimeCode.Empty;
            m_ProtectOut = TimeCode.Empty;
            m_MSListID = null;
            m_AssetItemTodLimitIn = TimeCode.Empty;
            m_AssetItemTodLimitOut = TimeCode.Empty;
            m_IpAddress = null;
            m_Port = 0;
            m_IpAddress2 = null;
            m_Port2 = 0;
            m_User = null;
            m_Pass = null;
            m_SerialNumber = 0;
            // The only field whose default is a specific enum member rather than an empty value.
            m_Type = CIPRemoteConstants.AssetItemType.UtPlaylistItem;
            m_FullPath = null;
            m_DiffStatus = 0;
		}
    }
}
