/*
 * Embeds an external SoftwarePlayer.exe in a Windows Forms control. The constructor builds a video
 * surface and optional VU-meter panels, passes their window handles and settings on the command
 * line, launches the process, and starts a thread that finds its .NET Remoting object over TCP on
 * localhost. Public methods forward calls through the SPRemoteObject property, which is null until
 * linking finishes and raises SPHasDumped once after a live process dies. Layout, paint and click
 * events reach the player on short-lived threads, and player events are pulled by GetPlayerStatus.
 * A monitor thread samples the process every ten seconds and kills it past a memory limit.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;

using System.Diagnostics;
using System.Threading;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Tcp;

using System.Drawing;

using CLog = Log.CLog;
using MMEPlayerWrapper;
using static RenlaNix.CUtilities;


namespace IpdSPWrapper
{
    /// <summary>
    /// Each instance owns one player process and one remote proxy. The link thread reference is
    /// static, so constructing a new wrapper stops any link attempt still running for an earlier
    /// one. It also kills every running SoftwarePlayer process, including ones started by other
    /// wrappers.
    /// </summary>
    public class SPWrapper : UserControl
    {


        #region Constants
        /// <summary>
        /// Width in pixels used in three places: the left and right padding of the video panel, the
        /// starting width of each meter control, and the default splitter distance per meter (3
        /// meters give 30).
        /// </summary>
        private const int vu_meter_width = 10;
        /// <summary>
        /// Limit on failed connection tries in LinkToRemoteObject. The count grows once per failed
        /// port, not once per sweep of the port range.
        /// </summary>
        private const byte NBCONNECTIONRETRY = 3;
        #endregion Constants

        #region Delegates
        /// <summary>
        /// The arguments come from a SPRemoteEvent_PlaylistElementChanged read in
        /// CheckLatestEvents, in the order current element, next element, current media.
        /// </summary>
        public delegate void PlaylistElementChangedHandler(string currElemGuid, string nextElemGuid, string currMediaGuid);
        /// <summary>
        /// Backing multicast delegate for PlaylistElementChanged; CheckLatestEvents invokes it
        /// directly rather than through the event.
        /// </summary>
        private PlaylistElementChangedHandler d;
        /// <summary>
        /// Explicit accessors keep the handlers in a field that CheckLatestEvents can invoke.
        /// Synchronized makes add and remove lock on this instance, so concurrent subscriptions do
        /// not lose handlers.
        /// </summary>
        public event PlaylistElementChangedHandler PlaylistElementChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                d += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                d -= value;
            }
        }

        /// <summary>
        /// Receives the retVal carried by a SPRemoteEvent_SnapShotDone, on the thread that called
        /// GetPlayerStatus.
        /// </summary>
        public delegate void SnapShotDoneHandler(ulong retVal);
        /// <summary>
        /// Backing delegate for SnapShotDone, invoked from CheckLatestEvents.
        /// </summary>
        private SnapShotDoneHandler f;
        /// <summary>
        /// Same synchronized add and remove pattern as PlaylistElementChanged.
        /// </summary>
        public event SnapShotDoneHandler SnapShotDone
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                f += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                f -= value;
            }
        }
        /// <summary>
        /// Raised with no arguments from the SPRemoteObject getter when a player that had been
        /// reached through it is found no longer running.
        /// </summary>
        public delegate void SPHasDumpedHandler();
        /// <summary>
        /// Backing delegate for SPHasDumped. It is invoked from the property getter, so handlers
        /// run on whichever thread touched SPRemoteObject.
        /// </summary>
        private SPHasDumpedHandler g;
        /// <summary>
        /// Same synchronized accessor pattern as the two events above.
        /// </summary>
        public event SPHasDumpedHandler SPHasDumped
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                g += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                g -= value;
            }
        }


        #endregion Delegates

        #region Memmbers


        /// <summary>
        /// Remote object of software player type SPRemoteObject
        /// </summary>
        private SPRemoteObject m_SPRemoteObject = null;

        /// <summary>
        /// Software player process object
        /// </summary>
        Process m_SoftwarePlayerProcess = null;

        /// <summary>
        /// Static, so it is shared by every SPWrapper. The constructor stops any thread still
        /// stored here before starting its own, and LinkToRemoteObject clears it in its finally
        /// block.
        /// </summary>
        static Thread s_ThreadLinkToRemoteObject = null;
        /// <summary>
        /// Runs LogMemory; DoDestroy stops it and sets this back to null.
        /// </summary>
        Thread m_ThreadLogMemory = null;
        /// <summary>
        /// Non-null while a resize notification thread is pending. SPWrapper_SizeChanged starts no
        /// new thread until the worker clears this field in its finally block.
        /// </summary>
        Thread m_ThreadSizeChanged = null;
        /// <summary>
        /// Set when SPRemoteObject hands out a live proxy and cleared when the dead process is
        /// reported. This makes SPHasDumped fire once per loss instead of on every later call.
        /// </summary>
        private bool m_SPWasRunning = false;

        /// <summary>
        /// Log category passed to CLog from the static constructor, which has no instance field to
        /// read.
        /// </summary>
        private static int s_LogType = 211;
        /// <summary>
        /// Log category passed to every CLog call made by an instance.
        /// </summary>
        private int m_LogType = 211;

        /// <summary>
        /// Created only when meters are requested and null in the single-panel layout. The resize,
        /// show and hide code uses this null check to tell the two layouts apart.
        /// </summary>
        private SplitContainer splCtn;
        /// <summary>
        /// Holds the meter controls, one column per meter; uc_LocationChanged uses it to put a
        /// moved meter back into its cell.
        /// </summary>
        private TableLayoutPanel tlpnl;
        /// <summary>
        /// Set to true by LinkToRemoteObject only after the size data has been sent. Until then
        /// SPRemoteObject hides the proxy from every public method.
        /// </summary>
        private bool m_IsInitialized = false;

        /// <summary>
        /// <see cref="ucVuMeter"/>
        /// </summary>
        private Dictionary<IntPtr, UserControl> ucVuMeter = new Dictionary<IntPtr, UserControl>();

        /// <summary>
        /// Software player parameters
        /// </summary>
        private SPParameters m_SPParameters = new SPParameters();

        #endregion Members

        #region Properties
        /// <summary>
        /// Gate used by all forwarding methods. It returns the proxy only while the process is
        /// alive, the proxy exists and initialization has finished. Each read re-checks the
        /// process, so two reads inside one method can give different answers.
        /// </summary>
        private SPRemoteObject SPRemoteObject
        {
            get
            {
                if (ProcessRunning)
                {
                    if (IsInitialized)
                    {
                        m_SPWasRunning = true;
                        return m_SPRemoteObject;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // m_SPWasRunning only becomes true after a successful read, so a player that
                    // dies before linking completes never triggers SPHasDumped.
                    if (m_SPWasRunning)
                    {
                        CLog.Log.AddCritical(m_LogType, "SP Has dumped -> unlink PGM");
                        m_SPWasRunning = false;
                        if (g != null)
                        {
                            // Handlers run synchronously inside the getter, before the forwarding
                            // method that read the property receives null.
                            g.Invoke();
                        }
                    }
                    return null;
                }

            }

        }

        /// <summary>
        /// True only when the launched process object exists, has not exited, and the remoting
        /// proxy has been assigned. HasExited is queried on every read, so the value follows the
        /// live process.
        /// </summary>
        public bool ProcessRunning
        {
            get { return (m_SoftwarePlayerProcess != null && !m_SoftwarePlayerProcess.HasExited && m_SPRemoteObject != null) ? true : false; }
        }

        /// <summary>
        /// Becomes true at the end of a successful link; no code in this class sets it back to
        /// false.
        /// </summary>
        public bool IsInitialized { get { return m_IsInitialized; } }



        #endregion


        #region System Machinery
        /// <summary>
        /// Runs once per AppDomain before the first SPWrapper is used. It registers a client TCP
        /// channel so remoting proxies to tcp addresses can be created. A failure is logged with
        /// the static log category and not rethrown.
        /// </summary>
        static SPWrapper()
        {
            try
            {
                TcpChannel tpChannel = new TcpChannel();
                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(tpChannel);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(SPWrapper.s_LogType, e);
            }
        }

        /// <summary>
        /// SPWrapper Constructor
        /// </summary>
        public SPWrapper(int _NbVUMetters)
        {

            // All construction steps share one catch. A failure at any step is logged, and the
            // control is returned partly set up, possibly without a player process.
            try
            {
                this.Dock = DockStyle.Fill;
                this.BackColor = Color.Black;

                //recuperation de la config Net
                NetConfiguration.CNetConfiguration netConf = new NetConfiguration.CNetConfiguration();
                // Port and PortRange come from the network configuration and reach the player on
                // its command line. LinkToRemoteObject later probes Port plus each offset in the
                // range.
                this.m_SPParameters.Port = netConf.SoftwarePlayerPort;
                this.m_SPParameters.PortRange = netConf.SoftwarePlayerPortRange;
                // The cast is unchecked, so a negative count wraps to a large value (-1 becomes
                // 4294967295). The layout below still takes the single-panel branch for it.
                this.m_SPParameters.NbAudiotracks = (uint)_NbVUMetters;

                // create video panel, and link its handle to Software Player
                if (_NbVUMetters <= 0)
                {
                    // Reading Handle forces the window to be created, so a real handle can be
                    // passed to the player, which then draws directly onto this control.
                    this.m_SPParameters.PnlSPHandle = this.Handle;
                    // With no meters there is no splitter distance to restore, so Show and Hide
                    // find nothing to act on.
                    this.lastSplitterDistance = 0;

                    //add events to controls
                    this.MouseClick += new MouseEventHandler(SPWrapper_MouseClick);
                    // In this layout the control's own events send resize, move, click and paint
                    // notifications to the player.
                    this.SizeChanged += new EventHandler(SPWrapper_SizeChanged);
                    this.LocationChanged += new EventHandler(SPWrapper_LocationChanged);
                    this.Invalidated += new InvalidateEventHandler(SPWrapper_Invalidated);
                    this.Paint += new PaintEventHandler(SPWrapper_Paint);
                }
                else
                {
                    // Meter layout: Panel1 holds the meter table at a fixed width, and Panel2 is
                    // the video surface whose handle goes to the player.
                    splCtn = new SplitContainer();

                    // Layout is suspended on both controls while the splitter is configured, and
                    // resumed with false below, so intermediate sizes trigger no layout passes.
                    splCtn.SuspendLayout();
                    this.SuspendLayout();

                    splCtn.Dock = DockStyle.Fill;
                    splCtn.Parent = this;
                    splCtn.Location = new Point(0, 0);
                    splCtn.Size = new Size(this.Width, this.Height);
                    // One meter width of padding on each side of the video panel leaves a black
                    // margin between the meter strip and the picture.
                    splCtn.Panel2.Padding = new Padding(vu_meter_width, 0, vu_meter_width, 0);
                    // The player draws into Panel2, not the wrapper. Every size report therefore
                    // subtracts the splitter distance from the wrapper width.
                    this.m_SPParameters.PnlSPHandle = splCtn.Panel2.Handle;

                    //add events to controls
                    splCtn.Panel2.MouseClick += new MouseEventHandler(SPWrapper_MouseClick);
                    // The handlers hang on Panel2 here, so resizing Panel2 also notifies the
                    // player; hiding or showing the meters resizes it.
                    splCtn.Panel2.SizeChanged += new EventHandler(SPWrapper_SizeChanged);
                    splCtn.Panel2.LocationChanged += new EventHandler(SPWrapper_LocationChanged);
                    splCtn.Panel2.Invalidated += new InvalidateEventHandler(SPWrapper_Invalidated);
                    splCtn.Panel2.Paint += new PaintEventHandler(SPWrapper_Paint);

                    // A zero minimum lets HideVuMeters collapse Panel1 completely by setting the
                    // splitter distance to 0.
                    splCtn.Panel1MinSize = 0; //if set to 0 => no more control in Panel 1 and damage management
                    // With Panel1 fixed and the splitter locked, resizing the wrapper changes only
                    // the video panel width, and the user cannot drag the divider.
                    splCtn.FixedPanel = FixedPanel.Panel1;
                    splCtn.IsSplitterFixed = true;
                    splCtn.SplitterWidth = 1;


                    // The meters are built before the splitter distance is set. Their handles
                    // travel to the player with the rest of the parameters.
                    this.m_SPParameters.PnlVUMetterHandleArray = CreateVuMetersUC(_NbVUMetters, splCtn.Panel1);

                    // Fixed widths for 2, 4 and 8 meters; any other count gets vu_meter_width per
                    // meter, so 3 meters give 30 and 6 give 60.
                    switch (_NbVUMetters)
                    {
                        case 2:
                            splCtn.SplitterDistance = 24;
                            break;
                        case 4:
                            splCtn.SplitterDistance = 40;
                            break;
                        case 8:
                            splCtn.SplitterDistance = 68;
                            break;
                        default:
                            splCtn.SplitterDistance = (int)_NbVUMetters * vu_meter_width;
                            break;
                    }

                    // Remembered so ShowVuMeters has a distance to restore even if HideVuMeters
                    // has never run.
                    this.lastSplitterDistance = splCtn.SplitterDistance;

                    // ResumeLayout(false) re-enables layout without forcing an immediate pass; the
                    // docked children are laid out on the next one.
                    splCtn.ResumeLayout(false);
                    this.ResumeLayout(false);

                }


                //arret du thread LinkToRemoteObject (qu'il soit bloqué ou non)
                if (SPWrapper.s_ThreadLinkToRemoteObject != null)
                {
                    try
                    {
                        // CUtil.StopThread is applied whether the old link thread is blocked or
                        // not. A failure is logged and construction continues.
                        CUtil.StopThread(SPWrapper.s_ThreadLinkToRemoteObject);
                        SPWrapper.s_ThreadLinkToRemoteObject = null;
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(this.m_LogType, e);
                    }
                }

                //kill des precedentes instances de Software player
                foreach (Process process in Process.GetProcessesByName("SoftwarePlayer"))
                {
                    // Every process named SoftwarePlayer is killed, with one log line and a 250 ms
                    // pause per process, so the new player starts with no earlier instance
                    // running.
                    CLog.Log.AddCritical(this.m_LogType, "killing old SP instances");
                    process.Kill();
                    Thread.Sleep(250);//temporisation

                }

                //re demmarage et remise en place de toutes les fenetres
                //launch software player process

                {
                    // The executable is looked for in the application's startup folder. All
                    // parameter fields, including the panel handles set above and the credentials
                    // below, must be filled before SPParameters.ToString builds the argument
                    // string.
                    ProcessStartInfo startInfo = new ProcessStartInfo(Application.StartupPath + "\\SoftwarePlayer.exe");

                    //add user/pwd to SP parameters
                    m_SPParameters.User = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.ServiceLogin;
                    // Service login and password from the database parameter manager are copied
                    // into the parameters, so they become part of the command line.
                    m_SPParameters.Password = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.ServicePassword;

                    //set arg with parameters
                    startInfo.Arguments = this.m_SPParameters.ToString();

                    //process always alive :
                    this.m_SoftwarePlayerProcess = System.Diagnostics.Process.Start(startInfo);


                    //Link to remote object in a separate thread once soft player.exe is runing
                    s_ThreadLinkToRemoteObject = new Thread(new ThreadStart(LinkToRemoteObject), 1024 * 10);
                    // The link thread gets a 10240-byte maximum stack size. It is stored in the
                    // static field so the next wrapper can stop it.
                    s_ThreadLinkToRemoteObject.Name = "LinkToRemoteObject";
                    s_ThreadLinkToRemoteObject.Start();

                    //thread de log de la mémoire du sp
                    m_ThreadLogMemory = new Thread(new ThreadStart(LogMemory), 1024 * 10);
                    // The memory monitor starts together with the link thread and does not wait
                    // for the connection.
                    m_ThreadLogMemory.Name = "Log SP Counter Thread";
                    m_ThreadLogMemory.Start();
                }



            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }


        }


        /// <summary>
        /// Builds a one-row table that fills the given panel, with one equal-width column per
        /// meter, and puts a black docked UserControl named vumeter_&lt;index&gt; in each cell.
        /// Each control is registered in ucVuMeter by handle, and the returned array lists those
        /// handles. If an exception occurs, the handles registered so far are still returned.
        /// </summary>
        private IntPtr[] CreateVuMetersUC(int _NbVUMeters, SplitterPanel _splitterPanel)
        {
            try
            {
                tlpnl = new TableLayoutPanel();


                float columnStyle = 50f;
                // Float division: 4 meters give 25 percent per column, and 3 give about 33.33.
                columnStyle = 100f / _NbVUMeters;
                //caracteristiques du tableau
                tlpnl.ColumnCount = _NbVUMeters;

                for (int cpt = 0; cpt < _NbVUMeters; cpt++)
                {
                    tlpnl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, columnStyle));
                }

                tlpnl.BackColor = Color.Black;

                tlpnl.RowCount = 1;
                // With only one row, its percent style takes the whole height, whatever the value.
                tlpnl.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));


                tlpnl.Dock = DockStyle.Fill;
                tlpnl.Parent = _splitterPanel;

                for (int cpt = 0; cpt < _NbVUMeters; cpt++)
                {

                    UserControl uc = new UserControl();
                    // The handler is subscribed before the control joins the table, so placing it
                    // into its cell already goes through uc_LocationChanged.
                    uc.LocationChanged += new EventHandler(uc_LocationChanged);
                    uc.BackColor = Color.Black;
                    // This is only the starting size; Dock Fill then sizes the meter to its cell.
                    uc.Size = new Size(SPWrapper.vu_meter_width, _splitterPanel.Height);
                    uc.Dock = DockStyle.Fill;
                    // The index after the underscore is what uc_LocationChanged parses to find the
                    // meter's column.
                    uc.Name = "vumeter_" + cpt.ToString();
                    tlpnl.Controls.Add(uc, cpt, 0);

                    // Reading Handle creates the window. The handle is both the dictionary key and
                    // the value sent to the player.
                    this.ucVuMeter.Add(uc.Handle, uc);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }

            // Returned in dictionary enumeration order, the same traversal GetVuMetersSize uses
            // for sizes, so handles and sizes line up by position.
            return this.ucVuMeter.Keys.ToArray<IntPtr>();




        }

        /// <summary>
        /// Runs whenever a meter moves. For a control named like vumeter_2, it re-docks the control
        /// and parses 2 from the name. When the table reports that column, the control is detached
        /// and added again at column 2, row 0.
        /// </summary>
        private void uc_LocationChanged(object sender, EventArgs e)
        {
            try
            {

                // `as` yields null for a sender that is not a UserControl.
                UserControl uc = sender as UserControl;

                CLog.Log.AddLog(this.m_LogType, string.Format("[{0}] {1} change  position !!", uc.Handle, uc.Name));

                if (uc != null && uc.Name.Contains("vumeter"))
                {
                    uc.Dock = DockStyle.Fill;

                    // Splits on '_' and takes element 1: "vumeter_5" yields 5. A name without an
                    // underscore throws and ends in the catch below.
                    Int32 uc_column = Convert.ToInt32(uc.Name.Split(new char[] { '_' })[1]);

                    if (this.tlpnl != null && this.tlpnl.GetColumn(uc) == uc_column)
                    {
                        uc.Parent = null; //use for prevent infinit recursivity
                        // The handler is detached around the re-add, so the location change caused
                        // by Controls.Add does not re-enter this method.
                        uc.LocationChanged -= new EventHandler(uc_LocationChanged);
                        this.tlpnl.Controls.Add(uc, uc_column, 0);
                        uc.LocationChanged += new EventHandler(uc_LocationChanged);
                        CLog.Log.AddLog(this.m_LogType, string.Format("[{0}] {1} move to column {2}", uc.Handle, uc.Name, uc_column));
                    }


                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }

        }


        /// <summary>
        /// Collects the current size of every meter in ucVuMeter order, matching the handle array
        /// from CreateVuMetersUC. In the single-panel layout the array is empty.
        /// </summary>
        private Size[] GetVuMetersSize()
        {
            List<Size> retVal = new List<Size>();
            try
            {
                foreach (KeyValuePair<IntPtr, UserControl> pair in this.ucVuMeter)
                {
                    retVal.Add(pair.Value.Size);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }

            return retVal.ToArray();
        }


        /// <summary>
        /// Counts failed connection tries during one run of LinkToRemoteObject; the finally block
        /// resets it to 0.
        /// </summary>
        private byte connection_attempt = 0;
        /// <summary>
        /// Link to software player remote object
        /// </summary>
        private void LinkToRemoteObject()
        {
            try
            {
                // Profiling stays false unless the Settings section holds a Profiling value that
                // Boolean.Parse accepts, such as "true". Any parse error is swallowed.
                bool sp_profiling = false;

                #region Get Profiling
                // If the Settings section is absent, r is null and indexing it throws. The outer
                // catch logs this, and no connection is attempted.
                NameValueCollection r = (NameValueCollection)System.Configuration.ConfigurationSettings.GetConfig("Settings");
                string _profiling = r["Profiling"];
                if (_profiling != null && _profiling != "")
                {
                    try
                    {
                        sp_profiling = Boolean.Parse(_profiling);
                    }
                    catch (Exception)
                    {

                    }
                }
                #endregion Get Profiling

                // Waits 15 s with profiling on and 2 s otherwise before the first connection try,
                // so the new process has time to publish its remote object.
                if (sp_profiling)
                {
                    Thread.Sleep(15000);//temporisation
                }
                else
                {
                    Thread.Sleep(2000);//temporisation
                }


                // Repeats full sweeps of the port range until the proxy is set or three failures
                // have accumulated. Failures are counted per port but checked only between sweeps,
                // so every port in the first sweep is tried. With a one-port range, three sweeps
                // run before giving up.
                while (this.connection_attempt < NBCONNECTIONRETRY && this.m_SPRemoteObject == null)
                {
                    // Offsets run from PortRangeMin up to but excluding PortRangeMax and are added
                    // to Port. With Port 9000, min 0 and max 3, the ports tried are 9000, 9001 and
                    // 9002.
                    for (int cpt = m_SPParameters.PortRangeMin; cpt < m_SPParameters.PortRangeMax; cpt++)
                    {
                        try
                        {
                            //connect to remote object
                            this.m_SPRemoteObject = (SPRemoteObject)RemotingManager.RemotingManager.Instance.GetObject("127.0.0.1", (int)(this.m_SPParameters.Port + cpt), "SoftwarePlayerServer", true, typeof(IpdSPWrapper.SPRemoteObject));

                            // A null proxy is turned into an exception, so it takes the same retry
                            // path as a connection error.
                            if (this.m_SPRemoteObject == null)
                            {
                                throw new Exception(string.Format("[LinkToRemoteObject] m_SPRemoteObject is null. Cannot locate server ?! Try again ({0})", this.connection_attempt));
                            }

                            //send a test message
                            this.m_SPRemoteObject.TestCommunication("Hello World");

                            //send our form size to SP
                            int splitterDistance = (this.splCtn != null) ? this.splCtn.SplitterDistance : 0;
                            // The video size is the wrapper size minus the meter strip: 800 by 450
                            // with a splitter distance of 40 sends 760 by 450.
                            this.m_SPRemoteObject.DoSizeChanged(new Size(this.Size.Width - splitterDistance, this.Size.Height));

                            //send VU Meter size
                            this.m_SPRemoteObject.DoAudioSizeChanged(GetVuMetersSize());

                            // Set after the size messages but before the invalidations. These
                            // calls use the field directly because the SPRemoteObject property
                            // stays null until this flag is true.
                            this.m_IsInitialized = true;
                            //refresh SP
                            this.m_SPRemoteObject.DoAudioInvalidate();
                            this.m_SPRemoteObject.DoInvalidate();

                            CLog.Log.AddLog(this.m_LogType, string.Format("[LinkToRemoteObject] Connection successfull on port : {0}", (this.m_SPParameters.Port + cpt)));
                            // Leaves the port loop; the outer while then ends because the proxy is
                            // set.
                            break;

                        }
                        catch (Exception ex)
                        {
                            // The proxy is cleared on failure so the outer condition sees no
                            // connection, and the attempt count rises before the next port is
                            // tried.
                            CLog.Log.AddError(this.m_LogType, string.Format("[LinkToRemoteObject] error : {0}", ex));
                            this.m_SPRemoteObject = null;
                            this.connection_attempt++;
                            CLog.Log.AddError(this.m_LogType, string.Format("[LinkToRemoteObject] Cannot connect to server on port : {0}. Try again ({1})", (this.m_SPParameters.Port + cpt), this.connection_attempt));
                            continue;
                        }

                    }
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
            finally
            {

                // Runs however the method ends. The counter is reset for a later run, and the
                // static thread reference is cleared, so a wrapper created afterwards finds no
                // link thread to stop.
                this.connection_attempt = 0;
                SPWrapper.s_ThreadLinkToRemoteObject = null;
            }
        }

        #endregion System Machinery

        #region Methods For SP
        /// <summary>
        /// Forwarding pattern shared by the methods in this region. The SPRemoteObject property is
        /// read once for the check and again for the call. Either 0 or the type's default is
        /// returned both when no player is linked and when the call throws, after logging. If the
        /// process exits between the two reads, the second read gives null and the resulting
        /// exception is caught here too.
        /// </summary>
        public uint Open(string _Path)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.Open(_Path);
                }
                return retVal;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Opens a file positioned at _tc. _tcKind tells the player how to read the timecode, and
        /// the result is 0 when not linked.
        /// </summary>
        public uint OpenAtTC(string _path, ulong _tc, uint _tcKind)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.OpenAtTC(_path, _tc, _tcKind);
                }
                return retVal;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Returns the player's result code, or 0 when unlinked or on error, so a 0 alone does not
        /// show that playback paused.
        /// </summary>
        public uint Pause()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.Pause();
                }
                return retVal;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// No state is kept on this side, so calling Play before the link thread finishes simply
        /// returns 0.
        /// </summary>
        public uint Play()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.Play();
                }
                return retVal;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Also the point where player-side events are delivered. After reading the status, it
        /// drains the player's event queue through CheckLatestEvents, so PlaylistElementChanged and
        /// SnapShotDone fire only while someone polls this method, on that caller's thread. With no
        /// player, an empty struct is returned.
        /// </summary>
        public MMEPlayerStatusStruct GetPlayerStatus()
        {
            try
            {
                MMEPlayerStatusStruct retVal = new MMEPlayerStatusStruct();
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetPlayerStatus();
                }

                CheckLatestEvents();

                return retVal;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return (new MMEPlayerStatusStruct());
            }
        }

        /// <summary>
        /// State code from the player, or 0 when unlinked; nothing here caches it.
        /// </summary>
        public uint GetState()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetState();
                }
                return retVal;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Returns nothing; when unlinked the call is skipped without any log entry.
        /// </summary>
        public void Clip_ClearIn()
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.Clip_ClearIn();
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// Counterpart of Clip_ClearIn for the out point, with the same silent skip when unlinked.
        /// </summary>
        public void Clip_ClearOut()
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.Clip_ClearOut();
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// Clip in point as a signed 64-bit timecode in the requested kind; 0 when unlinked.
        /// </summary>
        public Int64 Clip_GetIn(uint _tcKind)
        {
            try
            {
                Int64 retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.Clip_GetIn(_tcKind);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Counterpart of Clip_GetIn for the out point.
        /// </summary>
        public Int64 Clip_GetOut(uint _tcKind)
        {
            try
            {
                Int64 retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.Clip_GetOut(_tcKind);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// _tcin is interpreted by the player according to _tcKind; the result code is 0 when
        /// unlinked or on error.
        /// </summary>
        public uint Clip_SetIn(UInt64 _tcin, uint _tcKind)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.Clip_SetIn(_tcin, _tcKind);
                }

                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// The out point is forwarded unchanged together with its timecode kind.
        /// </summary>
        public uint Clip_SetOut(UInt64 _tcout_excl, uint _tcKind)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.Clip_SetOut(_tcout_excl, _tcKind);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Closes the loaded file in the player; skipped without a link.
        /// </summary>
        public void CloseFile()
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.CloseFile();
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// Returns at once. The shutdown work runs on a new thread with a 10240-byte stack, so the
        /// caller does not wait for the remote call or the kill pauses.
        /// </summary>
        public void Destroy()
        {
            try
            {
                Thread thread = new Thread(new ThreadStart(this.DoDestroy), 1024 * 10);
                thread.Start();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);


            }
        }

        /// <summary>
        /// When linked, the player is asked to destroy itself remotely; otherwise every
        /// SoftwarePlayer process is killed, with a 250 ms pause after each. In both cases the
        /// memory monitor thread is stopped afterwards, so it stops sampling the process being shut
        /// down.
        /// </summary>
        private void DoDestroy()
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.Destroy();
                }
                else
                {
                    foreach (Process process in Process.GetProcessesByName("SoftwarePlayer"))
                    {
                        process.Kill();
                        Thread.Sleep(250);//temporisation
                    }

                }
                CUtil.StopThread(this.m_ThreadLogMemory);
                this.m_ThreadLogMemory = null;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// The conversion is done by the player, so without a link the result is 0 rather than a
        /// computed timecode.
        /// </summary>
        public UInt64 Convertms2TC(double _ms, uint _sys, uint _tcKind)
        {
            try
            {
                UInt64 retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.Convertms2TC(_ms, _sys, _tcKind);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Reverse conversion, also delegated to the player; 0 ms when unlinked.
        /// </summary>
        public double ConvertTC2ms(ulong _tc, uint _sys, uint _tcKind)
        {
            try
            {
                double retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.ConvertTC2ms(_tc, _sys, _tcKind);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Moves to the next cue; result code or 0.
        /// </summary>
        public uint Cue_GotoNext()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.Cue_GotoNext();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Moves to the previous cue; result code or 0.
        /// </summary>
        public uint Cue_GotoPrevious()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.Cue_GotoPrevious();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Inserts a cue at _tc, read according to _tcKind.
        /// </summary>
        public uint Cue_Insert(ulong _tc, uint _tcKind)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.Cue_Insert(_tc, _tcKind);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Removes the cue at _tc, read according to _tcKind.
        /// </summary>
        public uint Cue_Remove(ulong _tc, uint _tcKind)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.Cue_Remove(_tc, _tcKind);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Packs the timecode struct into a 64-bit value using the player's code; 0 when unlinked.
        /// </summary>
        public ulong FromTimecodeStructToUINT64(MMEPlayerTimeCode _mmepTC)
        {
            try
            {
                ulong retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.FromTimecodeStructToUINT64(_mmepTC);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// When unlinked, _retStruct is left exactly as the caller passed it and 0 is returned.
        /// </summary>
        public Int32 FromUINT64ToTimecodeStruct(ulong _tc, ref MMEPlayerTimeCode _retStruct)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.FromUINT64ToTimecodeStruct(_tc, ref _retStruct);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// The speed is passed as given; no range is checked on this side.
        /// </summary>
        public uint FastForward(float _speed)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.FastForward(_speed);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Mirror of FastForward, with the speed passed unchanged.
        /// </summary>
        public uint FastRewind(float _speed)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.FastRewind(_speed);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Unlike its neighbours it has no try/catch, so an exception from the property or the
        /// remote call reaches the caller instead of being logged.
        /// </summary>
        public UInt32 FetchtoTimeCode(ulong _tc, uint _tcKind)
        {
            uint retVal = 0;
            if (this.SPRemoteObject != null)
            {
                retVal = this.SPRemoteObject.FetchtoTimeCode(_tc, _tcKind);
            }

            return retVal;
        }

        /// <summary>
        /// Anchor point in the requested timecode kind; 0 when unlinked.
        /// </summary>
        public UInt64 GetAnchorPoint(uint tcKind)
        {
            try
            {
                UInt64 retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetAnchorPoint(tcKind);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Current output channel selection reported by the player.
        /// </summary>
        public uint GetAudioOutputChannel()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetAudioOutputChannel();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// The buffer and its declared size go to the player as given; the result is 0 when
        /// unlinked.
        /// </summary>
        public uint GetAudioOutputChannelConfig(byte[] _config_audio, uint bufferSize)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetAudioOutputChannelConfig(_config_audio, bufferSize);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Returns an empty string rather than null when unlinked or on error.
        /// </summary>
        public String GetAudioOutputChannelStr()
        {
            try
            {
                String retVal = "";
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetAudioOutputChannelStr();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return "";
            }
        }

        /// <summary>
        /// When unlinked, _value is left as passed and false is returned, so a false result means
        /// _value may still hold the caller's own input.
        /// </summary>
        public bool GetConfig(string _name, ref string _value)
        {
            try
            {
                bool retVal = false;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetConfig(_name, ref _value);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Returns 0.0 when unlinked or on error, not a frame rate.
        /// </summary>
        public double GetDisplayFrameRate()
        {
            try
            {
                double retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetDisplayFrameRate();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Counter read from the player; ResetFreezeFrameCounter sets it back through the same
        /// link.
        /// </summary>
        public uint GetFreezeFrameCounter()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetFreezeFrameCounter();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Gain is read as Int64 while SetGain takes an int; 0 when unlinked.
        /// </summary>
        public Int64 GetGain()
        {
            try
            {
                Int64 retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetGain();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// The value is passed through without range checks and skipped when unlinked.
        /// </summary>
        public void SetGain(int gainDb)
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.SetGain(gainDb);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// Both ref values keep the caller's contents when unlinked, and false is returned.
        /// </summary>
        public bool GetLastPerformanceMeasure(ref double _duration, ref string _name)
        {
            try
            {
                bool retVal = false;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetLastPerformanceMeasure(ref _duration, ref _name);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Offset timecode reported by the player; SetOffsetTC writes it.
        /// </summary>
        public uint GetOffsetTC()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetOffsetTC();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }


        /// <summary>
        /// Get the mediaplayer ptr
        /// </summary>
        /// <returns>ptr</returns>
        public IntPtr GetPlayerPtr()
        {
            // Returns IntPtr.Zero when unlinked or on error; otherwise the pointer value is the
            // one reported by the player process.
            try
            {
                IntPtr retVal = IntPtr.Zero;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetPlayerPtr();
                }
                return retVal;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Player type code, or 0 when unlinked.
        /// </summary>
        public uint GetPlayerType()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetPlayerType();
                }
                return retVal;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// _versionString is left unchanged when unlinked, with no other signal of failure.
        /// </summary>
        public void GetPlayerVersion(ref string _versionString)
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.GetPlayerVersion(ref _versionString);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// _tcPos selects which timecode is wanted and _tcKind its format.
        /// </summary>
        public Int64 GetTimeCode(uint _tcPos, uint _tcKind)
        {
            try
            {
                Int64 retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetTimeCode(_tcPos, _tcKind);
                }
                return retVal;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Current timecode kind, or 0 when unlinked.
        /// </summary>
        public uint GetTimeCodeKind()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetTimeCodeKind();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Aspect ratio code, or 0 when unlinked.
        /// </summary>
        public uint GetVideoAspectRatio()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetVideoAspectRatio();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Video system code, or 0 when unlinked; the conversion methods take such a value as _sys.
        /// </summary>
        public uint GetVideoSystem()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GetVideoSystem();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Jumps to the end of the media; result code or 0.
        /// </summary>
        public uint GotoEnd()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GotoEnd();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// _nbField is forwarded unchanged to the player.
        /// </summary>
        public uint GoToRemainingTime(ulong _nbField)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GoToRemainingTime(_nbField);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }

        }

        /// <summary>
        /// Jumps to the start of the media; result code or 0.
        /// </summary>
        public uint GotoStart()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GotoStart();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }

        }

        /// <summary>
        /// _tc is read according to _tcKind by the player.
        /// </summary>
        public uint GotoTimeCode(ulong _tc, uint _tcKind)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.GotoTimeCode(_tc, _tcKind);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }

        }

        /// <summary>
        /// Advances by _step frames; result code or 0.
        /// </summary>
        public uint NextFrame(uint _step)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.NextFrame(_step);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }

        }


        /// <summary>
        /// Empties the player's playlist; no result is returned.
        /// </summary>
        public void PL_ClearPlaylist()
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.PL_ClearPlaylist();
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// Fetch inside the playlist element chosen by guid.
        /// </summary>
        public Int32 PL_FetchtoTimeCode(string guid, ulong tc, uint tcKind)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_FetchtoTimeCode(guid, tc, tcKind);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Total playlist duration from the player, or 0 when unlinked.
        /// </summary>
        public Double PL_GetDuration()
        {
            try
            {
                double retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_GetDuration();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// pEDL_ElemStruct is untouched when unlinked, and 0 is returned.
        /// </summary>
        public Int32 PL_GetElement(string guid, ref EDL_Elem pEDL_ElemStruct)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_GetElement(guid, ref pEDL_ElemStruct);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// The effect array and its count are passed as given.
        /// </summary>
        public Int32 PL_GetElementEffects(String guid, MMEPlayerEffectStruct[] pEffectStructs, uint nbEffects)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_GetElementEffects(guid, pEffectStructs, nbEffects);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Number of effects on the element, or 0 when unlinked.
        /// </summary>
        public Int32 PL_GetElementNbEffects(string guid)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_GetElementNbEffects(guid);
                }
                return retVal;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Guid strings come back as "" when unlinked or on error, never null from this side.
        /// </summary>
        public String PL_GetFirstElementGuid()
        {
            try
            {
                string retVal = "";
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_GetFirstElementGuid();
                }
                return retVal;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return "";
            }
        }

        /// <summary>
        /// Same empty-string fallback as PL_GetFirstElementGuid.
        /// </summary>
        public String PL_GetLastElementGuid()
        {
            try
            {
                string retVal = "";
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_GetLastElementGuid();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return "";
            }
        }

        /// <summary>
        /// Element count, or 0 when unlinked, which looks the same as an empty playlist.
        /// </summary>
        public Int32 PL_GetNbElements()
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_GetNbElements();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Same empty-string fallback as the other guid getters.
        /// </summary>
        public String PL_GetNextElementGuid()
        {
            try
            {
                string retVal = "";
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_GetNextElementGuid();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return "";
            }
        }

        /// <summary>
        /// Same empty-string fallback as the other guid getters.
        /// </summary>
        public String PL_GetPreviousElementGuid()
        {
            try
            {
                string retVal = "";
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_GetPreviousElementGuid();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return "";
            }
        }

        /// <summary>
        /// Moves to the end of the element named by guid.
        /// </summary>
        public Int32 PL_GotoEnd(string guid)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_GotoEnd(guid);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Moves to the start of the element named by guid.
        /// </summary>
        public Int32 PL_GotoStart(string guid)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_GotoStart(guid);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Moves to tc inside the element named by guid, read according to tcKind.
        /// </summary>
        public Int32 PL_GotoTimeCode(string guid, ulong tc, uint tcKind)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_GotoTimeCode(guid, tc, tcKind);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// The element and guid are forwarded together; the player decides placement.
        /// </summary>
        public Int32 PL_InsertElement(EDL_Elem pEDL_ElemStruct, String guid)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_InsertElement(pEDL_ElemStruct, guid);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Both guids and the after flag are forwarded unchanged.
        /// </summary>
        public Int32 PL_MoveElement(string fromIDGuid, string toIDGuid, Boolean after)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_MoveElement(fromIDGuid, toIDGuid, after);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// The distance is passed through as given.
        /// </summary>
        public Int32 PL_NextElement(int nextDistance)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_NextElement(nextDistance);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// The distance is passed through as given.
        /// </summary>
        public Int32 PL_PreviousElement(int previousDistance)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_PreviousElement(previousDistance);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }

        }

        /// <summary>
        /// bBack is forwarded unchanged with the element.
        /// </summary>
        public Int32 PL_PushElement(EDL_Elem pEDL_ElemStruct, Boolean bBack)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_PushElement(pEDL_ElemStruct, bBack);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }

        }

        /// <summary>
        /// Removes the element named by guid; result or 0.
        /// </summary>
        public Int32 PL_RemoveElement(string guid)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_RemoveElement(guid);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }

        }

        /// <summary>
        /// The skip count is forwarded unchanged.
        /// </summary>
        public Int32 PL_SkipNextElement(Int32 nextSkips)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_SkipNextElement(nextSkips);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }

        }

        /// <summary>
        /// The skip count is forwarded unchanged.
        /// </summary>
        public Int32 PL_SkipPreviousElement(Int32 previousSkips)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_SkipPreviousElement(previousSkips);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }

        }

        /// <summary>
        /// Sends the whole EDL as one XML string. There is no result, so errors show only in the
        /// log.
        /// </summary>
        public void PL_UpdateEdl(String xml)
        {
            try
            {

                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.PL_UpdateEdl(xml);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// Replaces the element named by guid with the given struct.
        /// </summary>
        public Int32 PL_UpdateElement(EDL_Elem pEDL_ElemStruct, String guid)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_UpdateElement(pEDL_ElemStruct, guid);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// sys is forwarded as the fourth argument together with the effect array and count.
        /// </summary>
        public Int32 PL_UpdateElementEffects(MMEPlayerEffectStruct[] pEffectStructs, uint nbEffects, string guid, uint sys)
        {
            try
            {
                int retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PL_UpdateElementEffects(pEffectStructs, nbEffects, guid, sys);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Steps back _step frames; result code or 0.
        /// </summary>
        public uint PreviousFrame(uint _step)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.PreviousFrame(_step);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Resets the counter read by GetFreezeFrameCounter.
        /// </summary>
        public void ResetFreezeFrameCounter()
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.ResetFreezeFrameCounter();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// Starts reverse playback; result code or 0.
        /// </summary>
        public uint ReversePlay()
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.ReversePlay();
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Unlike Destroy, this runs on the caller's thread, and it neither kills processes nor
        /// stops the memory monitor.
        /// </summary>
        public void SelfDelete()
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.SelfDelete();
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// Sets the value GetAnchorPoint later reads.
        /// </summary>
        public void SetAnchorPoint(UInt64 tc, uint tcKind)
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.SetAnchorPoint(tc, tcKind);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// Forwarded unchanged; skipped when unlinked.
        /// </summary>
        public void SetAudioOutputChannel(uint _stereo_nb)
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.SetAudioOutputChannel(_stereo_nb);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// The configuration bytes are forwarded unchanged.
        /// </summary>
        public void SetAudioOutputChannelConfig(byte[] _config_audio)
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.SetAudioOutputChannelConfig(_config_audio);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// String form of the channel configuration read by GetAudioOutputChannelStr.
        /// </summary>
        public void SetAudioOutputChannelStr(String _config_audio)
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.SetAudioOutputChannelStr(_config_audio);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }


        /// <summary>
        /// Link structure with UserControl
        /// </summary>
        /// <param name="pMMEVUAudio">Ptr on UserControls</param>
        public void SetAuVuMetersPtr(MMEVUAudio pMMEVUAudio)
        {
            // The structure is forwarded to the player in one remote call.
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.SetAuVuMetersPtr(pMMEVUAudio);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// Returns false both when the player rejects the setting and when no player is linked.
        /// </summary>
        public bool SetConfig(string _name, string _value)
        {
            try
            {
                bool retVal = false;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.SetConfig(_name, _value);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Sets the in point and the exclusive out point in one call.
        /// </summary>
        public uint SetLimits(ulong _tcin, ulong _tcout_excl, uint _tcKind)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.SetLimits(_tcin, _tcout_excl, _tcKind);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Forwarded unchanged; GetOffsetTC reads it back.
        /// </summary>
        public void SetOffsetTC(uint _tc)
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.SetOffsetTC(_tc);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// The flag is forwarded unchanged.
        /// </summary>
        public void SetSMEnable(bool enable)
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.SetSMEnable(enable);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// Returns the player's result code, or 0 when unlinked.
        /// </summary>
        public uint SetTimeCodeKind(uint _tcKind)
        {
            try
            {
                uint retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.SetTimeCodeKind(_tcKind);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }

        /// <summary>
        /// Forwarded unchanged; GetVideoAspectRatio reads it back.
        /// </summary>
        public void SetVideoAspectRatio(uint _videoAspectRatio)
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.SetVideoAspectRatio(_videoAspectRatio);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// The priority value is forwarded unchanged.
        /// </summary>
        public void SetXTPriority(uint _priority)
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    this.SPRemoteObject.SetXTPriority(_priority);
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// Returns the immediate result of the call. SnapShotDone events arrive separately, through
        /// GetPlayerStatus polling.
        /// </summary>
        public Int64 SnapShotToFile(String filename)
        {
            try
            {
                Int64 retVal = 0;
                if (this.SPRemoteObject != null)
                {
                    retVal = this.SPRemoteObject.SnapShotToFile(filename);
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return 0;
            }
        }
        #endregion Methods For SP

        /// <summary>
        /// Splitter distance that ShowVuMeters restores; set by the constructor and by
        /// HideVuMeters.
        /// </summary>
        private int lastSplitterDistance = 0;
        /// <summary>
        /// Does nothing in the single-panel layout. Restoring the distance resizes Panel2, and that
        /// change reaches the player through the resize handler.
        /// </summary>
        public void ShowVuMeters()
        {
            try
            {
                if (this.splCtn != null)
                {
                    this.splCtn.SplitterDistance = this.lastSplitterDistance;
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// Saves the current distance and collapses Panel1 to 0, which Panel1MinSize 0 allows. Two
        /// hides in a row save 0, so the next show leaves the meters hidden.
        /// </summary>
        public void HideVuMeters()
        {
            try
            {
                if (this.splCtn != null)
                {
                    this.lastSplitterDistance = this.splCtn.SplitterDistance;
                    this.splCtn.SplitterDistance = 0;
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);

            }
        }

        /// <summary>
        /// True only when there is a splitter whose distance is not 0; always false in the
        /// single-panel layout.
        /// </summary>
        public bool IsVuMetersShowed()
        {
            try
            {
                bool retVal = false;
                if (this.splCtn != null)
                {
                    if (this.splCtn.SplitterDistance == 0)
                    {
                        retVal = false;
                    }
                    else
                    {
                        retVal = true;
                    }
                }
                else
                {
                    retVal = false;
                }
                return retVal;

            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
                return false;
            }
        }
        #region Events


        /// <summary>
        /// position changed : send new position to SP
        /// </summary>
        private void SPWrapper_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    // The wrapper's own Location is boxed and handed to the player's
                    // DoWindowsPosChanged on a new thread, even in the split layout where the
                    // event comes from Panel2.
                    new Thread(new ParameterizedThreadStart(this.SPRemoteObject.DoWindowsPosChanged), 1024 * 10).Start(this.Location);

                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);

            }

        }

        /// <summary>
        /// size changed : send new size to SP
        /// </summary>
        private void SPWrapper_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Allows only one resize thread at a time. Events that arrive while one is pending
                // are dropped, and the pending thread reads the size only after its delay.
                if (this.SPRemoteObject != null && this.m_ThreadSizeChanged == null)
                {
                    this.m_ThreadSizeChanged = new Thread(new ThreadStart(DoSizeChanged), 1024 * 10);
                    this.m_ThreadSizeChanged.Start();
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);

            }

        }

        /// <summary>
        /// Sleeps 125 ms so a burst of resize events can settle, then sends the video size (wrapper
        /// width minus splitter distance) and the meter sizes. The finally block clears
        /// m_ThreadSizeChanged even on failure, so the next resize event can start a thread. A
        /// change made after the size is read but before that clear is not sent.
        /// </summary>
        private void DoSizeChanged()
        {
            try
            {
                Thread.Sleep(125);//temporize important
                if (this.SPRemoteObject != null)
                {
                    int splitterDistance = (this.splCtn != null) ? this.splCtn.SplitterDistance : 0;
                    this.SPRemoteObject.DoSizeChanged(new Size(this.Size.Width - splitterDistance, this.Size.Height));
                    this.SPRemoteObject.DoAudioSizeChanged(GetVuMetersSize());
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);

            }
            finally
            {
                this.m_ThreadSizeChanged = null;
            }
        }

        /// <summary>
        /// Sends only the video size after the same 125 ms delay, and clears m_ThreadSizeChanged in
        /// its finally block.
        /// </summary>
        private void DoVideoSizeChanged()
        {
            try
            {
                Thread.Sleep(125);//temporize important
                if (this.SPRemoteObject != null)
                {
                    int splitterDistance = (this.splCtn != null) ? this.splCtn.SplitterDistance : 0;
                    this.SPRemoteObject.DoSizeChanged(new Size(this.Size.Width - splitterDistance, this.Size.Height));
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);

            }
            finally
            {
                this.m_ThreadSizeChanged = null;
            }
        }

        /// <summary>
        /// Waits 125 ms and then runs DoSizeChanged, which waits another 125 ms. The sizes
        /// therefore go out about 250 ms after the call, and both finally blocks clear
        /// m_ThreadSizeChanged.
        /// </summary>
        private void DoAudioSizeChanged()
        {
            try
            {
                Thread.Sleep(125);//temporize important
                if (this.SPRemoteObject != null)
                {
                    DoSizeChanged();
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);

            }
            finally
            {
                this.m_ThreadSizeChanged = null;
            }
        }



        /// <summary>
        /// A click on the player panel is catched
        /// </summary>
        /// Alt + Shift + left click toggles the debug screen
        private void SPWrapper_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Needs the left button with both Alt and Shift held. Control.ModifierKeys reads
                // the keyboard state when the handler runs, not when the click happened.
                if (((e.Button & MouseButtons.Left) == MouseButtons.Left) && (((Control.ModifierKeys & Keys.Alt) == Keys.Alt)) && (((Control.ModifierKeys & Keys.Shift) == Keys.Shift)))
                {
                    if (this.SPRemoteObject != null)
                    {
                        // The toggle runs on a new thread so the click handler does not wait for
                        // the remote call.
                        new Thread(new ThreadStart(this.SPRemoteObject.DoToggleDebugScreen), 1024 * 10).Start();
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Subscribed in both layouts but has an empty body; redraw requests to the player go
        /// through the Paint handler.
        /// </summary>
        private void SPWrapper_Invalidated(object sender, InvalidateEventArgs e)
        {

        }

        /// <summary>
        /// Each paint starts a new thread that asks the player to redraw. The handler draws nothing
        /// itself, so every repaint of the host surface is followed by a player redraw.
        /// </summary>
        private void SPWrapper_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (this.SPRemoteObject != null)
                {
                    new Thread(new ThreadStart(this.SPRemoteObject.DoInvalidate), 1024 * 10).Start();
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }

        }




        /// <summary>
        /// Fetches the events queued by the player and dispatches them in list order: playlist
        /// changes to PlaylistElementChanged handlers, snapshot completions to SnapShotDone, and
        /// other types are ignored. Handlers run synchronously on the caller's thread. An exception
        /// from one handler ends the loop, so later events in that batch are not dispatched.
        /// </summary>
        private void CheckLatestEvents()
        {
            try
            {
                // The proxy property is read again rather than reusing the status call's proxy. If
                // the player dies between the status call and this one, this call gets null and no
                // events are read.
                SPRemoteObject remote = this.SPRemoteObject;
                if (remote == null)
                {
                    return;
                }
                List<SPRemoteEvents> eventArray = remote.GetLatestEvents();
                for (int cpt = 0; cpt < eventArray.Count; cpt++)
                {
                    switch (eventArray[cpt].EventType)
                    {
                        case EventType.PlaylistElementChanged:
                            {
                                if (this.d != null)
                                {
                                    // Each event is cast to its concrete class according to its
                                    // EventType before its fields are read.
                                    d(((SPRemoteEvent_PlaylistElementChanged)eventArray[cpt]).currElemGuid,
                                       ((SPRemoteEvent_PlaylistElementChanged)eventArray[cpt]).nextElemGuid,
                                       ((SPRemoteEvent_PlaylistElementChanged)eventArray[cpt]).currMediaGuid);
                                }
                            }
                            break;
                        case EventType.SnapShotDone:
                            {
                                if (this.f != null)
                                {
                                    f(((SPRemoteEvent_SnapShotDone)eventArray[cpt]).retVal);
                                }
                            }
                            break;
                        default:
                            break;
                    }

                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// Runs on its own thread. It reads the memory limit once, then every ten seconds samples
        /// the player process, kills it when its private bytes exceed the limit, and logs a line
        /// only when something has changed noticeably. The loop has no exit condition and ends only
        /// when an exception leaves it, which is then logged.
        /// </summary>
        private void LogMemory()
        {
            //Local variables
            #region Local variables
            Int64 physicalMemory = 0;
            // The "Before" values hold the last logged sample, not the previous one, so slow drift
            // is logged once it adds up past a threshold.
            Int64 physicalMemoryBefore = 0;
            Int32 handleCount = 0;
            Int32 handleCountBefore = 0;
            Int64 VirtualMemory = 0;
            Int64 VirtualMemoryBefore = 0;
            // The default limit is 1073741824 bytes, which is 2^30 or 1 GiB.
            Int64 VirtualMemoryMaxGetConfig = 1073741824L;
            Boolean reponding = true;
            Boolean reponding_before = true;
            Boolean running = true;
            Boolean running_before = true;
            String additional_info = "";
            Process process = null;
            #endregion Local variables
            //Get information to stop sp with
            try
            {
                //Get maxvirtualmemory
                #region Get maxvirtualmemory
                NameValueCollection appsettings = (NameValueCollection)System.Configuration.ConfigurationSettings.GetConfig("Settings");
                string _VMMax = appsettings["VMMaxBeforeRestartInBytes"];
                if (_VMMax != null && _VMMax != "")
                {
                    try
                    {
                        // TryParse writes 0 to the output on failure, so the default is put back.
                        // A configured value of 0 parses successfully and turns the kill check
                        // off.
                        if (!Int64.TryParse(_VMMax, out VirtualMemoryMaxGetConfig))
                        {
                            VirtualMemoryMaxGetConfig = 1073741824L;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                #endregion Get maxvirtualmemory
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(this.m_LogType, ex);
            }
            try
            {
                while (true)
                {
                    additional_info = "";
                    //Update process
                    #region Update process
                    process = null;
                    // With several SoftwarePlayer processes running, the last one enumerated is
                    // the one sampled for memory and handles.
                    foreach (Process spprocess in Process.GetProcessesByName("SoftwarePlayer"))
                    {
                        process = spprocess;
                    }
                    #endregion Update process
                    //Check if mediaplayer exits
                    #region Check if mediaplayer exits
                    if (this.m_SoftwarePlayerProcess != null)
                    {
                        // Responding and exit state come from the process started by the
                        // constructor, while the memory figures come from the process found by
                        // name.
                        reponding = this.m_SoftwarePlayerProcess.Responding;
                        if (this.m_SoftwarePlayerProcess.HasExited)
                        {
                            running = false;
                            // The exit time is appended to the next logged line.
                            additional_info = " - Exited at " + m_SoftwarePlayerProcess.ExitTime.ToLongDateString() + " " + m_SoftwarePlayerProcess.ExitTime.ToLongTimeString();
                        }
                        else
                        {
                            running = true;
                        }
                    }
                    else
                    {
                        running = false;
                    }
                    #endregion Check if mediaplayer exits
                    //update physical and virtual memory
                    #region  Update physical and virtual memory
                    if (process != null)
                    {
                        handleCount = process.HandleCount;
                        physicalMemory = process.WorkingSet64;
                        VirtualMemory = process.PrivateMemorySize64;
                    }
                    else
                    {
                        // With no process found, private memory reads as 0, while working set and
                        // handle count keep their last values.
                        VirtualMemory = 0;
                    }
                    #endregion  Update physical and virtual memory
                    // Kill the sp if above limits
                    if (VirtualMemory > VirtualMemoryMaxGetConfig && VirtualMemoryMaxGetConfig != 0)
                    {
                        // Logs the size in kilobytes (bytes divided by 1024), then kills every
                        // SoftwarePlayer process 250 ms apart. The next read of SPRemoteObject
                        // sees the exit and raises SPHasDumped if the player had been reached.
                        CLog.Log.AddCritical(m_LogType, "Kill SP Because Virtual Memory is " + (VirtualMemory / 1024).ToString() + " ko");
                        foreach (Process process2 in Process.GetProcessesByName("SoftwarePlayer"))
                        {
                            process2.Kill();
                            Thread.Sleep(250);
                        }
                    }
                    //Log informattion
                    #region Log information
                    if (Math.Abs(physicalMemoryBefore - physicalMemory) > (1000 / 4) * 1024 || Math.Abs(VirtualMemoryBefore - VirtualMemory) > (1000 / 4) * 1024 || Math.Abs(handleCount - handleCountBefore) > 5 || reponding_before != reponding || running_before != running)
                    {
                        // Logs when working set or private bytes move more than (1000/4)*1024 =
                        // 256000 bytes from the last logged value, when the handle count changes
                        // by more than 5, or when responding or running flips. A working set going
                        // from 100,000,000 to 100,200,000 is not logged; one reaching 100,300,000
                        // is.
                        CLog.Log.AddLog(m_LogType, " Physical Memory : " + (physicalMemory / 1024).ToString() + " ko -  Virtual Memory : " + (VirtualMemory / 1024).ToString() + " ko -  Handle Count : " + handleCount + " -  Reponding : " + reponding + " -  Running : " + running + additional_info);
                        // Baselines are updated only when a line is written, which keeps the
                        // comparison against the last logged state.
                        handleCountBefore = handleCount;
                        physicalMemoryBefore = physicalMemory;
                        VirtualMemoryBefore = VirtualMemory;
                        reponding_before = reponding;
                        running_before = running;
                    }
                    #endregion Log information
                    // This interval also bounds how late the memory kill can react: up to ten
                    // seconds after the limit is crossed.
                    Thread.Sleep(10000);//must stay at 10 seconds
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Events

        /// <summary>
        /// Names the control "SPWrapper" inside a suspended layout block.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "SPWrapper";
            this.ResumeLayout(false);
        }
    }
}
