using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Interface ICtrlVtrStatus
    /// </summary>
    internal interface ICtrlVtrStatus
    {
        /// <summary>
        /// Attribut du Vtr Status IsCassetteOut
        /// </summary>
        bool IsCassetteOut
        {
            // Each flag below is one part of the deck status; Status holds the raw status bytes
            // beside them.
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsCueUpComplete
        /// </summary>
        bool IsCueUpComplete
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsEditMode
        /// </summary>
        bool IsEditMode
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsFastForward
        /// </summary>
        bool IsFastForward
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsHardError
        /// </summary>
        bool IsHardError
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsJog
        /// </summary>
        bool IsJog
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsLocal
        /// </summary>
        bool IsLocal
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsLocked
        /// </summary>
        bool IsLocked
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsNoCtrl
        /// </summary>
        bool IsNoCtrl
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsPlay
        /// </summary>
        bool IsPlay
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsPrerollOrCueUp
        /// </summary>
        bool IsPrerollOrCueUp
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsRecord
        /// </summary>
        bool IsRecord
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsReferenceVideoMissing
        /// </summary>
        bool IsReferenceVideoMissing
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsRewind
        /// </summary>
        bool IsRewind
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsSearch
        /// </summary>
        bool IsSearch
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsShuttle
        /// </summary>
        bool IsShuttle
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsStandByOn
        /// </summary>
        bool IsStandByOn
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsStill
        /// </summary>
        bool IsStill
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsStop
        /// </summary>
        bool IsStop
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du Vtr Status IsVar
        /// </summary>
        bool IsVar
        {
            get;
            set;
        }

         /// <summary>
        /// Attribut du Vtr Status
        /// </summary>
        byte[] Status
        {
            // These raw bytes may not agree with the flags above if only one side is written.
            get;
            set;
        }
        
        /// <summary>
        /// Attribut du Vtr TapeDirection
        /// </summary>
        CIPRemoteConstants.VtrTapeDirection TapeDirection
        {
            // The direction in which the tape is moving.
            get;
            set;
        }
    }
}
