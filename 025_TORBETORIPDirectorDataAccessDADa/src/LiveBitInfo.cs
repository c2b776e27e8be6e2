/*
 * Carries the current on-air state of a channel as plain values. It holds the playlist identity
 * and name, the clip identity, name and position, two speed parts, the playlist status and a
 * position. Every string field starts as "" and every short starts at 0. A freshly built object
 * therefore never returns null unless a setter is given null.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class LiveBitInfo : IDALiveBitInfo
    {
        /// <summary>
        /// The string fields start as "" rather than null, so callers can concatenate or compare
        /// them without a null check on a new object.
        /// </summary>
        private string m_channelName = "";
        /// <summary>
        /// Kept as a string, so no date parsing or format check happens here.
        /// </summary>
        private string m_OnAirDate = "";
        private string m_plVarID = "";
        private string m_plUmID = "";
        private string m_plName = "";
        private string m_clipUmID = "";
        private string m_clipVarID = "";
        private string m_clipName = "";
        private string m_clipLsmID = "";
        /// <summary>
        /// The position and speed members are shorts, which limits them to the range -32768 to
        /// 32767.
        /// </summary>
        private short m_clipPosition = 0;
        /// <summary>
        /// ClipSpeedN and ClipSpeedD are two independent shorts. Nothing in this class combines
        /// them or keeps them consistent.
        /// </summary>
        private short m_clipSpeedN = 0;
        private short m_clipSpeedD = 0;
        /// <summary>
        /// A free-form string. No set of allowed values is enforced here.
        /// </summary>
        private string m_playlistStatus = "";
        /// <summary>
        /// Separate from ClipPosition. Both start at 0 and are set independently.
        /// </summary>
        private short m_ipdPosition = 0;

        public string ChannelName
        {
            get
            {
                return m_channelName;
            }
            set
            {
                m_channelName = value;
            }
        }

        public string OnAirDate
        {
            get
            {
                return m_OnAirDate;
            }
            set
            {
                m_OnAirDate = value;
            }
        }

        public string PlVarID
        {
            get
            {
                return m_plVarID;
            }
            set
            {
                m_plVarID = value;
            }
        }

        public string PlUmID
        {
            get
            {
                return m_plUmID;
            }
            set
            {
                m_plUmID = value;
            }
        }

        public string PlName
        {
            get
            {
                return m_plName;
            }
            set
            {
                m_plName = value;
            }
        }

        public string ClipUmID
        {
            get
            {
                return m_clipUmID;
            }
            set
            {
                m_clipUmID = value;
            }
        }

        public string ClipVarID
        {
            get
            {
                return m_clipVarID;
            }
            set
            {
                m_clipVarID = value;
            }
        }

        public string ClipName
        {
            get
            {
                return m_clipName;
            }
            set
            {
                m_clipName = value;
            }
        }

        public string ClipLsmID
        {
            get
            {
                return m_clipLsmID;
            }
            set
            {
                m_clipLsmID = value;
            }
        }

        public short ClipPosition
        {
            get
            {
                return m_clipPosition;
            }
            set
            {
                m_clipPosition = value;
            }
        }

        public short ClipSpeedN
        {
            get
            {
                return m_clipSpeedN;
            }
            set
            {
                m_clipSpeedN = value;
            }
        }

        public short ClipSpeedD
        {
            get
            {
                return m_clipSpeedD;
            }
            set
            {
                m_clipSpeedD = value;
            }
        }

        public string PlaylistStatus
        {
            get
            {
                return m_playlistStatus;
            }
            set
            {
                m_playlistStatus = value;
            }
        }

        /// <summary>
        /// Like the other setters, this one assigns the value with no range check.
        /// </summary>
        public short IpdPosition
        {
            get
            {
                return m_ipdPosition;
            }
            set
            {
                m_ipdPosition = value;
            }
        }
    }
}
