using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Parameter for update clip action
    /// </summary>
    /// <remarks>
    /// to avoid usage in LogicPlayer of clip type LSMEx -> need to map it in this interface
    /// </remarks>
    internal interface ILogicUpdateClipParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Updatable clip info, mapped through this interface so LogicPlayer does not use the LSMEx
        /// clip type.
        /// </summary>
        ILogicClipIPInfosUpdatable ClipInfos { get; set; }
        ILogicMetaDataProfile Profile { get; set; }
        /// <summary>
        /// The clip name of the clip in AST database
        /// </summary>
        string ClipName { get; set; }
        /// <summary>
        /// Tape identifier to store with the clip.
        /// </summary>
        string TapeId { get; set; }
    }
}
