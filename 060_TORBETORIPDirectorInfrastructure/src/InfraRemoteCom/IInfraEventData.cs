using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
    /// <summary>
    /// This interface represent the complete information sent between the client and the server
    /// To establish the connection to the server.
    /// </summary>
    internal interface IInfraEventData
    {
        /// <summary>
        /// The command that we use to send the event to other application
        /// </summary>
        int Commande { get; set; }
        /// <summary>
        /// List of parameters linked to the command
        /// </summary>
        object[] Parameters { get; set; }
    }
}
