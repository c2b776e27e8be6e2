using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region LogicIpdp.LogicEndProcessingRespond
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un LogicIpdp.LogicEndProcessingRespond 
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicEndProcessingRespond
    {
        /// <summary>
        /// 
        /// L'appel à cette méthode est fait automatiquement lorsque un EndProcessing du serveur est recu.
        /// 
        /// Eventuellement renvoi un EndProcessing en cas d'échec
        /// 
        /// </summary>
        /// <param name="_MachineID">Machine cible du ACK</param>
        /// <param name="_ApplicationID">Application machine cible du ACK</param>
        /// <param name="_Ticket">Ticket</param>
        ReturnCode EndProcessing(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket);
    }
    #endregion

    #region LogicIpdp.LogicACKRespond
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un LogicIpdp.LogicACKRespond 
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicACKRespond
    {
        /// <summary>
        /// Acknowledges a received frame to the machine and application that sent it; the ticket
        /// ties the acknowledgement to the original request.
        /// </summary>
        ReturnCode ACK(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket);
    }
    #endregion
}
