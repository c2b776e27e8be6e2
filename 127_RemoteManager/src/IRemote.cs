using System;
using System.Threading;

namespace RemoteManager
{
    // DEFINES AN INTERFACE FOR REMOTES
    public interface IRemote
    {
        // COMMON FUNCTIONS
        bool Presence();
        /// <summary>
        /// Type, Device and Channels return the values fixed when the remote was constructed.
        /// </summary>
        char Type();
        char Device();
        int Channels();
        string SerialPortName();

        // RECEIVE METHOD
        void ReceiveData(byte[] _DataReceived);

        // SHARED PROPERTIES
        void PerformOnRemotePLinkChanged();
        event EventHandler OnRemotePLinkChanged;
        void SetToConnect(bool _con);
        bool IsConnected();

        void LoadCommands(System.Data.SqlClient.SqlDataReader channelDataReader, int channelIndex);

        /// <summary>
        /// Signalling this event is left to the implementation and its callers.
        /// </summary>
        ManualResetEvent WaitAnswer(); // wait answer
    }
}
