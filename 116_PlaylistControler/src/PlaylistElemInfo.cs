/*
 * Holds the playback settings of one playlist element: its video effect, in and out timecodes, a
 * pair of speed values and a list of tags. Each setting is a plain get/set property over a field
 * that starts with a non-null default, so a new instance can be read before anything is assigned.
 */
namespace PlaylistControler
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using IpdDataObject;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class PlaylistElemInfo
    {
        private RenlaNix.CIPRemoteConstants.VideoFX m_VideoEffect = RenlaNix.CIPRemoteConstants.VideoFX.CUT;
        /// <summary>
        /// Both timecodes start as TimeCode.Empty rather than null, so callers can compare against
        /// TimeCode.Empty without a null check.
        /// </summary>
        private TimeCode m_TCIN = TimeCode.Empty;
        private TimeCode m_TCOUT = TimeCode.Empty;
        /// <summary>
        /// SpeedD and SpeedN both start at 300, so an element whose speeds are never set has a
        /// ratio of exactly one between them.
        /// </summary>
        private int m_SpeedD = 300;
        private int m_SpeedN = 300;
        /// <summary>
        /// The tag list starts empty, but the setter stores whatever it is given, null included.
        /// The getter hands out this same list instance, so adding tags through it changes this
        /// object.
        /// </summary>
        private List<PlaylistTag> m_tags = new List<PlaylistTag>();
        private short VideoEffectDuration;

        public RenlaNix.CIPRemoteConstants.VideoFX VideoEffect
        {
            get
            {
                return this.m_VideoEffect;
            }
            set
            {
                this.m_VideoEffect = value;
            }
        }

        public TimeCode TCIN
        {
            get
            {
                return this.m_TCIN;
            }
            set
            {
                this.m_TCIN = value;
            }
        }

        public TimeCode TCOUT
        {
            get
            {
                return this.m_TCOUT;
            }
            set
            {
                this.m_TCOUT = value;
            }
        }

        public int SpeedD
        {
            get
            {
                return this.m_SpeedD;
            }
            set
            {
                this.m_SpeedD = value;
            }
        }

        public int SpeedN
        {
            get
            {
                return this.m_SpeedN;
            }
            set
            {
                this.m_SpeedN = value;
            }
        }

        public List<PlaylistTag> Tags
        {
            get
            {
                return this.m_tags;
            }
            set
            {
                this.m_tags = value;
            }
        }
    }
}
