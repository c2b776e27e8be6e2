using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    /// <summary>
    /// Internal interface for ILogicSaveCSVProfileParams
    /// </summary>
    internal interface ILogicSaveCSVProfileParams : ILogicActionParamsBase
    {
        /// <summary>
        /// CSV profile to save
        /// </summary>
        ILogicCSVProfile Profile { get; set; }

        /// <summary>
        /// Available columns for the CSV profile
        /// </summary>
        ILogicCSVColumnPosibilities ColumnPosibilities { get; set; }
    }
}
