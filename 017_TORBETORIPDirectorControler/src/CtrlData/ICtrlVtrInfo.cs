using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Interface ICtrlVtrInfo
    /// </summary>
    internal interface ICtrlVtrInfo
    {
        /// <summary>
        /// Attribut du Vtr Timecode
        /// </summary>
        TimeCodeGlobalInfo Timecode
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Pre roll
        /// </summary>
        uint PreRoll
        {
            // PreRoll is unsigned, so it is never negative.
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr InPreset
        /// </summary>
        TimeCodeGlobalInfo InPreset
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr OutPreset
        /// </summary>
        TimeCodeGlobalInfo OutPreset
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr DurationPreset
        /// </summary>
        TimeCodeGlobalInfo DurationPreset
        {
            // DurationPreset has only a getter, so it comes from InPreset and OutPreset and is not
            // set on its own.
            get;
        }

        /// <summary>
        /// Attribut du Vtr JobItemID
        /// </summary>
        int JobItemID
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Device
        /// </summary>
        ICtrlVtrDevice VtrDevice
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr RunningMode
        /// </summary>
        CIPRemoteConstants.VtrRunningMode RunningMode
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr AutoEdit Mode
        /// </summary>
        CIPRemoteConstants.VtrAutoEditMode AutoEditMode
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr AutoEdit Error message
        /// </summary>
        string AutoEditError
        {
            // The message from the last auto-edit failure.
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status
        /// </summary>
        ICtrlVtrStatus Status
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Flag IsVitcLtcValid
        /// </summary>
        bool IsVitcLtcValid
        {
            get;
            set;
        }
        
        /// <summary>
        /// Attribut du Vtr flag IsAlive
        /// </summary>
        bool IsAlive
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the state of the lock.
        /// </summary>
        CIPRemoteConstants.SourceControlerLockType LockState
        {
            // The lock state can only be read here and cannot be set through this contract.
            get;
        }

        /// <summary>
        /// Gets or sets Latest Thomson/DigiBeta count minus Vitc/Ltc count
        /// </summary>
        int Delta
        {
            // Delta can be negative when the VITC/LTC count is ahead of the deck count.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets time code
        /// </summary>
        string LtcDelta
        {
            // The two offsets are held as strings, one for LTC and one for VITC.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets time code
        /// </summary>

        string VitcDelta
        {
            get;
            set;
        }

        
    }

}
