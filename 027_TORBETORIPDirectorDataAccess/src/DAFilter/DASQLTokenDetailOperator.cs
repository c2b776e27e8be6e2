namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// None is last, so a default-initialised value is Condition.
    /// </summary>
    enum DASQLTokenDetailOperator
    {
        Condition,
        Contains,
        Other,
        None
    }
}
