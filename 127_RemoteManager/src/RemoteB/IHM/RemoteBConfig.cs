/*
 * A Windows Forms panel for configuring one Remote B device: six channel configuration controls
 * for the function keys, two send-to destination trees, a layout picker and a connection monitor.
 * Setting MyRemoteB reruns Init, which fills the trees from the remote's saved send-to list, binds
 * each function key to its stored channel and pushes the current connection status through the
 * same path that the static CRemoteB.EventConnectionChanged event uses. Status changes update the
 * monitor controls and the tab title, then raise EventTabPageTextChanged. Dropping one player
 * channel links it to the remote, and Dispose writes both trees' selections back through the
 * remote and saves them.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using JallaDex;
using Log;
using ComponentManager;
using RemoteBInterface;
using UserManager;
using IpdDataObject;
using RemoteController;
using RenlaNix;
using RemoteManager.RemoteB.IHM;
using LorviDor;
using IPClipManager;

namespace RemoteManager.RemoteB.IHM
{
    public partial class RemoteBConfig : UserControl
    {
        /// <summary>
        /// Log category passed with every exception this control logs.
        /// </summary>
        const int m_LogType = 132;

        /// <summary>
        /// Null until MyRemoteB is set; Init, the drag handlers and GetSendToList all check for it
        /// or depend on it.
        /// </summary>
        private CRemoteB m_RemoteB;

        /// <summary>
        /// Write-only: each assignment rebuilds the panel through Init for the new remote.
        /// </summary>
        public CRemoteB MyRemoteB
        {
            set
            {
                m_RemoteB = value;
                Init();
            }
        }

        private IPClipManager.SendToList m_SendToList;
        private IPClipManager.SendToList m_SendToListNearLine;
        private List<RemoteBChannelConfig> m_remoteBChannelConfigs = new List<RemoteBChannelConfig>();

        /// <summary>
        /// Starts as the unlinked title; SetConnectionStatus replaces it on each status change and
        /// raises EventTabPageTextChanged with the new value.
        /// </summary>
        private string m_TabText = JallaDex.JallaDex.RsxMgr.GetString("REMOTEB_TEXT");

        public string TabText
        {
            get { return m_TabText; }
        }

        public delegate void EventTabPageTextChangedHandler(string _text);

        /// <summary>
        /// Backing delegate for EventTabPageTextChanged; SetConnectionStatus invokes it after a
        /// null check.
        /// </summary>
        private event EventTabPageTextChangedHandler m_EventTabPageTextChanged;

        public event EventTabPageTextChangedHandler EventTabPageTextChanged
        {
            add
            {
                try
                {
                    // Compares against the whole current invocation list, so a repeated add is
                    // skipped only when it equals that list, for example when the same single
                    // handler is already the only subscriber.
                    if (m_EventTabPageTextChanged != value)
                    {
                        m_EventTabPageTextChanged += value;
                    }
                }
                catch
                {
                }
            }
            remove
            {
                try
                {
                    m_EventTabPageTextChanged -= value;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Init runs here while m_RemoteB is still null, so the trees come up with no selection and
        /// the function keys stay unbound until MyRemoteB is assigned.
        /// </summary>
        public RemoteBConfig()
        {
            InitializeComponent();
            m_SendToList = new IPClipManager.SendToList();
            m_SendToListNearLine = new IPClipManager.SendToList();
            // Init runs before the event subscription below.
            Init();
            ChangeColors();
            ChangeLanguage();
            try
            {
                // The subscription is to a static event, so this handler keeps the control
                // reachable until Dispose removes it.
                CRemoteB.EventConnectionChanged += new CRemoteB.EventConnectionChangedHandler(m_RemoteB_EventConnectionChanged);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Rebuilds the panel from m_RemoteB; it runs from the constructor and again on every
        /// MyRemoteB assignment, and any exception is logged rather than thrown.
        /// </summary>
        private void Init()
        {
            try
            {
                if (!DesignMode)
                {
                    // Main tree: targets, playlists and archives, but not nearline, which the
                    // second tree shows.
                    m_SendToList.DisplayTarget = true;
                    m_SendToList.DisplayNearline = false;
                    m_SendToList.DisplayPlaylist = true;
                    m_SendToList.DisplayArchive = true;
                    m_SendToList.DrawMode = TreeViewDrawMode.OwnerDrawText;

                    m_SendToList.ImageIndex = 0;
                    m_SendToList.Indent = 15;
                    // The two trees sit side by side in gbDestination: this one spans x 6 to 198,
                    // the nearline one spans 205 to 397, both left of lbDestination at x 440.
                    m_SendToList.Location = new System.Drawing.Point(6, 15);
                    m_SendToList.Scrollable = true;
                    m_SendToList.Name = "sendToList";
                    m_SendToList.Dock = DockStyle.None;
                    m_SendToList.AutoRefresh = false;
                    gbDestination.Controls.Add(m_SendToList);

                    TreeNode archiveNode = new TreeNode(JallaDex.JallaDex.RsxMgr.GetString("VTR_DEFAULT_ARCHIVE"), 5, 5);
                    TreeNode schedulerBinNode = new TreeNode(JallaDex.JallaDex.RsxMgr.GetString("SCHEDULER_BIN"));
                    archiveNode.ImageIndex = 5;
                    archiveNode.Name = "";
                    archiveNode.SelectedImageIndex = 5;
                    archiveNode.Text = JallaDex.JallaDex.RsxMgr.GetString("VTR_DEFAULT_ARCHIVE");
                    schedulerBinNode.ImageIndex = 0;
                    schedulerBinNode.Name = "";
                    schedulerBinNode.Text = JallaDex.JallaDex.RsxMgr.GetString("SCHEDULER_BIN");
                    m_SendToList.Nodes.AddRange(new TreeNode[] { archiveNode, schedulerBinNode });
                    m_SendToList.SelectedImageIndex = 0;

                    // Both trees get the remote's full saved list as their selection; with no
                    // remote or an empty list they get an empty array instead.
                    if (m_RemoteB != null && m_RemoteB.SendToList.Count > 0)
                    {
                        m_SendToList.SelectedItems = m_RemoteB.SendToList.ToArray();
                    }
                    else
                    {
                        m_SendToList.SelectedItems = new IPClipManager.SendToList.TreeItem[0];
                    }

                    m_SendToList.Size = new Size(192, 175);
                    m_SendToList.TabIndex = 10;
                    m_SendToList.RefreshList();

                    m_SendToListNearLine.DisplayTarget = false;
                    m_SendToListNearLine.DisplayBin = false;
                    m_SendToListNearLine.DisplayTargetBraveren = false;
                    m_SendToListNearLine.DisplayXmlReferencing = false;
                    m_SendToListNearLine.DisplayXT = false;
                    m_SendToListNearLine.DisplayArchive = true;
                    m_SendToListNearLine.DisplayNearline = true;
                    m_SendToListNearLine.DisplayPlaylist = true;
                    // Second tree: nearline entries with archives and playlists, with targets,
                    // bins and XT hidden.
                    m_SendToListNearLine.ListTypeAffichage = IPClipManager.SendToList.ListType.Nearline;
                    m_SendToListNearLine.DrawMode = TreeViewDrawMode.OwnerDrawText;

                    m_SendToListNearLine.ImageIndex = 0;
                    m_SendToListNearLine.Indent = 15;
                    m_SendToListNearLine.Location = new System.Drawing.Point(205, 15);
                    m_SendToListNearLine.Scrollable = true;
                    m_SendToListNearLine.Name = "sendToList";
                    m_SendToListNearLine.Dock = DockStyle.None;
                    m_SendToListNearLine.AutoRefresh = false;
                    gbDestination.Controls.Add(m_SendToListNearLine);

                    TreeNode nearlineArchiveNode = new TreeNode(JallaDex.JallaDex.RsxMgr.GetString("VTR_DEFAULT_ARCHIVE"), 5, 5);
                    TreeNode nearlineSchedulerBinNode = new TreeNode(JallaDex.JallaDex.RsxMgr.GetString("SCHEDULER_BIN"));
                    nearlineArchiveNode.ImageIndex = 5;
                    nearlineArchiveNode.Name = "";
                    nearlineArchiveNode.SelectedImageIndex = 5;
                    nearlineArchiveNode.Text = JallaDex.JallaDex.RsxMgr.GetString("VTR_DEFAULT_ARCHIVE");
                    nearlineSchedulerBinNode.ImageIndex = 0;
                    nearlineSchedulerBinNode.Name = "";
                    nearlineSchedulerBinNode.Text = JallaDex.JallaDex.RsxMgr.GetString("SCHEDULER_BIN");
                    m_SendToListNearLine.Nodes.AddRange(new TreeNode[] { nearlineArchiveNode, nearlineSchedulerBinNode });
                    m_SendToListNearLine.SelectedImageIndex = 0;

                    if (m_RemoteB != null && m_RemoteB.SendToList.Count > 0)
                    {
                        m_SendToListNearLine.SelectedItems = m_RemoteB.SendToList.ToArray();
                    }
                    else
                    {
                        m_SendToListNearLine.SelectedItems = new IPClipManager.SendToList.TreeItem[0];
                    }
                    m_SendToListNearLine.Size = new Size(192, 175);
                    m_SendToListNearLine.TabIndex = 11;
                    m_SendToListNearLine.RefreshList(true);

                    // The warning is only ever made visible here, never hidden again, and only
                    // when a remote is assigned.
                    if (m_RemoteB != null && m_RemoteB.RemoteVersionCompatible == false)
                    {
                        lbWarningVersion.Visible = true;
                        lbWarningVersion.BackColor = Color.Red;
                    }

                    // Clearing first keeps repeated Init calls from stacking duplicate channel
                    // controls or layout entries.
                    m_remoteBChannelConfigs.Clear();
                    cbLayout.Items.Clear();

                    m_remoteBChannelConfigs.Add(remoteBChannelConfig1);
                    m_remoteBChannelConfigs.Add(remoteBChannelConfig2);
                    m_remoteBChannelConfigs.Add(remoteBChannelConfig3);
                    m_remoteBChannelConfigs.Add(remoteBChannelConfig4);
                    m_remoteBChannelConfigs.Add(remoteBChannelConfig5);
                    m_remoteBChannelConfigs.Add(remoteBChannelConfig6);
                    if (m_RemoteB != null)
                    {
                        // Binds the six controls in order; for example i = 0 gives the label "F1"
                        // and key (RemoteKey)2, and i = 5 gives "F6" and (RemoteKey)7.
                        for (int i = 0; i < m_remoteBChannelConfigs.Count; i++)
                        {
                            m_remoteBChannelConfigs[i].FKtext = "F" + (i + 1).ToString();
                            m_remoteBChannelConfigs[i].MyRemoteKey = (RemoteKey)(i + 2);
                            m_remoteBChannelConfigs[i].MyRemoteB = m_RemoteB;
                            // The stored binding is a SourceItem for a recorder or a PlayerItem
                            // for a player; null or any other type leaves the control
                            // unassociated.
                            object o = m_RemoteB.GetChannelOfFKey((RemoteKey)(i + 2));
                            if (o != null)
                            {
                                if (o is IpdDataObject.SourceItem)
                                {
                                    m_remoteBChannelConfigs[i].AssociateRecChannel((IpdDataObject.SourceItem)o);
                                }
                                else if (o is IpdDataObject.PlayerItem)
                                {
                                    m_remoteBChannelConfigs[i].AssociatePlayerChannel((IpdDataObject.PlayerItem)o);
                                }
                            }
                        }
                        // The only layout entry, selected by default.
                        cbLayout.Items.Add("Clips/Playlist");
                        cbLayout.SelectedIndex = 0;
                        // Pushes the current status through the event handler so the monitor is
                        // correct at once rather than after the next change.
                        m_RemoteB_EventConnectionChanged(m_RemoteB.GetConnectionStatus());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Applies the shared color scheme to this control; failures are logged.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ChangeLanguage()
        {
        }

        #region Events
        /// <summary>
        /// Handler for the static connection event and the initial call from Init; it does not
        /// touch controls itself but passes SetConnectionStatus, with the status as a one-element
        /// argument array, to StaticMatrixFunction.DoBeginInvoke.
        /// </summary>
        void m_RemoteB_EventConnectionChanged(RenlaNix.CIPRemoteConstants.RemoteBConnectionStatus _connectionStatus)
        {
            try
            {
                Delegate d = new delegateStatusConnection(SetConnectionStatus);
                object[] p = new object[1];
                p[0] = _connectionStatus;

                StaticMatrixFunction.DoBeginInvoke(d, p);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private delegate void delegateStatusConnection(RenlaNix.CIPRemoteConstants.RemoteBConnectionStatus _status);

        /// <summary>
        /// Maps each status to the status box text and color, the link label and the tab title,
        /// then raises the tab-text event; values outside the four cases change nothing.
        /// </summary>
        private void SetConnectionStatus(RenlaNix.CIPRemoteConstants.RemoteBConnectionStatus _connectionStatus)
        {
            try
            {
                switch (_connectionStatus)
                {
                    // Green with the connected text; the tab title gets the linked text plus the
                    // remote's serial port.
                    case CIPRemoteConstants.RemoteBConnectionStatus.UsbConnected:
                        tbConnectionStatus.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEB_CONNECTED");
                        lbLink.Text = "Link : RS 422";
                        tbConnectionStatus.BackColor = Color.Green;
                        m_TabText = JallaDex.JallaDex.RsxMgr.GetString("REMOTEB_TEXT_LINKED")+ " " + m_RemoteB.RemoteSerialPort;
                        if (m_EventTabPageTextChanged != null)
                            m_EventTabPageTextChanged(m_TabText);
                        break;
                    // Green with the connected text and a USB link label, and the tab title goes
                    // back to the unlinked text.
                    case CIPRemoteConstants.RemoteBConnectionStatus.UsbDisconnected:
                        tbConnectionStatus.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEB_CONNECTED");
                        lbLink.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEB_LINK") + " USB";
                        tbConnectionStatus.BackColor = Color.Green;
                        m_TabText = JallaDex.JallaDex.RsxMgr.GetString("REMOTEB_TEXT");
                        if (m_EventTabPageTextChanged != null)
                            m_EventTabPageTextChanged(m_TabText);
                        break;
                    // Red with the not-connected text and an RS 422 link label; the title still
                    // gets the serial port appended.
                    case CIPRemoteConstants.RemoteBConnectionStatus.SerialConnected:
                        tbConnectionStatus.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEB_NOT_CONNECTED");
                        lbLink.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEB_LINK") + " RS 422";
                        tbConnectionStatus.BackColor = Color.Red;
                        m_TabText = JallaDex.JallaDex.RsxMgr.GetString("REMOTEB_TEXT_LINKED") + " " + m_RemoteB.RemoteSerialPort;
                        if (m_EventTabPageTextChanged != null)
                            m_EventTabPageTextChanged(m_TabText);
                        break;
                    // Red, link shown as "---", unlinked title.
                    case CIPRemoteConstants.RemoteBConnectionStatus.SerialDisconnected:
                        tbConnectionStatus.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEB_NOT_CONNECTED");
                        lbLink.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEB_LINK") + " ---";
                        tbConnectionStatus.BackColor = Color.Red;
                        m_TabText = JallaDex.JallaDex.RsxMgr.GetString("REMOTEB_TEXT");
                        if (m_EventTabPageTextChanged != null)
                            m_EventTabPageTextChanged(m_TabText);
                        break;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Opens LayoutForm as a modal dialog and logs any failure.
        /// </summary>
        private void btnViewLayout_Click(object sender, EventArgs e)
        {
            try
            {
                LayoutForm f = new LayoutForm();
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>A single dropped player channel may be linked to the Remote B.</summary>
        private void RemoteBConfig_DragOver(object sender, DragEventArgs e)
        {
            // Accepts only a single exchange object of player-channel type, and only while a
            // remote is assigned; anything else shows no drop effect.
            CExchangeObjects cex = e.Data.GetData(typeof(CExchangeObjects)) as CExchangeObjects;
            e.Effect = (m_RemoteB != null && cex != null && cex.Count == 1 && cex[0].Type == ExchangeObjectType.dotChannelPlayer) ? DragDropEffects.Link : DragDropEffects.None;
        }

        /// <summary>
        /// Repeats the DragOver checks, since a drop does not rely on the earlier effect, and also
        /// requires the user to be an admin or allowed to view that player.
        /// </summary>
        private void RemoteBConfig_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                CExchangeObjects cex = e.Data.GetData(typeof(CExchangeObjects)) as CExchangeObjects;
                if (m_RemoteB != null && cex != null && cex.Count == 1 && cex[0].Type == ExchangeObjectType.dotChannelPlayer &&
                    (CUserManager.UserManager.IsUserAdmin || CUserManager.UserManager.CanViewPlayer(cex[0].Channel_SerialNumber, cex[0].Channel_Num, true)))
                    m_RemoteB.SetLink(cex[0].Channel_RoutageMachineNum, cex[0].Channel_SerialNumber, cex[0].Channel_Num, cex[0].Channel_Name);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Other

        /// <summary>
        /// Disposes each channel control that Init registered; if Init never filled the list,
        /// nothing is disposed.
        /// </summary>
        public void Close()
        {
            try
            {
                for (int k = 0; k < m_remoteBChannelConfigs.Count; k++)
                {
                    m_remoteBChannelConfigs[k].Dispose();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Replaces the remote's send-to list with the main tree's selections followed by the
        /// nearline tree's, then saves it; with no remote the resulting exception is logged and
        /// nothing is saved.
        /// </summary>
        private void GetSendToList()
        {
            try
            {
                m_RemoteB.SendToList.Clear();
                if (m_SendToList.SelectedItems.Length > 0)
                {
                    for (int i = 0; i < m_SendToList.SelectedItems.Length; i++)
                    {
                        m_RemoteB.SendToList.Add(m_SendToList.SelectedItems[i]);
                    }
                }

                if (m_SendToListNearLine.SelectedItems.Length > 0)
                {
                    for (int i = 0; i < m_SendToListNearLine.SelectedItems.Length; i++)
                    {
                        m_RemoteB.SendToList.Add(m_SendToListNearLine.SelectedItems[i]);
                    }
                }

                m_RemoteB.SaveSendToListInDB();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Saves the destinations and unsubscribes before the base dispose, and errors there are
        /// swallowed so disposal always continues.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                GetSendToList();
                // A new delegate removes the earlier one because delegates compare equal on target
                // and method; without this the static event would keep the control alive.
                CRemoteB.EventConnectionChanged -= new CRemoteB.EventConnectionChangedHandler(m_RemoteB_EventConnectionChanged);
            }
            catch
            {
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Runs after base.Dispose, so the channel controls are disposed last.
            Close();
        }
        #endregion
    }
}
