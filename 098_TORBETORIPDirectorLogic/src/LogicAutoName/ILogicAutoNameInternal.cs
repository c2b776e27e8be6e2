namespace TORBETOR.IPDirector.Logic.LogicAutoName
{
    /// <summary>
    /// ILogicAutoName réservé à l'usage interne (LogicStaticInternal.AutoName).
    /// </summary>
    internal interface ILogicAutoNameInternal : ILogicAutoName
    {
    }
}
