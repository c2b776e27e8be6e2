using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicClearNextAutochainExecute
    /// </summary>
    internal interface ILogicClearNextAutochainExecute : ILogicActionExecuteBase<ILogicClearNextAutochainParams, ILogicClearNextAutochainCheck, IEmpty>
    {
        /// <summary>
        /// Return value of the command sent to LSM
        /// </summary>
        bool Result { get; set; }
    }
}
