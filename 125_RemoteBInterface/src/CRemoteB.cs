/*
 * Connects a serial hardware remote to a player controller and binds its function keys to recorder
 * or player channels. The constructor builds two key-to-action tables, creates the player
 * controller and the command object, and opens the remote from App.config. It then switches every
 * LED off, subscribes to remote, command and player events, starts a background thread, and sets
 * up a virtual wheel controller with a 500 ms timer. Function-key bindings live in a normal
 * dictionary and a favourite dictionary; only the one matching m_IsInFavouriteMode drives the
 * LEDs, and only favourite bindings are written to the database. The constructor and methods log
 * exceptions through CLog instead of throwing, so a failure partway skips every later step.
 */
using CLog = Log.CLog;
using System;
using Version = System.Version;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;
using System.IO.Ports;
using System.Xml;
using ErrorManager;
using Log;
using RenlaNix;
using ComponentManager;
using RemoteController;
using PlayerControler;
using IpdDataObject;
using IpdClientDB;
using ScreenManager;
using RemoteBInterface;
using WheelController;
using UserManager;
using MonitoringManager;
using RemoteManager;
using IPClipManager;
using ControlPanel;

namespace RemoteBInterface
{
    public partial class CRemoteB : IRemoteConfig, IpdInterfaces.IChildForm, PlayerControler.IChannelView, MonitoringManager.IMonitorable
    {
        #region constantes
        /// <summary>
        /// RemoteKey value of the first function key. Slot i maps to (RemoteKey)(i + 2), so with
        /// nbChannelMax at 6 the slots cover key values 2 to 7.
        /// </summary>
        const int cFKeyOffset = 0x02;
        #endregion

        #region Internal variables
        /// <summary>
        /// Log level for this class
        /// </summary>
        private int m_LogType = 179;

        //nombre maximum de canaux associables aux touches de fonction
        private int nbChannelMax = 6;

        //plyer associé à la RemoteB
        public PlayerControler.CPlayerControler m_PlayerControler;

        /// <summary>
        /// Built in the constructor from the player controller and this instance. Its
        /// channel-change, wheel-mode and beep events are handled here, and Dispose disposes it.
        /// </summary>
        RemoteBCommand m_RemoteBCommand = null;

        //Remote controleur associé à la RemoteB
        private RemoteController.RemoteB m_RemoteBController = null;

        //WheelControler associé à la RemotB(gestion molette virtuelle)
        private WheelController.WheelController m_WheelController = null;

        //classe de commandes associé à la RemoteB
        private RemoteBCommand m_RemoteBCommandOCX = null;

        //variable qui indique que l'on est en mode recherche (usage des touches FFW, et rewind)
        private bool m_BrowsingModeActif = false;

        //variable qui indique si la RemoteB est locké
        private bool m_IsRemoteBLocked = false;

        //variable qui indique si le bouton clear est appuyé
        private bool m_IsClearActif = false;

        //gestion du bouton menu
        private bool m_IsMenuPressed = false;

        //date du dernier appui sur le bouton menu
        private DateTime m_LastTimeMenuPress = default(DateTime);

        //sauvegarde de l'ancien mode de la molette (pour le clear)
        private RemoteController.WheelMode m_oldWheelMode;

        //mode courant de la molette
        private RemoteController.WheelMode m_CurrentWheelMode;

        //variable pour le thread du chenillard
        //thread du chenillard
        private Thread m_ThreadChenillard;

        //signal du chenillard
        private ManualResetEvent m_MREChenillard;

        //position du chenillard
        private byte m_ChenillardProgress = 0;

        //l'on doit renvoyer la variable speed à la remote quand le voyant prog est relaché
        private bool m_MustResendVarSpeed = false;

        //dictionnaire d'association touche/action pour le fonctionnement normal
        private Dictionary<RemoteKey, CIPRemoteConstants.RemoteBAction> m_ActionsDico = new Dictionary<RemoteKey, CIPRemoteConstants.RemoteBAction>();

        //dictionnaire d'association touche/action pour le fonctionnement en shift
        private Dictionary<RemoteKey, CIPRemoteConstants.RemoteBAction> m_ShiftActionsDico = new Dictionary<RemoteKey, CIPRemoteConstants.RemoteBAction>();

        //dictionnaire d'association touche de fonction/PlayerItem
        private Dictionary<RemoteKey, FKeyChannel> m_FKeyChannelDico = new Dictionary<RemoteKey, FKeyChannel>();

        //dictionnaire d'association touche de fonction/PlayerItem en mode favori
        private Dictionary<RemoteKey, FKeyChannel> m_FKeyFavouriteChannelDico = new Dictionary<RemoteKey, FKeyChannel>();

        //string du chemin des autres dispositifs connectés au multiswitch
        private string m_RemoteSerialPort = "AVH-RS422-";

        //variable permettant de savoir si on est en mode favori
        private bool m_IsInFavouriteMode;

        //guid machine contenue dans l'app.config pour la localisation des visu distante
        private Guid m_MachineGuid;

        //variable indiquant si le softlock est actif ou non
        private bool m_SoftLockActif;

        //variable contenant les ports de routages
        private static byte[] m_PortsRoutage = null;

        //la quelle Torbetor doit etre encaissé par notre machine
        private Version m_ConfigCompatibleRemoteBVersion = new Version();

        //variable booleenne indiquant si le recup de la liste des machines IpDirector est running ou non;
        private bool m_GetClientDB = false;

        //variable qui indique here que l'on utilise la roulette de la Remote (0) ou la molette virtuelle(1)
        private bool m_UsingWheel = false;

        //timer permettant de consommer les évenements provenant de la molette virtuelle
        private System.Timers.Timer m_TimerWheel = null;

        //Liste de SendToDirectories associé à un mode de la RemoteB
        private List<SendToList.TreeItem> m_SendToList = new List<SendToList.TreeItem>();

        private bool m_NeedBreakWheel = false;

        //position de la roulette
        private byte m_WheelPos = 0;

        //vitesse de la roulette
        private byte m_WheelTurn = 0;

        //variable indiquant si le shift est actif
        private bool m_WheelShift = false;

        //variable indiquand la valeur du forçage du loopmode de la remoteB
        private byte m_LoopMode = 0;
        #endregion

        #region Propriétés
        /// <summary>
        /// The setter replaces the instance but does not move the DoCommand subscription made in
        /// the constructor. Dispose unsubscribes from and disposes whichever instance is current
        /// when it runs.
        /// </summary>
        public WheelController.WheelController RemoteBWheelController
        {
            get { return m_WheelController; }
            set { m_WheelController = value; }
        }

        /// <summary>
        /// Holds the fixed prefix with the routing byte for the configured port appended as its
        /// decimal text. It stays as the bare prefix if no RemoteB element was found in the
        /// configuration.
        /// </summary>
        public string RemoteSerialPort
        {
            get { return m_RemoteSerialPort; }
        }

        public bool BrowsingModeActif
        {
            get { return m_BrowsingModeActif; }
            set { m_BrowsingModeActif = value; }
        }

        /// <summary>
        /// Calls CheckVersionRemoteB again on every read; the result is not cached.
        /// </summary>
        public bool RemoteVersionCompatible
        {
            get { return CheckVersionRemoteB(); }
        }

        /// <summary>
        /// The setter swaps the list reference itself, so holders of the previous list no longer
        /// see what this class uses.
        /// </summary>
        public List<SendToList.TreeItem> SendToList
        {
            get { return m_SendToList; }
            set { m_SendToList = value; }
        }
        #endregion

        #region contructeur/destructeur
        public CRemoteB()
        {
            try
            {
               
                //init reservoir d'actions
                InitDico();

                // Created after InitDico and before the command object, which needs it. This
                // instance is passed in as the channel view.
                m_PlayerControler = new PlayerControler.CPlayerControler(this);

                // The command object takes the player controller, so this must follow its
                // creation. The event subscriptions below need this object to exist.
                m_RemoteBCommand = new RemoteBCommand(m_PlayerControler, this);
             

                //Init remote controleur
                InitRemoteBControler();

               
                //éteindre les led
                m_RemoteBController.SendCommand(new SetLed(RemoteKey.All, LedColor.Off, LedBlink.Off));

                // If InitRemoteBControler left m_RemoteBController null, the LED command just
                // above throws. In that case these subscriptions and every later step are skipped.
                m_RemoteBCommand.EventChannelChange += new System.EventHandler(m_RemoteBCommand_EventChannelChange);
                m_RemoteBCommand.EventSetOldModeWheel += new System.EventHandler(m_RemoteBCommand_EventSetOldModeWheel);
                m_RemoteBCommand.EventSetBeep += new EventHandler(m_RemoteBCommand_EventSetBeep);

                //Abonnement evenement controleur remote
                m_RemoteBController.DataReceived += new RemoteController.RemoteController.dataReceivedHandler(m_RemoteB_DataReceived);

                //abonnement evenement controleur remote (perte de communication)
                m_RemoteBController.ConnectionChanged += new RemoteController.RemoteController.ConnectionChangedHandler(m_RemoteBController_ConnectionChanged);

                // Subscribes to a static event, so the class-level delegate keeps this instance
                // reachable until Dispose removes the handler.
                CPlayerControler.PlayerOCXDestroyed += new PlayerControler.CPlayerControler.PlayerOCXDestroyedHandler(CPlayerControler_PlayerOCXDestroyed);

                //init signal chenillard
                m_MREChenillard = new ManualResetEvent(false);

                //init thread chenillard
                m_ThreadChenillard = new Thread(new ThreadStart(DoChenillard), 0x2800);
                // Starts DoChenillard with a maximum stack size of 0x2800 bytes (10240). The reset
                // event is created first, unsignaled, so it already exists when the thread begins.
                m_ThreadChenillard.Start();

                //Init WheelController
                m_WheelController = new WheelController.WheelController();
                //abonnememnt aux evenements du controlleur de molette virtuelle
                m_WheelController.DoCommand += new WheelController.WheelController.doCommandHandler(m_WheelController_DoCommand);

                //on estime que l'on a 5 paliers de valeur entre 0 et la position haute de la molette
                m_WheelController.NbStepByTurn = 0x05;

                //sauvegarde des modes de la molette
                m_oldWheelMode = m_CurrentWheelMode = m_WheelController.CurrentWheelMode;

                //init TimerWheel
                m_TimerWheel = new System.Timers.Timer();

                //abonnement evenement tick timer 
                m_TimerWheel.Elapsed += new System.Timers.ElapsedEventHandler(m_TimerWheel_Elapsed);
                // The interval is set to 500 ms but the timer is not started here. Dispose stops
                // it only if something else has enabled it.
                m_TimerWheel.Interval = 500;

                // Paired with RemoveReference in Dispose. The same pairing holds for the
                // MonitorManager registration below.
                ComponentManager.CComponentManager.componentManager.AddReference(this);

                MonitorManager.Instance.RegisterMe(this);
                // The wheel brake is released at startup and again in Dispose, so the remote is
                // left unbraked in both cases.
                m_RemoteBController.SendCommand(new SetWheelBrake(WheelBrake.Off));
            }
            catch (Exception exp)
            {
                // The object may be only partly built at this point. For example, if the
                // controller was not created, the thread, the wheel controller and the timer never
                // exist, and Dispose will fail on its first field.
                CLog.Log.AddException(m_LogType, exp);
            }
        }
       
        /// <summary>
        /// Builds m_RemoteBController from the first RemoteB element under RemoteConnections in the
        /// executable's config file. It also derives m_RemoteSerialPort and reads the compatible
        /// version setting.
        /// </summary>
        private void InitRemoteBControler()
        {
            try
            {
                {
                    //bool permettant de savoir si l'on a trouvé la description du port serie dans le fichier de conf
                    bool l_IsPortFinded = false;

                    //document xml
                    ConfigXmlDocument m_Document = new ConfigXmlDocument();

                    //récupération du fichier App.config
                    String svc_fname = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
                    // Loads the config file of the running executable as raw XML, so custom
                    // elements such as RemoteConnections can be read directly.
                    m_Document.Load(svc_fname);

                    //le port serie a utiliser
                    String comPort;

                    //vitesse du port serie
                    UInt32 baudRate;

                    //nombre du bit par octet
                    UInt32 dataBits;

                    //type de parité utilisé pour le transfert des octets
                    Parity parity;

                    //nombre de bits d'arret
                    StopBits stopBit;

                    //recupération du port à utiliser en fonction du numéro de la machine
                    int port = 1;

                    // Only the first RemoteConnections element is read. If none exists,
                    // RemoteNode[0] is null and the loop throws, which reaches the catch before
                    // the default-controller fallback and leaves m_RemoteBController null.
                    XmlNodeList RemoteNode = m_Document.GetElementsByTagName("RemoteConnections");
                   
                    foreach (XmlNode node in RemoteNode[0].ChildNodes)
                    {
                        // The break below makes the first RemoteB element win; any later ones are
                        // ignored.
                        if ( node is XmlElement && ((XmlElement)node).Name=="RemoteB")
                        {
                            // A missing attribute or an unparsable number or enum name throws
                            // here. The controller is then never created.
                            comPort = ((XmlElement)node).Attributes["ComPort"].Value;
                            baudRate = UInt32.Parse(((XmlElement)node).Attributes["BaudRate"].Value);
                            dataBits = UInt32.Parse(((XmlElement)node).Attributes["DataBits"].Value);
                            parity = (Parity)Enum.Parse(typeof(Parity), ((XmlElement)node).Attributes["Parity"].Value);
                            stopBit = (StopBits)Enum.Parse(typeof(StopBits), ((XmlElement)node).Attributes["StopBits"].Value);
                            l_IsPortFinded = true;

                            m_RemoteBController = new RemoteController.RemoteB(comPort, baudRate, dataBits, parity, stopBit);
                            m_PortsRoutage = RemoteManager.RemoteControlManager.GetPortsRoutage();
                            // Only the last character of the port name is parsed, so "COM3" gives
                            // 3 and "COM12" gives 2. If that character is not a digit, TryParse
                            // sets port to 0 and the index on the next line is -1, which throws.
                            Int32.TryParse(comPort.Substring(comPort.Length - 1, 1), out port);
                            // The port number is 1-based into the routing table. "COM3" appends
                            // the decimal value of m_PortsRoutage[2].
                            m_RemoteSerialPort += m_PortsRoutage[port - 1];
                            break;
                        }
                    }
                    // Runs before the fallback below. If the setting is missing or malformed, the
                    // exception skips creation of the default controller as well.
                    m_ConfigCompatibleRemoteBVersion = new Version((String)((NameValueCollection)ConfigurationManager.GetSection("Settings")).Get("CompatibleRemoteBVersion"));
                    
                    //pas de fichier de conf on lance la com serie par default
                    if (!l_IsPortFinded)
                    {
                        // Default serial settings are used when the config has RemoteConnections
                        // but no RemoteB element. m_RemoteSerialPort then keeps only its prefix.
                        m_RemoteBController = new RemoteController.RemoteB();
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Tears down in roughly the reverse order of the constructor: timer, brake, event
        /// handlers, thread, LEDs, component registration, then the owned objects. The first
        /// exception stops all remaining steps.
        /// </summary>
        public void Dispose(Boolean _Disposing)
        {
            try
            {
                // Stopped first so no further ticks fire while the handlers and controllers below
                // are released.
                if (m_TimerWheel.Enabled)
                    m_TimerWheel.Stop();
                m_RemoteBController.SendCommand(new SetWheelBrake(WheelBrake.Off));
                // Désabonnement evts

                //désabonnement evenement remote
                m_RemoteBCommand.EventChannelChange -= new System.EventHandler(this.m_RemoteBCommand_EventChannelChange);
                // Removing a freshly created delegate works because delegate equality compares the
                // target and the method, so it matches the one added in the constructor.
                m_RemoteBCommand.EventSetOldModeWheel -= new System.EventHandler(this.m_RemoteBCommand_EventSetOldModeWheel);
                m_RemoteBController.DataReceived -= new RemoteController.RemoteController.dataReceivedHandler(m_RemoteB_DataReceived);

                m_WheelController.DoCommand -= new WheelController.WheelController.doCommandHandler(m_WheelController_DoCommand);


                m_RemoteBController.ConnectionChanged -= new RemoteController.RemoteController.ConnectionChangedHandler(m_RemoteBController_ConnectionChanged);
                // Removes the static-event handler. Without this, the class-level event would keep
                // this instance alive and keep calling it.
                CPlayerControler.PlayerOCXDestroyed -= new PlayerControler.CPlayerControler.PlayerOCXDestroyedHandler(CPlayerControler_PlayerOCXDestroyed);


                m_RemoteBCommand.EventSetBeep -= new System.EventHandler(m_RemoteBCommand_EventSetBeep);


                //Stop thread du chenillard
                if (m_ThreadChenillard != null)
                {
                    // Nulled after stopping, so a second Dispose call skips the thread step.
                    RenlaNix.CUtilities.CUtil.StopThread(m_ThreadChenillard);
                    m_ThreadChenillard = null;
                }
                // The LEDs are turned off before the controller is disposed a few steps below;
                // reversing the order would send the command to a disposed controller.
                if (m_RemoteBController != null) m_RemoteBController.SendCommand(new SetLed(RemoteKey.All, LedColor.Off, LedBlink.Off));

                ComponentManager.CComponentManager.componentManager.RemoveReference(this);

                //dispose des class
                m_RemoteBCommand.Dispose(true);
                m_WheelController.Dispose();
                m_RemoteBController.Dispose();
                // The player controller is destroyed after the command object that holds it has
                // been disposed.
                m_PlayerControler.Destroy();
                MonitorManager.Instance.UnRegisterMe(this);
            }
            catch (Exception exp)
            {
                // For example, if the constructor failed before m_TimerWheel was set, the first
                // check throws and nothing at all is released.
                CLog.Log.AddException(m_LogType, exp);
            }

        }
        #endregion

        #region fonction interne
        /// <summary>
        /// Réservoir d'actions pour la Remote-B
        /// </summary>
        private void InitDico()
        {
            // Dictionary.Add throws on a duplicate key, so this must run only once per instance,
            // as the constructor does.
            try
            {
                //reservoir d'actions pour fonctionnement normal
                m_ActionsDico.Add(RemoteKey.Play, CIPRemoteConstants.RemoteBAction.Play);
                m_ActionsDico.Add(RemoteKey.Stop, CIPRemoteConstants.RemoteBAction.Stop);
                m_ActionsDico.Add(RemoteKey.Pause, CIPRemoteConstants.RemoteBAction.Pause);
                m_ActionsDico.Add(RemoteKey.PlayReverse, CIPRemoteConstants.RemoteBAction.PlayReverse);
                m_ActionsDico.Add(RemoteKey.FastForward, CIPRemoteConstants.RemoteBAction.FastForward);
                m_ActionsDico.Add(RemoteKey.Rewind, CIPRemoteConstants.RemoteBAction.Rewind);
                m_ActionsDico.Add(RemoteKey.FrameNext, CIPRemoteConstants.RemoteBAction.ToBegin);
                m_ActionsDico.Add(RemoteKey.FramePrevious, CIPRemoteConstants.RemoteBAction.ToEnd);
                m_ActionsDico.Add(RemoteKey.RCMS, CIPRemoteConstants.RemoteBAction.RCMS);
                m_ActionsDico.Add(RemoteKey.AddPlaylist, CIPRemoteConstants.RemoteBAction.Enter);
                m_ActionsDico.Add(RemoteKey.ClipInSource, CIPRemoteConstants.RemoteBAction.SearchNextClip);
                m_ActionsDico.Add(RemoteKey.ClipOutSource, CIPRemoteConstants.RemoteBAction.SearchPreviousClip);
                m_ActionsDico.Add(RemoteKey.ClipInPlayer, CIPRemoteConstants.RemoteBAction.SearchNextMark);
                m_ActionsDico.Add(RemoteKey.ClipOutPlayer, CIPRemoteConstants.RemoteBAction.SearchPreviousMark);
                m_ActionsDico.Add(RemoteKey.MarkIn, CIPRemoteConstants.RemoteBAction.MarkInPlayer);
                m_ActionsDico.Add(RemoteKey.MarkOut, CIPRemoteConstants.RemoteBAction.MarkOutPlayer);
                m_ActionsDico.Add(RemoteKey.FKey, CIPRemoteConstants.RemoteBAction.FKey);
                m_ActionsDico.Add(RemoteKey.Speed, CIPRemoteConstants.RemoteBAction.PlayerVarSpeed);
                m_ActionsDico.Add(RemoteKey.eject, CIPRemoteConstants.RemoteBAction.ClearPlaylist);
                m_ActionsDico.Add(RemoteKey.shift, CIPRemoteConstants.RemoteBAction.Shift);

                //reservoir d'actions pour fonctionnement shift
                m_ShiftActionsDico.Add(RemoteKey.Pause, CIPRemoteConstants.RemoteBAction.PreviousPlaylist);
                // The shift table has no entry for Stop or FastForward, while Play, which has none
                // in most pairings, does get one here.
                m_ShiftActionsDico.Add(RemoteKey.PlayReverse, CIPRemoteConstants.RemoteBAction.LastPlaylist);
                m_ShiftActionsDico.Add(RemoteKey.Rewind, CIPRemoteConstants.RemoteBAction.ShiftFKey);
                m_ShiftActionsDico.Add(RemoteKey.FrameNext, CIPRemoteConstants.RemoteBAction.ShiftPlayerVarSpeed);
                m_ShiftActionsDico.Add(RemoteKey.FramePrevious, CIPRemoteConstants.RemoteBAction.DeleteAll);
                m_ShiftActionsDico.Add(RemoteKey.RCMS, CIPRemoteConstants.RemoteBAction.Snapshot);
                m_ShiftActionsDico.Add(RemoteKey.AddPlaylist, CIPRemoteConstants.RemoteBAction.WaitingMode);
                m_ShiftActionsDico.Add(RemoteKey.ClipInSource, CIPRemoteConstants.RemoteBAction.WebBrowserGoHome);
                m_ShiftActionsDico.Add(RemoteKey.ClipOutSource, CIPRemoteConstants.RemoteBAction.WebBrowserGoBack);
                m_ShiftActionsDico.Add(RemoteKey.ClipInPlayer, CIPRemoteConstants.RemoteBAction.WebBrowserGoForward);
                m_ShiftActionsDico.Add(RemoteKey.ClipOutPlayer, CIPRemoteConstants.RemoteBAction.WebBrowserStopLoading);
                m_ShiftActionsDico.Add(RemoteKey.MarkIn, CIPRemoteConstants.RemoteBAction.WebBrowserRefresh);
                m_ShiftActionsDico.Add(RemoteKey.MarkOut, CIPRemoteConstants.RemoteBAction.WebBrowserShowFavorites);
                m_ShiftActionsDico.Add(RemoteKey.FKey, CIPRemoteConstants.RemoteBAction.WebBrowserAddFavorites);
                m_ShiftActionsDico.Add(RemoteKey.Speed, CIPRemoteConstants.RemoteBAction.WebBrowserSetHome);
                m_ShiftActionsDico.Add(RemoteKey.eject, CIPRemoteConstants.RemoteBAction.WebBrowserRemoveFavorites);
                m_ShiftActionsDico.Add(RemoteKey.shift, CIPRemoteConstants.RemoteBAction.WebBrowserAutoSearch);
                m_ShiftActionsDico.Add(RemoteKey.Play, CIPRemoteConstants.RemoteBAction.EndViewPrevious);

                //recup Guid machine (pour trouver la visu distante depuis une remoteB dans IpDirecto
                String temp = (String)((NameValueCollection)ConfigurationManager.GetSection("Settings")).Get("MachineGuid");
                // A missing or malformed MachineGuid setting throws here, which also skips loading
                // the favourites on the next line.
                m_MachineGuid = new Guid(temp);
                // Runs before m_RemoteBController exists, because the constructor calls InitDico
                // first. m_IsInFavouriteMode is still false here, so favourite associations made
                // during loading do not send LED commands.
                LoadFavouriteChannelFromDB();
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Returns DeviceDetectionError when the controller call throws, including when the
        /// controller was never created.
        /// </summary>
        public CIPRemoteConstants.RemoteBConnectionStatus GetConnectionStatus()
        {
            CIPRemoteConstants.RemoteBConnectionStatus Status = CIPRemoteConstants.RemoteBConnectionStatus.DeviceDetectionError;
            try
            {
                Status = m_RemoteBController.GetConnectionState();
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
            return Status;
        }

        /// <summary>
        /// Retourne l'item associé à une touche de fonction
        /// </summary>
        /// <param name="_key"></param>
        /// <returns></returns>
        public object GetChannelOfFKey(RemoteController.RemoteKey _key)
        {
            // Only the favourite dictionary is consulted, whatever m_IsInFavouriteMode is. A
            // PlayerItem takes priority over a SourceItem, and null is returned for an unknown key
            // or an entry holding neither.
            object o = null;
            try
            {
                if (m_FKeyFavouriteChannelDico.ContainsKey(_key))
                {
                    if (m_FKeyFavouriteChannelDico[_key].PlayerItem != null)
                    {
                        o = m_FKeyFavouriteChannelDico[_key].PlayerItem;
                    }
                    else if (m_FKeyFavouriteChannelDico[_key].SourceItem != null)
                    {
                        o = m_FKeyFavouriteChannelDico[_key].SourceItem;
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
            return o;
        }

        /// <summary>
        /// Does not change any binding. It only turns the F1 LED off, and only outside favourite
        /// mode and when the normal dictionary has no entries.
        /// </summary>
        public void UnAssignSoftwarePlayer()
        {
            try
            {
                if (!m_IsInFavouriteMode)
                {
                    if (m_FKeyChannelDico.Count <= 0)
                    {
                        m_RemoteBController.SendCommand(new SetLed(RemoteKey.F1, LedColor.Off));
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Resets the entry in place instead of removing it, so the key stays in the dictionary.
        /// The LED changes only when the affected dictionary is the one currently shown, and a
        /// favourite reset is saved to the database. An unknown key does nothing.
        /// </summary>
        public void UnAssignFKeyRecChannel(RemoteKey _key, Boolean _KeyIsInFavouriteMode)
        {
            try
            {
                if (!_KeyIsInFavouriteMode)
                {
                    if (m_FKeyChannelDico.ContainsKey(_key))
                    {
                        m_FKeyChannelDico[_key].Reset();
                        if (!m_IsInFavouriteMode)
                            m_RemoteBController.SendCommand(new SetLed(_key, LedColor.Off));
                    }
                }
                else
                {
                    if (m_FKeyFavouriteChannelDico.ContainsKey(_key))
                    {
                        m_FKeyFavouriteChannelDico[_key].Reset();
                        if (m_IsInFavouriteMode)
                            m_RemoteBController.SendCommand(new SetLed(_key, LedColor.Off));
                        SaveFavouriteChannelInDB(_key, m_FKeyFavouriteChannelDico[_key]);
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// The two-argument form binds into the favourites, which saves to the database, and then
        /// calls CheckFKeyStatus(false).
        /// </summary>
        public void AssociateFKeyRecChannel(RemoteKey _key, SourceItem _si)
        {
            try
            {
                AssociateFKeyRecChannel(_key, _si, true);
                CheckFKeyStatus(false);
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Passes _fromDB as false, so a favourite binding made here is written to the database.
        /// </summary>
        public void AssociateFKeyRecChannel(RemoteKey _key, SourceItem _si, Boolean _KeyIsInFavouriteMode)
        {
            AssociateFKeyRecChannel(_key, _si, _KeyIsInFavouriteMode, false);
        }

        /// <summary>
        /// Binding requires CanViewRecorder; a refusal unbinds the key in the chosen dictionary
        /// instead. Recorder bindings use an orange LED, player bindings green. Existing entry
        /// objects are reused, reset and refilled, rather than replaced. When _fromDB is true the
        /// favourite binding is not saved back. A null _si throws at the permission check and is
        /// only logged.
        /// </summary>
        public void AssociateFKeyRecChannel(RemoteKey _key, SourceItem _si, Boolean _KeyIsInFavouriteMode, Boolean _fromDB)
        {
            try
            {

                if (UserManager.CUserManager.UserManager.CanViewRecorder(_si.LsmSerialNum.Value, _si.Num.Value,false))
                {
                    if (!_KeyIsInFavouriteMode)
                    {
                        if (m_FKeyChannelDico.ContainsKey(_key))
                        {
                            m_FKeyChannelDico[_key].Reset();
                            m_FKeyChannelDico[_key].SourceItem = _si;
                            if (!m_IsInFavouriteMode)
                                m_RemoteBController.SendCommand(new SetLed(_key, LedColor.Orange));
                        }
                        else
                        {
                            FKeyChannel l_fkc = new FKeyChannel();
                            l_fkc.SourceItem = _si;
                            m_FKeyChannelDico.Add(_key, l_fkc);
                            if (!m_IsInFavouriteMode)
                                m_RemoteBController.SendCommand(new SetLed(_key, LedColor.Orange));
                        }
                    }
                    else
                    {
                        if (m_FKeyFavouriteChannelDico.ContainsKey(_key))
                        {
                            m_FKeyFavouriteChannelDico[_key].Reset();
                            m_FKeyFavouriteChannelDico[_key].SourceItem = _si;
                            if (m_IsInFavouriteMode) m_RemoteBController.SendCommand(new SetLed(_key, LedColor.Orange));
                            if (!_fromDB) SaveFavouriteChannelInDB(_key, m_FKeyFavouriteChannelDico[_key]);
                        }
                        else
                        {
                            FKeyChannel l_fkc = new FKeyChannel();
                            l_fkc.SourceItem = _si;
                            m_FKeyFavouriteChannelDico.Add(_key, l_fkc);
                            if (m_IsInFavouriteMode) m_RemoteBController.SendCommand(new SetLed(_key, LedColor.Orange));
                            if (!_fromDB) SaveFavouriteChannelInDB(_key, l_fkc);
                        }
                    }
                }
                else
                {
                    UnAssignFKeyRecChannel(_key, _KeyIsInFavouriteMode);
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }
        /// <summary>
        /// Same flow as the recorder overload: bind into the favourites, save them, then call
        /// CheckFKeyStatus(false).
        /// </summary>
        public void AssociateFKeyPlayChannel(RemoteKey _key, PlayerItem _pi)
        {
            try
            {
                AssociateFKeyPlayChannel(_key, _pi, true);
                CheckFKeyStatus(false);
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
            
        }
        public void AssociateFKeyPlayChannel(RemoteKey _key, PlayerItem _pi, Boolean _KeyIsInFavouriteMode)
        {
            AssociateFKeyPlayChannel(_key, _pi, _KeyIsInFavouriteMode, false);
        }
        /// <summary>
        /// An LsmSerialNum of int.MaxValue skips the CanViewPlayer check; this is the value the
        /// favourite scan below treats as the software player. A refusal falls back to
        /// UnAssignFKeyRecChannel, which resets the key whether it held a recorder or a player.
        /// </summary>
        public void AssociateFKeyPlayChannel(RemoteKey _key, PlayerItem _pi, Boolean _KeyIsInFavouriteMode, Boolean _FromDB)
        {
            try
            {

                if (_pi.LsmSerialNum.Value == int.MaxValue || UserManager.CUserManager.UserManager.CanViewPlayer(_pi.LsmSerialNum.Value, _pi.Num.Value, true))
                {
                    if (!_KeyIsInFavouriteMode)
                    {
                        if (m_FKeyChannelDico.ContainsKey(_key))
                        {
                            m_FKeyChannelDico[_key].Reset();
                            m_FKeyChannelDico[_key].PlayerItem = _pi;
                            if (!m_IsInFavouriteMode)
                                m_RemoteBController.SendCommand(new SetLed(_key, LedColor.Green));
                        }
                        else
                        {
                            FKeyChannel l_fkc = new FKeyChannel();
                            l_fkc.PlayerItem = _pi;
                            m_FKeyChannelDico.Add(_key, l_fkc);
                            if (!m_IsInFavouriteMode)
                                m_RemoteBController.SendCommand(new SetLed(_key, LedColor.Green));
                        }
                    }
                    else
                    {
                        if (m_FKeyFavouriteChannelDico.ContainsKey(_key))
                        {
                            m_FKeyFavouriteChannelDico[_key].Reset();
                            m_FKeyFavouriteChannelDico[_key].PlayerItem = _pi;
                            if (m_IsInFavouriteMode) m_RemoteBController.SendCommand(new SetLed(_key, LedColor.Green));
                            if (!_FromDB) SaveFavouriteChannelInDB(_key, m_FKeyFavouriteChannelDico[_key]);
                        }
                        else
                        {
                            FKeyChannel l_fkc = new FKeyChannel();
                            l_fkc.PlayerItem = _pi;
                            m_FKeyFavouriteChannelDico.Add(_key, l_fkc);
                            if (m_IsInFavouriteMode) m_RemoteBController.SendCommand(new SetLed(_key, LedColor.Green));
                            if (!_FromDB) SaveFavouriteChannelInDB(_key, m_FKeyFavouriteChannelDico[_key]);

                        }
                    }
                }
                else
                {
                    UnAssignFKeyRecChannel(_key, _KeyIsInFavouriteMode);
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        public Boolean IsOneFavouriteChannelIsLinkedToSoftwarePlayer()
        {
            // The loop keeps going after a match; the result is the same. A key missing from the
            // dictionary simply counts as no match.
            bool l_Retourne = false;
            try
            {
                for (int i = 0; i < nbChannelMax; i++)
                {
                    // The RemoteKey of slot i is i+2, matching cFKeyOffset. Every key is
                    // checked, whatever the number of stored favourites. A player whose
                    // LsmSerialNum is int.MaxValue is treated as the software player.
                    if (m_FKeyFavouriteChannelDico.ContainsKey((RemoteKey)((byte)i + 2)) && m_FKeyFavouriteChannelDico[(RemoteKey)((byte)i + 2)].PlayerItem != null && m_FKeyFavouriteChannelDico[(RemoteKey)((byte)i + 2)].PlayerItem.LsmSerialNum.Value == int.MaxValue)
                        l_Retourne = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
            return l_Retourne;
        }

        /// <summary>
        /// Rebinds the normal-mode function keys to one machine. It queries its online, not-deleted
        /// clip sources and its online players, both ordered by Num, clears the six normal slots,
        /// and then fills them if the combined count fits.
        /// </summary>
        public void AssociateXTToFKey(int _LsmSerialNum,Boolean _resetFavoriMode)
        {
            try
            {
                List<SourceItem> l_siList = new List<SourceItem>();
                SourceItem l_si = new SourceItem();
                l_si.LsmSerialNum.Value = _LsmSerialNum;
                l_si.Online.Value = CIPRemoteConstants.OnlineStatus.On;
                l_si.Type.Value = CIPRemoteConstants.SourceItemType.Clip;
                l_si.Status.Value = CIPRemoteConstants.SQLStatus.NotDeleted;
                l_si.Online.Value = CIPRemoteConstants.OnlineStatus.On;
                orderBy<SourceItem> monOrderBy = new orderBy<SourceItem>();
                monOrderBy.Add(l_si, l_si.Num, OrderType.Asc);
                l_siList = l_si.SelectFromDB(false, monOrderBy);

                List<PlayerItem> l_piList = new List<PlayerItem>();
                PlayerItem l_pi = new PlayerItem();
                l_pi.LsmSerialNum.Value = _LsmSerialNum;
                l_pi.Online.Value = CIPRemoteConstants.OnlineStatus.On;
                orderBy<PlayerItem> myOrderBy = new orderBy<PlayerItem>();
                myOrderBy.Add(l_pi, l_pi.Num, OrderType.Asc);
                 l_piList = l_pi.SelectFromDB(false, myOrderBy);
                for (int i = 0; i < nbChannelMax; i++)
                {
                    if (!m_IsInFavouriteMode)
                        m_RemoteBController.SendCommand(new SetLed((RemoteKey)((byte)i + cFKeyOffset), LedColor.Off));
                    // Resets the entry for each of the six normal slots. Keys never bound are
                    // skipped inside that call, but their LED was still turned off just above when
                    // outside favourite mode.
                    UnAssignFKeyRecChannel((RemoteKey)((byte)i + cFKeyOffset),false);
                }
                // With more than six items in total, nothing is assigned and every normal slot
                // stays cleared. The six matches nbChannelMax.
                if (l_siList.Count + l_piList.Count <= 6)
                {
                    // Sources take the first keys and players follow. For example, 2 sources and 3
                    // players land on key values 2 and 3, then 4, 5 and 6, and key value 7 stays
                    // empty.
                    int l_index = cFKeyOffset;
                    for (int i = 0; i < l_siList.Count; i++)
                    {
                        if (UserManager.CUserManager.UserManager.CanViewRecorder(l_siList[i].LsmSerialNum.Value, l_siList[i].Num.Value,false))
                        {
                            AssociateFKeyRecChannel((RemoteKey)((byte)l_index), l_siList[i], false, false);
                        }
                        // The index advances even when viewing is refused, so a refused item
                        // leaves its key empty instead of shifting later items down.
                        l_index++;
                    }
                    for (int i = 0; i < l_piList.Count; i++)
                    {
                        if (UserManager.CUserManager.UserManager.CanViewPlayer(l_piList[i].LsmSerialNum.Value, l_piList[i].Num.Value, true))
                        {
                            AssociateFKeyPlayChannel((RemoteKey)((byte)l_index), l_piList[i], false, false);
                            // If this player is the channel currently loaded in the player
                            // controller, its key blinks green, overriding the steady green just
                            // set. This is done only outside favourite mode.
                            if (l_piList[i].LsmSerialNum.Value == m_PlayerControler.CurrentChannelInfo.LsmSerialNumber && l_piList[i].Num.Value == m_PlayerControler.CurrentChannelInfo.ChannelNum && !m_IsInFavouriteMode)
                            {
                                m_RemoteBController.SendCommand(new SetLed((RemoteKey)((byte)l_index), LedColor.Green, LedBlink.On));
                            }
                        }
                        l_index++;
                    }
                }
                // Leaves favourite mode only when asked to and when it is active: the flag is
                // flipped to false before Toogle is called.
                if (_resetFavoriMode && m_IsInFavouriteMode)
                {
                    m_IsInFavouriteMode = !m_IsInFavouriteMode;
                    Toogle();
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }
        #endregion
    }
}
