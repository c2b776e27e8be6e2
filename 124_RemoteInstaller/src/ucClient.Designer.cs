using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace Remote_Installer
{
    public partial class ucClient : UserControl , IComparable
    {
        #region Methods

        private void I_DoRefreshInterface()
        {
            try
            {
                // Icone
                if (m_RemoteInstallerInfos != null)                
                {
                    if (lRIVersion.Text != "v " + m_RemoteInstallerInfos.Version)
                    {
                        lRIVersion.Text = "v " + m_RemoteInstallerInfos.Version;
                    }

                    switch (m_RemoteInstallerInfos.ClientMode)
                    {
                        case RemoteProtocol.ClientModes.OEMMode:
                            if (m_RemoteInstallerInfos.MachineNeedsToBeRestarted)
                            {
                                if (lblMachineType.Image != LorviDor.IpdImages.ipdImage.ImageList16x16.Images[118])
                                {
                                    lblMachineType.Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[118];
                                }

                                if (!toolTipMachineType.Active)
                                {
                                    toolTipMachineType.Active = true;
                                }
                            }
                            else
                            {
                                if (lblMachineType.Image != m_ImageListMachineType.Images[0])
                                {
                                    lblMachineType.Image = m_ImageListMachineType.Images[0];
                                }

                                if (toolTipMachineType.Active)
                                {
                                    toolTipMachineType.Active = false;
                                }
                            }

                            if (!lRoutage.Visible)
                            {
                                lRoutage.Visible = true;
                            }

                            if (!lSynchroDb.Visible)
                            {
                                lSynchroDb.Visible = true;
                            }

                            if (!lIPD.Visible)
                            {
                                lIPD.Visible = true;
                            }

                            if (!lIPScheduler.Visible)
                            {
                                lIPScheduler.Visible = true;
                            }

                            if (!lblIpAPI.Visible)
                            {
                                lblIpAPI.Visible = true;
                            }

                            if (!lVtrEngine.Visible)
                            {
                                lVtrEngine.Visible = true;
                            }

                            if (!lblIPDrive.Visible)
                            {
                                lblIPDrive.Visible = true;
                            }

                            if (lblIPDrive.Location.X != 403)
                            {
                                lblIPDrive.Location = new Point(403, lblIPDrive.Location.Y);
                            }
                            break;
                        
                        case RemoteProtocol.ClientModes.RoutingMode:
                            if (m_RemoteInstallerInfos.MachineNeedsToBeRestarted)
                            {
                                if (lblMachineType.Image != LorviDor.IpdImages.ipdImage.ImageList16x16.Images[118])
                                {
                                    lblMachineType.Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[118];
                                }

                                if (!toolTipMachineType.Active)
                                {
                                    toolTipMachineType.Active = true;
                                }
                            }
                            else
                            {
                                if (lblMachineType.Image != m_ImageListMachineType.Images[1])
                                {
                                    lblMachineType.Image = m_ImageListMachineType.Images[1];
                                }

                                if (toolTipMachineType.Active)
                                {
                                    toolTipMachineType.Active = false;
                                }
                            }

                            if (lblIPDrive.Location.X != 220)
                            {
                                lblIPDrive.Location = new Point(220, lblIPDrive.Location.Y);
                            }

                            if (lRoutage.Visible)
                            {
                                lRoutage.Visible = false;
                            }

                            if (lblIpAPI.Visible)
                            {
                                lblIpAPI.Visible = false;
                            }

                            if (lSynchroDb.Visible)
                            {
                                lSynchroDb.Visible = false;
                            }

                            if (lIPD.Visible)
                            {
                                lIPD.Visible = false;
                            }

                            if (lIPScheduler.Visible)
                            {
                                lIPScheduler.Visible = false;
                            }

                            if (lVtrEngine.Visible)
                            {
                                lVtrEngine.Visible = false;
                            }

                            if (!lblIPDrive.Visible)
                            {
                                lblIPDrive.Visible = true;
                            }
                            break;

                        case RemoteProtocol.ClientModes.XTMode:
                            if (m_RemoteInstallerInfos.MachineNeedsToBeRestarted)
                            {
                                if (lblMachineType.Image != LorviDor.IpdImages.ipdImage.ImageList16x16.Images[118])
                                {
                                    lblMachineType.Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[118];
                                }

                                if (!toolTipMachineType.Active)
                                {
                                    toolTipMachineType.Active = true;
                                }
                            }
                            else
                            {
                                if (lblMachineType.Image != m_ImageListMachineType.Images[2])
                                {
                                    lblMachineType.Image = m_ImageListMachineType.Images[2];
                                }

                                if (toolTipMachineType.Active)
                                {
                                    toolTipMachineType.Active = false;
                                }
                            }

                            if (lRoutage.Visible)
                            {
                                lRoutage.Visible = false;
                            }

                            if (!lblIpAPI.Visible)
                            {
                                lblIpAPI.Visible = true;
                            }

                            if (lSynchroDb.Visible)
                            {
                                lSynchroDb.Visible = false;
                            }

                            if (lIPD.Visible)
                            {
                                lIPD.Visible = false;
                            }

                            if (lIPScheduler.Visible)
                            {
                                lIPScheduler.Visible = false;
                            }

                            if (lVtrEngine.Visible)
                            {
                                lVtrEngine.Visible = false;
                            }

                            if (lblIPDrive.Visible)
                            {
                                lblIPDrive.Visible = false;
                            }
                            break;

                        case RemoteProtocol.ClientModes.OtherMode:
                            if (m_RemoteInstallerInfos.MachineNeedsToBeRestarted)
                            {
                                if (lblMachineType.Image != LorviDor.IpdImages.ipdImage.ImageList16x16.Images[118])
                                {
                                    lblMachineType.Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[118];
                                }

                                if (!toolTipMachineType.Active)
                                {
                                    toolTipMachineType.Active = true;
                                }
                            }
                            else
                            {
                                if (lblMachineType.Image != m_ImageListMachineType.Images[GetIndexFromMode(RemoteProtocol.ClientModes.OtherMode)])
                                {
                                    lblMachineType.Image = m_ImageListMachineType.Images[GetIndexFromMode(RemoteProtocol.ClientModes.OtherMode)];
                                }

                                if (toolTipMachineType.Active)
                                {
                                    toolTipMachineType.Active = false;
                                }
                            }

                            if (lRoutage.Visible)
                            {
                                lRoutage.Visible = false;
                            }

                            if (lblIpAPI.Visible)
                            {
                                lblIpAPI.Visible = false;
                            }

                            if (lSynchroDb.Visible)
                            {
                                lSynchroDb.Visible = false;
                            }

                            if (lIPD.Visible)
                            {
                                lIPD.Visible = false;
                            }

                            if (lIPScheduler.Visible)
                            {
                                lIPScheduler.Visible = false;
                            }

                            if (lVtrEngine.Visible)
                            {
                                lVtrEngine.Visible = false;
                            }

                            if (lblIPDrive.Visible)
                            {
                                lblIPDrive.Visible = false;
                            }
                            break;


                        default:
                            break;

                    }

                }
                else
                {
                    if (m_RemoteInstallerInfos != null && m_RemoteInstallerInfos.MachineNeedsToBeRestarted)
                    {
                        if (lblMachineType.Image != LorviDor.IpdImages.ipdImage.ImageList16x16.Images[118])
                        {
                            lblMachineType.Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[118];
                        }

                        if (!toolTipMachineType.Active)
                        {
                            toolTipMachineType.Active = true;
                        }
                    }
                    else
                    {
                        if (lblMachineType.Image != LorviDor.IpdImages.ipdImage.ImageList32x32.Images[144])
                        {
                            lblMachineType.Image = LorviDor.IpdImages.ipdImage.ImageList32x32.Images[144];
                        }

                        if (toolTipMachineType.Active)
                        {
                            toolTipMachineType.Active = false;
                        }
                    }
                }


                if (m_RoutageConfig != null && lRoutage.Visible)
                {
                    // Debug
                    String debug = "";
                    if (frmServer.DebugMode)
                    {
                        debug = "Pc : " + m_RoutageConfig.PcLinkUp + "/" + m_RoutageConfig.PcLink + " - XT :" + m_RoutageConfig.XtLinkUp + "/" + m_RoutageConfig.XtLink;
                    }

                    if (lDebug.Text != debug)
                    {
                        lDebug.Text = debug;
                    }

                    if ((m_RoutageConfig.NumUser != UInt16.MaxValue)  &&
                        frmStart.CheckNumUser && 
                        frmStart.CheckRoutingConfig &&
                        m_RemoteInstallerInfos.ClientMode == RemoteProtocol.ClientModes.OEMMode)
                    {
                        if (lMachineName.Text != m_RoutageConfig.NumUser + "_" + m_MachineName + " (" + m_MachineIP + ")")
                        {
                            lMachineName.Text = m_RoutageConfig.NumUser + "_" + m_MachineName + " (" + m_MachineIP + ")";
                            m_LogWithMachineName = Log.CLog.Log.AddCodeDefinedApplication("UCClient_" + m_RoutageConfig.NumUser + "_" + m_MachineName + " (" + m_MachineIP + ")");
                        }
                    }
                    else
                    {
                        if (lMachineName.Text != m_MachineName + " (" + m_MachineIP + ")")
                        {
                            lMachineName.Text = m_MachineName + " (" + m_MachineIP + ")";
                        }
                    }


                    if (lRoutage.Text != "IPD-Routing" + "\r\n" + m_RoutageConfig.Version)
                    {
                        lRoutage.Text = "IPD-Routing" + "\r\n" + m_RoutageConfig.Version;
                    }

                    switch (m_RoutageConfig.Status)
                    {
                        case RemoteProtocol.EnumStatus.Empty:
                            if (lRoutage.BackGroundColorFrom != Color.OrangeRed)
                            {
                                lRoutage.BackGroundColorFrom = Color.OrangeRed;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Success:
                            if (lRoutage.BackGroundColorFrom != Color.White)
                            {
                                lRoutage.BackGroundColorFrom = Color.White;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Failure:
                            if (lRoutage.BackGroundColorFrom != Color.Red)
                            {
                                lRoutage.BackGroundColorFrom = Color.Red;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Partially:
                            if (lRoutage.BackGroundColorFrom != Color.YellowGreen)
                            {
                                lRoutage.BackGroundColorFrom = Color.YellowGreen;
                            }
                            break;
                    }

                    String routageSummary = "IPD-Routing has " + m_RoutageConfig.Connections.Count + " physical connection" + (m_RoutageConfig.Connections.Count > 1 ? "s" : "");
                    if (m_RoutageConfig.Connections.Count > 0)
                    {
                        routageSummary = routageSummary + " (";
                        for (int i = 0; i < m_RoutageConfig.Connections.Count; i++)
                        {
                            routageSummary = routageSummary + m_RoutageConfig.Connections[i] + ", ";
                        }
                        routageSummary = routageSummary.Remove(routageSummary.Length - 2, 2) + ")";
                    }

                    if (lSummaryRoutage.Text != routageSummary)
                    {
                        lSummaryRoutage.Text = routageSummary;
                    }
                }
                else
                {
                    if (lMachineName.Text != m_MachineName + " (" + m_MachineIP + ")")
                    {
                        lMachineName.Text = m_MachineName + " (" + m_MachineIP + ")";
                    }
                    if (lSummaryRoutage.Text.Length > 0 && ClientMode != RemoteProtocol.ClientModes.OtherMode)
                    {
                        lSummaryRoutage.Text = "";
                    }
                }
                
                // IPDrive
                String ipdriveSummary = "";
                if (m_IPDriveConfig != null && m_RemoteInstallerInfos.ClientMode != RemoteProtocol.ClientModes.XTMode && m_RemoteInstallerInfos.ClientMode != RemoteProtocol.ClientModes.OtherMode)
                {
                    lblIPDrive.Text = frmServer.IPDriveName + "\r\n" + m_IPDriveConfig.Version;

                    switch (m_IPDriveConfig.Status)
                    {
                        case RemoteProtocol.EnumStatus.Empty:
                            if (lblIPDrive.BackGroundColorFrom != Color.OrangeRed)
                            {
                                lblIPDrive.BackGroundColorFrom = Color.OrangeRed;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Success:
                            if (lblIPDrive.BackGroundColorFrom != Color.White)
                            {
                                lblIPDrive.BackGroundColorFrom = Color.White;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Failure:
                            if (lblIPDrive.BackGroundColorFrom != Color.Red)
                            {
                                lblIPDrive.BackGroundColorFrom = Color.Red;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Partially:
                            if (lblIPDrive.BackGroundColorFrom != Color.YellowGreen)
                            {
                                lblIPDrive.BackGroundColorFrom = Color.YellowGreen;
                            }
                            break;
                    }

                    switch(m_IPDriveConfig.ExcludedDrives.Count)
                    {
                        case 0:
                            ipdriveSummary = "IP Drive - There are no excluded drives.";
                            break;

                        case 1:
                            ipdriveSummary = "IP Drive - Excluded drive is : ";
                            break;

                        default:
                            ipdriveSummary = "IP Drive - Excluded drives are : ";
                            break;
                    }

                    for (int i = 0; i < m_IPDriveConfig.ExcludedDrives.Count; i++)
                    {
                        ipdriveSummary = ipdriveSummary + m_IPDriveConfig.ExcludedDrives[i];
                        if (i < m_IPDriveConfig.ExcludedDrives.Count - 1)
                        {
                            ipdriveSummary += ",";
                        }
                    }
                }

                if (lSummaryIPDrive.Text != ipdriveSummary)
                {
                    lSummaryIPDrive.Text = ipdriveSummary;
                }



                // SynchroDB
                if (m_SynchroDBConfig != null && lSynchroDb.Visible)
                {
                    if (lSynchroDb.Text != "SynchroDB" + "\r\n" + m_SynchroDBConfig.Version)
                    {
                        lSynchroDb.Text = "SynchroDB" + "\r\n" + m_SynchroDBConfig.Version;
                    }

                    switch (m_SynchroDBConfig.Status)
                    {
                        case RemoteProtocol.EnumStatus.Empty:
                            if (lSynchroDb.BackGroundColorFrom != Color.OrangeRed)
                            {
                                lSynchroDb.BackGroundColorFrom = Color.OrangeRed;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Success:
                            if (lSynchroDb.BackGroundColorFrom != Color.White)
                            {
                                lSynchroDb.BackGroundColorFrom = Color.White;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Failure:
                            if (lSynchroDb.BackGroundColorFrom != Color.Red)
                            {
                                lSynchroDb.BackGroundColorFrom = Color.Red;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Partially:
                        case RemoteProtocol.EnumStatus.Waiting:
                            if (m_IsSynchroDBMaster)
                            {
                                if (lSynchroDb.BackGroundColorFrom != Color.DarkGreen)
                                {
                                    lSynchroDb.BackGroundColorFrom = Color.DarkGreen;
                                }
                            }
                            else
                            {
                                if (lSynchroDb.BackGroundColorFrom != Color.YellowGreen)
                                {
                                    lSynchroDb.BackGroundColorFrom = Color.YellowGreen;
                                }
                            }
                            break;
                    }

                    String synchroDBSummary = "SynchroDB is in  ";

                    if (m_SynchroDBConfig.ShareLsmConfig == RenlaNix.CIPRemoteConstants.RessourceShareConfig.None)
                    {
                        synchroDBSummary = "SynchroDB is in None Mode. It is managing none XT";
                    }
                    else if (m_SynchroDBConfig.ShareLsmConfig == RenlaNix.CIPRemoteConstants.RessourceShareConfig.RestrictedStandalone)
                    {
                        synchroDBSummary = "SynchroDB is in Restricted Stand Alone Mode. It is managing " + m_SynchroDBConfig.LsmToManage.Count + " XT";
                        if (m_SynchroDBConfig.LsmToManage.Count > 0)
                        {
                            synchroDBSummary = synchroDBSummary + " (";
                            for (int i = 0; i < m_SynchroDBConfig.LsmToManage.Count; i++)
                            {
                                synchroDBSummary = synchroDBSummary + m_SynchroDBConfig.LsmToManage[i] + ", ";
                            }
                            synchroDBSummary = synchroDBSummary.Remove(synchroDBSummary.Length - 2, 2) + ")";
                        }
                    }
                    else if (m_SynchroDBConfig.ShareLsmConfig == RenlaNix.CIPRemoteConstants.RessourceShareConfig.Network)
                    {
                        synchroDBSummary = "SynchroDB is in Network Mode.";
                    }
                    if (lSummarySynchro.Text != synchroDBSummary)
                    {
                        lSummarySynchro.Text = synchroDBSummary;
                    }
                }
                else
                {
                    if (lSummarySynchro.Text.Length > 0)
                    {
                        lSummarySynchro.Text = "";
                    }
                }

                // IPD
                if (m_IPDirectorConfig != null && lIPD.Visible)
                {
                    if (lIPD.Text != "IP-Director" + "\r\n" + m_IPDirectorConfig.Version)
                    {
                        lIPD.Text = "IP-Director" + "\r\n" + m_IPDirectorConfig.Version;
                    }

                    switch (m_IPDirectorConfig.Status)
                    {
                        case RemoteProtocol.EnumStatus.Success:
                            if (lIPD.BackGroundColorFrom != Color.White)
                            {
                                lIPD.BackGroundColorFrom = Color.White;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Failure:
                            if (lIPD.BackGroundColorFrom != Color.Red)
                            {
                                lIPD.BackGroundColorFrom = Color.Red;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Partially:
                            if (lIPD.BackGroundColorFrom != Color.YellowGreen)
                            {
                                lIPD.BackGroundColorFrom = Color.YellowGreen;
                            }
                            break;


                    }
                }
                else
                {
                    if (lIPD.Text.Length > 0)
                    {
                        lIPD.Text = "";
                    }
                }

                // VtrEngine
                if (m_VtrEngineConfig != null && lVtrEngine.Visible)
                {
                    if (lVtrEngine.Text != "VTR Engine" + "\r\n" + m_VtrEngineConfig.Version)
                    {
                        lVtrEngine.Text = "VTR Engine" + "\r\n" + m_VtrEngineConfig.Version;
                    }

                    switch (m_VtrEngineConfig.Status)
                    {
                        case RemoteProtocol.EnumStatus.Empty:
                            if (lVtrEngine.BackGroundColorFrom != Color.OrangeRed)
                            {
                                lVtrEngine.BackGroundColorFrom = Color.OrangeRed;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Success:
                            if (lVtrEngine.BackGroundColorFrom != Color.White)
                            {
                                lVtrEngine.BackGroundColorFrom = Color.White;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Failure:
                            if (lVtrEngine.BackGroundColorFrom != Color.Red)
                            {
                                lVtrEngine.BackGroundColorFrom = Color.Red;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Partially:
                            if (lVtrEngine.BackGroundColorFrom != Color.YellowGreen)
                            {
                                lVtrEngine.BackGroundColorFrom = Color.YellowGreen;
                            }
                            break;
                    }

                    String vtrEngineSummary = "VTR Engine is managing " + m_VtrEngineConfig.VtrEntries.Count + " VTR" + (m_VtrEngineConfig.VtrEntries.Count > 1 ? "'s" : "");

                    if (m_VtrEngineConfig.VtrEntries.Count > 0)
                    {
                        vtrEngineSummary = vtrEngineSummary + " (";
                        for (int i = 0; i < m_VtrEngineConfig.VtrEntries.Count; i++)
                        {
                            vtrEngineSummary = vtrEngineSummary + m_VtrEngineConfig.VtrEntries[i].Name + ", ";
                        }
                        vtrEngineSummary = vtrEngineSummary.Substring(0, vtrEngineSummary.Length - 2);
                        vtrEngineSummary += ")";
                    }

                    if (lSummaryVtr.Text != vtrEngineSummary)
                    {
                        lSummaryVtr.Text = vtrEngineSummary;
                    }
                }
                else
                {
                    if (lSummaryVtr.Text != "")
                    {
                        lSummaryVtr.Text = "";
                    }
                }


                // IpAPI
                if (m_IpAPIConfig != null && lblIpAPI.Visible)
                {
                    if (lblIpAPI.Text != "IP API" + "\r\n" + m_IpAPIConfig.Version)
                    {
                        lblIpAPI.Text = "IP API" + "\r\n" + m_IpAPIConfig.Version;
                    }

                    switch (m_IpAPIConfig.Status)
                    {
                        case RemoteProtocol.EnumStatus.Empty:
                            if (lblIpAPI.BackGroundColorFrom != Color.OrangeRed)
                            {
                                lblIpAPI.BackGroundColorFrom = Color.OrangeRed;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Success:
                            if (lblIpAPI.BackGroundColorFrom != Color.White)
                            {
                                lblIpAPI.BackGroundColorFrom = Color.White;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Failure:
                            if (lblIpAPI.BackGroundColorFrom != Color.Red)
                            {
                                lblIpAPI.BackGroundColorFrom = Color.Red;
                            }
                            break;

                        case RemoteProtocol.EnumStatus.Partially:
                            if (m_IsAPIMaster)
                            {
                                if (lblIpAPI.BackGroundColorFrom != Color.DarkGreen)
                                {
                                    lblIpAPI.BackGroundColorFrom = Color.DarkGreen;
                                }
                            }
                            else
                            {
                                if (lblIpAPI.BackGroundColorFrom != Color.YellowGreen)
                                {
                                    lblIpAPI.BackGroundColorFrom = Color.YellowGreen;
                                }
                            }
                            break;
                    }

                }


                // Description
                String Description = WorkstationDescription;
                if ( Description.Length > 0 )
                {
                    lDescription.Text = "[" + Description + "]";
                    lDescription.Location = new Point( lMachineName.Location.X + lMachineName.Width + 5, lMachineName.Location.Y );

                    while ( lDescription.Location.X + lDescription.Width > gbSummary.Location.X && Description.Length > 0 )
                    {
                        Description = Description.Substring( 0, Description.Length - 1 );
                        lDescription.Text = "[" + Description + "...]";
                    }

                    if ( Description.Length == 0 )
                    {
                        lDescription.Text = "";
                    }
                }
                else
                {
                    lDescription.Text = "";
                }

                if (m_SerialNumber > 0)
                {
                    if (m_SerialNumber != UInt32.MaxValue)
                    {
                        if (!tsmiConfigureSerialNumber.Visible)
                        {
                            tsmiConfigureSerialNumber.Visible = true;
                        }
                        if (lblSerialNumber.Text != "SN : " + m_SerialNumber)
                        {
                            lblSerialNumber.Text = "SN : " + m_SerialNumber;
                        }
                    }
                    else
                    {
                        if (tsmiConfigureSerialNumber.Visible)
                        {
                            tsmiConfigureSerialNumber.Visible = false;
                        }
                        if (lblSerialNumber.Text != "")
                        {
                            lblSerialNumber.Text = "";
                        }
                    }
                }
                else
                {
                    if (!tsmiConfigureSerialNumber.Visible)
                    {
                        tsmiConfigureSerialNumber.Visible = true;
                    }
                    if (lblSerialNumber.Text != "SN : N/A")
                    {
                        lblSerialNumber.Text = "SN : N/A";
                    }
                }

                if (ClientMode == RemoteProtocol.ClientModes.OtherMode)
                {
                    String softwareSummary = "";
                    int counter = 0;
                    if (m_OtherConfig != null)
                    {
                        foreach (KeyValuePair<String, String> kvp in m_OtherConfig.Softwares)
                        {
                            if (counter > 0)
                            {
                                softwareSummary += "\r\n";
                            }
                            softwareSummary += kvp.Key + " : " + kvp.Value;
                            ++counter;
                        }
                    }

                    if (lSummaryRoutage.Text != softwareSummary)
                    {
                        lSummaryRoutage.Text = softwareSummary;
                    }
                }

                // Message
                if (m_DoingOperation)
                {
                    if (lMessage.Text != m_Message)
                    {
                        lMessage.Text = m_Message;
                    }

                    if (!pbOperation.Visible)
                    {
                        pbOperation.Value = 0;
                        pbOperation.Visible = true;
                    }
                    else
                    {
                        if (m_AutoRefeshMode)
                        {
                            if (pbOperation.Value == pbOperation.Maximum)
                            {
                                pbOperation.Value = 0;
                            }
                            else
                            {
                                pbOperation.PerformStep();
                            }
                        }
                        else
                        {
                            if (pbOperation.Maximum != m_pbMaximum)
                            {
                                pbOperation.Maximum = m_pbMaximum;
                            }
                            if (pbOperation.Value != m_pbValue)
                            {
                                pbOperation.Value = m_pbValue;
                            }
                        }
                    }                    
                }
                else
                {
                    if (lMessage.Text != "")
                    {
                        lMessage.Text = "";
                        m_Message = "";
                    }
                    if (pbOperation.Visible)
                    {
                        if (pbOperation.Value == pbOperation.Maximum)
                        {
                            pbOperation.Visible = false;
                        }
                        else
                        {
                            pbOperation.Value = pbOperation.Maximum;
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
              
        #region Queues

        public void EnQueueCommand(RemoteProtocol.Packet _PacketToSend)
        {
            try
            {
                lock (m_CommandToSend)
                {
                    m_CommandToSend.Enqueue(_PacketToSend);
                }
                s_mreCommandToSend.Set();
            }
            catch (Exception eEnqueueCommande)
            {
                Log.CLog.Log.AddException(m_LogType, eEnqueueCommande);
            }
        }
        #endregion

        #region Disposal

        public void Destroy()
        {
            // Essaye de dire au serveur que l'on s'en va (pour faire le ménage)
            try
            {
                EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Connection.Bye));
            }
            catch (Exception ex) 
            { 
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            // Termiine le thread en écoute du "SendRIVersionListener"
            try
            {
                if (m_SendRIVersionListener != null)
                {
                    m_SendRIVersionListener.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                    m_SendRIVersionListener.Close();
                    m_SendRIVersionListener = null;
                }
            }
            catch (Exception ex) 
            { 
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            // Termiine le thread en écoute du "SendVersionListener"
            try
            {
                if (m_SendVersionListener != null)
                {
                    m_SendVersionListener.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                    m_SendVersionListener.Close();
                    m_SendVersionListener = null;
                }
            }
            catch (Exception ex) 
            { 
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            // Numero de serie et descriptipon
            try
            {
                if (m_OpenedForm != null && !m_OpenedForm.IsDisposed && m_OpenedForm.Visible)
                {
                    m_OpenedForm.Close();
                }
            }
            catch (Exception ex) 
            { 
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            try
            {
                Thread thread = new Thread(new ThreadStart(this.StopThreads), 1024 * 10);
                thread.Start();
            }
            catch (Exception ecc)
            {
                Log.CLog.Log.AddException(m_LogType, ecc);
            }

            try
            {
                // Termine le thread "SendVersion"
                if (m_ThreadSendVersion != null)
                {
                    RenlaNix.CUtilities.CUtil.StopThread(m_ThreadSendVersion);
                    m_ThreadSendVersion = null;
                }
            }
            catch (Exception ex) 
            { 
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            try
            {
                // Termine le Thread "SendRIVersion"
                if (m_ThreadSendRIVersion != null)
                {
                    RenlaNix.CUtilities.CUtil.StopThread(m_ThreadSendRIVersion);
                    m_ThreadSendRIVersion = null;
                }
            }
            catch (Exception ex) 
            { 
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            try
            {
                // Termine la connexion avec le client
                if (m_ClientSocket != null)
                {
                    m_ClientSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                    m_ClientSocket.Close();
                    m_ClientSocket = null;
                }
            }
            catch (Exception ex) 
            { 
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            base.Dispose();
        }

        #endregion


        #region SpecificTools
        /// <summary>
        /// Définit la taille du UserControl
        /// </summary>
        private void ucClient_Resize(object sender, EventArgs e)
        {
            try
            {
                m_Heigth = this.Size.Height;
                m_Width = this.Size.Width;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void UpateLabel(LorviDor.IpdLabel _label, String _Text, Color _BackColor)
        {
            try
            {
                if (_label.Text != _Text)
                {
                    _label.Text = _Text;
                }
                if (_BackColor != Color.Empty && _label.BackGroundColorFrom != _BackColor)
                {
                    _label.BackGroundColorFrom = _BackColor;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        
    }
}
