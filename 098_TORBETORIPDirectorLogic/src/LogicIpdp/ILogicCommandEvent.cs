using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un ILogicCommandEvent 
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicCommandEvent<T>
    {
        /// <summary>
        /// 
        /// Evenement levé à chaque réception d'une trame IPDP avec la Command associée
        /// 
        /// </summary>
        event IPEvent<T, ILogicEventData>.IPEventEventHandler Event_DataReceived;

        /// <summary>
        /// 
        /// Evenement levé à chaque réception d'une trame IPDP en provenance de CT(Error Handle) avec la Command associée 
        /// 
        /// </summary>
        event IPEvent<T, ILogicEventData>.IPEventEventHandler Event_DataReceivedError;

        /// <summary>
        /// 
        /// Déclenche le traitement de l'Event_DataReceived
        /// 
        /// </summary>
        /// <param name="command"></param>
        /// <param name="enventData"></param>
        void RaiseEventDataReceived(T command, ILogicEventData enventData);

        /// <summary>
        /// 
        /// Déclenche le traitement de l'Event_DataReceivedError
        /// 
        /// </summary>
        /// <param name="command"></param>
        /// <param name="enventData"></param>
        void RaiseEventDataReceivedError(T command, ILogicEventData enventData);


        /// <summary>
        /// Lets the sender check for subscribers before building event data, so no work is done
        /// when nobody is listening to received frames.
        /// </summary>
        bool IsSomeoneListeningDataReceived();

        /// <summary>
        /// Same check for the error event raised for frames that come back from error handling.
        /// </summary>
        bool IsSomeoneListeningDataReceivedError();
    }
}
