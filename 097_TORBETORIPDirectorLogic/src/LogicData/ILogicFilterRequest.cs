namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// A filter request (the SQL filter of a bin rule or of the filter manager), opaque to callers.
    /// </summary>
    internal interface ILogicFilterRequest
    {
    }
}
