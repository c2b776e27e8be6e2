using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicLoadClipParams
    /// </summary>
    internal interface ILogicLoadClipParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Type of grid element 
        /// </summary>
        CIPRemoteConstants.GridElementType Type { get; set; }

        /// <summary>
        /// True if should chain clips
        /// </summary>
        bool Chain { get; set; }

        /// <summary>
        /// ID of the clip to loaded
        /// </summary>
        int IPClipID { get; set; }

        /// <summary>
        /// Should start the play if True
        /// </summary>
        bool Play { get; set; }

        /// <summary>
        /// Should force a preroll if True
        /// </summary>
        bool ForcePause { get; set; }

        /// <summary>
        /// TC to load the clip at
        /// </summary>
        TimeCode AtTc { get; set; }

        /// <summary>
        /// can be SHOW or CLIP from the ipgrid for example
        /// </summary>
        CIPRemoteConstants.TC_PRIMARY TCType { get; set; }
        
        /// <summary>
        /// True if In and Out shouldn't be reset to 0.
        /// </summary>
        bool ResetInOutSetByUser { get; set; }

        /// <summary>
        /// True if we want to load the train.
        /// </summary>
        bool LoadTrainIfPossible { get; set; }

        /// <summary>
        /// True to display FillandKey Query if player is already loaded
        /// </summary>
        bool DisplayFKQuery { get; set; }

    }
}
