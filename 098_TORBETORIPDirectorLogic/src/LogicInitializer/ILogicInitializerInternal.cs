using TORBETOR.IPDirector.Logic.LogicNetwork;
using TORBETOR.IPDirector.Logic.LogicXT;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    /// <summary>
    /// 
    /// Définition d'un ILogicInitializerInternal
    /// 
    /// </summary>
    internal interface ILogicInitializerInternal : ILogicInitializer
    {
        /// <summary>
        /// 
        /// Le server réseau (setter pour raisons internes)
        /// 
        /// </summary>
        ILogicNetworkServer NetworkServer { get; set; }

        /// <summary>
        /// 
        /// Le XT (setter pour raisons internes)
        /// 
        /// </summary>
        ILogicXT XT { get; set; }
    }
}
