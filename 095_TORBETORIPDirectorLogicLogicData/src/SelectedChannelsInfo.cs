#region using

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

#endregion




namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Object that get info concerning a list of selected channels
    /// </summary>
    internal class SelectedChannelsInfo : ILogicSelectedChannelsInfo
    {
        #region private members

        private bool m_WithVtr;
        private int m_NbPlayers;
        private int m_NbRecorders;
        private bool m_SameLSM;
        private bool m_AtLeastOneLockedOnAnotherMachine;
        private bool m_AtLeastOneLocked;
        private bool m_AtLeastOneUnlocked;
        private bool m_AtLeastOneGang;
        private bool m_AtLeastOneUngang;
        private bool m_AtLeastOneFillKey;
        private bool m_AtLeastOnePgmPrv;
        private bool m_ReadyForPgmPrv;
        private bool m_ReadyForTimeline;
        private bool m_CanControlAll;
        private bool m_AtLeastOneTimelineLocked;
        private bool m_FirstChannelIsLocked;
        private bool m_FirstChannelIsGanged;
        private bool m_OneChannelHasGrowingClip;
        private int m_NbTypePGM;
        private int m_NbTypePRV;
        private bool m_AtleastOnRollGroupID;
        private bool m_AtLeastOneCanNotBeLocked;
        private CIPRemoteConstants.Mode m_XTMode;

        #endregion




        #region public properties

        /// <summary>
        /// True if at least one channel is linked to a vtr.
        /// </summary>
        public bool WithVtr
        {
            get
            {
                return m_WithVtr;
            }

            set
            {
                m_WithVtr = value;
            }
        }

        /// <summary>
        /// The number of players in the selection.
        /// </summary>
        public int NbPlayers
        {
            get
            {
                return m_NbPlayers;
            }

            set
            {
                m_NbPlayers = value;
            }
        }

        /// <summary>
        /// The number of recorders in the selection.
        /// </summary>
        public int NbRecorders
        {
            get
            {
                return m_NbRecorders;
            }

            set
            {
                m_NbRecorders = value;
            }
        }

        /// <summary>
        /// True if all channels are on the sime LSM.
        /// </summary>
        public bool SameLSM
        {
            get
            {
                return m_SameLSM;
            }

            set
            {
                m_SameLSM = value;
            }
        }

        /// <summary>
        /// True if at least one channel is locked by another user.
        /// </summary>
        public bool AtLeastOneLockedOnAnotherMachine
        {
            get
            {
                return m_AtLeastOneLockedOnAnotherMachine;
            }

            set
            {
                m_AtLeastOneLockedOnAnotherMachine = value;
            }
        }

        /// <summary>
        /// True if at least one channel is locked.
        /// </summary>
        public bool AtLeastOneLocked
        {
            get
            {
                return m_AtLeastOneLocked;
            }

            set
            {
                m_AtLeastOneLocked = value;
            }
        }

        /// <summary>
        /// True if at least one channel is unlocked.
        /// </summary>
        public bool AtLeastOneUnlocked
        {
            get
            {
                return m_AtLeastOneUnlocked;
            }

            set
            {
                m_AtLeastOneUnlocked = value;
            }
        }

        /// <summary>
        /// True if at least one channel is ganged.
        /// </summary>
        public bool AtLeastOneGang
        {
            get
            {
                return m_AtLeastOneGang;
            }

            set
            {
                m_AtLeastOneGang = value;
            }
        }

        /// <summary>
        /// True if at least one channel is unganged.
        /// </summary>
        public bool AtLeastOneUngang
        {
            get
            {
                return m_AtLeastOneUngang;
            }

            set
            {
                m_AtLeastOneUngang = value;
            }
        }

        /// <summary>
        /// True if at least one channel is a filkey.
        /// </summary>
        public bool AtLeastOneFillKey
        {
            get
            {
                return m_AtLeastOneFillKey;
            }

            set
            {
                m_AtLeastOneFillKey = value;
            }
        }

        /// <summary>
        /// True if at least one channel is a pgm and one is a prv.
        /// </summary>
        public bool AtLeastOnePgmPrv
        {
            get
            {
                return m_AtLeastOnePgmPrv;
            }

            set
            {
                m_AtLeastOnePgmPrv = value;
            }
        }

        /// <summary>
        /// True one channel is a pgm and one is a prv.
        /// </summary>
        public bool ReadyForPgmPrv
        {
            get
            {
                return m_ReadyForPgmPrv;
            }

            set
            {
                m_ReadyForPgmPrv = value;
            }
        }

        /// <summary>
        /// True if the selected channel(s) is or are ready for a timeline.
        /// </summary>
        public bool ReadyForTimeline
        {
            get
            {
                return m_ReadyForTimeline;
            }

            set
            {
                m_ReadyForTimeline = value;
            }
        }

        /// <summary>
        /// True if at least one selected channel is locked in a timeline.
        /// </summary>
        public bool AtLeastOneTimelineLocked
        {
            get
            {
                return m_AtLeastOneTimelineLocked;
            }

            set
            {
                m_AtLeastOneTimelineLocked = value;
            }
        }

        /// <summary>
        /// True if the user can control all the selected channels.
        /// </summary>
        public bool CanControlAll
        {
            get
            {
                return m_CanControlAll;
            }

            set
            {
                m_CanControlAll = value;
            }
        }

        /// <summary>
        /// True if the first channel selected is locked.
        /// </summary>
        public bool FirstChannelIsLocked
        {
            get
            {
                return m_FirstChannelIsLocked;
            }

            set
            {
                m_FirstChannelIsLocked = value;
            }
        }

        /// <summary>
        /// True if the first channel selected is ganged.
        /// </summary>
        public bool FirstChannelIsGanged
        {
            get
            {
                return m_FirstChannelIsGanged;
            }

            set
            {
                m_FirstChannelIsGanged = value;
            }
        }

        /// <summary>
        /// True if at least one selected channel holds a clip that is still growing.
        /// </summary>
        public bool OneChannelHasGrowingClip
        {
            get
            {
                return m_OneChannelHasGrowingClip;
            }

            set
            {
                m_OneChannelHasGrowingClip = value;
            }
        }

        /// <summary>
        /// NbTypePGM and NbTypePRV count the selected channels of PGM and PRV type, and they are
        /// kept apart from the player and recorder counts.
        /// </summary>
        public int NbTypePGM
        {
            get
            {
                return m_NbTypePGM;
            }

            set
            {
                m_NbTypePGM = value;
            }
        }

        public int NbTypePRV
        {
            get
            {
                return m_NbTypePRV;
            }

            set
            {
                m_NbTypePRV = value;
            }
        }

        /// <summary>
        /// The mode of the selection, which starts as PLAY.
        /// </summary>
        public CIPRemoteConstants.Mode XTMode
        {
            get
            {
                return m_XTMode;
            }

            set
            {
                m_XTMode = value;
            }
        }

        /// <summary>
        /// True if the selected channel contains at least one roll channel
        /// </summary>
        public bool AtleastOnRollGroupID
        {
            get
            {
                return m_AtleastOnRollGroupID;
            }

            set
            {
                m_AtleastOnRollGroupID = value;
            }
        }

        /// <summary>
        /// True if at least one selected channel cannot be locked.
        /// </summary>
        public bool AtLeastOneCanNotBeLocked
        {
            get
            {
                return m_AtLeastOneCanNotBeLocked;
            }

            set
            {
                m_AtLeastOneCanNotBeLocked = value;
            }
        }

        #endregion




        #region constructor

        /// <summary>
        /// The defaults describe an empty selection. Flags that aggregate with "all", SameLSM and
        /// CanControlAll, start true so that one false channel can clear them. The "at least one"
        /// flags start false so that one matching channel can set them.
        /// </summary>
        public SelectedChannelsInfo()
        {
            try
            {
                // if the list is empty...
                WithVtr = false;
                NbPlayers = 0;
                NbRecorders = 0;
                SameLSM = true;
                AtLeastOneLockedOnAnotherMachine = false;
                AtLeastOneLocked = false;
                AtLeastOneUnlocked = false;
                AtLeastOneGang = false;
                AtLeastOneUngang = false;
                AtLeastOneFillKey = false;
                AtLeastOnePgmPrv = false;
                ReadyForPgmPrv = false;
                // Some fields are set directly and others go through their property, and both ways
                // have the same effect because the setters only store the value.
                m_CanControlAll = true;
                FirstChannelIsLocked = false;
                FirstChannelIsGanged = false;
                OneChannelHasGrowingClip = false;
                NbTypePRV = 0;
                NbTypePGM = 0;
                AtLeastOneTimelineLocked = false;
                ReadyForTimeline = false;
                m_XTMode = CIPRemoteConstants.Mode.PLAY;
                m_AtleastOnRollGroupID = false;
                m_AtLeastOneCanNotBeLocked = false;
            }
            catch
            {
            }
        }

        #endregion
    }
}
