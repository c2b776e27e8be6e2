/*
 * Builds the short summary texts and tooltips that describe a small-setup configuration (database,
 * workgroup, COM ports, backup devices, targets, nearlines, IP Drive, layouts, new users). It also
 * counts configured items, hands out negative IDs for XML units not yet saved, and asks the logic
 * layer for warnings. Init loads the config files into the shared configuration object, and the
 * summary builders then read that object. Every method catches its own exceptions and logs them
 * under m_LogType, so a failure leaves a default text or a partial count. Dispose hands the logic
 * object back to the logic factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicSmallSetupConfigurator;
using LOGIC = TORBETOR.IPDirector.Logic.LogicFactory;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CPIR = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    /// <summary>CtrlObject implmentation for CtrlSmallSetupConfigurator </summary>
    internal partial class SmallSetupConfigurator : GfxWPFModuleController, ICtrlSmallSetupConfigurator
    {
        #region methodes

        /// <summary>Build Summaries --To be called after configuration files created.</summary>
        private void BuildSummaries()
        {
            // Each section overwrites its own summary property. An exception stops the rest,
            // leaving later summaries with whatever values they held before this call.
            try
            {
                // nNumber counts new users; nCount is the shared two-item line-break counter,
                // reset before each list section.
                Int32 nNumber = 0;
                Int32 nCount = 0;

                #region Database
                // Calls ToString on the IP address directly, so the summary needs Init or other
                // code to have set an address first.
                DatabaseSummary = @"Database " + SmallConfig.DatabaseServerName + @" on " + SmallConfig.DatabaseServerIPAddress.ToString();
                #endregion

                #region Workgroup
                // Pluralises by count, so 1 gives "1 machine", 3 gives "3 machines", and 0 also
                // reads "0 machine".
                WorkgroupSummary = @"Workgroup " + SmallConfig.WorkgroupName + @" with " + SmallConfig.SelectedRemoteClients.Count.ToString() + " machine";
                if (SmallConfig.SelectedRemoteClients.Count > 1) { WorkgroupSummary += "s"; }
                #endregion

                #region Com Ports
                // The helper returns text with line breaks. The tooltip keeps them, while the
                // one-line summary has them removed. The same split is used for the backup device,
                // target, nearline and IP Drive sections.
                PortSummary = GetPortSummary();
                PortSummaryToolTip = PortSummary;
                PortSummary = PortSummary.Replace(Environment.NewLine, "");
                #endregion

                #region Backup devices
                BackupDeviceSummary = GetBackupDeviceSummary();
                BackupDeviceSummaryToolTip = BackupDeviceSummary;
                BackupDeviceSummary = BackupDeviceSummary.Replace(Environment.NewLine, "");
                #endregion

                #region Target

                // The default text stays only when there are no targets; otherwise it is cleared
                // and rebuilt from the list.
                TargetSummary = @"No Target";
                nCount = 0;
                if (SmallConfig.Targets.Count() > 0)
                {
                    TargetSummary = "";
                    foreach (ICtrlTarget currTarget in SmallConfig.Targets)
                    {
                        // A "; " goes before every item but the first.
                        if (TargetSummary.Length > 0)
                        {
                            TargetSummary += @"; ";
                        }
                        // The newline lands before every second item. For targets A, B, C the text
                        // is "A; ", newline, "B; C", so the tooltip shows two items on the first
                        // line's break point and the stripped summary reads "A; B; C".
                        nCount++;
                        if (nCount == 2)
                        {
                            TargetSummary += Environment.NewLine;
                            nCount = 0;
                        }

                        // ALLIANCE targets are described by their first XT IP address. Every other
                        // target type is described by its directory.
                        if (currTarget.Type == CPIR.XFileBackupType.ALLIANCE)
                        {
                            TargetSummary += @"" + currTarget.Type.ToString() + @" target to " + currTarget.XTIPAddress1;
                        }
                        else
                        {
                            TargetSummary += @"" + currTarget.Type.ToString() + @" target to " + currTarget.Directory;
                        }

                    }
                }

                TargetSummaryToolTip = TargetSummary;
                TargetSummary = TargetSummary.Replace(Environment.NewLine, "");

                #endregion

                #region Nearline

                // Same separator and line-break scheme as targets, with each entry naming the
                // nearline's UNC path.
                NearlineSummary = "No Nearline";
                nCount = 0;
                if (SmallConfig.Nearlines.Count() > 0)
                {
                    NearlineSummary = "";

                    foreach (ICtrlStorage currNearline in SmallConfig.Nearlines)
                    {
                        if (NearlineSummary.Length > 0)
                        {
                            NearlineSummary += @"; ";
                        }
                        nCount++;
                        if (nCount == 2)
                        {
                            NearlineSummary += Environment.NewLine;
                            nCount = 0;
                        }
                        NearlineSummary += @"Nearline defined on " + currNearline.UncPath;
                    }
                }

                NearlineSummaryToolTip = NearlineSummary;
                NearlineSummary = NearlineSummary.Replace(Environment.NewLine, "");

                #endregion

                #region IP Drive
                IPDriveSummary = GetIPDriveSummary();
                IPDriveSummaryToolTip = IPDriveSummary;
                IPDriveSummary = IPDriveSummary.Replace(Environment.NewLine, "");

                #endregion

                #region Layouts
                // The layout text has no line breaks, so no tooltip copy or stripping is needed.
                LayoutSummary = GetLayoutSummary();
                #endregion

                #region Users
                // Users whose ID is 0 are treated as not yet stored and counted as new, e.g. IDs
                // 0, 0, 12 give "2 new users".
                nNumber = 0;
                foreach (ICtrlUser item in SmallConfig.Users)
                {
                    if (item.ID == 0) { nNumber++; }
                }

                if (nNumber == 0)
                {
                    UserSummary = @"No new user";
                }
                else
                {
                    UserSummary = @"" + nNumber.ToString() + @" new user";
                    if (nNumber > 1) { UserSummary += @"s"; }
                }
                #endregion
            }
            catch (Exception _e)
            {
                // The exception is only logged, so callers never see a failure from this method.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>Gets the next new XML Unit id</summary>
        /// <remarks>Is always negative</remarks>
        private Int32 GetNextNewXMLUnitID()
        {
            // Starting at -1 means positive and -1 IDs are ignored, so the result is at most -2.
            // Units with IDs 4 and -3 give a minimum of -3 and a candidate of -4.
            Int32 nID = -1;
            try
            {
                foreach (ICtrlXMLUnit item in SmallConfig.XMLUnits)
                {
                    if (item.ID < nID) { nID = item.ID; }
                }

                // The candidate is one below the lowest ID in use, so it cannot collide with any
                // unit already in the collection.
                nID--; // Next id will be the former minus one

                //in remote add mode : XML unit were not created yet so we have to
                //decrement the ID value
                if (nID >= m_NewXMLUnitID)
                {
                    // An ID handed out earlier may still be at or below the collection's minimum,
                    // because that unit was not added yet. Stepping the counter down keeps it
                    // unique. With a counter of -6 and nID -4, the result is -7.
                    m_NewXMLUnitID--;
                    // The returned ID and the stored counter stay equal in both branches.
                    nID = m_NewXMLUnitID;
                }
                else
                {
                    // The candidate is already below every ID handed out so far, so the counter
                    // simply follows it.
                    m_NewXMLUnitID = nID;
                }
                // Records the first ID handed out once, while the field still holds the
                // Int32.MinValue marker.
                if (m_FirstNewXMLUnitID == Int32.MinValue)
                {
                    m_FirstNewXMLUnitID = m_NewXMLUnitID;
                }
            }
            catch (Exception _e)
            {
                // On failure the method returns whatever nID held at that point, which is still a
                // negative number.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            // Each call lowers the counter, so consecutive calls give strictly decreasing IDs even
            // when no unit is added in between.
            return nID;
        }

        /// <summary>Build Warnings</summary>
        private void BuildWarnings()
        {

            // The wait cursor is set inside the try, and the finally resets it to the arrow even
            // when the logic call throws.
            try
            {
                //Set WaitCursor temporarily until the function completes
                Mouse.OverrideCursor = Cursors.Wait;
                // Converts the controller-side configuration into its logic-layer form so the
                // logic configurator can evaluate it.
                ILogicSmallConfig logicSmallConfig = (SmallConfig as ICtrlDataBaseInternal<ILogicSmallConfig>).To();
                // The warnings that the logic object produced are copied back into the
                // controller's Warnings collection only when GetWarnings reports a false
                // ReturnValue.
                if (!m_LogicSmallSetupConfigurator.GetWarnings(logicSmallConfig).ReturnValue)
                {
                    ((SmallConfig.Warnings as ICtrlObservableCollectionInternal<ICtrlSmallConfigWarning, ICtrlSmallConfigWarningInternal, ILogicSmallConfigWarning>) as ICtrlDataBaseInternal<IList<ILogicSmallConfigWarning>>).From(logicSmallConfig.Warnings);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // Revert back to an standard cursor.
                Mouse.OverrideCursor = Cursors.Arrow;
            }
        }


        /// <summary>Gets the backup device summary</summary>
        private String GetBackupDeviceSummary()
        {
            // The default text is returned when the configuration is null, its XMLUnits is null,
            // or there are no units.
            String strTmp = "No Backup Device";
            try
            {
                // Reads the m_SmallConfig field directly, not the SmallConfig property used by
                // BuildSummaries.
                if ((m_SmallConfig != null) && (m_SmallConfig.XMLUnits != null) && (m_SmallConfig.XMLUnits.Count > 0))
                {
                    Int32 nCount = 0;
                    strTmp = "";
                    foreach (ICtrlXMLUnit XMLUnit in m_SmallConfig.XMLUnits)
                    {

                        if (strTmp.Length > 0)
                        {
                            strTmp += @"; ";
                        }

                        nCount++;
                        if (nCount == 2)
                        {
                            strTmp += Environment.NewLine;
                            nCount = 0;
                        }

                        // ALLIANCE units are labelled XTAccess and every other unit type XFile,
                        // each with its name in quotes and its backup path.
                        if (XMLUnit.BackupUnitType == CPIR.XFileBackupUnitType.ALLIANCE)
                        {
                            strTmp += @"XTAccess '" + XMLUnit.Name + @"' on " + XMLUnit.BackupPath;
                        }
                        else
                        {
                            strTmp += @"XFile '" + XMLUnit.Name + @"' on " + XMLUnit.BackupPath;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return strTmp;
        }


        /// <summary>Gets the port summary</summary>
        /// <remarks>Combined VTR and IPDirector ports, order it by numUSer</remarks>
        private String GetPortSummary()
        {
            // This default is kept when no selected client has a VTR or IPDirector entry with a
            // non-empty COM port.
            String strTmp = "All ports assigned to Server Control"; // summary

            try
            {
                // Ports from all selected clients gather in one list, so it holds every client's
                // ports by the end of the outer loop.
                ObservableCollection<ICtrlRemoteClientPort> RemoteClientPortList = new ObservableCollection<ICtrlRemoteClientPort>();
                ICtrlRemoteClientPort remoteClientPort = null;

                #region check data
                if ((m_SmallConfig != null) && (m_SmallConfig.SelectedRemoteClients != null) && (m_SmallConfig.SelectedRemoteClients.Count > 0))
                {
                    foreach (ICtrlRemoteClient currRemote in m_SmallConfig.SelectedRemoteClients)
                    {
                        #region select remote client port
                        #region VTR
                        // Read VTR Config
                        // Not necessary to read BFE
                        if ((currRemote != null) && (currRemote.VtrEngineConfig != null) && (currRemote.VtrEngineConfig.VtrEntries != null) && (currRemote.VtrEngineConfig.VtrEntries.Count > 0))
                        {
                            // Each VTR entry with a non-empty COM port becomes one port record
                            // typed with ApplicationTypeValues[2]. The record keeps the VTR entry
                            // and its owning client.
                            foreach (ICtrlVtrEntryConfig currVtrEngine in currRemote.VtrEngineConfig.VtrEntries)
                            {
                                // Read VTR Config
                                if (currVtrEngine.ComPort.Length > 0)
                                {
                                    remoteClientPort = CtrlFactory.Instance.CreateICtrlRemoteClientPort("GetPortSummary");
                                    remoteClientPort.MachineName = currRemote.MachineName;
                                    remoteClientPort.NumUser = currRemote.NumUser;
                                    remoteClientPort.Port = currVtrEngine.ComPort;
                                    remoteClientPort.Type = remoteClientPort.ApplicationTypeValues[2];
                                    remoteClientPort.VtrConfig = currVtrEngine;
                                    remoteClientPort.parentRemoteClient = currRemote;
                                    RemoteClientPortList.Add(remoteClientPort);
                                }
                            }
                        }
                        #endregion VTR

                        #region IPDirector
                        // Read IPDirector Config
                        if ((currRemote != null) && (currRemote.IPDirectorConfig != null) && (currRemote.IPDirectorConfig.RemoteConfigList != null) && (currRemote.IPDirectorConfig.RemoteConfigList.Count > 0))
                        {
                            // Each IPDirector remote config with a non-empty COM port becomes one
                            // port record that keeps the remote config and its client.
                            foreach (ICtrlRemoteConfig currRConfig in currRemote.IPDirectorConfig.RemoteConfigList)
                            {
                                if (currRConfig.ComPort.Length > 0)
                                {
                                    remoteClientPort = CtrlFactory.Instance.CreateICtrlRemoteClientPort("GetPortSummary");
                                    remoteClientPort.MachineName = currRemote.MachineName;
                                    remoteClientPort.NumUser = currRemote.NumUser;
                                    remoteClientPort.Port = currRConfig.ComPort;
                                    remoteClientPort.parentRemoteClient = currRemote;
                                    // Type "B" maps to ApplicationTypeValues[1] and "P" to
                                    // ApplicationTypeValues[0]. Any other type leaves the record's
                                    // Type as the factory created it.
                                    if (currRConfig.Type == "B")
                                    {
                                        remoteClientPort.Type = remoteClientPort.ApplicationTypeValues[1];
                                    }
                                    else if (currRConfig.Type == "P")
                                    {
                                        remoteClientPort.Type = remoteClientPort.ApplicationTypeValues[0];
                                    }
                                    remoteClientPort.RemoteConfig = currRConfig;
                                    RemoteClientPortList.Add(remoteClientPort);
                                }
                            }
                        }

                        #endregion IPDirector
                        #endregion select remote client port

                        #region Order and Build Summary
                        // The sort and summary sit inside the per-client loop. They rerun after
                        // each client over the growing list, so the text left after the last
                        // client covers all ports.
                        if (RemoteClientPortList != null)
                        {
                            // REMARK OrderBy as it is do not work on the Icollection<><>...
                            // So we copy the collection in a observalbecollection
                            // then we clear the original collection
                            // and put the ordered items in it
                            if (RemoteClientPortList.Count > 1)
                            {
                                ObservableCollection<ICtrlRemoteClientPort> myListOrdered = new ObservableCollection<ICtrlRemoteClientPort>();
                                // OrderBy with the element itself as key uses the port objects'
                                // default comparison. If that type cannot be compared the sort
                                // throws, and the catch returns the text built on the previous
                                // pass.
                                myListOrdered.AddRange(RemoteClientPortList.OrderBy(port => port).ToList<ICtrlRemoteClientPort>());
                                RemoteClientPortList.Clear();
                                RemoteClientPortList.AddRange(myListOrdered);
                            }

                            #region summary
                            // Need to add something to summary ?
                            if (RemoteClientPortList.Count > 0)
                            {
                                // Rebuilt from scratch on each pass, using the same "; " separator
                                // and newline before every second item.
                                int nCount = 0;
                                strTmp = "";
                                foreach (ICtrlRemoteClientPort item in RemoteClientPortList)
                                {
                                    if (strTmp.Length > 0)
                                    {
                                        strTmp += @"; ";
                                    }

                                    nCount++;
                                    if (nCount == 2)
                                    {
                                        strTmp += Environment.NewLine;
                                        nCount = 0;
                                    }

                                    // Each entry reads as type, machine name and port in
                                    // parentheses, with a trailing space.
                                    strTmp += @"" + item.Type + @" on " + item.MachineName + " (" + item.Port + ") ";

                                }
                            }
                            #endregion summary
                        }
                        #endregion Order and  Build Summary
                    }
                }
                #endregion check data
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return strTmp;
        }

        /// <summary>
        /// Get recording devices number
        /// </summary>
        /// <remarks>Onl for Cinedeck or Alliance</remarks>
        private Int32 GetTargetCount()
        {
            // Every target whose type is not ARCHIVE is counted. Two ALLIANCE targets and one
            // ARCHIVE target give 2.
            Int32 nTargetCount = 0;
            try
            {
                // The SmallConfig property is enumerated without a null check; an exception is
                // logged and the count so far is returned.
                foreach (ICtrlTarget currTarget in SmallConfig.Targets)
                {
                    if (currTarget.Type != CPIR.XFileBackupType.ARCHIVE)
                    {
                        nTargetCount++;
                    }
                }

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return nTargetCount;
        }

        /// <summary>Gets the IP drive count</summary>
        private Int32 GetIPDriveCount()
        {
            // Counts selected clients whose IPDirector configuration has AutoStartIPDrive set.
            // Null clients are skipped.
            Int32 nIPDriveCount = 0;
            try
            {
                if ((m_SmallConfig != null) && (m_SmallConfig.SelectedRemoteClients != null) && (m_SmallConfig.SelectedRemoteClients.Count > 0))
                {
                    foreach (ICtrlRemoteClient currRemote in m_SmallConfig.SelectedRemoteClients)
                    {
                        if (currRemote != null)
                        {
                            if (currRemote.IPDirectorConfig.AutoStartIPDrive)
                            {
                                nIPDriveCount++;
                            }
                        }
                    }
                }

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return nIPDriveCount;
        }

        /// <summary>Gets the XML unit count</summary>
        private Int32 GetXMLUnitCount()
        {
            // Counts by enumeration, so for a non-null collection the result equals its Count, and
            // it is 0 when the configuration or collection is null.
            Int32 nXMLUnitCount = 0;
            try
            {
                if ((m_SmallConfig != null) && (m_SmallConfig.XMLUnits != null) && (m_SmallConfig.XMLUnits.Count > 0))
                {
                    foreach (ICtrlXMLUnit XMLUnit in m_SmallConfig.XMLUnits)
                    {
                        nXMLUnitCount++;
                    }
                }

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return nXMLUnitCount;
        }

        /// <summary>Gets the IP drive summary</summary>
        private String GetIPDriveSummary()
        {
            // The default is kept unless at least one selected client has AutoStartIPDrive set.
            String strTmp = "No IP Drive";
            try
            {
                // Collects the clients with IP Drive enabled across the whole loop. The summary is
                // rebuilt after each client, so the final text lists all of them.
                ObservableCollection<ICtrlRemoteClient> remoteClientList = new ObservableCollection<ICtrlRemoteClient>();

                #region check data
                if ((m_SmallConfig != null) && (m_SmallConfig.SelectedRemoteClients != null) && (m_SmallConfig.SelectedRemoteClients.Count > 0))
                {
                    foreach (ICtrlRemoteClient currRemote in m_SmallConfig.SelectedRemoteClients)
                    {
                        #region get remote client a IPDrive is set on
                        if ((currRemote != null) && (currRemote.IPDirectorConfig.AutoStartIPDrive))
                        {
                            remoteClientList.Add(currRemote);
                        }
                        #endregion get remote client a IPDrive is set on

                        #region buid summary
                        if (remoteClientList.Count > 0)
                        {
                            int nCount = 0;
                            strTmp = "";
                            foreach (ICtrlRemoteClient remoteClient in remoteClientList)
                            {
                                if (strTmp.Length > 0)
                                {
                                    strTmp += @"; ";
                                }

                                nCount++;
                                if (nCount == 2)
                                {
                                    strTmp += Environment.NewLine;
                                    nCount = 0;
                                }

                                // One entry per enabled client, separated and broken into lines
                                // like the other lists.
                                strTmp += @"IP Drive enabled on " + remoteClient.MachineName;
                            }
                        }
                        #endregion buid summary
                    }
                }
                #endregion check data
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return strTmp;
        }

        /// <summary>Gets the layout summary</summary>
        private String GetLayoutSummary()
        {
            // The default is kept when no non-null file in any non-null folder is marked ToImport.
            String strTmp = "No new layout";
            try
            {
                int nLayoutCount = 0;

                if ((m_SmallConfig != null) && (m_SmallConfig.LayoutFolders != null) && (m_SmallConfig.LayoutFolders.Count > 0))
                {
                    foreach (ICtrlLayoutFolder folder in m_SmallConfig.LayoutFolders)
                    {
                        if (folder != null)
                        {
                            #region loop on files
                            // Only files flagged ToImport are counted, across all folders
                            // together.
                            for (int i = 0; i < folder.FolderFiles.Count; i++)
                            {
                                if ((folder.FolderFiles[i] != null) && (folder.FolderFiles[i].ToImport))
                                {
                                    nLayoutCount++;
                                }
                            }
                            #endregion loop on files
                        }
                    }
                }
                // Exactly one file gives "One new layout to import"; 3 files give "3 new layouts
                // to import".
                if (nLayoutCount > 0)
                {
                    if (nLayoutCount == 1)
                    {
                        strTmp = @"One new layout to import";
                    }
                    else
                    {
                        strTmp = @"" + nLayoutCount.ToString() + " new layouts to import";
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            // Unlike the other summaries this text has no line breaks.
            return strTmp;
        }

        /// <summary>Init</summary>
        public void Init()
        {
            // Must run before BuildSummaries, which reads the database name and address set here.
            try
            {
                //Fill the SmallConfig from the Config Files
                m_LogicSmallSetupConfigurator.LoadConfigFiles();
                // The database name is copied even when the primary server name is empty. In that
                // case the IP address is left unchanged.
                m_SmallConfig.DatabaseServerName = m_LogicSmallSetupConfigurator.DatabaseName;
                if (!String.IsNullOrEmpty(m_LogicSmallSetupConfigurator.PrimaryServer))
                {
                    // Resolves the primary server through DNS and keeps the first IPv4 address.
                    // With none found the address becomes null, and a lookup failure is logged
                    // without changing it.
                    m_SmallConfig.DatabaseServerIPAddress = System.Net.Dns.GetHostAddresses(m_LogicSmallSetupConfigurator.PrimaryServer).FirstOrDefault(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
                }
            }
            catch (Exception _e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _e); }
        }

        /// <summary>Sleep</summary>
        public void Sleep() { }

        /// <summary>WakeUp</summary>
        public void WakeUp() { }

        /// <summary>GetLayout</summary>
        public GfxWPFWindowLayout GetLayout() { return null; }
        
        /// <summary>InitLayout</summary>
        public void InitLayout(GfxWPFWindowLayout _layOutForm) { }

        /// <summary>
        /// Returns the logic configurator to the logic factory and clears the reference, so calls
        /// that use it after disposal fail at once.
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
            try
            {
                //Destroy the Logic implementation
                LOGIC.Instance.Destroy(m_LogicSmallSetupConfigurator);
                // Cleared even though destruction may have thrown before this line, in which case
                // the catch only logs.
                m_LogicSmallSetupConfigurator = null;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        #endregion methodes

        #region private variables

        #region Enums
        /// <summary>
        /// Declared values are Modify 0, Clean 1 and StandAlone 2.
        /// </summary>
        private enum WorkingMode
        {
            Modify = 0,
            Clean,
            StandAlone
        }

        /// <summary>
        /// Parameterless callback type returning nothing, nested for this controller's use.
        /// </summary>
        private delegate void delegateShutDown();

        #endregion Enums

        #region delegates

        /// <summary>
        /// Callback type that takes an owner window ID, a creator name and a status, and returns an
        /// ICtrlApplyProgress.
        /// </summary>
        protected delegate ICtrlApplyProgress delegateApplyProgressStatus(
            Guid _windowOwner,
            string _creator,
            ICtrlApplyProgressStatus _status);

        #endregion delegates

        #endregion private variables
    }
}
