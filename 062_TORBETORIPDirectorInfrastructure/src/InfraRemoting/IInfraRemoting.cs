#region using
using System;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Lifetime;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion // using

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoting
{
    internal interface IInfraRemoting : IDisposable
    {
        /// <summary>
        /// The port of the IPD_Remoting service
        /// </summary>
        int Port { get; }

        /// <summary>
        /// The login to use for connection limited to IPD_Remoting service
        /// </summary>
        string Login { get; }

        /// <summary>
        /// The password to use for connection limited to IPD_Remoting service
        /// </summary>
        string Password { get; }

        /// <summary>
        /// Indicate if the remoting manager is initialized
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// This method initialize remoting service IPD_Remoting on the given port,
        /// the service started is a serveur one.
        /// </summary>
        /// <param name="_port">Channel port</param>
        void Init(int _port, string _login, string _password, bool _enableRemotingSecurity);

        /// <summary>
        /// Replaces the login and password used by the service.
        /// </summary>
        void ChangeCredential(string _login, string _password);

        /// <summary>
        /// Register the given singleton object
        /// </summary>
        void RegisterObject(object _object);

        /// <summary>
        /// Register the given object
        /// </summary>
        void RegisterObject(Object _object, string _name, WellKnownObjectMode _mode);

        /// <summary>
        /// Look for a registered object with the give parameters
        /// </summary>
        object GetObject(string _server, int _port, string _name, bool _serverActivated, Type _class);
    }

}
