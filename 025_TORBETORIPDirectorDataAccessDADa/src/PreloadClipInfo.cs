/*
 * Holds a clip description that can be changed: a full path, eight TimeCode values, protect and
 * type values, an LSM serial number, ID and camera, a video format, an ID, a primary type, a
 * nearline postfix, a diff status, a light flag and a source item ID.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

    internal class PreloadClipInfo : IDAPreloadClipInfo
    {
        public String FullPath
        {
            get;
            set;
        }

        /// <summary>
        /// The eight TimeCode members come in matching Tod and User pairs for TCIn, TCOut, LimitIn
        /// and LimitOut.
        /// </summary>
        public TimeCode TodTCIn
        {
            get;
            set;
        }

        public TimeCode TodTCOut
        {
            get;
            set;
        }

        public TimeCode TodLimitIn
        {
            get;
            set;
        }

        public TimeCode TodLimitOut
        {
            get;
            set;
        }

        public TimeCode UserTCIn
        {
            get;
            set;
        }

        public TimeCode UserTCOut
        {
            get;
            set;
        }

        public TimeCode UserLimitIn
        {
            get;
            set;
        }

        public TimeCode UserLimitOut
        {
            get;
            set;
        }

        public Int32? ProtectIn
        {
            get;
            set;
        }

        public Byte? Type
        {
            get;
            set;
        }

        public UInt32? LsmSerialNum
        {
            get;
            set;
        }

        public Int16? LsmID
        {
            get;
            set;
        }

        public String Camera
        {
            get;
            set;
        }

        public Byte? VideoFormat
        {
            get;
            set;
        }

        /// <summary>
        /// ID and SourceAssetItemID are plain ints that read as 0 when unset, while most of the
        /// other scalar members are nullable.
        /// </summary>
        public int ID
        {
            get;
            set;
        }

        /// <summary>
        /// This enum is not nullable, so when unset it reads as the TC_PRIMARY zero value.
        /// </summary>
        public CIPRemoteConstants.TC_PRIMARY PrimaryType
        {
            get;
            set;
        }

        public String SanNearlinePostfix
        {
            get;
            set;
        }

        public CIPRemoteConstants.LsmClipStatus? DiffStatus
        {
            get;
            set;
        }

        /// <summary>
        /// This flag reads as false until it is set.
        /// </summary>
        public Boolean IsLight
        {
            get;
            set;
        }

        public Int32 SourceAssetItemID
        {
            get;
            set;
        }
    }
}
