/*
 * Manages one .NET Remoting TCP channel and publishes or reaches remote objects through it. Init
 * builds and registers the channel under m_thisLock, tearing it down first when the port or
 * credentials change. The RegisterObject overloads publish a type only once Init has succeeded.
 * GetObject builds a tcp URL to get a proxy, and Dispose unregisters the channel. Every method
 * logs exceptions instead of throwing them.
 */
using System;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using System.Collections;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using System.Runtime.Remoting.Activation;
using System.Runtime.Serialization.Formatters;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoting
{
    internal class Remoting : IInfraRemoting
    {
        #region IInfraRemoting
        public bool IsInitialized
        {
            get { return m_IsInitialized; }
        }

        public int Port
        {
            get { return m_Port; }
        }

        public string Login
        {
            get { return m_Login; }
        }

        public string Password
        {
            get { return m_Password; }
        }

        public void Init( int _port, string _login, string _password, bool _enableRemotingSecurity )
        {
            try
            {
                lock( m_thisLock )
                {
                    // si paramètre changé, le channel doit être détruit.
                    if ( m_IsInitialized && m_Port != _port || m_Login != _login || m_Password != _password )
                    {
                        // Clearing the flag forces the rebuild block below to run with the new
                        // values.
                        m_IsInitialized = false;
                        if ( m_Channel != null )
                        {
                            ChannelServices.UnregisterChannel( m_Channel );
                            m_Channel = null;
                        }
                    }
                    // initialisation du channel
                    if ( !m_IsInitialized )
                    {
                        m_Port = _port;
                        m_Login = _login;
                        m_Password = _password;

                        var lproperties = new Hashtable();

                        try
                        {
                            if ( _enableRemotingSecurity )
                            {
                                // New in .NET 4.
                                lproperties.Add( "secure", true );
                                lproperties.Add( "tokenImpersonationLevel", "Identification" );

                                if ( _login.Contains( "\\" ) )
                                {
                                    var larray = _login.Split( '\\' );
                                    if ( larray.Length >= 2 )
                                    {
                                        lproperties.Add( "domain", larray[0] );
                                        lproperties.Add( "username", larray[1] );
                                    }
                                }
                                else
                                {
                                    lproperties.Add( "username", _login );
                                }
                                lproperties.Add( "password", _password );
                            }

                            // The port is passed as text, and the connection timeout is 5000
                            // milliseconds.
                            lproperties.Add( "port", _port.ToString() );
                            lproperties.Add( "connectionTimeout", 5000 );
                            lproperties.Add( "name", "RemotingManager" );


                            // Creating the IDictionary to set the port on the channel instance.
                            BinaryServerFormatterSinkProvider clientProvider = new BinaryServerFormatterSinkProvider();
                            // Low filtering limits deserialization on this channel to basic
                            // remoting types. The provider is given as the server sink, and the
                            // client sink stays the default.
                            clientProvider.TypeFilterLevel = TypeFilterLevel.Low;
                            // The properties table supplies port, name, timeout and, when security
                            // is on, credentials.
                            m_Channel = new TcpChannel( lproperties, null, clientProvider );
                        }
                        catch(Exception _ex)
                        {
                            InfraStaticPublic.Instance.Log.AddException( m_LogType, _ex );
                            // Returning here leaves m_IsInitialized false, so a later Init call
                            // tries again.
                            return;
                        }
                        // Register the channel.
                        ChannelServices.RegisterChannel( m_Channel, _enableRemotingSecurity );
                        m_IsInitialized = true;
                    }
                }
            }
            catch( Exception _ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, _ex );
            }
        }

        public void ChangeCredential( string _login, string _password )
        {
            try
            {
                // The stored port is reused and security is always on. Until Init has run, m_Port
                // is still -1.
                this.Init( m_Port, _login, _password, true );
            }
            catch( Exception _ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, _ex );
            }
        }

        public void RegisterObject(object _object)
        {
            try
            {
                lock ( m_thisLock )
                {
                    if ( m_IsInitialized )
                    {
                        // Only the object's type is registered for client activation, so the
                        // instance passed in is not itself served.
                        RemotingConfiguration.RegisterActivatedServiceType( _object.GetType() );
                    }
                }
            }
            catch ( Exception _ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, _ex );
            }
        }

        public void RegisterObject( object _object, string _name, WellKnownObjectMode _mode )
        {
            try
            {
                lock ( m_thisLock )
                {
                    if ( m_IsInitialized )
                    {
                        // Again only the type is published. With SingleCall, each remote call gets
                        // a new instance of that type.
                        RemotingConfiguration.RegisterWellKnownServiceType( _object.GetType(), _name, _mode );
                    }
                }
            }
            catch ( Exception _ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, _ex );
            }
        }

        public object GetObject( string _server, int _port, string _name, bool _serverActivated, Type _class )
        {
            object _object = null;
            try
            {
                if ( _serverActivated )
                {
                    _object = Activator.GetObject( _class, "tcp://" + _server + ":" + _port + "/" + _name );
                }
                else
                {
                    object[] _args = { new UrlAttribute( "tcp://" + _server + ":" + _port + "/" + _name ) };
                    // Client activation creates a new instance on the remote server at that URL.
                    _object = Activator.CreateInstance( _class, null, _args );
                }
            }
            catch ( Exception _ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, _ex );
            }
            // A failed lookup returns null, so callers must check the result.
            return _object;
        }

        public void Dispose()
        {
            try
            {
                lock ( m_thisLock )
                {
                    if ( m_Channel != null )
                    {
                        // The flag drops only when a channel exists. After Dispose, Init can
                        // register a fresh channel.
                        m_IsInitialized = false;
                        ChannelServices.UnregisterChannel( m_Channel );
                        m_Channel = null;
                    }
                }
            }
            catch ( Exception _ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, _ex );
            }
        }

        #endregion

        #region Private Declaration
        /// <summary>
        /// Canal TCP utilisé pour le remoting
        /// </summary>
        private TcpChannel m_Channel = null;
        /// <summary>
        /// Est-ce que le canal est initialisé
        /// </summary>
        private bool m_IsInitialized = false;
        /// <summary>
        /// Port actuel d'utilisation pour le remotting
        /// </summary>
        private int m_Port = -1;
        /// <summary>
        /// Login utilisé pour se connecter au serveur
        /// </summary>
        private string m_Login = "";
        /// <summary>
        /// Mot de passe utilisé pour se connecter au serveur
        /// </summary>
        private string m_Password = "";

        /// <summary>
        /// Gestion des accès multiples du canal
        /// </summary>
        private object m_thisLock = new object();

        /// <summary>
        /// Category label passed to the log with every exception from this class.
        /// </summary>
        private string m_LogType = "IPRemoting";
        #endregion
    }
}
