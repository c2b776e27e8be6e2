/*
 * Shows which recorder or player channel is assigned to one remote function key and lets the user
 * change that assignment. The context menu is rebuilt each time it opens from the recorder and
 * player storages. A choice made there goes to tsi_Click, which first updates the owning CRemoteB
 * and then calls AssociateRecChannel, AssociatePlayerChannel or DeAssociateChannel. Those methods
 * keep the assignment in m_currentChannel, set the status polling registration and call
 * DisplayChannelType, which draws the channel's PGM/PRV, fill/key or gang role and lists its
 * linked channels in the grid. Channel-update notifications from two static event sources redraw
 * the control when they match m_currentChannel, and MyRemoteB and MyRemoteKey must be set before
 * the menu or a double-click is used.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RemoteBInterface;
using StatusPollingII;
using ChannelManager;
using Log;
using LorviDor;
using IpdConnection;
using IpdDataObject;
using RemoteController;
using UserManager;
using RecorderControler;
using PlayerControler;
using RenlaNix;
using CAVSP;
using static LorviDor.IpdImages;


namespace RemoteManager.RemoteB.IHM
{
    public partial class RemoteBChannelConfig: UserControl
    {
        /// <summary>
        /// Objects
        /// </summary>
        #region ObjectDeclaration

        // Public
        public struct ImageIndex
        {
            /// <summary>
            /// Each constant is the position of an image in m_imageList, so it must follow the
            /// order of the Add calls in the constructor; for example Pgm = 3 selects the fourth
            /// image added there.
            /// </summary>
            public const Int32 Gang = 0;
            public const Int32 Fill = 1;
            public const Int32 Key = 2;
            public const Int32 Pgm = 3;
            public const Int32 Preview = 4;
            public const Int32 Rec = 5;
            public const Int32 Play = 6;
        }
        /// <summary>
        /// Positions in m_imageListRecPlay, the image list given to ipdLabelRecorderName; Rec = 0
        /// and Play = 1 follow the two Add calls in the constructor.
        /// </summary>
        public struct ImageIndexRecPlay
        {
            public const Int32 Rec = 0;
            public const Int32 Play = 1;
        }

        // Private
        private const Int32 m_LogType = 132;
        /// <summary>
        /// The owner that records which channel m_RemoteKey is assigned to; it is read by
        /// RefreshContextMenu, tsi_Click and the double-click handler, which throw and log if it
        /// was never set through MyRemoteB.
        /// </summary>
        private CRemoteB m_RemoteB;
        private RemoteKey m_RemoteKey;
        /// <summary>
        /// The assigned channel: null when unassigned, otherwise a SourceItem for a recorder
        /// channel or a PlayerItem for a player; a PlayerItem whose LsmSerialNum is Int32.MaxValue
        /// stands for the software player.
        /// </summary>
        private Object m_currentChannel;
        /// <summary>
        /// Created only at run time in the constructor; each Associate and DeAssociate method
        /// unregisters all rec and play channels first, so at most the one current channel is
        /// registered for polling.
        /// </summary>
        private StatusPollingII.StatusPollingClient m_StatusPolling = null;
        private IpdConnection.IpdConnection m_ipdconnection = null;
        /// <summary>
        /// Role icons shown in pboxType and in the grid cells, addressed through ImageIndex.
        /// </summary>
        private ImageList m_imageList;
        /// <summary>
        /// Two-icon list used only by the name label, addressed through ImageIndexRecPlay.
        /// </summary>
        private ImageList m_imageListRecPlay;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        #region Constructor
        public RemoteBChannelConfig()
        {
            // The designer controls must exist before the runtime setup below touches dgvChannel,
            // ipdLabelRecorderName and pictureBox1.
            InitializeComponent();

            try
            {
                // The connection, polling client, colours, image lists and initial visuals are set
                // up only outside design mode, while the three event subscriptions after this
                // block run in either case.
                if (DesignMode == false)
                {
                    m_ipdconnection = new IpdConnection.IpdConnection(m_LogType);
                    // The polling client is built on the connection's pAVSP, which is why Dispose
                    // unregisters the polling channels before it disposes the connection.
                    m_StatusPolling = new StatusPollingII.StatusPollingClient(m_ipdconnection.pAVSP, false);
                    ChangeColors();

                    if (m_imageList == null)
                    {
                        m_imageList = new ImageList();
                        // An ImageList stores every image at its ImageSize, so the 24, 16, 32 and
                        // 18 pixel sources added below all end up at 20x20.
                        m_imageList.ImageSize = new System.Drawing.Size(20, 20);
                        m_imageList.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageList.TransparentColor = Color.Transparent;
                        m_imageList.Images.Add(IpdImages.ipdImage.ImageList24x24.Images[3]);        // Gang
                        m_imageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[278]);      // Fill
                        m_imageList.Images.Add(IpdImages.ipdImage.ImageList16x16.Images[279]);      // Key
                        m_imageList.Images.Add(IpdImages.ipdImage.ImageList32x32.Images[91]);       // Pgm                                                              //Pgm
                        m_imageList.Images.Add(IpdImages.ipdImage.ImageList32x32.Images[92]);       // Preview
                        m_imageList.Images.Add(IpdImages.ipdImage.ImageList18x18.Images[22]);       // Rec
                        m_imageList.Images.Add(IpdImages.ipdImage.ImageList18x18.Images[16]);       // Play
                    }

                    if (m_imageListRecPlay == null)
                    {
                        m_imageListRecPlay = new ImageList();
                        m_imageListRecPlay.ImageSize = new System.Drawing.Size(18, 18);
                        m_imageListRecPlay.ColorDepth = ColorDepth.Depth32Bit;
                        m_imageListRecPlay.TransparentColor = Color.Transparent;
                        m_imageListRecPlay.Images.Add(IpdImages.ipdImage.ImageList18x18.Images[22]);       // Rec
                        m_imageListRecPlay.Images.Add(IpdImages.ipdImage.ImageList18x18.Images[16]);       // Play
                    }

                    // All four grid columns start hidden; DisplayChannelType shows again only the
                    // columns it fills for the current channel.
                    dgvChannel.Columns[0].Visible = false;
                    dgvChannel.Columns[1].Visible = false;
                    dgvChannel.Columns[2].Visible = false;
                    dgvChannel.Columns[3].Visible = false;

                    // The menu is attached to the whole control, and its Opening event rebuilds
                    // the items each time through RefreshContextMenu.
                    ContextMenuStrip = contextMenuStripRecorderName;
                    ipdLabelRecorderName.MyImageList = m_imageListRecPlay;
                    // An IndexImage of -1 is the value used for the unassigned state, the same
                    // value DeAssociateChannel and the no-permission branches set.
                    ipdLabelRecorderName.IndexImage = -1;
                    ipdLabelRecorderName.LabelForeColor = Color.Black;
                    pictureBox1.Image = IpdImages.ipdImage.ImageList32x32.Images[182];
                }

                // Both event sources are static, so they keep a reference to this control until
                // Dispose removes these handlers; without that the control would keep receiving
                // and handling updates after it is gone.
                ChannelManager.CChannelManager.ChannelManager.ChannelUpdated += new ChannelManager.CChannelManager.ChannelUpdatedHandler(ChannelManager_ChannelUpdated);
                IpClientChannelNotify.Event_DataReceived += new EventHandler(Event_IpClientChannelNotify);
                Disposed += new EventHandler(RemoteBChannelConfig_Disposed);
            }
            catch (Exception ex)
            {
                // A failure here is logged and the control is left with whatever fields were
                // assigned before the exception.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Routes the standard Disposed event to the public Dispose so the polling registrations
        /// and static handlers are released when the container disposes the control.
        /// </summary>
        private void RemoteBChannelConfig_Disposed(Object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Called explicitly, and also from the Disposed event raised by the standard disposal
        /// path.
        /// </summary>
        public void Dispose()
        {
            // Polling channels are unregistered before the connection the polling client was built
            // on is disposed, and the static handlers are removed last; each removal uses a new
            // delegate, which C# matches by target and method.
            try
            {
                m_StatusPolling.UnregisterAllRecChannel();
                m_StatusPolling.UnregisterAllPlayChannel();
                if (m_ipdconnection != null)
                {
                    m_ipdconnection.Dispose();
                }
                m_ipdconnection = null;
                ChannelManager.CChannelManager.ChannelManager.ChannelUpdated -= new ChannelManager.CChannelManager.ChannelUpdatedHandler(ChannelManager_ChannelUpdated);
                IpClientChannelNotify.Event_DataReceived -= new EventHandler(Event_IpClientChannelNotify);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ChangeColors()
        {
            try
            {
                // Colours come from a shared helper that is given the whole control; it is also
                // called once from the constructor.
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Access
        /// </summary>
        #region Access
        /// <summary>
        /// To set the FKey text to display
        /// </summary>
        public string FKtext
        {
            // Write-only; setting the text also restores the gold colour, whatever colour the
            // label had before.
            set { lbFKey.Text = value; lbFKey.ForeColor = Color.Gold; }
        }
        /// <summary>
        /// To set the Remote Key
        /// </summary>
        public RemoteKey MyRemoteKey
        {
            set
            {
                // Write-only; the key is passed back to m_RemoteB on every assignment or
                // unassignment made from this control.
                m_RemoteKey = value;
            }
        }
        /// <summary>
        /// To set the Remote Object
        /// </summary>
        public CRemoteB MyRemoteB
        {
            set
            {
                // Write-only; must be set before the context menu opens or a double-click occurs,
                // since both call into this object.
                m_RemoteB = value;
            }
        }
        #endregion

        /// <summary>
        /// Gestion Events
        /// </summary>
        #region GestionEvents
        /// <summary>
        /// To receive Rec or Play Status changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_IpClientChannelNotify(Object sender, EventArgs e)
        {
            // The command code is compared with its top bit cleared by & 0x7F, so for example 0x85
            // and 0x05 compare equal; the event data is reached by casting EventArgs through
            // Object, which throws and is logged if the sender passed another type.
            try
            {
                CEventData myEvent = (CEventData)(Object)e;

                // Only channel-updated notifications are considered; all others are ignored.
                if ((myEvent.intCommande & 0x7F) == IpClientChannelNotify.CMD_CHANNEL_UPDATED_V1)
                {
                    // The unboxing casts below need the exact types Int32 and Byte; an element of
                    // any other type throws InvalidCastException, which is caught and logged.
                    if (((Object[])myEvent.objParameters).Length > 0)
                    {
                        // Element 1 of the parameters is itself an object array holding, in order,
                        // the serial number, channel type, channel number, source ID and source
                        // item ID.
                        Int32 _lsmSerialNumber = (Int32)((Object[])((Object[])myEvent.objParameters)[1])[0];
                        Byte _lsmType = (Byte)((Object[])((Object[])myEvent.objParameters)[1])[1];
                        Byte _lsmChannel = (Byte)((Object[])((Object[])myEvent.objParameters)[1])[2];
                        Int32 _FrameCountHi = (Int32)((Object[])((Object[])myEvent.objParameters)[1])[3];
                        Int32 _FrameCountLo = (Int32)((Object[])((Object[])myEvent.objParameters)[1])[4];

                        // Only recorder notifications (type 0) for the channel now shown cause a
                        // redraw, and both the serial number and the channel number must match the
                        // SourceItem; the redraw is handed to DoBeginInvoke with no arguments
                        // rather than called inline.
                        if (_lsmType == 0 && m_currentChannel != null && m_currentChannel is SourceItem && _lsmSerialNumber == ((SourceItem)m_currentChannel).LsmSerialNum.Value && _lsmChannel == ((SourceItem)m_currentChannel).Num.Value)
                        {
                            // Channel type
                            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(DisplayChannelType), new Object[] { });
                        }
                    }
                }

            }
            catch (Exception ed)
            {
                Log.CLog.Log.AddException(m_LogType, ed);
            }
        }

        private void ChannelManager_ChannelUpdated(RenlaNix.DragDropChannel _Channel)
        {
            try
            {
                // Because && binds tighter than ||, this reads as two cases: type 0 needs
                // m_currentChannel to be a SourceItem and type 1 a PlayerItem, each with equal
                // serial and channel number; a software player only matches if an update carries
                // serial Int32.MaxValue.
                if (_Channel.ChannelType == 0 && m_currentChannel != null && m_currentChannel is SourceItem && _Channel.SerialNumber == ((SourceItem)m_currentChannel).LsmSerialNum.Value && _Channel.ChannelNum == ((SourceItem)m_currentChannel).Num.Value ||
                    _Channel.ChannelType == 1 && m_currentChannel is IpdDataObject.PlayerItem && _Channel.SerialNumber == ((PlayerItem)m_currentChannel).LsmSerialNum.Value && _Channel.ChannelNum == ((PlayerItem)m_currentChannel).Num.Value )
                {
                    RenlaNix.StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(DisplayChannelType), new Object[] { });
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Function
        /// </summary>
        #region Function
        /// <summary>
        /// Manage to un associate a recorder to the config channel
        /// </summary>
        public void DeAssociateChannel()
        {
            try
            {
                // Polling stops and m_currentChannel is cleared before DisplayChannelType runs, so
                // with no channel it only empties the grid and hides both picture boxes.
                m_StatusPolling.UnregisterAllRecChannel();
                m_StatusPolling.UnregisterAllPlayChannel();

                m_currentChannel = null;

                ipdLabelRecorderName.Text = "";
                ipdLabelRecorderName.LabelForeColor = Color.Black;
                ipdLabelRecorderName.IndexImage = -1;
                pictureBox1.Image = IpdImages.ipdImage.ImageList32x32.Images[182];
                DisplayChannelType();
                // DisplayChannelType hides pboxType but leaves its image, so the image is cleared
                // here after the call.
                pboxType.Image = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// To associate a Recorder in the channel
        /// </summary>
        /// <param name="_rec">the source item</param>
        public void AssociateRecChannel(IpdDataObject.SourceItem _rec)
        {
            try
            {
                // Any previous registration is removed so only this recorder channel is polled,
                // and the item is stored before the display is redrawn so DisplayChannelType reads
                // the new channel.
                m_StatusPolling.UnregisterAllRecChannel();
                m_StatusPolling.UnregisterAllPlayChannel();
                m_StatusPolling.RegisterRecChannel((UInt16)(Byte)_rec.Num, (UInt32)_rec.LsmSerialNum.Value);
                m_currentChannel = _rec;

                ipdLabelRecorderName.Text = _rec.Name;
                ipdLabelRecorderName.LabelForeColor = Color.Black;
                // The view permission only decides the icons: when allowed the label gets the Rec
                // icon and pictureBox1 the assigned picture, otherwise the same empty icons
                // DeAssociateChannel uses, while the recorder name is shown in both cases.
                if (CUserManager.UserManager.CanViewRecorder(_rec.LsmSerialNum.Value, _rec.Num.Value, true))
                {
                    ipdLabelRecorderName.IndexImage = (Int32)ImageIndexRecPlay.Rec;
                    pictureBox1.Image = IpdImages.ipdImage.ImageList32x32.Images[183];
                }
                else
                {
                    ipdLabelRecorderName.IndexImage = -1;
                    pictureBox1.Image = IpdImages.ipdImage.ImageList32x32.Images[182];
                }
                DisplayChannelType();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// To associate a Player in the channel
        /// </summary>
        /// <param name="_player">the player item</param>
        public void AssociatePlayerChannel(IpdDataObject.PlayerItem _player)
        {
            try
            {
                m_StatusPolling.UnregisterAllRecChannel();
                m_StatusPolling.UnregisterAllPlayChannel();
                // An LsmSerialNum of Int32.MaxValue marks the software player, which has no
                // storage to poll, so it gets a fixed label and no polling registration.
                if (_player.LsmSerialNum != System.Int32.MaxValue)
                {
                    m_StatusPolling.RegisterPlayChannel(_player.Num.Value, (UInt32)_player.LsmSerialNum.Value);
                    ipdLabelRecorderName.Text = _player.Name;
                }
                else
                {
                    ipdLabelRecorderName.Text = "Software Player";
                }
                m_currentChannel = _player;

                ipdLabelRecorderName.LabelForeColor = Color.Black;
                // The software player always takes the Play branch; inside it, when at least one
                // low-resolution player controller exists the assigned picture is used, otherwise
                // CanViewPlayer decides, which for the software player is called with serial
                // Int32.MaxValue.
                if (_player.LsmSerialNum == System.Int32.MaxValue || CUserManager.UserManager.CanViewPlayer(_player.LsmSerialNum.Value, _player.Num.Value, true))
                {
                    if (PlayerControler.CPlayerControler.GetAllLoResPlayerControler().Count > 0)
                    {
                        pictureBox1.Image = IpdImages.ipdImage.ImageList32x32.Images[184];
                    }
                    else
                    {
                        if (CUserManager.UserManager.CanViewPlayer(_player.LsmSerialNum.Value, _player.Num.Value, true))
                        {
                            pictureBox1.Image = IpdImages.ipdImage.ImageList32x32.Images[184];
                        }
                        else
                        {
                            pictureBox1.Image = IpdImages.ipdImage.ImageList32x32.Images[182];
                        }
                    }

                    ipdLabelRecorderName.IndexImage = (Int32)ImageIndexRecPlay.Play;
                }
                else
                {
                    ipdLabelRecorderName.IndexImage = -1;
                    pictureBox1.Image = IpdImages.ipdImage.ImageList32x32.Images[182];
                }

                DisplayChannelType();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Manage to display linked channels
        /// </summary>
        private void DisplayChannelType()
        {
            try
            {
                // Every redraw starts from a blank state, with both picture boxes hidden, the grid
                // emptied and all four columns hidden, and only the parts filled below are shown
                // again.
                pBoxPos.Visible = false;
                pboxType.Visible = false;
                dgvChannel.Rows.Clear();
                dgvChannel.Columns[0].Visible = false;
                dgvChannel.Columns[1].Visible = false;
                dgvChannel.Columns[2].Visible = false;
                dgvChannel.Columns[3].Visible = false;
                if (m_currentChannel != null)
                {
                    PlayerInfo _player = null;
                    // _source is always created, but only a SourceItem sets its ID and loads it;
                    // the source branch below runs only when that ID is positive.
                    Source _source = new Source();

                    if (m_currentChannel is PlayerItem)
                    {
                        if (((PlayerItem)m_currentChannel).LsmSerialNum.Value == System.Int32.MaxValue)
                        {
                            // For the software player nothing is drawn beyond the blank state set
                            // above.
                            return;
                        }
                        _player = CChannelManager.ChannelManager.getInfoForAPlayer(((PlayerItem)m_currentChannel).LsmSerialNum.Value, ((PlayerItem)m_currentChannel).Num.Value);
                    }
                    else if (m_currentChannel is SourceItem)
                    {
                        _source.ID.Value = ((SourceItem)m_currentChannel).SourceID.Value;
                        _source.LoadFromDB();
                    }

                    if (_player != null)
                    {
                        // A PGM or PRV player shows its own role in pboxType and one grid row
                        // naming the first entry of GetPGMorPRVChannels with the opposite icon;
                        // for example a PGM player shows the Pgm icon and a row with the
                        // counterpart's name and the Preview icon.
                        if (_player.PgmPrvMode.Value == Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PGM))
                        {
                            pboxType.Visible = true;
                            pboxType.Image = m_imageList.Images[ImageIndex.Pgm];
                            List<PlayerInfo> _pgmorpvrPlayers = CChannelManager.ChannelManager.GetPGMorPRVChannels(_player);
                            dgvChannel.RowCount = 1;
                            dgvChannel[0, 0].Value = _pgmorpvrPlayers[0].Name.Value;
                            dgvChannel.Columns[0].Visible = true;
                            dgvChannel[1, 0].Value = m_imageList.Images[ImageIndex.Preview];
                            dgvChannel.Columns[1].Visible = true;
                            dgvChannel.Rows[0].Selected = false;
                        }
                        else if (_player.PgmPrvMode.Value == Convert.ToByte(RenlaNix.CIPRemoteConstants.PgmPrvType.PRV))
                        {
                            pboxType.Visible = true;
                            pboxType.Image = m_imageList.Images[ImageIndex.Preview];
                            List<PlayerInfo> _pgmorpvrPlayers = CChannelManager.ChannelManager.GetPGMorPRVChannels(_player);
                            dgvChannel.RowCount = 1;
                            dgvChannel[0, 0].Value = _pgmorpvrPlayers[0].Name.Value;
                            dgvChannel.Columns[0].Visible = true;
                            dgvChannel[1, 0].Value = m_imageList.Images[ImageIndex.Pgm];
                            dgvChannel.Columns[1].Visible = true;
                            dgvChannel.Rows[0].Selected = false;
                        }
                        // The pboxType icon follows assignment order, so a gang role overrides
                        // fill/key, which overrides PGM/PRV; for example a ganged fill player
                        // shows the Gang icon plus its gang position in pBoxPos.
                        if (_player.FillKeyID.Value > 0)
                        {
                            if (_player.FillKeyType.Value == Convert.ToByte(RenlaNix.CIPRemoteConstants.SyncType.FILL))
                            {
                                pboxType.Visible = true;
                                pboxType.Image = m_imageList.Images[ImageIndex.Fill];
                            }
                            if (_player.FillKeyType.Value == Convert.ToByte(RenlaNix.CIPRemoteConstants.SyncType.KEY))
                            {
                                pboxType.Visible = true;
                                pboxType.Image = m_imageList.Images[ImageIndex.Key];
                            }
                        }
                        if (_player.MSListID.Value > 0)
                        {
                            pboxType.Visible = true;
                            pboxType.Image = m_imageList.Images[ImageIndex.Gang];
                            pBoxPos.Visible = true;
                            pBoxPos.Image = GetPosImage(_player.MSListPos.Value);
                        }
                        // Gang partners and fill/key partners are merged into one list; when this
                        // runs, the grid is resized and written again from row 0, so any PGM/PRV
                        // row above is overwritten or removed.
                        if (_player.MSListID.Value > 0 || _player.FillKeyID.Value > 0)
                        {
                            List<PlayerInfo> _players = CChannelManager.ChannelManager.GetMyGangChannels(_player);
                            _players.AddRange(CChannelManager.ChannelManager.GetMyFillKeyChannels(_player));
                            // Rows are sized to one fewer than the merged list because the entry
                            // with the same fill/key type and gang position as this player is
                            // skipped; for example four merged players give three rows.
                            dgvChannel.RowCount = _players.Count - 1;
                            Int32 index = 0;
                            foreach (PlayerInfo p in _players)
                            {
                                String nameTmp = p.DefaultName.Value;
                                // An entry is listed when its fill/key type or its gang position
                                // differs from this player's; only listed entries advance index,
                                // which is also the row written.
                                if (p.FillKeyType != _player.FillKeyType.Value || p.MSListPos.Value != _player.MSListPos.Value)
                                {
                                    dgvChannel[0, index].Value = nameTmp;
                                    dgvChannel.Columns[0].Visible = true;
                                    // Column 2 takes the gang icon and column 3 the gang position
                                    // icon, and each column is made visible only once some row
                                    // fills it.
                                    if (p.MSListID.Value > 0)
                                    {
                                        dgvChannel[2, index].Value = m_imageList.Images[ImageIndex.Gang];
                                        dgvChannel.Columns[2].Visible = true;
                                        dgvChannel[3, index].Value = GetPosImage(p.MSListPos.Value);
                                        dgvChannel.Columns[3].Visible = true;
                                    }
                                    // Column 1 takes the fill or key icon; any fill/key type other
                                    // than FILL is drawn as key here.
                                    if (p.FillKeyID.Value > 0)
                                    {
                                        if (p.FillKeyType.Value == Convert.ToByte(RenlaNix.CIPRemoteConstants.SyncType.FILL))
                                        {
                                            dgvChannel[1, index].Value = m_imageList.Images[ImageIndex.Fill];
                                            dgvChannel.Columns[1].Visible = true;
                                        }
                                        else
                                        {
                                            dgvChannel[1, index].Value = m_imageList.Images[ImageIndex.Key];
                                            dgvChannel.Columns[1].Visible = true;
                                        }
                                    }
                                    dgvChannel.Rows[index].Selected = false;
                                    index++;
                                }

                            }
                            // When more than five rows are listed the name column narrows from 120
                            // to 108 pixels, otherwise it returns to 120.
                            if (index > 5)
                            {
                                dgvChannel.Columns[0].Width = 108;
                            }
                            else
                            {
                                dgvChannel.Columns[0].Width = 120;
                            }
                        }
                    }
                    else if (_source != null && _source.ID.Value > 0)
                    {
                        if (_source.FillKeyID.Value > 0)
                        {
                            if (_source.FillKeyType.Value == Convert.ToByte(RenlaNix.CIPRemoteConstants.SyncType.FILL))
                            {
                                pboxType.Visible = true;
                                pboxType.Image = m_imageList.Images[ImageIndex.Fill];
                            }
                            if (_source.FillKeyType.Value == Convert.ToByte(RenlaNix.CIPRemoteConstants.SyncType.KEY))
                            {
                                pboxType.Visible = true;
                                pboxType.Image = m_imageList.Images[ImageIndex.Key];
                            }
                        }
                        if (_source.MSListID.Value > 0)
                        {
                            pboxType.Visible = true;
                            pboxType.Image = m_imageList.Images[ImageIndex.Gang];
                            pBoxPos.Visible = true;
                            pBoxPos.Image = GetPosImage(_source.MSListPos.Value);
                        }
                        if (_source.MSListID.Value > 0 || _source.FillKeyID.Value > 0)
                        {
                            // The source's gang partners and fill/key partners are merged as for
                            // players.
                            List<Source> _sources = CChannelManager.ChannelManager.GetMyGangSource(_source);
                            _sources.AddRange(CChannelManager.ChannelManager.GetMyFillKeySource(_source));
                            // As for players, one merged entry matching this source's own fill/key
                            // type and gang position is skipped, so the grid gets one row fewer
                            // than the merged list.
                            dgvChannel.RowCount = _sources.Count - 1;
                            Int32 index = 0;
                            foreach (Source s in _sources)
                            {
                                String nameTmp = s.Name.Value;
                                if (s.FillKeyType.Value != _source.FillKeyType.Value || s.MSListPos.Value != _source.MSListPos.Value)
                                {
                                    dgvChannel[0, index].Value = nameTmp;
                                    dgvChannel.Columns[0].Visible = true;
                                    if (s.MSListID.Value > 0)
                                    {
                                        dgvChannel[2, index].Value = m_imageList.Images[ImageIndex.Gang];
                                        dgvChannel.Columns[2].Visible = true;
                                        dgvChannel[3, index].Value = GetPosImage(s.MSListPos.Value);
                                        dgvChannel.Columns[3].Visible = true;
                                    }
                                    if (s.FillKeyID.Value > 0)
                                    {
                                        if (s.FillKeyType.Value == Convert.ToByte(RenlaNix.CIPRemoteConstants.SyncType.FILL))
                                        {
                                            dgvChannel[1, index].Value = m_imageList.Images[ImageIndex.Fill];
                                            dgvChannel.Columns[1].Visible = true;
                                        }
                                        else
                                        {
                                            dgvChannel[1, index].Value = m_imageList.Images[ImageIndex.Key];
                                            dgvChannel.Columns[1].Visible = true;
                                        }
                                    }
                                    dgvChannel.Rows[index].Selected = false;
                                    index++;
                                }
                            }
                            // Same width rule as for players: more than five rows narrow the name
                            // column to 108 pixels.
                            if (index > 5)
                            {
                                dgvChannel.Columns[0].Width = 108;
                            }
                            else
                            {
                                dgvChannel.Columns[0].Width = 120;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Gang position icons sit at consecutive indexes from a fixed base in the 16x16 list, so
        /// position n uses base plus n; an index outside the list throws, is logged, and the blank
        /// 16x16 bitmap created first is returned.
        /// </summary>
        private Image GetPosImage(Int32 _NumPos)
        {
            Image _TmpImage = new Bitmap(16, 16);
            try
            {
                _TmpImage = IpdImages.ipdImage.ImageList16x16.Images[153 + _NumPos];
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return _TmpImage;
        }

        /// <summary>
        /// Manage to Update the content of the contextual menu
        /// </summary>
        private void RefreshContextMenu()
        {
            try
            {
                // The menu is rebuilt from scratch on each opening, so it reflects the current
                // storages, user permissions and assignment.
                contextMenuStripRecorderName.Items.Clear();
                // Flat is the layout used unless GetUserSetting replaces it with the user's stored
                // choice.
                Settings.CSettingList.ViewXTStructure ViewRemoteStructure = Settings.CSettingList.ViewXTStructure.Flat;
                CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.ViewRemoteOptions, ref ViewRemoteStructure);

                // Recorder storages form the base list; each player storage whose serial number
                // matches no recorder storage is appended so it also gets menu entries, e.g.
                // recorders 10 and 20 with players 20 and 30 end as 10, 20, 30.
                RenlaNix.CLsmInfo[] mySourceRecorders = RecorderControler.CRecorderControler.GetRecorderChannels(false);
                RenlaNix.CLsmInfo[] mySourcePlayers = PlayerControler.CPlayerControler.sgetPlayerChannels(true);

                Boolean _storageFound = false;
                for (Int32 p = 0; p < mySourcePlayers.Length; p++)
                {
                    _storageFound = false;
                    for (Int32 r = 0; r < mySourceRecorders.Length; r++)
                    {
                        if (mySourcePlayers[p].LsmSerialNum == mySourceRecorders[r].LsmSerialNum)
                        {
                            _storageFound = true;
                            break;
                        }
                    }
                    if (_storageFound == false)
                    {
                        // The array grows by one through a temporary copy; after copying back into
                        // a new array of the same larger length, the last slot is left for the
                        // player storage.
                        RenlaNix.CLsmInfo[] enlargedRecorders = new RenlaNix.CLsmInfo[mySourceRecorders.Length + 1];
                        for (Int32 i = 0; i < mySourceRecorders.Length; i++)
                        {
                            enlargedRecorders[i] = mySourceRecorders[i];
                        }
                        mySourceRecorders = new CLsmInfo[mySourceRecorders.Length + 1];
                        for (Int32 i = 0; i < enlargedRecorders.Length; i++)
                        {
                            mySourceRecorders[i] = enlargedRecorders[i];
                        }
                        mySourceRecorders[mySourceRecorders.Length - 1] = mySourcePlayers[p];
                    }
                }

                ToolStripMenuItem tsi = null;
                Boolean _doItForThisTime = true;

                // The first item is always present and clears the assignment; tsi_Click recognises
                // it by the string Tag "Unlink".
                tsi = new System.Windows.Forms.ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString("NONE")); // 'None' = Unlink
                contextMenuStripRecorderName.Items.Add(tsi);
                tsi.Tag = "Unlink";
                tsi.Click += new System.EventHandler(this.tsi_Click);

                // The software player is offered only when none of the owner's favourite channels
                // uses it and this key is not already on it; its Tag is a new PlayerItem with
                // serial Int32.MaxValue, which tsi_Click handles in its PlayerItem branch.
                if (!m_RemoteB.IsOneFavouriteChannelIsLinkedToSoftwarePlayer())
                {
                    if (m_currentChannel == null || m_currentChannel is SourceItem || (m_currentChannel is PlayerItem && ((PlayerItem)m_currentChannel).LsmSerialNum.Value != System.Int32.MaxValue))
                    {
                        tsi = new System.Windows.Forms.ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString("SOFTWARE_PLAYER")); // Software player
                        PlayerItem _playerItemTmp = new PlayerItem();
                        _playerItemTmp.LsmSerialNum.Value = System.Int32.MaxValue;
                        tsi.Tag = _playerItemTmp;
                        tsi.Click += new System.EventHandler(this.tsi_Click);
                        tsi.Image = IpdImages.ipdImage.ImageList18x18.Images[16];
                        contextMenuStripRecorderName.Items.Add(tsi);
                    }
                }


                ToolStripSeparator tss = new System.Windows.Forms.ToolStripSeparator();
                contextMenuStripRecorderName.Items.Add(tss);



                Int32 _channelRecorder = 0;
                Int32 _channelPlayer = 0;
                for (Int32 i = 0; i < mySourceRecorders.Length; i++)
                {
                    // The storage holding the current channel never gets a title item, so in
                    // Nested mode its entries still go straight into the top-level menu.
                    _doItForThisTime = true;
                    if (m_currentChannel != null)
                    {
                        if (m_currentChannel is SourceItem)
                        {
                            if (((SourceItem)m_currentChannel).LsmSerialNum.Value == mySourceRecorders[i].LsmSerialNum)
                            {
                                _doItForThisTime = false;
                            }
                        }
                        if (m_currentChannel is PlayerItem)
                        {
                            if (((PlayerItem)m_currentChannel).LsmSerialNum.Value == mySourceRecorders[i].LsmSerialNum)
                            {
                                _doItForThisTime = false;
                            }
                        }
                    }

                    ToolStripMenuItem title = null;
                    // Nested puts a storage's items under its title; Hierarchical creates the
                    // title but still adds the items at top level and appends the title after
                    // them; Flat creates no title.
                    if (ViewRemoteStructure == Settings.CSettingList.ViewXTStructure.Nested || ViewRemoteStructure == Settings.CSettingList.ViewXTStructure.Hierarchical)
                    {
                        if (_doItForThisTime)
                        {
                            title = new System.Windows.Forms.ToolStripMenuItem(mySourceRecorders[i].Name);
                        }
                    }
                    _channelRecorder = 0;
                    for (Int32 j = 0; j < mySourceRecorders[i].Channels.Length; j++)
                    {
                        // Only REC channels the user may view are listed, and each item's Tag is
                        // the channel entry itself, which tsi_Click handles when it is a
                        // CChannelSummaryInfos.
                        if (mySourceRecorders[i].Channels[j].Type == RenlaNix.CIPRemoteConstants.LsmChannelType.REC &&
                            CUserManager.UserManager.CanViewRecorder(mySourceRecorders[i].Channels[j].LsmSerialNum, mySourceRecorders[i].Channels[j].Num, false))
                        {
                            _channelRecorder++;
                            tsi = new System.Windows.Forms.ToolStripMenuItem(mySourceRecorders[i].Channels[j].ChannelName);
                            tsi.Tag = mySourceRecorders[i].Channels[j];
                            tsi.Click += new System.EventHandler(this.tsi_Click);
                            tsi.Image = IpdImages.ipdImage.ImageList18x18.Images[22];
                            if (ViewRemoteStructure == Settings.CSettingList.ViewXTStructure.Nested && _doItForThisTime == true)
                            {
                                title.DropDownItems.Add(tsi);
                            }
                            else
                            {
                                contextMenuStripRecorderName.Items.Add(tsi);
                            }
                        }
                    }

                    _channelPlayer = 0;
                    List<PlayerInfo> _listPlayers = CChannelManager.ChannelManager.getPlayersOfAStorage(mySourceRecorders[i].LsmSerialNum);
                    for (Int32 k = 0; k < _listPlayers.Count; k++)
                    {
                        // The player permission check passes k + 1 as the channel number, so the
                        // list from getPlayersOfAStorage is taken as ordered by channel from 1.
                        if (CUserManager.UserManager.CanViewPlayer(mySourceRecorders[i].LsmSerialNum, Convert.ToByte(k + 1), true))
                        {
                            _channelPlayer++;
                            // A separator comes before the first visible player of a storage only
                            // when that storage also had a visible recorder channel.
                            if (_channelPlayer == 1 && _channelRecorder > 0)
                            {
                                tss = new System.Windows.Forms.ToolStripSeparator();
                                if (ViewRemoteStructure == Settings.CSettingList.ViewXTStructure.Nested && _doItForThisTime == true)
                                {
                                    title.DropDownItems.Add(tss);
                                }
                                else
                                {
                                    contextMenuStripRecorderName.Items.Add(tss);
                                }
                            }
                            tsi = new System.Windows.Forms.ToolStripMenuItem(_listPlayers[k].Name);
                            tsi.Tag = _listPlayers[k];
                            tsi.Click += new System.EventHandler(this.tsi_Click);
                            tsi.Image = IpdImages.ipdImage.ImageList18x18.Images[16];
                            if (ViewRemoteStructure == Settings.CSettingList.ViewXTStructure.Nested && _doItForThisTime == true)
                            {
                                title.DropDownItems.Add(tsi);
                            }
                            else
                            {
                                contextMenuStripRecorderName.Items.Add(tsi);
                            }
                        }
                    }

                    // A title is added only when at least one recorder or player of its storage
                    // was visible, so a storage with nothing visible leaves no entry.
                    if (_channelRecorder > 0 || _channelPlayer > 0)
                    {
                        if (title != null)
                        {
                            contextMenuStripRecorderName.Items.Add(title);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }
        #endregion


        /// <summary>
        /// Action events
        /// </summary>
        #region ActionEvents
        private void tsi_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The action depends on the Tag type: a recorder channel summary, a PlayerItem, or
                // the "Unlink" string; any other Tag does nothing.
                ToolStripMenuItem tsi = (ToolStripMenuItem)(sender as ToolStripMenuItem);
                if (tsi != null)
                {
                    if (tsi.Tag is CChannelSummaryInfos)
                    {
                        CChannelSummaryInfos choice = (CChannelSummaryInfos)(tsi.Tag as CChannelSummaryInfos);
                        if (choice != null)
                        {
                            // A SourceItem is built from the chosen channel's number and serial,
                            // marked online and completed from the database; only when that load
                            // succeeds is the owner updated first and then the local display.
                            SourceItem _sourceItem = new SourceItem();
                            _sourceItem.Type.Value = CIPRemoteConstants.SourceItemType.LsmChannel;
                            _sourceItem.Num.Value = choice.Num;
                            _sourceItem.LsmSerialNum.Value = choice.LsmSerialNum;
                            _sourceItem.Status.Value = CIPRemoteConstants.SQLStatus.Online;
                            if (_sourceItem.LoadFromDB())
                            {
                                m_RemoteB.AssociateFKeyRecChannel(m_RemoteKey, _sourceItem);
                                AssociateRecChannel(_sourceItem);
                            }
                        }
                        else
                        {
                            CLog.Log.AddError(m_LogType, "tsi_Click: cannot get selected recorder tag");
                        }
                    }
                    else if (tsi.Tag is PlayerItem)
                    {
                        PlayerItem _player = (PlayerItem)(tsi.Tag);
                        // The owner records the player before the local display and polling are
                        // switched to it.
                        m_RemoteB.AssociateFKeyPlayChannel(m_RemoteKey, (PlayerItem)_player);
                        AssociatePlayerChannel(_player);
                    }
                    else if (tsi.Tag is String && (String)tsi.Tag == "Unlink")
                    {
                        // The local display is cleared before the owner unassigns the key, the
                        // same pair of calls made by the double-click handler.
                        DeAssociateChannel();
                        m_RemoteB.UnAssignFKeyRecChannel(m_RemoteKey, true);
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "tsi_Click: cannot get selected channel");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Events handler
        /// </summary>
        #region Events
        private void contextMenuStripRecorderName_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The Opening event is never cancelled; the items are rebuilt just before the menu
                // shows.
                RefreshContextMenu();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The designer wires this handler to the channel panel and to every label and picture box
        /// inside it, so double-clicking any of them unassigns the key, like the None menu item.
        /// </summary>
        private void panelChannelZone_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DeAssociateChannel();
                m_RemoteB.UnAssignFKeyRecChannel(m_RemoteKey, true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }
        #endregion
    }
}
