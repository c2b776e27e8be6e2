namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic.LogicAction;

    /// <summary>
    /// Logic action params that contains all parameters used to getOrCreate keyword action
    /// </summary>
    interface ILogicGetOrCreateKeywordParams : ILogicActionParamsBase
    {
        string Value { get; set; }
        /// <summary>
        /// Nullable, so a null type leaves the type unspecified.
        /// </summary>
        CIPRemoteConstants.KeywordType? Type { get; set; }
    }
}
