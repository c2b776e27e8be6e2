/*
 * Lets a user pick a server from a context-menu button, view the multicam configurations that
 * server reports, and ask it to switch to one of them and restart. Choosing a server, in the
 * constructor or through Refresh, sends two asynchronous requests: one for the config list and one
 * for the active config, each tagged with a ticket returned through an out parameter. Two static
 * event handlers match replies to those tickets, store the results, and redraw the sixteen config
 * buttons only after both tickets are cleared. Clicking a button fills the read-only parameter
 * pane from the stored list. The restart button sends the shown config number with its recorder,
 * player and mono counts, and a stop notice for the shown server clears the dialog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using LorviDor;
using IpdDataObject;
using IpdConnection;
using IpdContextMenu;
using CLog = Log.CLog;
using ErrorManager;
using CAVSP;
using RenlaNix;
using JallaDex;
using CodecManager;

namespace ChannelManager
{
    /// <summary>
    /// Class for boxes for config selection for EasyXT
    /// </summary>
    public class SetXTConfig : IpdForm
    {
        // the commands of the notify and respond families this dialog listens to, and the values it sends
        private enum eNotify : byte { RUNNING = CAVSP.IpClientAssetItemNotify.CMD_START_MANAGING_LSM_V1, STOPPED = CAVSP.IpClientAssetItemNotify.CMD_STOP_MANAGING_LSM_V1 }
        /// <summary>
        /// Command codes of the two replies handled in Event_MulticamConfigRespond: the full config
        /// list and the currently active config id.
        /// </summary>
        private enum eMulticamConfigCmd : byte { CONFIG_LIST_RESP = CAVSP.MulticamConfigRespond.CMD_REPLY_GET_MULTICAM_CONFIG_LIST_V1, GET_CURRENT_CONFIG_RESP = CAVSP.MulticamConfigRespond.CMD_REPLY_GET_MULTICAM_ACTIVE_CONFIG_V1 }
        /// <summary>
        /// Application type byte passed with every multicam config request and with the restart
        /// command.
        /// </summary>
        private enum eMultiAppType : byte { Multicam = 1 }
        /// <summary>
        /// Compared against byte 1 of a config's AudioMode value in RefreshButtonParameters; any
        /// other value there shows "Audio off".
        /// </summary>
        private enum eAudioModesType : byte { AUDIO_MODE_OFF = 0, AUDIO_MODE_ON = 1 }
        #region Private Members
        /// <summary>
        /// Signature used to hand DoRefreshConfigButtons to StaticMatrixFunction.DoInvoke.
        /// </summary>
        private delegate void DelegateVoidVoid();

        private int m_LogType = 66;
        /// <summary>
        /// Used only to send the multicam commands; disposed and nulled when the form closes.
        /// </summary>
        private IpdConnection.IpdConnection m_IpdConnection;
        /// <summary>
        /// Localized suffix, a space followed by the "current" text, set in ChangeLanguage and
        /// appended to the label of the button holding the active config.
        /// </summary>
        private string m_currentConfig = "";
        /// <summary>
        /// Context menu attached to btnServer; the constructor asks it for the storages to
        /// preselect from.
        /// </summary>
        private XTSelection m_XTSelection;
        /// <summary>
        /// Server whose configs are displayed; Refresh compares it by reference with btnServer.Tag
        /// to detect a new selection, and ClearServer only resets the dialog while it is non-null.
        /// </summary>
        private Storage m_CurrentServer;

        /// <summary>
        /// Button of the active config, painted red by DoRefreshConfigButtons; null when no server
        /// is shown.
        /// </summary>
        private IpdButton m_IpdCurrentButton;
        /// <summary>
        /// Button the user last clicked, painted blue; kept apart from the current button so the
        /// current one can return to red once the selection moves away.
        /// </summary>
        private IpdButton m_IpdSelectedButton;
        /// <summary>
        /// Read only in the constructor, to preselect the server matching its serial number and
        /// user number.
        /// </summary>
        private CXTNode m_cxtNode;
        /// <summary>
        /// Server passed to the last RefreshConfigButtons(Storage) call; its RoutageMachineNum is
        /// the target of the restart command.
        /// </summary>
        private Storage m_Storage;

        /// <summary>
        /// Replaced wholesale by each accepted list reply; the buttons and the parameter pane look
        /// configs up in it by ConfigId.
        /// </summary>
        private XtServerConfigList m_XtServerConfigList = new XtServerConfigList();
        /// <summary>
        /// Ticket of the pending list request; GetMulticamConfigList sets it, and it is reset to
        /// zero when its reply arrives, so zero means no list request is outstanding.
        /// </summary>
        private uint m_ConfigList_AVSP_Command_Ticket; 

        /// <summary>
        /// Active config id from the server. LoadXtServerConfig resets it to UInt32.MaxValue,
        /// which, like 0 or any value above 15, falls to the default case and selects ipdApp0.
        /// </summary>
        private uint m_XtServerCurrentConfig = UInt32.MaxValue;
        /// <summary>
        /// Ticket of the pending active-config request, handled like the list ticket; the refresh
        /// runs only once both are zero.
        /// </summary>
        private uint m_CurrConfig_AVSP_Command_Ticket;

        /// <summary>
        /// Filled in the constructor in order 0 to 15, so a button's list index equals its Tag and
        /// the ConfigId it displays.
        /// </summary>
        private List<IpdButton> m_ConfigButtonList = new List<IpdButton>();
        #endregion

        #region Designer Members
        private IContainer components;
        private IpdButton btnServer;
        private GroupBox gbAppParam;
        private GroupBox gbAppList;
        private IpdButton btnSelectRestartServer;
        private IpdButton btnSetAsDefault;
        private TextBox tbBitRate;
        private Label lbBitRate;
        private TextBox tbCodecType;
        private Label lbCodecType;
        private TextBox tbConfigName;
        private Label lbConfigName;
        private TextBox tbConfigNumber;
        private Label lbConfigNumber;
        private TextBox tbRecorders;
        private Label lbRecorders;
        private TextBox tbPlayers;
        private Label lbPlayers;
        private TextBox tbAudioChannel;
        private Label lbAudioChannel;
        private TextBox tbAudioFormat;
        private Label lbAudioFormat;
        private TextBox tbVideoStandard;
        private Label lbVideoStandard;
        private TextBox tbAspectRatio;
        private Label lbAspectRatio;
        private TextBox tbVideoResolution;
        private Label lbVideoResolution;
        private TextBox tbMonoChannel;
        private Label lbMonoChannel;
        private TextBox tbAudioStatus;
        private Label lbAudioStatus;
        private IpdButton ipdApp9;
        private IpdButton ipdApp8;
        private IpdButton ipdApp7;
        private IpdButton ipdApp6;
        private IpdButton ipdApp5;
        private IpdButton ipdApp4;
        private IpdButton ipdApp3;
        private IpdButton ipdApp2;
        private IpdButton ipdApp1;
        private IpdButton ipdApp10;
        private IpdButton ipdApp13;
        private IpdButton ipdApp12;
        private IpdButton ipdApp11;
        private IpdButton ipdApp0;
        private IpdButton ipdApp15;
        private IpdButton ipdApp14;
        private IpdButton btnCancel;
        #endregion

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="_cxtNode">
        /// Node theme EasyXT
        /// </param>
        public SetXTConfig(CXTNode _cxtNode)
        {
            // Must run first: every designer field used below, including btnServer and the sixteen
            // config buttons, is created here.
            InitializeComponent();
            try
            {
                // XTSelection below receives this container, so it has to exist even when the
                // designer added no component that needed it.
                if (components == null)
                {
                    components = new Container();
                }

                // ChangeLanguage also writes the "no server" placeholder into btnServer and sets
                // the current-config suffix; the preselection below may overwrite the placeholder.
                ChangeColors();
                ChangeLanguage();
                m_cxtNode = _cxtNode;

                m_IpdConnection = new IpdConnection.IpdConnection("SetXTConfig", m_LogType);

                // These are static events, so the form stays reachable from them until
                // SetXTConfig_FormClosed removes the same handlers.
                CAVSP.IpClientAssetItemNotify.Event_DataReceived += new EventHandler(Event_IpClientAssetItemNotify);
                CAVSP.MulticamConfigRespond.Event_DataReceived += new EventHandler(Event_MulticamConfigRespond);

                m_XTSelection = new XTSelection(components, this, btnServer);
                m_XTSelection.OnlyWithSerialLink = true;
                btnServer.ContextMenuStrip = m_XTSelection;

                // Order matters: the position in this list is the ConfigId that ClearButtons and
                // AssignButton address.
                m_ConfigButtonList.Add(ipdApp0);
                m_ConfigButtonList.Add(ipdApp1);
                m_ConfigButtonList.Add(ipdApp2);
                m_ConfigButtonList.Add(ipdApp3);
                m_ConfigButtonList.Add(ipdApp4);
                m_ConfigButtonList.Add(ipdApp5);
                m_ConfigButtonList.Add(ipdApp6);
                m_ConfigButtonList.Add(ipdApp7);
                m_ConfigButtonList.Add(ipdApp8);
                m_ConfigButtonList.Add(ipdApp9);
                m_ConfigButtonList.Add(ipdApp10);
                m_ConfigButtonList.Add(ipdApp11);
                m_ConfigButtonList.Add(ipdApp12);
                m_ConfigButtonList.Add(ipdApp13);
                m_ConfigButtonList.Add(ipdApp14);
                m_ConfigButtonList.Add(ipdApp15);

                // Preselects the server whose serial number and user number both match the node.
                // With no node or no match, the dialog opens with no server and the restart button
                // stays disabled. The label pads the user number to two digits, so NumUser 3 named
                // "Main" shows "03 Main".
                if (m_cxtNode != null)
                {
                    List<Storage> lstStorage = m_XTSelection.GetStorages(true);
                    if (lstStorage != null)
                    {
                        for (int i = 0; i < lstStorage.Count; i++)
                        {
                            if (lstStorage[i].SerialNumber.Value == m_cxtNode.SerialNumber && lstStorage[i].NumUser.Value == m_cxtNode.NumUser)
                            {
                                btnServer.Tag = lstStorage[i];
                                m_CurrentServer = lstStorage[i];
                                btnSelectRestartServer.Enabled = true;
                                btnServer.Text = lstStorage[i].NumUser.Value.ToString("00") + " " + lstStorage[i].Name.Value;
                                // Starts the asynchronous load; the buttons stay cleared until
                                // both replies come back.
                                RefreshConfigButtons(lstStorage[i]);                                
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Translation function
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("SERVER_CONFIG_TITLE");
                gbAppList.Text = JallaDex.JallaDex.RsxMgr.GetString("SERVER_CONFIG_APP_LIST");
                gbAppParam.Text = JallaDex.JallaDex.RsxMgr.GetString("SERVER_CONFIG_APP_PARAM");
                btnSelectRestartServer.Text = JallaDex.JallaDex.RsxMgr.GetString("SERVER_CONFIG_SEL_RESTART_SERVER");
                btnSetAsDefault.Text = JallaDex.JallaDex.RsxMgr.GetString("SERVER_CONFIG_SET_AS_DEFAULT");

                // Resets the server label to the placeholder, so calling this while a server is
                // shown hides its name until the next selection.
                btnServer.Text = "<" + JallaDex.JallaDex.RsxMgr.GetString("SERVER_CONFIG_NO_SERVER") + ">";

                // The leading space separates the suffix from the config name it follows;
                // DoRefreshConfigButtons checks for this exact string before appending it.
                m_currentConfig = " " + JallaDex.JallaDex.RsxMgr.GetString("SERVER_CONFIG_CURRENT");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Move on the colors setting of TorvoLinSystemColor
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

        private void SetXTConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Removing a freshly created delegate works because delegates to the same instance
                // method on the same object compare equal; without this the static events would
                // keep calling into the closed form.
                CAVSP.IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientAssetItemNotify);
                CAVSP.MulticamConfigRespond.Event_DataReceived -= new EventHandler(Event_MulticamConfigRespond);

                if (m_IpdConnection != null)
                {
                    m_IpdConnection.Dispose();
                    m_IpdConnection = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region Control Events
        private void Event_IpClientAssetItemNotify(object sender, EventArgs e)
        {
            try
            {
                // Both notices carry an object array whose element 1 is itself an object array
                // holding the LsmSerialNum of the server concerned.
                CEventData edEvent = (CEventData)e;
                // A start notice is only logged; the dialog reloads nothing for it.
                if (edEvent.intCommande == Convert.ToInt32(eNotify.RUNNING))
                {
                    LsmSerialNum sn = (LsmSerialNum)((Object[])(((Object[])edEvent.objParameters)[1]))[0];
                    CLog.Log.AddLog(m_LogType, "Server with SN: " + sn.SerialNum.ToString() + " has been started");
                }
            
                if (edEvent.intCommande == Convert.ToInt32(eNotify.STOPPED))
                {
                    LsmSerialNum sn = (LsmSerialNum)((Object[])(((Object[])edEvent.objParameters)[1]))[0];
                    CLog.Log.AddLog(m_LogType, "Server with SN: " + sn.SerialNum.ToString() + " has been stopped");

                    // Only a stop for the server currently held in btnServer.Tag clears the
                    // dialog; stops for other servers are just logged.
                    if (btnServer.Tag != null)
                    {
                        Storage curStorage = (Storage)btnServer.Tag;
                        if (curStorage != null && curStorage.SerialNumber.Value == sn.SerialNum.Value)
                        {
                            CLog.Log.AddLog(m_LogType, "Is the server displayed -> clear the interface");
                            // BeginInvoke queues ClearServer on the form's UI thread, since
                            // ClearServer touches controls and the notice may arrive on another
                            // thread.
                            BeginInvoke(new CCShowDelegate.DelegateDo(ClearServer));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void Event_MulticamConfigRespond(object sender, EventArgs e)
        {
            try
            {
                CEventData edEvent = (CEventData)e;
                // Element 0 of the parameters is the message header. Only its Ticket decides
                // whether the reply belongs to this dialog; the machine id is used for logging.
                uint machineID = ((CMsgInfo)(((Object[])edEvent.objParameters)[0])).MachineID;
                uint appID = ((CMsgInfo)(((Object[])edEvent.objParameters)[0])).ApplicationID;
                uint ticket = ((CMsgInfo)(((Object[])edEvent.objParameters)[0])).Ticket;

                // A reply is accepted only if its ticket matches the outstanding request, so
                // replies to other senders' requests, or to an earlier server selection, are
                // ignored.
                if (edEvent.intCommande == Convert.ToInt32(eMulticamConfigCmd.CONFIG_LIST_RESP) && ticket == m_ConfigList_AVSP_Command_Ticket)
                {
                    XtServerConfigList result = (XtServerConfigList)((Object[])(((Object[])edEvent.objParameters)[1]))[0];
                    CLog.Log.AddLog(m_LogType, "List of config for  " + machineID.ToString() + " has been received");
                    m_XtServerConfigList = result;
                    // Zeroing the ticket marks the list as received. The refresh is triggered by
                    // whichever of the two replies arrives second, so the buttons are drawn with
                    // both the list and the active id in place.
                    m_ConfigList_AVSP_Command_Ticket = 0x0;
                    if (m_CurrConfig_AVSP_Command_Ticket == 0x0)
                    {
                        RefreshConfigButtons();
                    }
                }

                if (edEvent.intCommande == Convert.ToInt32(eMulticamConfigCmd.GET_CURRENT_CONFIG_RESP) && ticket == m_CurrConfig_AVSP_Command_Ticket)
                {
                    // The payload of this reply is the active config id itself, a uint; a value of
                    // 3, for example, later marks ipdApp3 as current.
                    uint result = (uint)((Object[])(((Object[])edEvent.objParameters)[1]))[0];
                    CLog.Log.AddLog(m_LogType, "Current config for  " + machineID.ToString() + " has been received (value is " + result + ")");
                    m_XtServerCurrentConfig = result;
                    m_CurrConfig_AVSP_Command_Ticket = 0x0;
                    if (m_ConfigList_AVSP_Command_Ticket == 0x0)
                    {
                        RefreshConfigButtons();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Refresh Functions
        /// <summary>
        /// Refresh buttons in the interface when the selected server is changed
        /// </summary>
        public override void Refresh()
        {
            try
            {
                base.Refresh();

                // A null Tag means no server is chosen, so the dialog is reset. A Tag equal by
                // reference to m_CurrentServer means nothing changed, and no request is sent.
                if (btnServer.Tag == null)
                {
                    ClearServer();
                }
                else
                {
                    Storage curStorage = (Storage)btnServer.Tag;
                    if (curStorage != m_CurrentServer)
                    {
                        btnSelectRestartServer.Enabled = true;
                        m_CurrentServer = curStorage;
                        // Reloads both the list and the active config for the new server; the
                        // restart button is enabled now, before any reply arrives.
                        RefreshConfigButtons(curStorage);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Function that allows you to update buttons for Config
        /// </summary>
        /// <param name="_curButton">
        /// Current or selected button from which defines the configuration of EasyXT
        /// </param>
        /// <param name="_isSelected">
        /// Button is selected (if the value is false then it is the current EasyXT settings)
        /// </param>
        public void RefreshButtonParameters(IpdButton _curButton, bool _isSelected)
        {
            try
            {
                // A null button empties every parameter field and forgets the current button;
                // ClearServer uses this after a server goes away. tbConfigNumber is emptied before
                // the three count boxes, so the shared TextChanged handler, which needs a config
                // number, stays silent.
                if (_curButton == null)
                {
                    tbAspectRatio.Text = "";
                    tbAudioChannel.Text = "";
                    tbAudioFormat.Text = "";
                    tbAudioStatus.Text = "";
                    tbBitRate.Text = "";
                    tbCodecType.Text = "";
                    tbConfigName.Text = "";
                    tbConfigNumber.Text = "";
                    tbMonoChannel.Text = "";
                    tbPlayers.Text = "";
                    tbRecorders.Text = "";
                    tbVideoResolution.Text = "";
                    tbVideoStandard.Text = "";
                    m_IpdCurrentButton = _curButton;
                }
                //_isSelected == TRUE -> the very current goes off selected 
                //_isSelected == FALSE -> changed the current
                else if ( ((m_IpdCurrentButton != _curButton) && (_isSelected == false)) || (_isSelected == true) )
                {
                    if(_isSelected)
                    {
                        // When the same button is passed again with true, colors are left alone
                        // but the pane is still reloaded.
                        if (m_IpdSelectedButton != _curButton)
                        {
                            if (m_IpdSelectedButton != null) // Reset color of the selection Button
                            {
                                // The old selection goes back to white on black unless it is also
                                // the current button; in that case it returns to red, and its text
                                // stays white from the selection colors.
                                if (m_IpdCurrentButton != m_IpdSelectedButton)
                                {
                                    m_IpdSelectedButton.ButtonColorFrom = Color.White;
                                    m_IpdSelectedButton.ForeColorButton = Color.Black;
                                }
                                else
                                {
                                    m_IpdSelectedButton.ButtonColorFrom = Color.Red;
                                }
                            }
                            m_IpdSelectedButton = _curButton;
                            // The selected button keeps these colors until another one is clicked
                            // or RefreshConfigButtons(Storage) resets both highlighted buttons.
                            m_IpdSelectedButton.ButtonColorFrom = Color.Blue;
                            m_IpdSelectedButton.ForeColorButton = Color.White;                            
                        }
                    }
                    else
                    {
                        m_IpdCurrentButton = _curButton;
                    }

                    // The designer stores the config number as a string Tag, such as "9", which
                    // converts to 9.
                    UInt32 cfgIndx = Convert.ToUInt32(_curButton.Tag);
                    XtServerConfigInfo cfgInfo = null;
                    // The button number must also be below the number of entries in the list, even
                    // though the search goes by ConfigId: with four entries, button 9 finds
                    // nothing and the pane is emptied.
                    if (cfgIndx >= 0 && cfgIndx < m_XtServerConfigList.XtServerConfigLst.Length)
                    {
                        // Linear search for the first non-null entry whose ConfigId equals the
                        // button number; later entries with the same id are never shown.
                        for (int i = 0; i < m_XtServerConfigList.XtServerConfigLst.Length; i++)
                        {
                            if (m_XtServerConfigList.XtServerConfigLst[i].Value != null && m_XtServerConfigList.XtServerConfigLst[i].Value.ConfigId.Value == cfgIndx)
                            {
                                cfgInfo = m_XtServerConfigList.XtServerConfigLst[i].Value;
                                break;
                            }
                        }
                    }

                    if (cfgInfo != null)
                    {
                        // Disabling tbRecorders first keeps tbRecorders_TextChanged quiet while
                        // the values below are written, because all three count boxes share it and
                        // it runs only while tbRecorders is enabled.
                        tbRecorders.Enabled = false;
                        tbPlayers.Enabled = false;

                        // Only byte 1 of the AudioMode value is tested. BitConverter follows
                        // machine byte order, so on a little-endian machine that is bits 8 to 15:
                        // 0x0100 shows "Audio on" and 0x0001 shows "Audio off".
                        byte [] byAudioMode = BitConverter.GetBytes(cfgInfo.AudioMode.Value);
                        if (byAudioMode[1] == (byte)eAudioModesType.AUDIO_MODE_ON)
                        {
                            tbAudioStatus.Text = "Audio on";
                        }
                        else
                        {
                            tbAudioStatus.Text = "Audio off";
                        }

                        tbConfigName.Text = cfgInfo.ConfigName.Value.ToString();
                        // Two-digit format, so id 7 shows "07"; btnSelectRestartServer_Click
                        // parses this text back as the config id to send.
                        tbConfigNumber.Text = cfgInfo.ConfigId.Value.ToString("00");
                        tbMonoChannel.Text = cfgInfo.NbMonosPerChannel.Value.ToString();
                        tbPlayers.Text = cfgInfo.NbPlayers.Value.ToString();
                        tbRecorders.Text = cfgInfo.NbRecorders.Value.ToString();

                        // Converts the config record into codec settings; if the result is null,
                        // the seven codec fields below keep whatever the previous config left in
                        // them.
                        IpDirectorCodecManagerIIDataOject cmDataObj = CodecManagerII.GetFromXtConfig(new XtConfigCodecManagerIIDataOject(cfgInfo));
                        if(cmDataObj != null)
                        {
                            tbCodecType.Text = CodecManagerIIData.GetVideoCodec((int)cmDataObj.VideoCodec).Text;
                            tbAudioFormat.Text = CodecManagerIIData.GetAudioCodec((int)cmDataObj.AudioCodec).Text;
                            tbVideoResolution.Text = CodecManagerIIData.GetResolution((int)cmDataObj.Resolution).Text;
                            tbVideoStandard.Text = CodecManagerIIData.GetXTConfigVideoStd((int)cmDataObj.XTConfigVideoStd).Text;
                            tbAspectRatio.Text = CodecManagerIIData.GetAspectRatio((int)cmDataObj.AspectRatio).Text;
                            tbBitRate.Text = CodecManagerIIData.GetVideoBitRate((int)cmDataObj.VideoBitRate).Text;
                            tbAudioChannel.Text = CodecManagerIIData.GetAudioType((int)cmDataObj.AudioType).Text;
                        }

                        // Re-enabling does not raise TextChanged, so no validation runs for the
                        // values just loaded.
                        tbRecorders.Enabled = true;
                        tbPlayers.Enabled = true;
                        tbMonoChannel.Enabled = true;
                    }
                    else
                    {
                        // No config with this number was found, so the pane is emptied and the
                        // count boxes disabled. tbConfigNumber is cleared before the count boxes,
                        // so the shared TextChanged handler returns without complaint.
                        tbAspectRatio.Text = "";
                        tbAudioChannel.Text = "";
                        tbAudioFormat.Text = "";
                        tbAudioStatus.Text = "";
                        tbBitRate.Text = "";
                        tbCodecType.Text = "";
                        tbConfigName.Text = "";
                        tbConfigNumber.Text = "";
                        tbMonoChannel.Text = "";
                        tbPlayers.Text = "";
                        tbRecorders.Text = "";
                        tbVideoResolution.Text = "";
                        tbVideoStandard.Text = "";

                        tbRecorders.Enabled = false;
                        tbPlayers.Enabled = false;
                        tbMonoChannel.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void LoadXtServerConfig(Storage _storage)
        {
            try
            {
                // Resets the active id so the previous server's value is not reused; until the
                // reply arrives it reads as no valid id, which maps to ipdApp0.
                m_XtServerCurrentConfig = UInt32.MaxValue;

                // Both requests go to the server's RoutageMachineNum; each call writes its ticket
                // straight into the field the reply handler matches against.
                m_IpdConnection.pAVSP.MulticamConfigCommand.GetMulticamConfigList(_storage.RoutageMachineNum.Value, (byte)eMultiAppType.Multicam, out m_ConfigList_AVSP_Command_Ticket);
                m_IpdConnection.pAVSP.MulticamConfigCommand.GetMulticamActiveConfig(_storage.RoutageMachineNum.Value, (byte)eMultiAppType.Multicam, out m_CurrConfig_AVSP_Command_Ticket);            
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        private void RefreshConfigButtons()
        {
            try
            {
                // Both reply handlers end here, so the redraw is handed to
                // StaticMatrixFunction.DoInvoke instead of touching the buttons directly.
                StaticMatrixFunction.DoInvoke(new DelegateVoidVoid(DoRefreshConfigButtons));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void DoRefreshConfigButtons()
        {
            try
            {
                IpdButton ipdButtonWithSelectedConfig;
                // Maps the active id to its button: 1 to 15 pick the button with that number, and
                // 0, UInt32.MaxValue or anything above 15 pick ipdApp0. For example, 0xA picks
                // ipdApp10.
                switch (m_XtServerCurrentConfig)
                {
                    case 0x1:
                        ipdButtonWithSelectedConfig = ipdApp1;
                        break;
                    case 0x2:
                        ipdButtonWithSelectedConfig = ipdApp2;
                        break;
                    case 0x3:
                        ipdButtonWithSelectedConfig = ipdApp3;
                        break;
                    case 0x4:
                        ipdButtonWithSelectedConfig = ipdApp4;
                        break;
                    case 0x5:
                        ipdButtonWithSelectedConfig = ipdApp5;
                        break;
                    case 0x6:
                        ipdButtonWithSelectedConfig = ipdApp6;
                        break;
                    case 0x7:
                        ipdButtonWithSelectedConfig = ipdApp7;
                        break;
                    case 0x8:
                        ipdButtonWithSelectedConfig = ipdApp8;
                        break;
                    case 0x9:
                        ipdButtonWithSelectedConfig = ipdApp9;
                        break;
                    case 0xA:
                        ipdButtonWithSelectedConfig = ipdApp10;
                        break;
                    case 0xB:
                        ipdButtonWithSelectedConfig = ipdApp11;
                        break;
                    case 0xC:
                        ipdButtonWithSelectedConfig = ipdApp12;
                        break;
                    case 0xD:
                        ipdButtonWithSelectedConfig = ipdApp13;
                        break;
                    case 0xE:
                        ipdButtonWithSelectedConfig = ipdApp14;
                        break;
                    case 0xF:
                        ipdButtonWithSelectedConfig = ipdApp15;
                        break;
                    default:
                        ipdButtonWithSelectedConfig = ipdApp0;
                        break;
                }

                CLog.Log.AddLog(m_LogType, ">>-----------------------");
                CLog.Log.AddLog(m_LogType, "Start RefreshConfigButtons ");
                CLog.Log.AddLog(m_LogType, "");
                CLog.Log.AddLog(m_LogType, "Config list returned by the XT " + m_CurrentServer.SerialNumber.Value.ToString());

                // The log dump lists every slot of the received list, null or not, with its id and
                // name.
                for (int x = 0; x < m_XtServerConfigList.XtServerConfigLst.Length; x++)
                {
                    if (m_XtServerConfigList.XtServerConfigLst[x].Value != null)
                    {
                        CLog.Log.AddLog(m_LogType, "Config #" + x.ToString() + " is not null -  configID = " + m_XtServerConfigList.XtServerConfigLst[x].Value.ConfigId.Value + " - name = " + m_XtServerConfigList.XtServerConfigLst[x].Value.ConfigName.Value);
                    }
                    else
                    {
                        CLog.Log.AddLog(m_LogType, "Config #" + x.ToString() + " is null");
                    }
                }
                CLog.Log.AddLog(m_LogType, "");



                // Each button is first reset to its two-digit number and disabled, then given the
                // name of the first config whose ConfigId equals its index; ids above 15 have no
                // button and are never shown.
                for (int i = 0; i < m_ConfigButtonList.Count; i++)
                {
                    ClearButtons(i);
                    for (int j = 0; j < m_XtServerConfigList.XtServerConfigLst.Length; j++)
                    {
                        if (m_XtServerConfigList.XtServerConfigLst[j].Value != null && m_XtServerConfigList.XtServerConfigLst[j].Value.ConfigId.Value == (UInt32)i )
                        {
                            AssignButton( i , m_XtServerConfigList.XtServerConfigLst[j].Value.ConfigName.Value );
                            break;
                        }
                    }
                }
                              

                // Runs after the loop has rewritten every label, so the suffix is appended to the
                // fresh text; the Contains check keeps it from being appended twice.
                if (ipdButtonWithSelectedConfig != null)
                {
                    if (!ipdButtonWithSelectedConfig.Text.Contains(m_currentConfig))
                    {
                        ipdButtonWithSelectedConfig.Text += m_currentConfig;
                    }
                    // Colors are set after the reset so the active button stands out. Passing
                    // false makes it the current button and fills the parameter pane with its
                    // config.
                    ipdButtonWithSelectedConfig.ButtonColorFrom = Color.Red;
                    ipdButtonWithSelectedConfig.ForeColorButton = Color.White;

                    RefreshButtonParameters(ipdButtonWithSelectedConfig, false);
                }

                CLog.Log.AddLog(m_LogType, "End RefreshConfigButtons ");
                CLog.Log.AddLog(m_LogType, "<<-----------------------");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Update the Config menu when the server changes
        /// </summary>
        /// <param name="_storage">
        /// Storage allowing to identify the server
        /// </param>
        public void RefreshConfigButtons(Storage _storage)
        {
            try
            {
                // Stored first so the restart command targets this server even while replies are
                // pending; null is stored too.
                m_Storage = _storage;
                // Both highlighted buttons return to white on black and are forgotten, since they
                // belong to the previous server.
                if (m_IpdCurrentButton != null)
                {
                    m_IpdCurrentButton.ButtonColorFrom = Color.White;
                    m_IpdCurrentButton.ForeColorButton = Color.Black;
                    m_IpdCurrentButton = null;                    
                }
                if (m_IpdSelectedButton != null)
                {
                    m_IpdSelectedButton.ButtonColorFrom = Color.White;
                    m_IpdSelectedButton.ForeColorButton = Color.Black;
                    m_IpdSelectedButton = null;
                }

                // With no server, the sixteen buttons are reset right away; with a server, they
                // stay as they are until DoRefreshConfigButtons runs after both replies.
                if (_storage == null)
                {
                    for (int i = 0; i < m_ConfigButtonList.Count; i++)
                    {
                        ClearButtons(i);
                    }
                }
                else
                {
                    LoadXtServerConfig(_storage);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Set the name of the button for display [internal use]
        /// </summary>
        /// <param name="_index">
        /// Button index to employ
        /// </param>
        /// <param name="_appName">
        /// Putting the name of the Config IN which is associated with the button
        /// </param>
        /// <remarks>
        /// Function that is used to set the names of a button for display [internal use]
        /// </remarks>
        private void AssignButton(int _index, string _appName)
        {
            try
            {
                // Out-of-range indexes are ignored.
                if (_index >= 0 && _index < m_ConfigButtonList.Count)
                {
                    IpdButton curButton = m_ConfigButtonList[_index];
                    if (curButton != null)
                    {
                        // An empty name leaves the button disabled and labelled with its two-digit
                        // number, exactly as ClearButtons does; index 4 shows "04".
                        if (_appName.Length > 0)
                        {
                            curButton.Enabled = true;
                            curButton.Text = _appName;
                        }
                        else
                        {
                            curButton.Text = _index.ToString("00");
                            curButton.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// To clear the server
        /// </summary>
        private void ClearServer()
        {
            try
            {
                // Only a shown server triggers the reset. The Tag is cleared in every case so
                // Refresh no longer sees a selection.
                if (m_CurrentServer != null)
                {
                    m_CurrentServer = null;
                    btnServer.Text = "<" + JallaDex.JallaDex.RsxMgr.GetString("SERVER_CONFIG_NO_SERVER") + ">";
                    btnSelectRestartServer.Enabled = false;

                    // RefreshConfigButtons(null) clears the highlights and resets the buttons;
                    // then the parameter pane is emptied.
                    RefreshConfigButtons(null);
                    RefreshButtonParameters(null, false);
                }

                if (btnServer.Tag != null)
                {
                    btnServer.Tag = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// To clear the various buttons setting the name and deactivating them
        /// </summary>
        /// <param name="_index">
        /// Button index to employ
        /// </param>
        private void ClearButtons(int _index)
        {
            try
            {
                // Only resets the label and Enabled; colors are reset separately in
                // RefreshConfigButtons(Storage).
                if (_index >= 0 && _index < m_ConfigButtonList.Count)
                {
                    IpdButton curButton = m_ConfigButtonList[_index];
                    if (curButton != null)
                    {
                        curButton.Text = _index.ToString("00");
                        curButton.Enabled = false;                        
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Events of the SetXTConfig window

        /// <summary>
        /// Shared Click handler of all sixteen config buttons; a click on the already selected
        /// button is ignored, so RefreshButtonParameters runs only for a new selection.
        /// </summary>
        private void ipdApp0_Click(object sender, EventArgs e)
        {
            try
            {
                IpdButton curButton = (IpdButton)sender;
                if (curButton != m_IpdSelectedButton)
                {
                    RefreshButtonParameters(curButton, true);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tbRecorders_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Shared by the three count boxes. It does nothing while tbRecorders is disabled
                // or no config number is shown, which is how RefreshButtonParameters keeps it
                // quiet during its updates.
                if ( tbRecorders.Enabled && tbConfigNumber.Text.Length > 0)
                {
                    bool oorr = false;
                    string textRecode = tbRecorders.Text;
                    int intRecode = 0;
                    string strTextValidation = "";
                    // Each box must parse as an int. The labels of failing boxes are joined with
                    // ", ", so bad Players and Mono/Channel values report "Players, Mono/Channel"
                    // followed by the localized invalid-value text.
                    if (int.TryParse(textRecode, out intRecode) == false)
                    {
                        oorr = true;
                        strTextValidation = lbRecorders.Text;
                    }

                    textRecode = tbPlayers.Text;
                    intRecode = 0;
                    if (int.TryParse(textRecode, out intRecode) == false)
                    {
                        oorr = true;
                        if (strTextValidation.Length > 0)
                        {
                            strTextValidation = strTextValidation + ", ";
                        }
                        strTextValidation = strTextValidation + lbPlayers.Text;
                    }

                    textRecode = tbMonoChannel.Text;
                    intRecode = 0;
                    if (int.TryParse(textRecode, out intRecode) == false)
                    {
                        oorr = true;
                        if (strTextValidation.Length > 0)
                        {
                            strTextValidation = strTextValidation + ", ";
                        }
                        strTextValidation = strTextValidation + lbMonoChannel.Text;
                    }

                    //Enable or disable the button to start the server (If the textbox are well completed)
                    btnSelectRestartServer.Enabled = !oorr;

                    // The error box appears on every text change that leaves a box invalid, in
                    // addition to disabling the restart button.
                    if (oorr)
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                            strTextValidation + " : " + JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_INVALID_VALUE"),
                            JallaDex.JallaDex.RsxMgr.GetString("ERROR_SMALLCASE"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnSelectRestartServer_Click(object sender, EventArgs e)
        {
            try
            {
                UInt32 activeConfigID = 0x0;
                UInt32 recordersDemand = 0x0;
                UInt32 playersDemand = 0x0;
                UInt32 monoChannelsDemand = 0x0;
                UInt32 audioModeDemand = 0x0;

                // All four fields must parse as unsigned integers, or the click does nothing. The
                // config id comes from tbConfigNumber, which RefreshButtonParameters fills from
                // the shown config.
                if (UInt32.TryParse(tbConfigNumber.Text, out activeConfigID) == true && UInt32.TryParse(tbRecorders.Text, out recordersDemand) == true &&
                               UInt32.TryParse(tbPlayers.Text, out playersDemand) == true && UInt32.TryParse(tbMonoChannel.Text, out monoChannelsDemand) == true)
                {
                    // Recorders and players together may not exceed six; 4 recorders and 3 players
                    // (7) are rejected with an error, and nothing is sent.
                    if (recordersDemand + playersDemand > 6)
                    {

                        ErrorManager.CErrorManager.ErrorManager.AddError(this, "SERVER_CONFIG_TOO_MUCH_CHANNELS");
                    }
                    else if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("SERVER_CONFIG_CONFIRM_RESTART"),
                                    btnSelectRestartServer.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Sent only after the user confirms, to m_Storage, the server last passed
                        // to RefreshConfigButtons(Storage); the dialog closes right after sending
                        // without waiting for a reply.
                        m_IpdConnection.pAVSP.MulticamConfigCommand.SetMulticamActiveConfig(m_Storage.RoutageMachineNum.Value, (byte)eMultiAppType.Multicam, activeConfigID, recordersDemand, playersDemand, monoChannelsDemand, out audioModeDemand);
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that the constructor ensured and handed to XTSelection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the sixteen config buttons share ipdApp0_Click and carry their number
        /// as a string Tag, the three count boxes share tbRecorders_TextChanged, and every box in
        /// the parameter pane is read-only. btnSetAsDefault is hidden and disabled,
        /// btnSelectRestartServer is the AcceptButton, and btnCancel is the CancelButton. Controls
        /// are placed in pnlControls, which this class does not declare.
        /// </summary>
        private void InitializeComponent()
        {
            btnServer = new IpdButton();
            gbAppList = new GroupBox();
            ipdApp0 = new IpdButton();
            ipdApp15 = new IpdButton();
            ipdApp14 = new IpdButton();
            ipdApp13 = new IpdButton();
            ipdApp12 = new IpdButton();
            ipdApp11 = new IpdButton();
            ipdApp10 = new IpdButton();
            ipdApp9 = new IpdButton();
            ipdApp8 = new IpdButton();
            ipdApp7 = new IpdButton();
            ipdApp6 = new IpdButton();
            ipdApp5 = new IpdButton();
            ipdApp4 = new IpdButton();
            ipdApp3 = new IpdButton();
            ipdApp2 = new IpdButton();
            ipdApp1 = new IpdButton();
            gbAppParam = new GroupBox();
            tbAudioStatus = new TextBox();
            lbAudioStatus = new Label();
            tbAudioChannel = new TextBox();
            lbAudioChannel = new Label();
            tbAudioFormat = new TextBox();
            lbAudioFormat = new Label();
            tbVideoStandard = new TextBox();
            lbVideoStandard = new Label();
            tbAspectRatio = new TextBox();
            lbAspectRatio = new Label();
            tbVideoResolution = new TextBox();
            lbVideoResolution = new Label();
            tbMonoChannel = new TextBox();
            lbMonoChannel = new Label();
            tbPlayers = new TextBox();
            lbPlayers = new Label();
            tbRecorders = new TextBox();
            lbRecorders = new Label();
            tbBitRate = new TextBox();
            lbBitRate = new Label();
            tbCodecType = new TextBox();
            lbCodecType = new Label();
            tbConfigName = new TextBox();
            lbConfigName = new Label();
            tbConfigNumber = new TextBox();
            lbConfigNumber = new Label();
            btnSelectRestartServer = new IpdButton();
            btnSetAsDefault = new IpdButton();
            btnCancel = new IpdButton();
            pnlControls.SuspendLayout();
            gbAppList.SuspendLayout();
            gbAppParam.SuspendLayout();
            SuspendLayout();
            // 
            // pnlControls
            // 
            pnlControls.Controls.Add(btnCancel);
            pnlControls.Controls.Add(btnSelectRestartServer);
            pnlControls.Controls.Add(btnSetAsDefault);
            pnlControls.Controls.Add(gbAppParam);
            pnlControls.Controls.Add(gbAppList);
            pnlControls.Controls.Add(btnServer);
            pnlControls.Location = new Point(2, 20);
            pnlControls.Size = new Size(491, 533);
            // 
            // btnServer
            // 
            btnServer.AutoCheck = false;
            btnServer.AutoPaintButton = true;
            btnServer.BackColor = Color.Transparent;
            btnServer.ButtonColorFrom = Color.SlateGray;
            btnServer.ButtonColorTo = Color.Azure;
            btnServer.Checked = false;
            btnServer.CheckedState = IpdButton.enumCheckState.Unchecked;
            btnServer.DialogResult = DialogResult.None;
            btnServer.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            btnServer.EnabledColorFrom = Color.Gray;
            btnServer.EnabledColorTo = Color.White;
            btnServer.FontButton = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnServer.ForeColorButton = Color.White;
            btnServer.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            btnServer.IndexImageChecked = -1;
            btnServer.IndexImageDisable = -1;
            btnServer.IndexImageEnable = -1;
            btnServer.IndexImageMouseHover = -1;
            btnServer.LinkSurroundToAutoCheck = false;
            btnServer.Location = new Point(10, 13);
            btnServer.MyImageList = null;
            btnServer.Name = "btnServer";
            btnServer.NextControlToFocus = null;
            btnServer.PreviousControlToFocus = null;
            btnServer.RadiusButton = 10F;
            btnServer.ResizeSurroundedButton = 4;
            btnServer.ShowFocus = false;
            btnServer.Size = new Size(472, 28);
            btnServer.SpaceSeparator = false;
            btnServer.Surround = false;
            btnServer.SurroundAllow = false;
            btnServer.SurroundColor = Color.Empty;
            btnServer.SurroundType = IpdButton.enumSurroundType.Rectangle;
            btnServer.TabIndex = 139;
            btnServer.TabStop = false;
            btnServer.Text = "No Server";
            btnServer.TextAjust = IpdButton.enumTextAjust.Normal;
            btnServer.TextAlign = IpdButton.enumTextAlign.TopCenter;
            btnServer.TextButton = "No Server";
            btnServer.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // gbAppList
            // 
            gbAppList.Controls.Add(ipdApp0);
            gbAppList.Controls.Add(ipdApp15);
            gbAppList.Controls.Add(ipdApp14);
            gbAppList.Controls.Add(ipdApp13);
            gbAppList.Controls.Add(ipdApp12);
            gbAppList.Controls.Add(ipdApp11);
            gbAppList.Controls.Add(ipdApp10);
            gbAppList.Controls.Add(ipdApp9);
            gbAppList.Controls.Add(ipdApp8);
            gbAppList.Controls.Add(ipdApp7);
            gbAppList.Controls.Add(ipdApp6);
            gbAppList.Controls.Add(ipdApp5);
            gbAppList.Controls.Add(ipdApp4);
            gbAppList.Controls.Add(ipdApp3);
            gbAppList.Controls.Add(ipdApp2);
            gbAppList.Controls.Add(ipdApp1);
            gbAppList.Location = new Point(11, 57);
            gbAppList.Name = "gbAppList";
            gbAppList.Size = new Size(220, 441);
            gbAppList.TabIndex = 140;
            gbAppList.TabStop = false;
            gbAppList.Text = "Application List";
            // 
            // ipdApp0
            // 
            ipdApp0.AutoCheck = false;
            ipdApp0.AutoPaintButton = true;
            ipdApp0.BackColor = Color.Transparent;
            ipdApp0.ButtonColorFrom = Color.SlateGray;
            ipdApp0.ButtonColorTo = Color.Azure;
            ipdApp0.Checked = false;
            ipdApp0.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp0.DialogResult = DialogResult.None;
            ipdApp0.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp0.Enabled = false;
            ipdApp0.EnabledColorFrom = Color.Gray;
            ipdApp0.EnabledColorTo = Color.White;
            ipdApp0.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp0.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp0.ForeColorButton = Color.White;
            ipdApp0.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp0.IndexImageChecked = -1;
            ipdApp0.IndexImageDisable = -1;
            ipdApp0.IndexImageEnable = -1;
            ipdApp0.IndexImageMouseHover = -1;
            ipdApp0.LinkSurroundToAutoCheck = false;
            ipdApp0.Location = new Point(5, 17);
            ipdApp0.Margin = new Padding(2);
            ipdApp0.MyImageList = null;
            ipdApp0.Name = "ipdApp0";
            ipdApp0.NextControlToFocus = null;
            ipdApp0.PreviousControlToFocus = null;
            ipdApp0.RadiusButton = 5F;
            ipdApp0.ResizeSurroundedButton = 4;
            ipdApp0.ShowFocus = false;
            ipdApp0.Size = new Size(210, 22);
            ipdApp0.SpaceSeparator = false;
            ipdApp0.Surround = false;
            ipdApp0.SurroundAllow = false;
            ipdApp0.SurroundColor = Color.Empty;
            ipdApp0.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp0.TabIndex = 155;
            ipdApp0.TabStop = false;
            ipdApp0.Tag = "0";
            ipdApp0.Text = "00";
            ipdApp0.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp0.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp0.TextButton = "00";
            ipdApp0.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp0.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp15
            // 
            ipdApp15.AutoCheck = false;
            ipdApp15.AutoPaintButton = true;
            ipdApp15.BackColor = Color.Transparent;
            ipdApp15.ButtonColorFrom = Color.SlateGray;
            ipdApp15.ButtonColorTo = Color.Azure;
            ipdApp15.Checked = false;
            ipdApp15.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp15.DialogResult = DialogResult.None;
            ipdApp15.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp15.Enabled = false;
            ipdApp15.EnabledColorFrom = Color.Gray;
            ipdApp15.EnabledColorTo = Color.White;
            ipdApp15.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp15.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp15.ForeColorButton = Color.White;
            ipdApp15.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp15.IndexImageChecked = -1;
            ipdApp15.IndexImageDisable = -1;
            ipdApp15.IndexImageEnable = -1;
            ipdApp15.IndexImageMouseHover = -1;
            ipdApp15.LinkSurroundToAutoCheck = false;
            ipdApp15.Location = new Point(5, 407);
            ipdApp15.Margin = new Padding(2);
            ipdApp15.MyImageList = null;
            ipdApp15.Name = "ipdApp15";
            ipdApp15.NextControlToFocus = null;
            ipdApp15.PreviousControlToFocus = null;
            ipdApp15.RadiusButton = 5F;
            ipdApp15.ResizeSurroundedButton = 4;
            ipdApp15.ShowFocus = false;
            ipdApp15.Size = new Size(210, 22);
            ipdApp15.SpaceSeparator = false;
            ipdApp15.Surround = false;
            ipdApp15.SurroundAllow = false;
            ipdApp15.SurroundColor = Color.Empty;
            ipdApp15.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp15.TabIndex = 154;
            ipdApp15.TabStop = false;
            ipdApp15.Tag = "15";
            ipdApp15.Text = "15";
            ipdApp15.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp15.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp15.TextButton = "15";
            ipdApp15.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp15.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp14
            // 
            ipdApp14.AutoCheck = false;
            ipdApp14.AutoPaintButton = true;
            ipdApp14.BackColor = Color.Transparent;
            ipdApp14.ButtonColorFrom = Color.SlateGray;
            ipdApp14.ButtonColorTo = Color.Azure;
            ipdApp14.Checked = false;
            ipdApp14.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp14.DialogResult = DialogResult.None;
            ipdApp14.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp14.Enabled = false;
            ipdApp14.EnabledColorFrom = Color.Gray;
            ipdApp14.EnabledColorTo = Color.White;
            ipdApp14.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp14.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp14.ForeColorButton = Color.White;
            ipdApp14.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp14.IndexImageChecked = -1;
            ipdApp14.IndexImageDisable = -1;
            ipdApp14.IndexImageEnable = -1;
            ipdApp14.IndexImageMouseHover = -1;
            ipdApp14.LinkSurroundToAutoCheck = false;
            ipdApp14.Location = new Point(5, 381);
            ipdApp14.Margin = new Padding(2);
            ipdApp14.MyImageList = null;
            ipdApp14.Name = "ipdApp14";
            ipdApp14.NextControlToFocus = null;
            ipdApp14.PreviousControlToFocus = null;
            ipdApp14.RadiusButton = 5F;
            ipdApp14.ResizeSurroundedButton = 4;
            ipdApp14.ShowFocus = false;
            ipdApp14.Size = new Size(210, 22);
            ipdApp14.SpaceSeparator = false;
            ipdApp14.Surround = false;
            ipdApp14.SurroundAllow = false;
            ipdApp14.SurroundColor = Color.Empty;
            ipdApp14.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp14.TabIndex = 153;
            ipdApp14.TabStop = false;
            ipdApp14.Tag = "14";
            ipdApp14.Text = "14";
            ipdApp14.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp14.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp14.TextButton = "14";
            ipdApp14.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp14.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp13
            // 
            ipdApp13.AutoCheck = false;
            ipdApp13.AutoPaintButton = true;
            ipdApp13.BackColor = Color.Transparent;
            ipdApp13.ButtonColorFrom = Color.SlateGray;
            ipdApp13.ButtonColorTo = Color.Azure;
            ipdApp13.Checked = false;
            ipdApp13.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp13.DialogResult = DialogResult.None;
            ipdApp13.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp13.Enabled = false;
            ipdApp13.EnabledColorFrom = Color.Gray;
            ipdApp13.EnabledColorTo = Color.White;
            ipdApp13.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp13.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp13.ForeColorButton = Color.White;
            ipdApp13.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp13.IndexImageChecked = -1;
            ipdApp13.IndexImageDisable = -1;
            ipdApp13.IndexImageEnable = -1;
            ipdApp13.IndexImageMouseHover = -1;
            ipdApp13.LinkSurroundToAutoCheck = false;
            ipdApp13.Location = new Point(5, 355);
            ipdApp13.Margin = new Padding(2);
            ipdApp13.MyImageList = null;
            ipdApp13.Name = "ipdApp13";
            ipdApp13.NextControlToFocus = null;
            ipdApp13.PreviousControlToFocus = null;
            ipdApp13.RadiusButton = 5F;
            ipdApp13.ResizeSurroundedButton = 4;
            ipdApp13.ShowFocus = false;
            ipdApp13.Size = new Size(210, 22);
            ipdApp13.SpaceSeparator = false;
            ipdApp13.Surround = false;
            ipdApp13.SurroundAllow = false;
            ipdApp13.SurroundColor = Color.Empty;
            ipdApp13.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp13.TabIndex = 152;
            ipdApp13.TabStop = false;
            ipdApp13.Tag = "13";
            ipdApp13.Text = "13";
            ipdApp13.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp13.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp13.TextButton = "13";
            ipdApp13.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp13.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp12
            // 
            ipdApp12.AutoCheck = false;
            ipdApp12.AutoPaintButton = true;
            ipdApp12.BackColor = Color.Transparent;
            ipdApp12.ButtonColorFrom = Color.SlateGray;
            ipdApp12.ButtonColorTo = Color.Azure;
            ipdApp12.Checked = false;
            ipdApp12.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp12.DialogResult = DialogResult.None;
            ipdApp12.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp12.Enabled = false;
            ipdApp12.EnabledColorFrom = Color.Gray;
            ipdApp12.EnabledColorTo = Color.White;
            ipdApp12.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp12.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp12.ForeColorButton = Color.White;
            ipdApp12.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp12.IndexImageChecked = -1;
            ipdApp12.IndexImageDisable = -1;
            ipdApp12.IndexImageEnable = -1;
            ipdApp12.IndexImageMouseHover = -1;
            ipdApp12.LinkSurroundToAutoCheck = false;
            ipdApp12.Location = new Point(5, 329);
            ipdApp12.Margin = new Padding(2);
            ipdApp12.MyImageList = null;
            ipdApp12.Name = "ipdApp12";
            ipdApp12.NextControlToFocus = null;
            ipdApp12.PreviousControlToFocus = null;
            ipdApp12.RadiusButton = 5F;
            ipdApp12.ResizeSurroundedButton = 4;
            ipdApp12.ShowFocus = false;
            ipdApp12.Size = new Size(210, 22);
            ipdApp12.SpaceSeparator = false;
            ipdApp12.Surround = false;
            ipdApp12.SurroundAllow = false;
            ipdApp12.SurroundColor = Color.Empty;
            ipdApp12.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp12.TabIndex = 151;
            ipdApp12.TabStop = false;
            ipdApp12.Tag = "12";
            ipdApp12.Text = "12";
            ipdApp12.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp12.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp12.TextButton = "12";
            ipdApp12.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp12.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp11
            // 
            ipdApp11.AutoCheck = false;
            ipdApp11.AutoPaintButton = true;
            ipdApp11.BackColor = Color.Transparent;
            ipdApp11.ButtonColorFrom = Color.SlateGray;
            ipdApp11.ButtonColorTo = Color.Azure;
            ipdApp11.Checked = false;
            ipdApp11.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp11.DialogResult = DialogResult.None;
            ipdApp11.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp11.Enabled = false;
            ipdApp11.EnabledColorFrom = Color.Gray;
            ipdApp11.EnabledColorTo = Color.White;
            ipdApp11.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp11.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp11.ForeColorButton = Color.White;
            ipdApp11.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp11.IndexImageChecked = -1;
            ipdApp11.IndexImageDisable = -1;
            ipdApp11.IndexImageEnable = -1;
            ipdApp11.IndexImageMouseHover = -1;
            ipdApp11.LinkSurroundToAutoCheck = false;
            ipdApp11.Location = new Point(5, 303);
            ipdApp11.Margin = new Padding(2);
            ipdApp11.MyImageList = null;
            ipdApp11.Name = "ipdApp11";
            ipdApp11.NextControlToFocus = null;
            ipdApp11.PreviousControlToFocus = null;
            ipdApp11.RadiusButton = 5F;
            ipdApp11.ResizeSurroundedButton = 4;
            ipdApp11.ShowFocus = false;
            ipdApp11.Size = new Size(210, 22);
            ipdApp11.SpaceSeparator = false;
            ipdApp11.Surround = false;
            ipdApp11.SurroundAllow = false;
            ipdApp11.SurroundColor = Color.Empty;
            ipdApp11.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp11.TabIndex = 150;
            ipdApp11.TabStop = false;
            ipdApp11.Tag = "11";
            ipdApp11.Text = "11";
            ipdApp11.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp11.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp11.TextButton = "11";
            ipdApp11.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp11.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp10
            // 
            ipdApp10.AutoCheck = false;
            ipdApp10.AutoPaintButton = true;
            ipdApp10.BackColor = Color.Transparent;
            ipdApp10.ButtonColorFrom = Color.SlateGray;
            ipdApp10.ButtonColorTo = Color.Azure;
            ipdApp10.Checked = false;
            ipdApp10.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp10.DialogResult = DialogResult.None;
            ipdApp10.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp10.Enabled = false;
            ipdApp10.EnabledColorFrom = Color.Gray;
            ipdApp10.EnabledColorTo = Color.White;
            ipdApp10.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp10.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp10.ForeColorButton = Color.White;
            ipdApp10.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp10.IndexImageChecked = -1;
            ipdApp10.IndexImageDisable = -1;
            ipdApp10.IndexImageEnable = -1;
            ipdApp10.IndexImageMouseHover = -1;
            ipdApp10.LinkSurroundToAutoCheck = false;
            ipdApp10.Location = new Point(5, 277);
            ipdApp10.Margin = new Padding(2);
            ipdApp10.MyImageList = null;
            ipdApp10.Name = "ipdApp10";
            ipdApp10.NextControlToFocus = null;
            ipdApp10.PreviousControlToFocus = null;
            ipdApp10.RadiusButton = 5F;
            ipdApp10.ResizeSurroundedButton = 4;
            ipdApp10.ShowFocus = false;
            ipdApp10.Size = new Size(210, 22);
            ipdApp10.SpaceSeparator = false;
            ipdApp10.Surround = false;
            ipdApp10.SurroundAllow = false;
            ipdApp10.SurroundColor = Color.Empty;
            ipdApp10.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp10.TabIndex = 149;
            ipdApp10.TabStop = false;
            ipdApp10.Tag = "10";
            ipdApp10.Text = "10";
            ipdApp10.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp10.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp10.TextButton = "10";
            ipdApp10.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp10.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp9
            // 
            ipdApp9.AutoCheck = false;
            ipdApp9.AutoPaintButton = true;
            ipdApp9.BackColor = Color.Transparent;
            ipdApp9.ButtonColorFrom = Color.SlateGray;
            ipdApp9.ButtonColorTo = Color.Azure;
            ipdApp9.Checked = false;
            ipdApp9.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp9.DialogResult = DialogResult.None;
            ipdApp9.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp9.Enabled = false;
            ipdApp9.EnabledColorFrom = Color.Gray;
            ipdApp9.EnabledColorTo = Color.White;
            ipdApp9.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp9.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp9.ForeColorButton = Color.White;
            ipdApp9.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp9.IndexImageChecked = -1;
            ipdApp9.IndexImageDisable = -1;
            ipdApp9.IndexImageEnable = -1;
            ipdApp9.IndexImageMouseHover = -1;
            ipdApp9.LinkSurroundToAutoCheck = false;
            ipdApp9.Location = new Point(5, 251);
            ipdApp9.Margin = new Padding(2);
            ipdApp9.MyImageList = null;
            ipdApp9.Name = "ipdApp9";
            ipdApp9.NextControlToFocus = null;
            ipdApp9.PreviousControlToFocus = null;
            ipdApp9.RadiusButton = 5F;
            ipdApp9.ResizeSurroundedButton = 4;
            ipdApp9.ShowFocus = false;
            ipdApp9.Size = new Size(210, 22);
            ipdApp9.SpaceSeparator = false;
            ipdApp9.Surround = false;
            ipdApp9.SurroundAllow = false;
            ipdApp9.SurroundColor = Color.Empty;
            ipdApp9.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp9.TabIndex = 148;
            ipdApp9.TabStop = false;
            ipdApp9.Tag = "9";
            ipdApp9.Text = "09";
            ipdApp9.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp9.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp9.TextButton = "09";
            ipdApp9.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp9.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp8
            // 
            ipdApp8.AutoCheck = false;
            ipdApp8.AutoPaintButton = true;
            ipdApp8.BackColor = Color.Transparent;
            ipdApp8.ButtonColorFrom = Color.SlateGray;
            ipdApp8.ButtonColorTo = Color.Azure;
            ipdApp8.Checked = false;
            ipdApp8.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp8.DialogResult = DialogResult.None;
            ipdApp8.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp8.Enabled = false;
            ipdApp8.EnabledColorFrom = Color.Gray;
            ipdApp8.EnabledColorTo = Color.White;
            ipdApp8.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp8.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp8.ForeColorButton = Color.White;
            ipdApp8.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp8.IndexImageChecked = -1;
            ipdApp8.IndexImageDisable = -1;
            ipdApp8.IndexImageEnable = -1;
            ipdApp8.IndexImageMouseHover = -1;
            ipdApp8.LinkSurroundToAutoCheck = false;
            ipdApp8.Location = new Point(5, 225);
            ipdApp8.Margin = new Padding(2);
            ipdApp8.MyImageList = null;
            ipdApp8.Name = "ipdApp8";
            ipdApp8.NextControlToFocus = null;
            ipdApp8.PreviousControlToFocus = null;
            ipdApp8.RadiusButton = 5F;
            ipdApp8.ResizeSurroundedButton = 4;
            ipdApp8.ShowFocus = false;
            ipdApp8.Size = new Size(210, 22);
            ipdApp8.SpaceSeparator = false;
            ipdApp8.Surround = false;
            ipdApp8.SurroundAllow = false;
            ipdApp8.SurroundColor = Color.Empty;
            ipdApp8.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp8.TabIndex = 147;
            ipdApp8.TabStop = false;
            ipdApp8.Tag = "8";
            ipdApp8.Text = "08";
            ipdApp8.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp8.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp8.TextButton = "08";
            ipdApp8.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp8.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp7
            // 
            ipdApp7.AutoCheck = false;
            ipdApp7.AutoPaintButton = true;
            ipdApp7.BackColor = Color.Transparent;
            ipdApp7.ButtonColorFrom = Color.SlateGray;
            ipdApp7.ButtonColorTo = Color.Azure;
            ipdApp7.Checked = false;
            ipdApp7.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp7.DialogResult = DialogResult.None;
            ipdApp7.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp7.Enabled = false;
            ipdApp7.EnabledColorFrom = Color.Gray;
            ipdApp7.EnabledColorTo = Color.White;
            ipdApp7.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp7.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp7.ForeColorButton = Color.White;
            ipdApp7.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp7.IndexImageChecked = -1;
            ipdApp7.IndexImageDisable = -1;
            ipdApp7.IndexImageEnable = -1;
            ipdApp7.IndexImageMouseHover = -1;
            ipdApp7.LinkSurroundToAutoCheck = false;
            ipdApp7.Location = new Point(5, 199);
            ipdApp7.Margin = new Padding(2);
            ipdApp7.MyImageList = null;
            ipdApp7.Name = "ipdApp7";
            ipdApp7.NextControlToFocus = null;
            ipdApp7.PreviousControlToFocus = null;
            ipdApp7.RadiusButton = 5F;
            ipdApp7.ResizeSurroundedButton = 4;
            ipdApp7.ShowFocus = false;
            ipdApp7.Size = new Size(210, 22);
            ipdApp7.SpaceSeparator = false;
            ipdApp7.Surround = false;
            ipdApp7.SurroundAllow = false;
            ipdApp7.SurroundColor = Color.Empty;
            ipdApp7.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp7.TabIndex = 146;
            ipdApp7.TabStop = false;
            ipdApp7.Tag = "7";
            ipdApp7.Text = "07";
            ipdApp7.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp7.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp7.TextButton = "07";
            ipdApp7.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp7.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp6
            // 
            ipdApp6.AutoCheck = false;
            ipdApp6.AutoPaintButton = true;
            ipdApp6.BackColor = Color.Transparent;
            ipdApp6.ButtonColorFrom = Color.SlateGray;
            ipdApp6.ButtonColorTo = Color.Azure;
            ipdApp6.Checked = false;
            ipdApp6.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp6.DialogResult = DialogResult.None;
            ipdApp6.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp6.Enabled = false;
            ipdApp6.EnabledColorFrom = Color.Gray;
            ipdApp6.EnabledColorTo = Color.White;
            ipdApp6.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp6.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp6.ForeColorButton = Color.White;
            ipdApp6.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp6.IndexImageChecked = -1;
            ipdApp6.IndexImageDisable = -1;
            ipdApp6.IndexImageEnable = -1;
            ipdApp6.IndexImageMouseHover = -1;
            ipdApp6.LinkSurroundToAutoCheck = false;
            ipdApp6.Location = new Point(5, 173);
            ipdApp6.Margin = new Padding(2);
            ipdApp6.MyImageList = null;
            ipdApp6.Name = "ipdApp6";
            ipdApp6.NextControlToFocus = null;
            ipdApp6.PreviousControlToFocus = null;
            ipdApp6.RadiusButton = 5F;
            ipdApp6.ResizeSurroundedButton = 4;
            ipdApp6.ShowFocus = false;
            ipdApp6.Size = new Size(210, 22);
            ipdApp6.SpaceSeparator = false;
            ipdApp6.Surround = false;
            ipdApp6.SurroundAllow = false;
            ipdApp6.SurroundColor = Color.Empty;
            ipdApp6.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp6.TabIndex = 145;
            ipdApp6.TabStop = false;
            ipdApp6.Tag = "6";
            ipdApp6.Text = "06";
            ipdApp6.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp6.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp6.TextButton = "06";
            ipdApp6.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp6.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp5
            // 
            ipdApp5.AutoCheck = false;
            ipdApp5.AutoPaintButton = true;
            ipdApp5.BackColor = Color.Transparent;
            ipdApp5.ButtonColorFrom = Color.SlateGray;
            ipdApp5.ButtonColorTo = Color.Azure;
            ipdApp5.Checked = false;
            ipdApp5.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp5.DialogResult = DialogResult.None;
            ipdApp5.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp5.Enabled = false;
            ipdApp5.EnabledColorFrom = Color.Gray;
            ipdApp5.EnabledColorTo = Color.White;
            ipdApp5.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp5.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp5.ForeColorButton = Color.White;
            ipdApp5.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp5.IndexImageChecked = -1;
            ipdApp5.IndexImageDisable = -1;
            ipdApp5.IndexImageEnable = -1;
            ipdApp5.IndexImageMouseHover = -1;
            ipdApp5.LinkSurroundToAutoCheck = false;
            ipdApp5.Location = new Point(5, 147);
            ipdApp5.Margin = new Padding(2);
            ipdApp5.MyImageList = null;
            ipdApp5.Name = "ipdApp5";
            ipdApp5.NextControlToFocus = null;
            ipdApp5.PreviousControlToFocus = null;
            ipdApp5.RadiusButton = 5F;
            ipdApp5.ResizeSurroundedButton = 4;
            ipdApp5.ShowFocus = false;
            ipdApp5.Size = new Size(210, 22);
            ipdApp5.SpaceSeparator = false;
            ipdApp5.Surround = false;
            ipdApp5.SurroundAllow = false;
            ipdApp5.SurroundColor = Color.Empty;
            ipdApp5.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp5.TabIndex = 144;
            ipdApp5.TabStop = false;
            ipdApp5.Tag = "5";
            ipdApp5.Text = "05";
            ipdApp5.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp5.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp5.TextButton = "05";
            ipdApp5.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp5.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp4
            // 
            ipdApp4.AutoCheck = false;
            ipdApp4.AutoPaintButton = true;
            ipdApp4.BackColor = Color.Transparent;
            ipdApp4.ButtonColorFrom = Color.SlateGray;
            ipdApp4.ButtonColorTo = Color.Azure;
            ipdApp4.Checked = false;
            ipdApp4.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp4.DialogResult = DialogResult.None;
            ipdApp4.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp4.Enabled = false;
            ipdApp4.EnabledColorFrom = Color.Gray;
            ipdApp4.EnabledColorTo = Color.White;
            ipdApp4.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp4.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp4.ForeColorButton = Color.White;
            ipdApp4.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp4.IndexImageChecked = -1;
            ipdApp4.IndexImageDisable = -1;
            ipdApp4.IndexImageEnable = -1;
            ipdApp4.IndexImageMouseHover = -1;
            ipdApp4.LinkSurroundToAutoCheck = false;
            ipdApp4.Location = new Point(5, 121);
            ipdApp4.Margin = new Padding(2);
            ipdApp4.MyImageList = null;
            ipdApp4.Name = "ipdApp4";
            ipdApp4.NextControlToFocus = null;
            ipdApp4.PreviousControlToFocus = null;
            ipdApp4.RadiusButton = 5F;
            ipdApp4.ResizeSurroundedButton = 4;
            ipdApp4.ShowFocus = false;
            ipdApp4.Size = new Size(210, 22);
            ipdApp4.SpaceSeparator = false;
            ipdApp4.Surround = false;
            ipdApp4.SurroundAllow = false;
            ipdApp4.SurroundColor = Color.Empty;
            ipdApp4.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp4.TabIndex = 143;
            ipdApp4.TabStop = false;
            ipdApp4.Tag = "4";
            ipdApp4.Text = "04";
            ipdApp4.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp4.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp4.TextButton = "04";
            ipdApp4.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp4.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp3
            // 
            ipdApp3.AutoCheck = false;
            ipdApp3.AutoPaintButton = true;
            ipdApp3.BackColor = Color.Transparent;
            ipdApp3.ButtonColorFrom = Color.SlateGray;
            ipdApp3.ButtonColorTo = Color.Azure;
            ipdApp3.Checked = false;
            ipdApp3.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp3.DialogResult = DialogResult.None;
            ipdApp3.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp3.Enabled = false;
            ipdApp3.EnabledColorFrom = Color.Gray;
            ipdApp3.EnabledColorTo = Color.White;
            ipdApp3.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp3.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp3.ForeColorButton = Color.White;
            ipdApp3.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp3.IndexImageChecked = -1;
            ipdApp3.IndexImageDisable = -1;
            ipdApp3.IndexImageEnable = -1;
            ipdApp3.IndexImageMouseHover = -1;
            ipdApp3.LinkSurroundToAutoCheck = false;
            ipdApp3.Location = new Point(5, 95);
            ipdApp3.Margin = new Padding(2);
            ipdApp3.MyImageList = null;
            ipdApp3.Name = "ipdApp3";
            ipdApp3.NextControlToFocus = null;
            ipdApp3.PreviousControlToFocus = null;
            ipdApp3.RadiusButton = 5F;
            ipdApp3.ResizeSurroundedButton = 4;
            ipdApp3.ShowFocus = false;
            ipdApp3.Size = new Size(210, 22);
            ipdApp3.SpaceSeparator = false;
            ipdApp3.Surround = false;
            ipdApp3.SurroundAllow = false;
            ipdApp3.SurroundColor = Color.Empty;
            ipdApp3.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp3.TabIndex = 142;
            ipdApp3.TabStop = false;
            ipdApp3.Tag = "3";
            ipdApp3.Text = "03";
            ipdApp3.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp3.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp3.TextButton = "03";
            ipdApp3.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp3.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp2
            // 
            ipdApp2.AutoCheck = false;
            ipdApp2.AutoPaintButton = true;
            ipdApp2.BackColor = Color.Transparent;
            ipdApp2.ButtonColorFrom = Color.SlateGray;
            ipdApp2.ButtonColorTo = Color.Azure;
            ipdApp2.Checked = false;
            ipdApp2.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp2.DialogResult = DialogResult.None;
            ipdApp2.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp2.Enabled = false;
            ipdApp2.EnabledColorFrom = Color.Gray;
            ipdApp2.EnabledColorTo = Color.White;
            ipdApp2.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp2.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp2.ForeColorButton = Color.White;
            ipdApp2.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp2.IndexImageChecked = -1;
            ipdApp2.IndexImageDisable = -1;
            ipdApp2.IndexImageEnable = -1;
            ipdApp2.IndexImageMouseHover = -1;
            ipdApp2.LinkSurroundToAutoCheck = false;
            ipdApp2.Location = new Point(5, 69);
            ipdApp2.Margin = new Padding(2);
            ipdApp2.MyImageList = null;
            ipdApp2.Name = "ipdApp2";
            ipdApp2.NextControlToFocus = null;
            ipdApp2.PreviousControlToFocus = null;
            ipdApp2.RadiusButton = 5F;
            ipdApp2.ResizeSurroundedButton = 4;
            ipdApp2.ShowFocus = false;
            ipdApp2.Size = new Size(210, 22);
            ipdApp2.SpaceSeparator = false;
            ipdApp2.Surround = false;
            ipdApp2.SurroundAllow = false;
            ipdApp2.SurroundColor = Color.Empty;
            ipdApp2.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp2.TabIndex = 141;
            ipdApp2.TabStop = false;
            ipdApp2.Tag = "2";
            ipdApp2.Text = "02";
            ipdApp2.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp2.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp2.TextButton = "02";
            ipdApp2.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp2.Click += new EventHandler(ipdApp0_Click);
            // 
            // ipdApp1
            // 
            ipdApp1.AutoCheck = false;
            ipdApp1.AutoPaintButton = true;
            ipdApp1.BackColor = Color.Transparent;
            ipdApp1.ButtonColorFrom = Color.SlateGray;
            ipdApp1.ButtonColorTo = Color.Azure;
            ipdApp1.Checked = false;
            ipdApp1.CheckedState = IpdButton.enumCheckState.Unchecked;
            ipdApp1.DialogResult = DialogResult.None;
            ipdApp1.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            ipdApp1.Enabled = false;
            ipdApp1.EnabledColorFrom = Color.Gray;
            ipdApp1.EnabledColorTo = Color.White;
            ipdApp1.Font = new Font("Microsoft Sans Serif", 8F);
            ipdApp1.FontButton = new Font("Microsoft Sans Serif", 8.75F);
            ipdApp1.ForeColorButton = Color.White;
            ipdApp1.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            ipdApp1.IndexImageChecked = -1;
            ipdApp1.IndexImageDisable = -1;
            ipdApp1.IndexImageEnable = -1;
            ipdApp1.IndexImageMouseHover = -1;
            ipdApp1.LinkSurroundToAutoCheck = false;
            ipdApp1.Location = new Point(5, 43);
            ipdApp1.Margin = new Padding(2);
            ipdApp1.MyImageList = null;
            ipdApp1.Name = "ipdApp1";
            ipdApp1.NextControlToFocus = null;
            ipdApp1.PreviousControlToFocus = null;
            ipdApp1.RadiusButton = 5F;
            ipdApp1.ResizeSurroundedButton = 4;
            ipdApp1.ShowFocus = false;
            ipdApp1.Size = new Size(210, 22);
            ipdApp1.SpaceSeparator = false;
            ipdApp1.Surround = false;
            ipdApp1.SurroundAllow = false;
            ipdApp1.SurroundColor = Color.Empty;
            ipdApp1.SurroundType = IpdButton.enumSurroundType.Rectangle;
            ipdApp1.TabIndex = 140;
            ipdApp1.TabStop = false;
            ipdApp1.Tag = "1";
            ipdApp1.Text = "01";
            ipdApp1.TextAjust = IpdButton.enumTextAjust.Normal;
            ipdApp1.TextAlign = IpdButton.enumTextAlign.MiddleLeft;
            ipdApp1.TextButton = "01";
            ipdApp1.TextImageRelation = IpdButton.enumTextImageRelation.ImageBeforeText;
            ipdApp1.Click += new EventHandler(ipdApp0_Click);
            // 
            // gbAppParam
            // 
            gbAppParam.Controls.Add(tbAudioStatus);
            gbAppParam.Controls.Add(lbAudioStatus);
            gbAppParam.Controls.Add(tbAudioChannel);
            gbAppParam.Controls.Add(lbAudioChannel);
            gbAppParam.Controls.Add(tbAudioFormat);
            gbAppParam.Controls.Add(lbAudioFormat);
            gbAppParam.Controls.Add(tbVideoStandard);
            gbAppParam.Controls.Add(lbVideoStandard);
            gbAppParam.Controls.Add(tbAspectRatio);
            gbAppParam.Controls.Add(lbAspectRatio);
            gbAppParam.Controls.Add(tbVideoResolution);
            gbAppParam.Controls.Add(lbVideoResolution);
            gbAppParam.Controls.Add(tbMonoChannel);
            gbAppParam.Controls.Add(lbMonoChannel);
            gbAppParam.Controls.Add(tbPlayers);
            gbAppParam.Controls.Add(lbPlayers);
            gbAppParam.Controls.Add(tbRecorders);
            gbAppParam.Controls.Add(lbRecorders);
            gbAppParam.Controls.Add(tbBitRate);
            gbAppParam.Controls.Add(lbBitRate);
            gbAppParam.Controls.Add(tbCodecType);
            gbAppParam.Controls.Add(lbCodecType);
            gbAppParam.Controls.Add(tbConfigName);
            gbAppParam.Controls.Add(lbConfigName);
            gbAppParam.Controls.Add(tbConfigNumber);
            gbAppParam.Controls.Add(lbConfigNumber);
            gbAppParam.Location = new Point(262, 57);
            gbAppParam.Name = "gbAppParam";
            gbAppParam.Size = new Size(220, 441);
            gbAppParam.TabIndex = 141;
            gbAppParam.TabStop = false;
            gbAppParam.Text = "Application Parameters";
            // 
            // tbAudioStatus
            // 
            tbAudioStatus.Location = new Point(113, 333);
            tbAudioStatus.Name = "tbAudioStatus";
            tbAudioStatus.ReadOnly = true;
            tbAudioStatus.Size = new Size(101, 20);
            tbAudioStatus.TabIndex = 25;
            tbAudioStatus.TextAlign = HorizontalAlignment.Center;
            // 
            // lbAudioStatus
            // 
            lbAudioStatus.Location = new Point(7, 332);
            lbAudioStatus.Name = "lbAudioStatus";
            lbAudioStatus.Size = new Size(100, 23);
            lbAudioStatus.TabIndex = 24;
            lbAudioStatus.Text = "Audio Status";
            lbAudioStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbAudioChannel
            // 
            tbAudioChannel.Location = new Point(113, 307);
            tbAudioChannel.Name = "tbAudioChannel";
            tbAudioChannel.ReadOnly = true;
            tbAudioChannel.Size = new Size(101, 20);
            tbAudioChannel.TabIndex = 23;
            tbAudioChannel.TextAlign = HorizontalAlignment.Center;
            // 
            // lbAudioChannel
            // 
            lbAudioChannel.Location = new Point(7, 306);
            lbAudioChannel.Name = "lbAudioChannel";
            lbAudioChannel.Size = new Size(100, 23);
            lbAudioChannel.TabIndex = 22;
            lbAudioChannel.Text = "Audio/Channel";
            lbAudioChannel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbAudioFormat
            // 
            tbAudioFormat.Location = new Point(113, 281);
            tbAudioFormat.Name = "tbAudioFormat";
            tbAudioFormat.ReadOnly = true;
            tbAudioFormat.Size = new Size(101, 20);
            tbAudioFormat.TabIndex = 21;
            tbAudioFormat.TextAlign = HorizontalAlignment.Center;
            // 
            // lbAudioFormat
            // 
            lbAudioFormat.Location = new Point(7, 280);
            lbAudioFormat.Name = "lbAudioFormat";
            lbAudioFormat.Size = new Size(100, 23);
            lbAudioFormat.TabIndex = 20;
            lbAudioFormat.Text = "Audio format";
            lbAudioFormat.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbVideoStandard
            // 
            tbVideoStandard.Location = new Point(113, 255);
            tbVideoStandard.Name = "tbVideoStandard";
            tbVideoStandard.ReadOnly = true;
            tbVideoStandard.Size = new Size(101, 20);
            tbVideoStandard.TabIndex = 19;
            tbVideoStandard.TextAlign = HorizontalAlignment.Center;
            // 
            // lbVideoStandard
            // 
            lbVideoStandard.Location = new Point(7, 254);
            lbVideoStandard.Name = "lbVideoStandard";
            lbVideoStandard.Size = new Size(100, 23);
            lbVideoStandard.TabIndex = 18;
            lbVideoStandard.Text = "Video standard";
            lbVideoStandard.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbAspectRatio
            // 
            tbAspectRatio.Location = new Point(113, 229);
            tbAspectRatio.Name = "tbAspectRatio";
            tbAspectRatio.ReadOnly = true;
            tbAspectRatio.Size = new Size(101, 20);
            tbAspectRatio.TabIndex = 17;
            tbAspectRatio.TextAlign = HorizontalAlignment.Center;
            // 
            // lbAspectRatio
            // 
            lbAspectRatio.Location = new Point(7, 228);
            lbAspectRatio.Name = "lbAspectRatio";
            lbAspectRatio.Size = new Size(100, 23);
            lbAspectRatio.TabIndex = 16;
            lbAspectRatio.Text = "Aspect Ratio";
            lbAspectRatio.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbVideoResolution
            // 
            tbVideoResolution.Location = new Point(113, 203);
            tbVideoResolution.Name = "tbVideoResolution";
            tbVideoResolution.ReadOnly = true;
            tbVideoResolution.Size = new Size(101, 20);
            tbVideoResolution.TabIndex = 15;
            tbVideoResolution.TextAlign = HorizontalAlignment.Center;
            // 
            // lbVideoResolution
            // 
            lbVideoResolution.Location = new Point(7, 202);
            lbVideoResolution.Name = "lbVideoResolution";
            lbVideoResolution.Size = new Size(100, 23);
            lbVideoResolution.TabIndex = 14;
            lbVideoResolution.Text = "Video Resolution";
            lbVideoResolution.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbMonoChannel
            // 
            tbMonoChannel.Enabled = false;
            tbMonoChannel.Location = new Point(113, 177);
            tbMonoChannel.Name = "tbMonoChannel";
            tbMonoChannel.ReadOnly = true;
            tbMonoChannel.Size = new Size(101, 20);
            tbMonoChannel.TabIndex = 13;
            tbMonoChannel.TextAlign = HorizontalAlignment.Center;
            tbMonoChannel.TextChanged += new EventHandler(tbRecorders_TextChanged);
            // 
            // lbMonoChannel
            // 
            lbMonoChannel.Location = new Point(7, 176);
            lbMonoChannel.Name = "lbMonoChannel";
            lbMonoChannel.Size = new Size(100, 23);
            lbMonoChannel.TabIndex = 12;
            lbMonoChannel.Text = "Mono/Channel";
            lbMonoChannel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbPlayers
            // 
            tbPlayers.Enabled = false;
            tbPlayers.Location = new Point(113, 151);
            tbPlayers.Name = "tbPlayers";
            tbPlayers.ReadOnly = true;
            tbPlayers.Size = new Size(101, 20);
            tbPlayers.TabIndex = 11;
            tbPlayers.TextAlign = HorizontalAlignment.Center;
            tbPlayers.TextChanged += new EventHandler(tbRecorders_TextChanged);
            // 
            // lbPlayers
            // 
            lbPlayers.Location = new Point(7, 150);
            lbPlayers.Name = "lbPlayers";
            lbPlayers.Size = new Size(100, 23);
            lbPlayers.TabIndex = 10;
            lbPlayers.Text = "Players";
            lbPlayers.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbRecorders
            // 
            tbRecorders.Enabled = false;
            tbRecorders.Location = new Point(113, 125);
            tbRecorders.Name = "tbRecorders";
            tbRecorders.ReadOnly = true;
            tbRecorders.Size = new Size(101, 20);
            tbRecorders.TabIndex = 9;
            tbRecorders.TextAlign = HorizontalAlignment.Center;
            tbRecorders.TextChanged += new EventHandler(tbRecorders_TextChanged);
            // 
            // lbRecorders
            // 
            lbRecorders.Location = new Point(7, 124);
            lbRecorders.Name = "lbRecorders";
            lbRecorders.Size = new Size(100, 23);
            lbRecorders.TabIndex = 8;
            lbRecorders.Text = "Recorders";
            lbRecorders.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbBitRate
            // 
            tbBitRate.Location = new Point(113, 99);
            tbBitRate.Name = "tbBitRate";
            tbBitRate.ReadOnly = true;
            tbBitRate.Size = new Size(101, 20);
            tbBitRate.TabIndex = 7;
            tbBitRate.TextAlign = HorizontalAlignment.Center;
            // 
            // lbBitRate
            // 
            lbBitRate.Location = new Point(7, 98);
            lbBitRate.Name = "lbBitRate";
            lbBitRate.Size = new Size(100, 23);
            lbBitRate.TabIndex = 6;
            lbBitRate.Text = "Bit rate";
            lbBitRate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbCodecType
            // 
            tbCodecType.Location = new Point(113, 73);
            tbCodecType.Name = "tbCodecType";
            tbCodecType.ReadOnly = true;
            tbCodecType.Size = new Size(101, 20);
            tbCodecType.TabIndex = 5;
            tbCodecType.TextAlign = HorizontalAlignment.Center;
            // 
            // lbCodecType
            // 
            lbCodecType.Location = new Point(7, 72);
            lbCodecType.Name = "lbCodecType";
            lbCodecType.Size = new Size(100, 23);
            lbCodecType.TabIndex = 4;
            lbCodecType.Text = "Codec type";
            lbCodecType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbConfigName
            // 
            tbConfigName.Location = new Point(113, 47);
            tbConfigName.Name = "tbConfigName";
            tbConfigName.ReadOnly = true;
            tbConfigName.Size = new Size(101, 20);
            tbConfigName.TabIndex = 3;
            tbConfigName.TextAlign = HorizontalAlignment.Center;
            // 
            // lbConfigName
            // 
            lbConfigName.Location = new Point(7, 46);
            lbConfigName.Name = "lbConfigName";
            lbConfigName.Size = new Size(100, 23);
            lbConfigName.TabIndex = 2;
            lbConfigName.Text = "Config name";
            lbConfigName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tbConfigNumber
            // 
            tbConfigNumber.Location = new Point(113, 21);
            tbConfigNumber.Name = "tbConfigNumber";
            tbConfigNumber.ReadOnly = true;
            tbConfigNumber.Size = new Size(101, 20);
            tbConfigNumber.TabIndex = 1;
            tbConfigNumber.TextAlign = HorizontalAlignment.Center;
            // 
            // lbConfigNumber
            // 
            lbConfigNumber.Location = new Point(7, 20);
            lbConfigNumber.Name = "lbConfigNumber";
            lbConfigNumber.Size = new Size(100, 23);
            lbConfigNumber.TabIndex = 0;
            lbConfigNumber.Text = "Config number";
            lbConfigNumber.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnSelectRestartServer
            // 
            btnSelectRestartServer.AutoCheck = false;
            btnSelectRestartServer.AutoPaintButton = true;
            btnSelectRestartServer.BackColor = Color.Transparent;
            btnSelectRestartServer.ButtonColorFrom = Color.White;
            btnSelectRestartServer.ButtonColorTo = Color.Gray;
            btnSelectRestartServer.Checked = false;
            btnSelectRestartServer.CheckedState = IpdButton.enumCheckState.Unchecked;
            btnSelectRestartServer.DialogResult = DialogResult.None;
            btnSelectRestartServer.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            btnSelectRestartServer.Enabled = false;
            btnSelectRestartServer.EnabledColorFrom = Color.Gray;
            btnSelectRestartServer.EnabledColorTo = Color.White;
            btnSelectRestartServer.FontButton = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSelectRestartServer.ForeColorButton = Color.Black;
            btnSelectRestartServer.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            btnSelectRestartServer.IndexImageChecked = -1;
            btnSelectRestartServer.IndexImageDisable = -1;
            btnSelectRestartServer.IndexImageEnable = -1;
            btnSelectRestartServer.IndexImageMouseHover = -1;
            btnSelectRestartServer.LinkSurroundToAutoCheck = false;
            btnSelectRestartServer.Location = new Point(262, 504);
            btnSelectRestartServer.MyImageList = null;
            btnSelectRestartServer.Name = "btnSelectRestartServer";
            btnSelectRestartServer.NextControlToFocus = null;
            btnSelectRestartServer.PreviousControlToFocus = null;
            btnSelectRestartServer.RadiusButton = 2F;
            btnSelectRestartServer.ResizeSurroundedButton = 4;
            btnSelectRestartServer.ShowFocus = true;
            btnSelectRestartServer.Size = new Size(220, 20);
            btnSelectRestartServer.SpaceSeparator = false;
            btnSelectRestartServer.Surround = false;
            btnSelectRestartServer.SurroundAllow = false;
            btnSelectRestartServer.SurroundColor = Color.Empty;
            btnSelectRestartServer.SurroundType = IpdButton.enumSurroundType.Rectangle;
            btnSelectRestartServer.TabIndex = 143;
            btnSelectRestartServer.Text = "Select and Restart Server";
            btnSelectRestartServer.TextAjust = IpdButton.enumTextAjust.Normal;
            btnSelectRestartServer.TextAlign = IpdButton.enumTextAlign.MiddleCenter;
            btnSelectRestartServer.TextButton = "Select and Restart Server";
            btnSelectRestartServer.TextImageRelation = IpdButton.enumTextImageRelation.Overlay;
            btnSelectRestartServer.Click += new EventHandler(btnSelectRestartServer_Click);
            // 
            // btnSetAsDefault
            // 
            btnSetAsDefault.AutoCheck = false;
            btnSetAsDefault.AutoPaintButton = true;
            btnSetAsDefault.BackColor = Color.Transparent;
            btnSetAsDefault.ButtonColorFrom = Color.White;
            btnSetAsDefault.ButtonColorTo = Color.Gray;
            btnSetAsDefault.Checked = false;
            btnSetAsDefault.CheckedState = IpdButton.enumCheckState.Unchecked;
            btnSetAsDefault.DialogResult = DialogResult.None;
            btnSetAsDefault.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            btnSetAsDefault.Enabled = false;
            btnSetAsDefault.EnabledColorFrom = Color.Gray;
            btnSetAsDefault.EnabledColorTo = Color.White;
            btnSetAsDefault.FontButton = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSetAsDefault.ForeColorButton = Color.Black;
            btnSetAsDefault.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            btnSetAsDefault.IndexImageChecked = -1;
            btnSetAsDefault.IndexImageDisable = -1;
            btnSetAsDefault.IndexImageEnable = -1;
            btnSetAsDefault.IndexImageMouseHover = -1;
            btnSetAsDefault.LinkSurroundToAutoCheck = false;
            btnSetAsDefault.Location = new Point(16, 504);
            btnSetAsDefault.MyImageList = null;
            btnSetAsDefault.Name = "btnSetAsDefault";
            btnSetAsDefault.NextControlToFocus = null;
            btnSetAsDefault.PreviousControlToFocus = null;
            btnSetAsDefault.RadiusButton = 2F;
            btnSetAsDefault.ResizeSurroundedButton = 4;
            btnSetAsDefault.ShowFocus = true;
            btnSetAsDefault.Size = new Size(132, 20);
            btnSetAsDefault.SpaceSeparator = false;
            btnSetAsDefault.Surround = false;
            btnSetAsDefault.SurroundAllow = false;
            btnSetAsDefault.SurroundColor = Color.Empty;
            btnSetAsDefault.SurroundType = IpdButton.enumSurroundType.Rectangle;
            btnSetAsDefault.TabIndex = 142;
            btnSetAsDefault.Text = "Set As Default";
            btnSetAsDefault.TextAjust = IpdButton.enumTextAjust.Normal;
            btnSetAsDefault.TextAlign = IpdButton.enumTextAlign.MiddleCenter;
            btnSetAsDefault.TextButton = "Set As Default";
            btnSetAsDefault.TextImageRelation = IpdButton.enumTextImageRelation.Overlay;
            btnSetAsDefault.Visible = false;
            // 
            // btnCancel
            // 
            btnCancel.AutoCheck = false;
            btnCancel.AutoPaintButton = true;
            btnCancel.BackColor = Color.Transparent;
            btnCancel.ButtonColorFrom = Color.White;
            btnCancel.ButtonColorTo = Color.Gray;
            btnCancel.Checked = false;
            btnCancel.CheckedState = IpdButton.enumCheckState.Unchecked;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.DisplayMode = IpdButton.DisplayModes.ImageAndText;
            btnCancel.EnabledColorFrom = Color.Gray;
            btnCancel.EnabledColorTo = Color.White;
            btnCancel.FontButton = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.ForeColorButton = Color.Black;
            btnCancel.ImageAlign = IpdButton.enumImageAlign.MiddleCenter;
            btnCancel.IndexImageChecked = -1;
            btnCancel.IndexImageDisable = -1;
            btnCancel.IndexImageEnable = -1;
            btnCancel.IndexImageMouseHover = -1;
            btnCancel.LinkSurroundToAutoCheck = false;
            btnCancel.Location = new Point(189, 504);
            btnCancel.MyImageList = null;
            btnCancel.Name = "btnCancel";
            btnCancel.NextControlToFocus = null;
            btnCancel.PreviousControlToFocus = null;
            btnCancel.RadiusButton = 2F;
            btnCancel.ResizeSurroundedButton = 4;
            btnCancel.ShowFocus = true;
            btnCancel.Size = new Size(67, 20);
            btnCancel.SpaceSeparator = false;
            btnCancel.Surround = false;
            btnCancel.SurroundAllow = false;
            btnCancel.SurroundColor = Color.Empty;
            btnCancel.SurroundType = IpdButton.enumSurroundType.Rectangle;
            btnCancel.TabIndex = 144;
            btnCancel.Text = "Cancel";
            btnCancel.TextAjust = IpdButton.enumTextAjust.Normal;
            btnCancel.TextAlign = IpdButton.enumTextAlign.MiddleCenter;
            btnCancel.TextButton = "Cancel";
            btnCancel.TextImageRelation = IpdButton.enumTextImageRelation.Overlay;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // SetXTConfig
            // 
            AcceptButton = btnSelectRestartServer;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(496, 556);
            Name = "SetXTConfig";
            this.Text = "SetXTConfig";
            this.FormClosed += new FormClosedEventHandler(SetXTConfig_FormClosed);
            pnlControls.ResumeLayout(false);
            gbAppList.ResumeLayout(false);
            gbAppParam.ResumeLayout(false);
            gbAppParam.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
