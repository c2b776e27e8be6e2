using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using IpdDataObject;

namespace PlaylistControler
{
    /// <summary>
    /// Per-element values used while building the as-will-run log: speeds, bounds, effect duration,
    /// loop state and clip identifiers.
    /// </summary>
    public class ElemPlsForAsWillRunLog
    {
        private short m_speedD;
        private short m_SpeedN;
        private bool m_IsTrain;
        private byte m_StartMode;
        private TimeCode m_StartModeTime;
        private int m_VideoBorneOut;
        private int m_VideoBorneIn;
        private byte m_TypeBorneIn;
        private byte m_TypeBorneOut;
        private int m_assetItemID;
        private string m_ClipName;
        private string m_VarID;
        private string m_UmID;
        private short m_VideoEffectDuration;
        private int m_ElemID;
        /// <summary>
        /// Marks that a jump-on-time element has already been met while walking the playlist.
        /// </summary>
        private bool m_JumpOnTimeAlreadyFound;
        private int m_IdElemOnAirPrev;
        private int m_IdLoopOnAir;
        private short m_NbRunLoop;
        private byte m_OnlineStatus;
        private byte m_StorageState;

        
        /// <summary>
        /// Id of the element that was on air before, kept while walking the playlist.
        /// </summary>
        public int IdElemOnAirPrev
        {
            get { return m_IdElemOnAirPrev; }
            set { m_IdElemOnAirPrev = value; }
        }

        public int IdLoopOnAir
        {
            get { return m_IdLoopOnAir; }
            set { m_IdLoopOnAir = value; }
        }

        /// <summary>
        /// Number of loop runs, as a short.
        /// </summary>
        public short NbRunLoop
        {
            get { return m_NbRunLoop; }
            set { m_NbRunLoop = value; }
        }
        
        public byte OnlineStatus
        {
            get { return m_OnlineStatus; }
            set { m_OnlineStatus = value; }
        }

        public byte StorageState
        {
            get { return m_StorageState; }
            set { m_StorageState = value; }
        }

        public bool JumpOnTimeAlreadyFound
        {
            get { return m_JumpOnTimeAlreadyFound; }
            set { m_JumpOnTimeAlreadyFound = value; }
        }
        
        public int ElemID
        {
            get { return m_ElemID; }
            set { m_ElemID = value; }
        }
        /// <summary>
        /// duration of the effect
        /// </summary>
        public short VideoEffectDuration
        {
            get { return m_VideoEffectDuration; }
            set { m_VideoEffectDuration = value; }
        }
        
        /// <summary>
        /// slow motion duration in Frame
        /// </summary>
        public short SpeedD
        {
            get { return m_speedD; }
            set { m_speedD = value; }
        }
        /// <summary>
        /// slow motion numerator in Frame
        /// </summary>
        public short SpeedN
        {
            get { return m_SpeedN; }
            set { m_SpeedN = value; }
        }

        /// <summary>
        /// True if the sequence is a train (xt)
        /// </summary>
        public bool IsTrain
        {
            get { return m_IsTrain; }
            set { m_IsTrain = value; }
        }
        /// <summary>
        /// Sequence start mode
        /// </summary>
        public byte StartMode
        {
            get { return m_StartMode; }
            set { m_StartMode = value; }
        }
        /// <summary>
        /// Start mode date
        /// </summary>
        public TimeCode StartModeTime
        {
            get { return m_StartModeTime; }
            set { m_StartModeTime = value; }
        }

        /// <summary>
        /// Clip or xt Borne Out
        /// </summary>
        public int VideoBorneOut
        {
            get { return m_VideoBorneOut; }
            set { m_VideoBorneOut = value; }
        }
        /// <summary>
        /// Clip or xt Borne In
        /// </summary>
        public int VideoBorneIn
        {
            get { return m_VideoBorneIn; }
            set { m_VideoBorneIn = value; }
        }
        /// <summary>
        /// If IN and OUT defined this field has to be set to IN
        /// IN : BorneIN defined
        /// DURATION : duration defined
        /// </summary>
        public byte TypeBorneIn
        {
            get { return m_TypeBorneIn; }
            set { m_TypeBorneIn = value; }
        }
        /// <summary>
        /// IN : BorneOUT defined
        /// DURATION : duration defined
        /// </summary>
        public byte TypeBorneOut
        {
            get { return m_TypeBorneOut; }
            set { m_TypeBorneOut = value; }
        }

        /// <summary>
        /// Clip ID
        /// </summary>
        public int AssetItemID
        {
            get { return m_assetItemID; }
            set { m_assetItemID = value; }
        }
        /// <summary>
        /// Clip UMID if defined
        /// </summary>
        public string UmID
        {
            get { return m_UmID; }
            set { m_UmID = value; }
        }
        /// <summary>
        /// Clip EditID if defined
        /// </summary>
        public string VarID
        {
            get { return m_VarID; }
            set { m_VarID = value; }
        }
        /// <summary>
        /// Clip name if defined
        /// </summary>
        public string ClipName
        {
            get { return m_ClipName; }
            set { m_ClipName = value; }
        }

    }
}
