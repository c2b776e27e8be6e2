using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicDeviceConnection
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'une classe LogicDeviceConnection.ILogicDeviceConnectionBase
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicDeviceConnectionBase : IDisposable
    {
        #region Properties
        /// <summary>
        /// 
        /// Etat courant de l'objet
        /// 
        /// </summary>
        LogicDeviceConnectionState ConnectionState { get; }
        #endregion 


        #region Methodes
        /// <summary>
        /// 
        /// Permet d'envoyer des données sur le port serie. 
        /// Attention : l'appel à cette methode est asynchrone et s'il elle echoue l'utilisateur est informée par levée de l'event eConnectionStateChanged
        /// 
        /// </summary>
        /// <param name="_Data">Data à envoyer</param>
        void SendData(byte[] _Data);
        #endregion

        #region Evenements
        /// <summary>
        /// 
        /// Evenement levé lors d'un changement d'état de l'objet
        /// 
        /// </summary>
        event IPEvent<ILogicDeviceConnectionBase, LogicDeviceConnectionState>.IPEventEventHandler eConnectionStateChanged;

        /// <summary>
        /// 
        /// Evenement lévé lorsq'une trame complete a été reçue par le port série.
        /// 
        /// </summary>
        event IPEvent<ILogicDeviceConnectionBase, byte[]>.IPEventEventHandler eDataReceived;



        /// <summary>
        /// Marks whether the device is reached over USB rather than a plain serial port; it is
        /// settable, so it can change after the connection object has been created.
        /// </summary>
        bool IsUSBConnection { get; set; }
        #endregion
    }
    #region Define
    /// <summary>
    /// 
    /// États de l'objet.
    /// 
    /// </summary>
    internal enum LogicDeviceConnectionState
    {
        /// <summary>
        /// 
        /// Périphérique fermée
        /// 
        /// </summary>
        Closed,

        /// <summary>
        /// 
        /// Périphériquenverte
        /// 
        /// </summary>
        Openned
    }
    #endregion
}
