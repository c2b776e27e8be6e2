namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Logic action params that contains all parameters used to delete keyword grid action
    /// </summary>
    interface ILogicDeleteKeywordGridParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Grid to delete.
        /// </summary>
        ILogicKeywordGrid KwdGrid { get; set; }
    }
}
