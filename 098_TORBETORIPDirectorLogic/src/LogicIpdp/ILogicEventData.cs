using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// 
    /// ILogicEvent interne à LogicIpdp
    /// 
    /// </summary>
    internal interface ILogicEventData
    {
        /// <summary>
        /// 
        /// Command associée à l'événement
        /// 
        /// </summary>
        int Commande { get; set; }

        /// <summary>
        /// 
        /// Paramètres associées à l'événement
        /// 
        /// </summary>
        object[] Parameters { get; set; }
    }
}
