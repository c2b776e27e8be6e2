/*
 * Describes one clip frame used for a thumbnail. It holds the clip identifiers, recorder user and
 * LSM numbers, camera, video format, a timecode and an optional playlist element ID. The two value
 * constructors build the timecode from a raw database value in the clip's video format. The
 * parameterless constructor fills every field with a sentinel. Setters change fields
 * independently, so later changes to VideoFormat do not rebuild TC.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class ThumbnailClip : IDAThumbnailClip
    {
        private int m_IPClipID;
        private string m_ClipMaterialID;
        private string m_ClipLouthID;
        private byte m_XTNumUser;
        private short m_LSMID;
        private string m_Camera;
        private byte m_VideoFormat;
        private TimeCode m_TC;
        /// <summary>
        /// Starts at 0 from the first value constructor, at -1 from the parameterless one, and at
        /// the given value from the second value constructor.
        /// </summary>
        private int m_PlaylistElemID;

        public int PlaylistElemID
        {
            get
            {
                return m_PlaylistElemID;
            }
            set
            {
                m_PlaylistElemID = value;
            }
        }
        public int IPClipID
        {
            get
            {
                return m_IPClipID;
            }
            set
            {
                m_IPClipID = value;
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

        public short LSMID
        {
            get
            {
                return m_LSMID;
            }
            set
            {
                m_LSMID = value;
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

        /// <summary>
        /// Assigning TC replaces the instance outright. It is not re-created from VideoFormat.
        /// </summary>
        public TimeCode TC
        {
            get
            {
                return m_TC;
            }
            set
            {
                m_TC = value;
            }
        }

        /// <summary>
        /// Builds the object from raw column values. PlaylistElemID is not set here, so it stays 0.
        /// </summary>
        public ThumbnailClip(int _IPClipID, string _ClipMaterialID, string _ClipLouthID, byte _XTNumUser, short _LSMID, string _Camera, byte _VideoFormat, ulong _TC)
        {
            m_IPClipID = _IPClipID;
            m_ClipMaterialID = _ClipMaterialID;
            m_ClipLouthID = _ClipLouthID;
            m_XTNumUser = _XTNumUser;
            m_LSMID = _LSMID;
            m_Camera = _Camera;
            m_VideoFormat = _VideoFormat;
            // The TimeCode is created with the video format before FromDB loads the stored value,
            // so the raw number is read in that format.
            m_TC = new TimeCode(_VideoFormat);
            m_TC.FromDB(_TC);
        }

        /// <summary>
        /// Same as the constructor above, but also records the playlist element the thumbnail
        /// belongs to.
        /// </summary>
        public ThumbnailClip(int _IPClipID, string _ClipMaterialID, string _ClipLouthID, byte _XTNumUser, short _LSMID, string _Camera, byte _VideoFormat, ulong _TC, int _PlaylistElemID)
        {
            m_IPClipID = _IPClipID;
            m_ClipMaterialID = _ClipMaterialID;
            m_ClipLouthID = _ClipLouthID;
            m_XTNumUser = _XTNumUser;
            m_LSMID = _LSMID;
            m_Camera = _Camera;
            m_VideoFormat = _VideoFormat;
            m_TC = new TimeCode(_VideoFormat);
            m_TC.FromDB(_TC);
            m_PlaylistElemID = _PlaylistElemID;
        }

        /// <summary>
        /// Uses MaxValue for the numeric identifiers, "" for strings, TimeCode.Empty for the
        /// timecode and -1 for PlaylistElemID. Each unset field is therefore recognisable and never
        /// null.
        /// </summary>
        public ThumbnailClip()
        {
            m_IPClipID = int.MaxValue;
            m_ClipMaterialID = "";
            m_ClipLouthID = "";
            m_XTNumUser = byte.MaxValue;
            m_LSMID = short.MaxValue;
            m_Camera = "";
            m_VideoFormat = byte.MaxValue;
            m_TC = TimeCode.Empty;
            m_PlaylistElemID = -1;
        }
    }
}
