using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Text;

using JallaDex;
using CIpRemoteDb;
using IpdConnection;
using IpdContextMenu;
using IpdDataGridControl;
using IpdDataObject;
using CLog = Log.CLog;

using ChannelManager;
using Locators;
using UserManager;
using BinManager;
using TimeLineObjects;
using PlayerControler;
using IPClipManager;
using MacroCommandes;
using LanlaVo;
using CAVSP;
using ShuttlePro;
using StatusPollingII;
using VideoPanel;
using UndoManager;
using RecorderControler;
using XFileManager;


namespace TimeLine
{
    public partial class TimeLineController : TleDataClasses.ITimeLineController, ITimelineControllerDialog, IChannelView
    {
        private void m_PlayerControler_LinkedChannelChanged()
        {
            try
            {
                if (m_PlayerControler.CurrentChannelInfo.ChannelName == "")
                {
                    this.delegatePerforPerformLoadTimeline(null);
                    this.model.TimeLine = null;
                    view.setEditToAirMode(false);

                    if (m_PlayerControler2.CurrentChannelInfo.ChannelName != "")
                    {
                        m_PlayerControler2.UnLink();
                    }
                }
                else if (m_PlayerControler.CurrentChannelInfo.ChannelNum == 1 || m_PlayerControler.CurrentChannelInfo.ChannelNum == 3)
                {
                    view.setEditToAirMode(false);

                    model.LsmSerialNumber = m_PlayerControler.CurrentChannelInfo.LsmSerialNumber;
                    GetMasterSlaveStorage();
                    model.ChannelIndex = m_PlayerControler.CurrentChannelInfo.ChannelIndex;
                    setPlayerActive(true);

                    if (m_PlayerControler2.CurrentChannelInfo.ChannelName != m_PlayerControler.CurrentChannelInfo.ChannelName
                        || m_PlayerControler2.CurrentChannelInfo.ChannelNum != m_PlayerControler.CurrentChannelInfo.ChannelNum)
                    {
                        m_PlayerControler2.LinkToPGM(model.LsmSerialNumber, (byte)(m_PlayerControler.CurrentChannelInfo.ChannelNum + 1));
                    }

                    InfoTimeLine infoTimeLine = StatusPollingII.StatusPollingClient.GetInfoTimeLine( m_PlayerControler.MachineID );

                    if (infoTimeLine.Pgms != null && !m_ConnectingE2A)
                    {
                        foreach (InfoPgm infoPgm in infoTimeLine.Pgms)
                        {
                            if ((byte)infoPgm.NumPgm == m_PlayerControler.CurrentChannelInfo.ChannelIndex)
                            {
                                this.LoadTimeLineByLsmId(infoPgm.NumTL.Value, false);
                            }
                        }
                    }

                    if (m_PlayerControler.IPDirectorZalneVel.IsTimeLineLocked == true)
                    {
                        SetError("IpEdit - cannot link to pgm - Channel is locked");
                        m_PlayerControler.UnLink();
                        m_PlayerControler2.UnLink();

                        this.m_TLEController.PerformTimeLineUnload();
                        this.model.LsmSerialNumber = 0;
                        this.model.ChannelIndex = -1;
                        this.model.MasterStorage = null;
                        this.model.SlaveStorage = null;
                        this.SetRecorder((SourceItem)null);
                        view.InitRecorderMenu();
                        view.timeLinePlayer1.UnLockForm();
                        this.m_TLEController.PerformUnLockForm();
                        this.m_TLEController.PerformRefreshControls();
                        return;
                    }
                    else
                    {
                        uint rtcode = 0;
                        IPDirectorZalneVel ipDirectorZalneVel = new IPDirectorZalneVel();
                        ipDirectorZalneVel.IsTimeLineLocked.Value = true;
                        ushort channelMask = Convert.ToUInt16(1 << m_PlayerControler.CurrentChannelInfo.ChannelIndex);
                        m_ipdconnectionAVSP.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_ipdconnectionAVSP.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)RenlaNix.CIPRemoteConstants.LsmChannelType.PLAYER, channelMask, ipDirectorZalneVel, out rtcode);

                        LsmSerialNum serialNum = new LsmSerialNum(model.LsmSerialNumber);
                        m_ipdconnection.pAVSP.MulticamTimeLineCommand.SetOwnership(m_ipdconnectionAVSP.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)RenlaNix.CIPRemoteConstants.LsmChannelType.PLAYER, false, serialNum, this.model.InstanceNumber, (uint)CUserManager.UserManager.UserID, out rtcode);
                    }
                }
                
                PlayerInfo playerInfo = null;
                if (m_PlayerControler.IsGanged && ExistPlayer(m_PlayerControler.CurrentChannelInfo.ChannelNum,model.LsmSerialNumber, out playerInfo))
                    m_channelMgr.UnSynchronizePlayer(new System.Collections.Generic.List<PlayerInfo>(new PlayerInfo[] { playerInfo }));

                this.model.AudioType = TimeLineDBManager.TimeLineDBMgr.getStorageAudioType(this.model.LsmSerialNumber, m_ipdconnection.pIpRemoteDb);
                this.view.timeLinePlayer1.setPlayerMarkInOut();

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        private void m_PlayerControler2_LinkedChannelChanged()
        {
            try
            {
                if (CheckPlayer2())
                {
                    if (m_PlayerControler2.CurrentChannelInfo.ChannelName == "")
                    {
                        model.TimeLine = null;
                        m_TLEController.PerformTimeLineUnload();

                        if (m_PlayerControler.CurrentChannelInfo.ChannelName != "")
                        {
                            m_PlayerControler.UnLink();
                        }

                    }
                    else if(m_PlayerControler2.CurrentChannelInfo.ChannelNum == 2 || m_PlayerControler2.CurrentChannelInfo.ChannelNum == 4)
                    {
                        if (this.model.LsmSerialNumber != m_PlayerControler2.CurrentChannelInfo.LsmSerialNumber ||
                            m_PlayerControler.CurrentChannelInfo.ChannelNum != m_PlayerControler2.CurrentChannelInfo.ChannelNum - 1)
                        {
                            m_PlayerControler.LinkToPGM(m_PlayerControler2.CurrentChannelInfo.LsmSerialNumber, (byte)(m_PlayerControler2.CurrentChannelInfo.ChannelNum - 1));
                        }
                        uint rtcode = 0;
                        IPDirectorZalneVel ipDirectorZalneVel = new IPDirectorZalneVel();
                        ipDirectorZalneVel.IsTimeLineLocked.Value = true;
                        ushort channelMask = Convert.ToUInt16(1 << m_PlayerControler2.CurrentChannelInfo.ChannelIndex);
                        m_ipdconnectionAVSP.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_ipdconnectionAVSP.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)RenlaNix.CIPRemoteConstants.LsmChannelType.PLAYER, channelMask, ipDirectorZalneVel, out rtcode);
                    }
                    if (m_PlayerControler2.CurrentChannelInfo.ChannelName == "")
                    {
                        view.setChannelAssignedArea(JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_NONE"));
                        this.view.EnableContextualMenu(false);

                    }
                    else
                    {
                        string lStorageName = this.GetStorageName(model.LsmSerialNumber);

                        string lChannelText = lStorageName + " PGM" + m_PlayerControler.CurrentChannelInfo.ChannelNum + "/PGM" + m_PlayerControler2.CurrentChannelInfo.ChannelNum;
                        view.setChannelAssignedArea(lChannelText);
                        view.EnableContextualMenu(true);
                    }

                    PlayerInfo playerInfo = null;
                    if (m_PlayerControler2.IsGanged && ExistPlayer(m_PlayerControler2.CurrentChannelInfo.ChannelNum, m_PlayerControler2.CurrentChannelInfo.LsmSerialNumber, out playerInfo))
                        m_channelMgr.UnSynchronizePlayer(new System.Collections.Generic.List<PlayerInfo>( new PlayerInfo[]{playerInfo}));

                    this.view.timeLinePlayer1.LinkedChannelChanged(m_PlayerControler2.CurrentChannelInfo);
                    this.view.timeLinePlayer1.linkVdrEventCatcher();
                    this.view.timeLinePlayer1.addPlayerEvents();

                    this.view.SetClientDBChannel(m_PlayerControler2);
                    this.view.PlayerControler2Changed();
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        private bool CheckPlayer2()
        {
            bool retCheckPlayer2 = true;
            try
            {
                if (m_PlayerControler2.CurrentChannelInfo.ChannelNum == 5 || m_PlayerControler2.CurrentChannelInfo.ChannelNum == 6)
                {
                    m_PlayerControler2.UnLink();
                    retCheckPlayer2 = false;
                }

                else if (m_PlayerControler2.CurrentChannelInfo.ChannelNum == 1)
                {
                    if (this.ExistPlayer(2, m_PlayerControler2.CurrentChannelInfo.LsmSerialNumber) == true)
                    {
                        m_PlayerControler2.LinkToPGM(m_PlayerControler2.CurrentChannelInfo.LsmSerialNumber, (byte)2);
                    }
                    else
                    {
                        m_PlayerControler2.UnLink();
                    }
                    retCheckPlayer2 = false;
                }
                else if (m_PlayerControler2.CurrentChannelInfo.ChannelNum == 2)
                {
                    if (this.ExistPlayer(1, m_PlayerControler2.CurrentChannelInfo.LsmSerialNumber) == false)
                    {
                        m_PlayerControler2.UnLink();
                        retCheckPlayer2 = false;
                    }
                }
                else if (m_PlayerControler2.CurrentChannelInfo.ChannelNum == 3)
                {
                    if (this.ExistPlayer(4, m_PlayerControler2.CurrentChannelInfo.LsmSerialNumber) == true)
                    {
                        m_PlayerControler2.LinkToPGM(m_PlayerControler2.CurrentChannelInfo.LsmSerialNumber, (byte)4);
                    }
                    else
                    {
                        m_PlayerControler2.UnLink();
                    }
                    retCheckPlayer2 = false;
                }
                else if ((m_PlayerControler2.CurrentChannelInfo.ChannelNum == 4) &&
                    this.ExistPlayer(3, m_PlayerControler2.CurrentChannelInfo.LsmSerialNumber) == false)
                {
                    m_PlayerControler2.UnLink();
                    retCheckPlayer2 = false;
                }
             
                

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return retCheckPlayer2;
        }

        public void ChanelArea_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (m_PlayerControler.CurrentChannelInfo.ChannelName != "" && m_PlayerControler2.CurrentChannelInfo.ChannelName != "")
                {
                    if (this.IsE2AMode() == true)
                    {
                        if (this.DisconnectE2A() == false)
                            return;

                        this.view.setE2APanelVisible(false);
                        this.view.changeEditToAirMode();
                        this.m_TLEController.E2AModeChanged(false);
                    }
                    uint rtcode = 0;
                    IPDirectorZalneVel ipDirectorZalneVel = new IPDirectorZalneVel();
                    ipDirectorZalneVel.IsTimeLineLocked.Value = false;
                    ushort channelMask = Convert.ToUInt16(1 << this.PlayerControler.CurrentChannelInfo.ChannelIndex);
                    this.m_ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)RenlaNix.CIPRemoteConstants.LsmChannelType.PLAYER, channelMask, ipDirectorZalneVel, out rtcode);
                    channelMask = Convert.ToUInt16(1 << PlayerControler2.CurrentChannelInfo.ChannelIndex);
                    this.m_ipdconnection.pAVSP.MulticamSystemCommand.SetIPDirectorZalneVel(m_ipdconnection.pAVSP.GetMachineIDFromSerialNumber(model.LsmSerialNumber), (byte)RenlaNix.CIPRemoteConstants.LsmChannelType.PLAYER, channelMask, ipDirectorZalneVel, out rtcode);
                    //switch audio config back to default
                    TimeLineUtil.SetAudioConfig(model.LsmSerialNumber, model.ChannelIndex, null);
                    OSDChangeMode(TimeLineConstants.OSDDisplayMode.LIVE);
                    m_PlayerControler.Live();
                    m_PlayerControler2.Live();
                    this.model.TimeLine = null;
                    view.setChannelAssignedArea(JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_TLCONTROLLER_NONE"));
                    m_PlayerControler.UnLink();
                    m_PlayerControler2.UnLink();
                    this.m_TLEController.PerformTimeLineUnload();
                    this.model.LsmSerialNumber = 0;
                    this.model.ChannelIndex = -1;
                    this.model.MasterStorage = null;
                    this.model.SlaveStorage = null;
                    this.SetRecorder((SourceItem)null);
                    view.InitRecorderMenu();
                    view.timeLinePlayer1.UnLockForm();
                    this.m_TLEController.PerformUnLockForm();
                    this.m_TLEController.PerformRefreshControls();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void RecorderArea_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                this.SetRecorder((SourceItem)null);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        public bool IsRecorderValidForDragDrop(RenlaNix.CExchangeObject _recorder)
        {
            bool lRetIsRecorderValidForDragDrop = false;
            try
            {
                if (m_PlayerControler != null)
                {
                    if (m_PlayerControler.IsLinkedToPGM == true)
                    {
                        if (_recorder.Channel_SerialNumber == model.LsmSerialNumber)
                        {
                            lRetIsRecorderValidForDragDrop = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return lRetIsRecorderValidForDragDrop;
        }
        public void TimeLineView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(RenlaNix.CExchangeObjects)))
                {
                    RenlaNix.CExchangeObjects lExchangeObjects = (RenlaNix.CExchangeObjects)e.Data.GetData(typeof(RenlaNix.CExchangeObjects));
                    if (lExchangeObjects.Count == 1)
                    {
                        if (lExchangeObjects[0].Type == RenlaNix.ExchangeObjectType.RECORDER)
                        {
                            e.Effect = DragDropEffects.All;
                        }
                        else if (sender == view.timeLinePlayer1.panel1)
                        {
                            this.view.timeLinePlayer1.RaiseDragOver(e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        public bool CheckIfPlayerIsGangedOrLocked(int _lsmSerialNum, int _channelNum, int _channelNum2,  bool _displayErrorMsg)
        {
            bool res1 = false;
            bool res2 = false;
            bool res3 = false;
            bool res4 = false;
            try
            {
                if (m_channelMgr != null)
                {
                    List<PlayerInfo> playerInfoList = this.m_channelMgr.getAllLsmPlayers(true);

                    if (playerInfoList != null)
                    {
                        foreach (PlayerInfo playerInfo in playerInfoList)
                        {
                            if (playerInfo.LsmSerialNum.Value == _lsmSerialNum)
                            {
                                if (playerInfo.Num.Value == _channelNum || playerInfo.Num.Value == _channelNum2)
                                {
                                    if (!playerInfo.MSListID.IsNull && playerInfo.MSListID.Value != -1)
                                    {
                                        res1 = true;
                                        break;
                                    }
                                    else if (playerInfo.LockUserID.Value > 0 && playerInfo.LockUserID.Value != CUserManager.UserManager.UserID)
                                    {
                                        res2 = true;
                                        break;
                                    }
                                    else if (playerInfo.PgmPrvMode.Value != 0)
                                    {
                                        res3 = true;
                                        break;
                                    }
                                    else if (playerInfo.FillKeyType.Value != 0)
                                    {
                                        res4 = true;
                                        break;
                                    }
                                }

                            }

                        }
                        if (res1)
                        {
                            if (_displayErrorMsg)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(view, ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_ATLEASTONEGANGED"));
                                return res1;
                            }
                        }
                        else if (res2)
                        {
                            if (_displayErrorMsg)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(view, ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_ATLEASTONELOCKED"));
                                return res2;
                            }
                        }
                        else if (res3)
                        {
                            if (_displayErrorMsg)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(view, ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_ATLEASTONEPGMPRV"));
                                return res3;
                            }
                        }
                        else if (res4)
                        {
                            if (_displayErrorMsg)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(view, ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TLCONTROLLER_ATLEASTONEFILLKEY"));
                                return res4;
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return res1 || res2;
        }

        public bool CheckIfPGMUsed(int _lsmSerialNum, int _channelNum, int _channelNum2)
        {
            return this.CheckIfPGMUsed(_lsmSerialNum, _channelNum, _channelNum2, true);
        }
        public bool CheckIfPGMUsed(int _lsmSerialNum, int _channelNum, int _channelNum2, bool _confirmation)
        {
            try
            {
                if (m_channelMgr != null)
                {
                    List<PlayerInfo> playerInfoList = this.m_channelMgr.getAllLsmPlayers(true);
                    if (playerInfoList != null)
                    {
                        foreach (PlayerInfo playerInfo in playerInfoList)
                        {
                            if (playerInfo.LsmSerialNum.Value == _lsmSerialNum)
                            {
                                if (playerInfo.Num.Value == _channelNum || playerInfo.Num.Value == _channelNum2)
                                {
                                    if (!playerInfo.MSListID.IsNull && playerInfo.LockTimeline.Value)
                                    {
                                        if (!_confirmation)
                                            return true;
                                        else if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(view, "Player channels PGM" + _channelNum + "/" + _channelNum2 + " are currently in use. Are you sure to proceed?", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
                                            return false;
                                        else
                                            return true;
                                    }
                                    else return false;

                                }

                            }

                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        public int getNbPGM(int _lsmSerialNum)
        {
            try
            {
                int lnbPGM = 0;
                if (m_channelMgr != null)
                {
                    List<PlayerInfo> playerInfoList = this.m_channelMgr.getAllLsmPlayers(true);

                    if (playerInfoList != null)
                    {
                        foreach (PlayerInfo playerInfo in playerInfoList)
                        {
                            if (playerInfo.LsmSerialNum.Value == _lsmSerialNum)
                            {
                                lnbPGM++;
                            }
                        }
                    }
                }
                return lnbPGM;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return 0;
            }
        }

        public void TimeLineView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(RenlaNix.CExchangeObjects)))
                {
                    RenlaNix.CExchangeObjects lExchangeObjects = (RenlaNix.CExchangeObjects)e.Data.GetData(typeof(RenlaNix.CExchangeObjects));
                    if (lExchangeObjects.Count == 1)
                    {
                        RenlaNix.CExchangeObject lDraggedItem = lExchangeObjects[0];

                        if (lDraggedItem.Type == RenlaNix.ExchangeObjectType.RECORDER)
                        {
                            int lChannel2Num = -1;
                            if ((lDraggedItem.Channel_Num % 2) == 1)
                            {
                                lChannel2Num = lDraggedItem.Channel_Num + 1;
                            }
                            else
                            {
                                lChannel2Num = lDraggedItem.Channel_Num - 1;
                            }

                            if (!CheckIfPlayerIsGangedOrLocked(lDraggedItem.Channel_SerialNumber , lDraggedItem.Channel_Num, lChannel2Num, true))
                            {
                                this.SetChannel(lDraggedItem);
                            }
                        }
                    }
                }
                if (sender == view.timeLinePlayer1.panel1)
                {
                    this.view.timeLinePlayer1.RaiseDragDrop(e);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        public void TimeLineView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(RenlaNix.CExchangeObjects)))
                {
                    RenlaNix.CExchangeObjects lExchangeObjects = (RenlaNix.CExchangeObjects)e.Data.GetData(typeof(RenlaNix.CExchangeObjects));
                    if (lExchangeObjects.Count == 1)
                    {
                        if (lExchangeObjects[0].Type == RenlaNix.ExchangeObjectType.RECORDER)
                        {
                            e.Effect = DragDropEffects.All;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
