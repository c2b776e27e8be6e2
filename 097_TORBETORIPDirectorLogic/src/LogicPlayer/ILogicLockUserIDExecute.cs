using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicLockUserIDExecute
    /// </summary>
    internal interface ILogicLockUserIDExecute : ILogicActionExecuteBase<ILogicLockUserIDParams, ILogicLockUserIDCheck, IEmpty>
    {
        /// <summary>
        /// The result form the LSM interface
        /// </summary>
        int Result { get; set; }
    }
}
