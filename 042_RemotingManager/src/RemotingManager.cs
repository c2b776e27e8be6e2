using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting.Activation;
using CLog = Log.CLog.Log;
using static CIpDbParamManager.CIpDbParamManager;

namespace RemotingManager
{
    /// <summary>
    /// Classe chargée d'initialiser le canal .net remoting
    /// </summary>
    public class RemotingManager : IDisposable
    {
        //Gestion des exceptions
        public static int s_LogType = 120;

        #region Singleton

        public static RemotingManager Instance = null;

        static RemotingManager()
        {
            try
            {
                //Suingleton
                Instance = new RemotingManager();

                if (DbParamManager.IsDbParametersLoaded == false)
                {
                    DbParamManager.Init();
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(s_LogType, ex);
            }
        }

        #endregion

        #region Champs privés

        private TcpChannel m_Channel = null;
        private bool m_IsInitialized = false;//Indique que le canal est initialisé 
        private int m_Port = -1; //Port d'écoute du canal
        private string m_Login = "";
        private string m_Password = "";
        private object m_thisLock = new object();

        #endregion

        #region PROPRI
        /// <summary>
        /// Indique que le canal .net remoting est initialisé
        /// </summary>
        public bool IsInitialized { get { return this.m_IsInitialized; } }
        /// <summary>
        /// Récupère le port du canal TCP
        /// </summary>
        public int Port { get { return this.m_Port; } }
        #endregion

        #region Constructor

        private RemotingManager()
        {
        }

        #endregion

        #region METHODES PUBLIQUES

        /// <summary>
        /// Mode du canal : Client ouvre le canal sur un port libre, pour atteindre des objets distants.
        /// </summary>
        public enum RemotingType
        {
            Client
        }

        /// <summary>
        /// Initialise le canal dans le mode donné, avec les identifiants du service.
        /// </summary>
        public void Init(RemotingType _Type)
        {
            Init(0);
        }

        /// <summary>
        /// Initialise le canal dans le mode donné, avec le compte donné.
        /// </summary>
        public void Init(RemotingType _Type, string _Login, string _Password, bool _EnableRemotingSecurity)
        {
            Init(0, _Login, _Password, _EnableRemotingSecurity);
        }

        /// <summary>
        /// Initialise le canal .net remoting
        /// Réinitialise le canal s'il le port est différent de celui avec lequel il a été créé.
        /// </summary>
        /// <param name="_Port">Port numéro</param>
        public void Init(int _Port)
        {
            Init(_Port, DbParamManager.IpDbParameter.ServiceLogin, DbParamManager.IpDbParameter.ServicePassword);
        }

        /// <summary>
        /// Initialise le canal .net remoting
        /// Réinitialise le canal s'il le port est différent de celui avec lequel il a été créé.
        /// </summary>
        /// <param name="_Port">Port numéro</param>
        /// <param name="_Login">Login du service</param>
        /// <param name="_Password">Mot de passe du service</param>
        public void Init(int _Port, string _Login, string _Password)
        {
            Init(_Port,_Login,_Password,true);            
        }

        /// <summary>
        /// Initialise le canal .net remoting
        /// Réinitialise le canal s'il le port est différent de celui avec lequel il a été créé.
        /// </summary>
        /// <param name="_Port">Port numéro</param>
        /// <param name="_Login">Login</param>
        /// <param name="_Password">Mot de passe</param>
        /// <param name="_EnableRemotingSecurity">Activation de la sécurité des échanges remoting</param>
        public void Init(int _Port, string _Login, string _Password, bool _EnableRemotingSecurity)
        {
            try
            {
                lock (m_thisLock)
                {
                    //Si le port ou creds ont changé, initialiser le canal
                    if (m_IsInitialized && this.m_Port != _Port || this.m_Login!=_Login || this.m_Password!=_Password )
                    {
                        m_IsInitialized = false;
                        if (m_Channel != null)
                        {
                            //Désinscrire le canal dont la configuration a changé.
                            ChannelServices.UnregisterChannel(m_Channel);
                            m_Channel = null;
                        }
                    }

                    if (m_IsInitialized == false)
                    {
                        m_Port = _Port;
                        this.m_Login = _Login;
                        this.m_Password = _Password;

                        //paramètres de configuration du channel
                        Hashtable channelConfig = new Hashtable();

                        try
                        {
                            if (_EnableRemotingSecurity)
                            {
                                channelConfig.Add("secure", true);
                                channelConfig.Add("tokenImpersonationLevel", "Identification");

                                //support format win domaine\login (où login peut aussi être au format UPN "xx@domain.com")
                                if (_Login.Contains(@"\"))
                                {
                                    string[] domainUsername = _Login.Split(new char[] { '\\' });
                                    if (domainUsername.Length >= 2)
                                    {
                                        //logins 'win'
                                        channelConfig.Add("domain", domainUsername[0]);
                                        channelConfig.Add("username", domainUsername[1]);
                                    }
                                }
                                else
                                {
                                    //login en natif ou "username@domain"
                                    channelConfig.Add("username", _Login);
                                }

                                channelConfig.Add("password", _Password);
                            }

                            channelConfig.Add("port", _Port.ToString());
                            channelConfig.Add("connectionTimeout", 5000);
                            channelConfig.Add("name", "RemotingManager");

                            //sink provider server
                            BinaryServerFormatterSinkProvider srvSourceSinkProvider = new BinaryServerFormatterSinkProvider();
                            srvSourceSinkProvider.TypeFilterLevel = TypeFilterLevel.Low;
                            
                            this.m_Channel = new TcpChannel(channelConfig, null, srvSourceSinkProvider);
                        }
                        catch (Exception exp)
                        {
                            CLog.AddException(s_LogType, exp);
                        }
                        ChannelServices.RegisterChannel(this.m_Channel, _EnableRemotingSecurity);
                        m_IsInitialized = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Changer la configuration de sécurité du canal remoting et réinitialiser le canal
        /// </summary>
        /// <param name="_Login">Login</param>
        /// <param name="_Password">Mot de passe</param>
        public void ChangeCredential(string _Login, string _Password)
        {
            try
            {
                //relance l'initialisation du canal :
                //Utilisation de ce nouveau login locataire comme dans le web service
                Init(this.Port, _Login, _Password);
            }
            catch (Exception ex)
            {
                CLog.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Permet de publier l'objet passé en paramètre auprès du canal préalablement initialisé.
        /// </summary>
        /// <param name="_Object">Objet</param>
        /// <param name="_Name">Nom unique de publication</param>
        public void RegisterObject(object _Object, string _Name)
        {
            try
            {
                //Puisque l'objet doit être activé par un client, il est inutile de spécifier son mode d'initialisation.
                if (m_IsInitialized)
                {
                    RemotingConfiguration.RegisterActivatedServiceType(_Object.GetType());
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Permet de publier l'objet passé en paramètre auprès du canal préalablement initialisé.
        /// </summary>
        /// <param name="_Object">Objet</param>
        /// <param name="_Name">Nom unique de publication</param>
        /// <param name="_Mode">Mode spécifique à WellKnow </param>
        public void RegisterObject(object _Object, string _Name, WellKnownObjectMode _Mode)
        {
            try
            {
                //Puisque l'objet doit être singleton ou Sigle Call, le mode de création doit être 
                //spécifié
                if (m_IsInitialized)
                {
                    RemotingConfiguration.RegisterWellKnownServiceType(_Object.GetType(), _Name, _Mode);
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Permet de récupérer un objet en provenance d'un serveur distant de type accessible via un canal.
        /// </summary>
        /// <param name="_Server">Nom ou adressse IP du serveur</param>
        /// <param name="_Port">Port du TCP, aps obligatoirement le même que pour le serveur</param>
        /// <param name="_Name">Nom de l'objet remote</param>
        /// <param name="_ServerActivated">True si l'objet serveur dispose déjà d'une instance</param>
        /// <param name="_Class">Classe de l'objet à récupéré</param>
        /// <returns>Référence vers l'objet </returns>
        public object GetObject(string _Server, int _Port, string _Name, bool 
                    _ServerActivated, System.Type _Class)
        {
            object objRef = null;

            try
            {
                if (_ServerActivated)
                {
                    //Récupère une instance de l'objet
                    objRef = Activator.GetObject(_Class, "tcp://" + _Server + ":" + _Port + "/" + _Name);
                }
                else
                {
                    //Récupère un objet par appel d'un constructeur avec un objet distant en référence
                    object[] args = new object[] { new UrlAttribute("tcp://" + _Server + ":" + _Port + "/" + _Name) };

                    objRef = Activator.CreateInstance(_Class, null, args);
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(s_LogType, ex);
            }
            return objRef;
        }

        /// <summary>
        /// Dispose le channel courant
        /// </summary>
        public void Dispose()
        {
            try
            {
                //Désinscrire le canal dont la configuration a changé.
                if (m_Channel != null)
                {
                    m_IsInitialized = false;
                    ChannelServices.UnregisterChannel(m_Channel);
                    m_Channel = null;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(s_LogType, ex);
            }
        }
        #endregion
    }

}
