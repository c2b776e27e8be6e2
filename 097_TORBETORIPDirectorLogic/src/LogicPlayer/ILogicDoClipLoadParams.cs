using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicDoClipLoadParams
    /// </summary>
    internal interface ILogicDoClipLoadParams : ILogicActionParamsBase
    {
        /// <summary>
        /// ID of the clip to load
        /// </summary>
        ILogicIDLSMEx Clip { get; set; }

        /// <summary>
        /// Field to go to
        /// </summary>
        uint Field { get; set; }

        /// <summary>
        /// Type of limits
        /// </summary>
        byte BorneType { get; set; }

        /// <summary>
        /// In limit
        /// </summary>
        uint BorneIn { get; set; }

        /// <summary>
        /// Out limit
        /// </summary>
        uint BorneOut { get; set; }

        /// <summary>
        /// Should start the play if True
        /// </summary>
        bool Play { get; set; }

        /// <summary>
        /// True to display FillandKey Query if player is already loaded
        /// </summary>
        bool DisplayFKQuery { get; set; }
    }
}
