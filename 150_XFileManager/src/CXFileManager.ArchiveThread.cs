/*
 * Archives a list of assets to one destination. ArchiveThread resolves a Target from the
 * parameters in one of three ways: it loads a stored target by ID, builds one from a directory and
 * its storage, or builds one from a device record found by serial number. It then adds each
 * requested asset's linked fill or key assets and sends every asset either to WriteXMLFile or to
 * WriteFile. WriteXMLFile builds an XtLink document and queues it on m_XMLDocQueue. WriteFile
 * chooses hi-res and lo-res passes, resolves the asset item, XML unit and destination storage,
 * checks the user's transfer quota and calls another WriteFile overload. Problems go to the error
 * manager or the log and are not rethrown.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CAVSP;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using static RenlaNix.CPing;
using static RenlaNix.CUtilities;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using ErrorManager;
using IpdDataObject;
using LorviDor;
using IpdUtilities;
using CLog = Log.CLog;
using MonitoringManager;
using PriorityManager;
namespace XFileManager
{
    public partial class CXFileManager : IMonitorable
    {

        /// <summary>
        /// Handles one archive request: it resolves the target, then writes every requested asset
        /// and its linked assets. WriteFile and WriteXMLFile catch their own exceptions, so one
        /// failing asset does not stop the loop. An exception thrown here, for example while
        /// loading an asset's fill/key links, is logged and ends the request, and the remaining
        /// assets are not written.
        /// </summary>
        private void ArchiveThread(ArchiveThreadParameters parametters)
        {
            // Only the directory branch sets this, through GetTargetForNearLine's out parameter.
            // In every other case it stays -1.
            int nArchiveID = -1;

            try
            {
                CLog.Log.AddLog(m_LogType, String.Format("ArchiveThread - {0}", parametters));
                int nForcedAssetItemID;
                // Starts as an empty Target so the Nearline branch can set its ID and load it. The
                // other branches replace it with the Target they return.
                Target nearLineTarget = new Target();
                if (parametters.DestinationType == ArchiveThreadParameters.DestinationTypes.Nearline)
                {
                    nearLineTarget.ID.Value = parametters.DestinationID;
                    // For a Nearline destination, DestinationID is a stored target record ID. If
                    // the load fails the Target becomes null, and the request ends in the error
                    // branch below.
                    if (nearLineTarget.LoadFromDB(true) == false)
                    {
                        nearLineTarget = null;
                    }
                }
                else if (parametters.DestinationType == ArchiveThreadParameters.DestinationTypes.CopyGbEth)
                {
                    // When the page is not valid, 255 is passed. GetTargetForCopyGigE reads 255 as
                    // no page and leaves XT_Dest_Page unset.
                    if (parametters.DestinationLsmID.IsPageValid == false)
                    {
                        nearLineTarget = GetTargetForCopyGigE(parametters.DestinationLsmID.LsmSerialNum, 255);
                    }
                    else
                    {
                        nearLineTarget = GetTargetForCopyGigE(parametters.DestinationLsmID.LsmSerialNum, parametters.DestinationLsmID.Page);
                    }
                }
                else
                {
                    // Any other destination type treats DestinationID as a directory ID.
                    // _SetLoResPath is false, so the lo-res fields stay empty and WriteFile runs
                    // only hi-res passes for this target.
                    nearLineTarget = GetTargetForNearLine(parametters.DestinationID, false, out nArchiveID);
                }

                if (nearLineTarget != null)
                {
                    for (int nAssetIndex = 0; nAssetIndex < parametters.AssetIDs.Length; nAssetIndex++)
                    {
                        int nAssetID = parametters.AssetIDs[nAssetIndex];
                        nForcedAssetItemID = 0;
                        // Forced item IDs are used only when the array pairs one-to-one with
                        // AssetIDs. Otherwise every asset gets 0 and WriteFile picks the item by
                        // mode; for example, three assets with two forced IDs gives 0 for all
                        // three.
                        if (parametters.ForcedAssetItemIDs != null && parametters.ForcedAssetItemIDs.Length == parametters.AssetIDs.Length)
                        {
                            nForcedAssetItemID = parametters.ForcedAssetItemIDs[nAssetIndex];
                        }

                        // The requested asset is always first in this list, followed by any linked
                        // assets found below. Each ID in the list is written to the same target
                        // with the same forced item ID.
                        List<int> listAssetId = new List<int>();
                        listAssetId.Add(nAssetID);

                        // Linked assets are gathered only when no specific asset item is forced.
                        if (nForcedAssetItemID <= 0)
                        {
                            Asset asset = new Asset();
                            asset.ID.Value = nAssetID;
                            if (asset.LoadFromDB() == true && !asset.FillAndKeyType.IsNull)
                            {
                                if (asset.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.KEY)
                                {
                                    // Get the fill
                                    Asset fillAsset = asset.KeyAsset;
                                    // A linked asset that is already in AssetIDs is skipped
                                    // because its own turn in the outer loop writes it. Without
                                    // this check it would be written twice.
                                    if (fillAsset != null && !parametters.AssetIDs.Contains(fillAsset.ID.Value))
                                    {
                                        listAssetId.Add(fillAsset.ID.Value);
                                    }
                                }
                                else if (asset.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.FILL)
                                {
                                    // Get the keys
                                    List<Asset> listKeyAsset = asset.FillAsset;
                                    if (listKeyAsset != null)
                                    {
                                        foreach (Asset keyAsset in listKeyAsset)
                                        {
                                            // The same rule applies to each entry of the key list:
                                            // only assets not already requested are appended.
                                            if (!parametters.AssetIDs.Contains(keyAsset.ID.Value))
                                            {
                                                listAssetId.Add(keyAsset.ID.Value);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        foreach(int nAssetIDToWrite in listAssetId)
                        {
                            // Target types other than these six write nothing for this asset and
                            // raise no error.
                            switch (nearLineTarget.Type.Value)
                            {
                                case XFileBackupType.LOCALSTORAGE:
                                case XFileBackupType.NEARLINE:
                                case XFileBackupType.TRALIS:
                                case XFileBackupType.GALAXY:
                                case XFileBackupType.COPYGIGE:
                                    WriteFile(nAssetIDToWrite, nForcedAssetItemID, nearLineTarget, parametters);
                                    break;
                                case XFileBackupType.XML:
                                    WriteXMLFile(nAssetIDToWrite, nearLineTarget, parametters);
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // This branch runs for every destination type when no target was resolved. The
                    // logged value is DestinationID even for CopyGbEth, which resolves its target
                    // by serial number.
                    CLog.Log.AddError(m_LogType, "Failed to load target :" + parametters.DestinationID);
                }         
			}
			catch (System.Exception exception)
			{
				CLog.Log.AddException(m_LogType, exception);
			}
		}

        /// <summary>
        /// Builds a NEARLINE Target from a Directory record and the Storage it points to. It
        /// returns null when either record fails to load. _StorageID is set as soon as the
        /// directory loads, so it holds the storage ID even when the storage load then fails.
        /// Exceptions are logged, and whatever Target exists at that moment is returned.
        /// </summary>
        private Target GetTargetForNearLine(int _DirectoryID, bool _SetLoResPath, out int _StorageID)
        {
            Target nearLineTarget = null;
            _StorageID = -1;

            try
            {
                Directory directory = new Directory();
                directory.ID.Value = _DirectoryID;
                if (directory.LoadFromDB(true))
                {
                    Storage nearLine = new Storage();
                    nearLine.ID.Value = directory.StorageID.Value;
                    _StorageID = directory.StorageID.Value;
                    if (nearLine.LoadFromDB())
                    {
                        nearLineTarget = new Target();
                        nearLineTarget.Type.Value = XFileBackupType.NEARLINE;
                        nearLineTarget.WrappingFormat.Value = nearLine.WrappingFormat.Value;
                        nearLineTarget.Directory.Value = directory.FullPath.Value;
                        nearLineTarget.PLExportType.Value = (byte)nearLine.PLExportType.Value;
                        nearLineTarget.Name.Value = directory.Name.Value;
                        if (nearLineTarget.Directory.Value.ToLower().StartsWith("ftp://"))
                        {
                            if (!nearLineTarget.Directory.Value.EndsWith("/"))
                            {
                                nearLineTarget.Directory.Value += @"/";
                            }
                        }
                        else
                        {
                            if (!nearLineTarget.Directory.Value.EndsWith(@"\"))
                            {
                                nearLineTarget.Directory.Value += @"\";
                            }
                        }
                        // When the storage has no XML unit of its own, the manager's default unit
                        // is used, so XMLUnitID is always set here.
                        if (!nearLine.XMLUnitID.IsNull)
                        {
                            nearLineTarget.XMLUnitID.Value = nearLine.XMLUnitID.Value;
                        }
                        else
                        {
                            nearLineTarget.XMLUnitID.Value = this.GetDefaultXMLUnit().ID.Value;
                        }
                        // Copying the hi-res unit and directory into the lo-res fields makes
                        // WriteFile also run a LORES pass into the same directory for LOCALSTORAGE
                        // and NEARLINE targets.
                        if (_SetLoResPath)
                        {
                            nearLineTarget.XMLUnitLoResID.Value = nearLineTarget.XMLUnitID.Value;
                            nearLineTarget.LoResPath.Value = nearLineTarget.Directory.Value;
                        }
                        nearLineTarget.XMLMetaData.Value = true;
                    }
                    else
                    {
                        nearLineTarget = null;
                        CLog.Log.AddError(m_LogType, "Failed to retreive nearline infos");
                    }
                }
                else
                {
                    nearLineTarget = null;
                    CLog.Log.AddError(m_LogType, "Failed to retreive directory infos");
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }

            return nearLineTarget;
        }

        /// <summary>
        /// Builds a COPYGIGE Target from the device records returned for the serial number. The
        /// fields are filled only when exactly one record comes back. With no record or several,
        /// the new unfilled Target is still returned; null is returned only after an exception.
        /// </summary>
        public Target GetTargetForCopyGigE(int _SerialNum,byte _pageNum)
        {
            Target nearLineTarget = null;

            try
            {
                nearLineTarget = new Target();
                List<Storage> listStorageLsm = JalreDor.SdtiNetworkClient.Instance.getLsmRecords(_SerialNum, false);
                if (listStorageLsm != null && listStorageLsm.Count == 1)
                {
                    nearLineTarget.Type.Value = XFileBackupType.COPYGIGE;
                    nearLineTarget.PLExportType.Value = Convert.ToByte(1);
                    // The name joins the user number and the device name with an underscore:
                    // NumUser 3 and name 'Ring' give '3_Ring'.
                    nearLineTarget.Name.Value = String.Format("{0}_{1}", listStorageLsm[0].NumUser.Value, listStorageLsm[0].Name.Value);
                    nearLineTarget.XT_IPAddress1.Value = listStorageLsm[0].IpAddress.Value;
                    nearLineTarget.XT_Port1.Value = listStorageLsm[0].Port.Value;
                    nearLineTarget.XT_IPAddress2.Value = listStorageLsm[0].IpAddress2.Value;
                    nearLineTarget.XT_Port2.Value = listStorageLsm[0].Port2.Value;
                    nearLineTarget.XT_Login.Value = listStorageLsm[0].User.Value;
                    nearLineTarget.XT_Password.Value = listStorageLsm[0].Pass.Value;
                    // 255 is the caller's marker for no page, so only the values 0 to 254 set a
                    // destination page.
                    if (_pageNum != 255)
                        nearLineTarget.XT_Dest_Page.Value = _pageNum;
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
                nearLineTarget = null;
            }

            return nearLineTarget;
        }


        /// <summary>
        /// Describes an asset's hi-res CLIP item in an XtLink XML document and queues that document
        /// for the target directory instead of writing it here. A history job is created first, and
        /// nothing is queued if that returns null. Once the document is queued, the job is marked
        /// DONE_SUCCESS. Listeners are told only when the database update succeeds. An unreachable
        /// directory and a missing hi-res clip are each reported through the error manager.
        /// </summary>
        private void WriteXMLFile(int _AssetID, Target _Target, ArchiveThreadParameters parametters)
        {
            XmlDocument document = null;
            XmlElement xtlink = null;
            XmlElement gbe = null;
            XmlElement child = null;
            TargetHistoryJob targetHistoryJob;

            try
            {
                // The target directory must be set and reachable before any item lookup or job
                // creation takes place.
                if (!_Target.Directory.IsNull && Ping.DirectoryExist(_Target.Directory.Value, true))
                {
                    AssetItem assetItem = GetAssetItem(_AssetID, Mode.HIRES, CIPRemoteConstants.AssetItemType.CLIP);

                    if (assetItem != null)
                    {
                        Storage device = GetStorage(assetItem);
                        MediaItem mediaItem = GetMediaItem(assetItem);
                        Asset asset = GetAsset(assetItem.AssetID.Value);

                        targetHistoryJob = CreateTargetHistoryJob(_Target, assetItem, device, null, null, parametters);

                        // A null job ends the export quietly: no document is built or queued and
                        // no error is raised here.
                        if (targetHistoryJob != null)
                        {
                            document = CreateXMLDocument();
                            xtlink = document.CreateElement("XtLink");
                            document.AppendChild(xtlink);

                            if (!assetItem.LsmSerialNum.IsNull)
                            {
                                child = document.CreateElement("XtSerial");
                                child.InnerText = assetItem.LsmSerialNum.Value.ToString();
                                xtlink.AppendChild(child);
                            }
                            if (device != null)
                            {
                                // XtGbe is added only when at least one address is non-empty. Each
                                // non-empty address becomes its own Interface child, so a device
                                // with only IpAddress2 gets exactly one Interface.
                                if ((!device.IpAddress.IsNull && device.IpAddress.Value != "") || (!device.IpAddress2.IsNull && device.IpAddress2.Value != ""))
                                {
                                    gbe = document.CreateElement("XtGbe");
                                    gbe.SetAttribute("login", device.User.Value);
                                    gbe.SetAttribute("password", device.Pass.Value);
                                    gbe.SetAttribute("port", device.Port.Value.ToString());
                                    xtlink.AppendChild(gbe);

                                    if (!device.IpAddress.IsNull && device.IpAddress.Value != "")
                                    {
                                        child = document.CreateElement("Interface");
                                        child.InnerText = device.IpAddress.Value;
                                        gbe.AppendChild(child);
                                    }
                                    if (!device.IpAddress2.IsNull && device.IpAddress2.Value != "")
                                    {
                                        child = document.CreateElement("Interface");
                                        child.InnerText = device.IpAddress2.Value;
                                        gbe.AppendChild(child);
                                    }
                                }
                            }
                            // IPAddress is always appended with no text.
                            child = document.CreateElement("IPAddress");
                            xtlink.AppendChild(child);

                            child = document.CreateElement("XtNumber");
                            child.InnerText = assetItem.LsmNum.Value.ToString();
                            xtlink.AppendChild(child);

                            child = document.CreateElement("ClipNumber");
                            child.InnerText = assetItem.LsmID.Value.ToString();
                            xtlink.AppendChild(child);

                            child = document.CreateElement("CameraId");
                            child.InnerText = assetItem.Camera.Value.ToString();
                            xtlink.AppendChild(child);

                            // Timecodes are written as the number returned by ToIRQ, not as
                            // formatted strings. The limit pair fills InTC/OutTC and the TC pair
                            // fills ShortInTC/ShortOutTC.
                            child = document.CreateElement("InTC");
                            child.InnerText = assetItem.AssetItemTodLimitIn.Value.ToIRQ().ToString();
                            xtlink.AppendChild(child);

                            child = document.CreateElement("OutTC");
                            child.InnerText = assetItem.AssetItemTodLimitOut.Value.ToIRQ().ToString();
                            xtlink.AppendChild(child);

                            child = document.CreateElement("ShortInTC");
                            child.InnerText = assetItem.AssetItemTodTCIn.Value.ToIRQ().ToString();
                            xtlink.AppendChild(child);

                            child = document.CreateElement("ShortOutTC");
                            child.InnerText = assetItem.AssetItemTodTCOut.Value.ToIRQ().ToString();
                            xtlink.AppendChild(child);

                            child = document.CreateElement("VideoFormat");
                            child.InnerText = assetItem.VideoFormat.Value.ToString();
                            xtlink.AppendChild(child);

                            child = document.CreateElement("CreationTime");
                            child.InnerText = CUtil.DateTimeToDateAndTimeString(assetItem.MaterialCreationDate.Value);
                            xtlink.AppendChild(child);

                            child = document.CreateElement("MaterialID");
                            child.InnerText = assetItem.ClipMaterialID.Value.Trim();
                            xtlink.AppendChild(child);

                            child = document.CreateElement("ClipName");
                            child.InnerText = assetItem.Name.Value.Trim();
                            xtlink.AppendChild(child);

                            if (device != null)
                            {
                                child = document.CreateElement("DeviceName");
                                child.InnerText = device.Name.Value;
                                xtlink.AppendChild(child);
                            }

                            if (mediaItem != null)
                            {
                                child = document.CreateElement("CamName");
                                child.InnerText = mediaItem.Name.Value.Trim();
                                xtlink.AppendChild(child);
                            }

                            child = document.CreateElement("CamPref");
                            child.InnerText = assetItem.CameraPref.Value.ToString();
                            xtlink.AppendChild(child);

                            if (asset != null)
                            {
                                child = document.CreateElement("InterestLevel");
                                child.InnerText = asset.InterestLevel.Value.ToString();
                                xtlink.AppendChild(child);
                            }

                            child = document.CreateElement("UmID");
                            child.InnerText = assetItem.ClipLouthID.Value;
                            xtlink.AppendChild(child);

                            child = document.CreateElement("VarID32");
                            child.InnerText = assetItem.VarID.Value.Trim();
                            xtlink.AppendChild(child);

                            // Metadata tags are added before the document is pushed, so the queued
                            // document already holds them.
                            this.AddMetadataTags(assetItem, document, xtlink, Guid.Empty, true, true);

                            // The document is queued with priority 1 and the target type as its
                            // second key, and the event wakes whatever waits on m_XMLDocEvent. The
                            // history job is then marked successful at once, before the queued
                            // document has been written.
                            m_XMLDocQueue.Push(new PriorityQueueElement<QueueData>(1, (byte)_Target.Type, new QueueData(document, "CE", _Target.Directory.Value, QueueDataTypes.XML)));
                            m_XMLDocEvent.Set();

                            targetHistoryJob.Status.Value = TargetJobHistoryStatus.DONE_SUCCESS;
                            targetHistoryJob.ID.WasChanged = true;
                            // The update broadcast goes out only when the database write returns
                            // true. If the update fails, the job status change is not announced.
                            if (targetHistoryJob.UpdateInDB(false))
                            {
                                m_AVSP.IpClientTargetHistoryJobNotify.BroadcastUpdated(targetHistoryJob);
                            }
                        }
                    }
                    else
                    {
                        CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_NOHIRESCLIP");
                    }
                }
                else
                {
                    CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_TARGETNOTACCESSIBLE");
                }

            }
            catch (System.Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Chooses which resolution passes to run for one asset. A forced item is loaded and
        /// written in its own stored mode, and if it cannot be loaded nothing is written. Without a
        /// forced item, COPYGIGE, TRALIS, GALAXY and XML targets get a single HIRES pass.
        /// LOCALSTORAGE and NEARLINE targets get a HIRES pass when Directory is set and a LORES
        /// pass when LoResPath is set, so either pass, both or neither may run.
        /// </summary>
        private void WriteFile(int _AssetID, int _ForcedAssetItemID, Target _Target, ArchiveThreadParameters _Parameters)
        {
            try
            {
                AssetItem forcedAssetItem = null;

                if (_ForcedAssetItemID != 0)
                {
                    forcedAssetItem = new AssetItem();
                    forcedAssetItem.ID.Value = _ForcedAssetItemID;
                    if (!forcedAssetItem.LoadFromDB())
                    {
                        forcedAssetItem = null;
                    }
                    else
                    {
                        forcedAssetItem = WriteFile(_AssetID, forcedAssetItem, _Target, _Parameters, forcedAssetItem.Mode.Value);
                    }
                }
                else if (_Target.Type.Value == XFileBackupType.COPYGIGE
                    || _Target.Type.Value == XFileBackupType.TRALIS
                    || _Target.Type.Value == XFileBackupType.GALAXY
                    || _Target.Type.Value == XFileBackupType.XML)
                {
                    WriteFile(_AssetID, forcedAssetItem, _Target, _Parameters, Mode.HIRES);
                }
                else if (_Target.Type.Value == XFileBackupType.LOCALSTORAGE || _Target.Type.Value == XFileBackupType.NEARLINE)
                {
                    if (!_Target.Directory.IsNull && _Target.Directory.Value != "")
                    {
                        WriteFile(_AssetID, forcedAssetItem, _Target, _Parameters, Mode.HIRES);
                    }
                    if (!_Target.LoResPath.IsNull && _Target.LoResPath.Value != "")
                    {
                        WriteFile(_AssetID, forcedAssetItem, _Target, _Parameters, Mode.LORES);
                    }
                }
            }
            catch (System.Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Writes one asset in one mode and returns the item used: the forced item, or the one
        /// looked up here. The outer guard passes when there is no forced item or its mode equals
        /// _mode. HIRES passes to TRALIS or COPYGIGE targets pass in every case and need no path.
        /// When the guard fails, nothing is done and the forced item is returned.
        /// </summary>
        private AssetItem WriteFile(int _AssetID, AssetItem _forcedAssetItem, Target _Target, ArchiveThreadParameters _Parameters, Mode _mode)
        {
            AssetItem assetItem = _forcedAssetItem;

            if (assetItem == null || assetItem.Mode.Value == _mode || (_mode == Mode.HIRES && _Target.Type.Value == XFileBackupType.TRALIS) || (_mode == Mode.HIRES && _Target.Type.Value == XFileBackupType.COPYGIGE))
            {
                // The path checked for this pass is Directory for HIRES and LoResPath for LORES.
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> target = (_mode == Mode.HIRES) ? _Target.Directory : _Target.LoResPath;
                if ((!target.IsNull && target.Value != "") || (_mode == Mode.HIRES && _Target.Type.Value == XFileBackupType.TRALIS) || (_mode == Mode.HIRES && _Target.Type.Value == XFileBackupType.COPYGIGE))
                {
                    if (assetItem == null)
                    {
                        // Hi-res passes to TRALIS and COPYGIGE targets try a CLIP item first and
                        // fall back to a MOB item. All other passes use GetAssetItem's default
                        // item type.
                        if ((_mode == Mode.HIRES && _Target.Type.Value == XFileBackupType.TRALIS) || (_mode == Mode.HIRES && _Target.Type.Value == XFileBackupType.COPYGIGE))
                        {
                            assetItem = GetAssetItem(_AssetID, _mode, CIPRemoteConstants.AssetItemType.CLIP);
                            if (assetItem == null)
                            {
                                assetItem = GetAssetItem(_AssetID, _mode, CIPRemoteConstants.AssetItemType.MOB);
                            }
                        }
                        else
                        {
                            assetItem = GetAssetItem(_AssetID, _mode);
                        }
                    }
                    if (assetItem != null)
                    {
                        Storage device = GetStorage(assetItem);
                        Storage destinationStorage = null;
                        // destinationStorage stays null unless the parameters name a valid serial
                        // number or a directory. When both apply, the directory's storage wins
                        // because it is assigned second.
                        if (_Parameters != null)
                        {
                            if (_Parameters.DestinationLsmID != null && _Parameters.DestinationLsmID.IsLsmSerialValid)
                            {
                                // CopyGigE specified in the parameter, use its informations as target
                                destinationStorage = GetStorage(_Parameters.DestinationLsmID.LsmSerialNum);
                            }
                            if (_mode == Mode.HIRES && _Parameters.DestinationID > 0 && _Parameters.DestinationType == ArchiveThreadParameters.DestinationTypes.Directory)
                            {
                                // nearline or disk specified as target directly
                                // use its storage as destination storage to allow the sender xfile to detect an edl graph has been sent has backup
                                destinationStorage = new Storage();
                                destinationStorage.LoadFromDirectoryID(_Parameters.DestinationID);
                            }
                        }
                        // For hi-res passes, an item whose device has TypeMachine APOLLON is
                        // refused with an error. Lo-res passes, items with no device, and devices
                        // with no machine type all go ahead.
                        if (_mode == Mode.LORES || device == null || device.TypeMachine.IsNull || device.TypeMachine.Value != CIPRemoteConstants.TypeMachine.APOLLON)
                        {
                            // The XML unit comes from XMLUnitID for HIRES and from XMLUnitLoResID
                            // for LORES. A null unit skips the asset without raising an error
                            // here.
                            XMLUnit xmlUnit = GetXMLUnit((_mode == Mode.HIRES) ? _Target.XMLUnitID.Value : _Target.XMLUnitLoResID.Value, assetItem, device);
                            if (xmlUnit != null)
                            {
                                Asset asset = GetAsset(_AssetID);

                                // && binds tighter than ||, so this reads as "TcIn set or TcOut
                                // set". In that case the asset's LimitDuration is overwritten with
                                // the Out minus In duration, which is the value CheckUserQuota
                                // measures. Otherwise the stored LimitDuration is used.
                                if (_Parameters.TcIn != null && !_Parameters.TcIn.IsNull || _Parameters.TcOut != null && !_Parameters.TcOut.IsNull)
                                {
                                    asset.LimitDuration.Value = (int)TimeCode.GetDuration(_Parameters.TcOut, _Parameters.TcIn).ToIRQ();
                                }

                                // A false result means CheckUserQuota has already raised the quota
                                // error, and nothing is written.
                                if (CheckUserQuota(asset) == true)
                                {
                                    // A new Guid marks a partial export limited by timecodes.
                                    // Guid.Empty marks a full export.
                                    Guid guidPartialMedia = Guid.Empty;
                                    if (_Parameters.TcIn != null && !_Parameters.TcIn.IsNull || _Parameters.TcOut != null && !_Parameters.TcOut.IsNull)
                                    {
                                        guidPartialMedia = Guid.NewGuid();
                                    }
                                    this.WriteFile(_Target, asset, assetItem, device, destinationStorage, xmlUnit, _Parameters, guidPartialMedia);

                                    // Publish the changed information to all players
                                    try
                                    {
                                        // A failure in this broadcast is caught and logged here,
                                        // after the write has already been made.
                                        m_AVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(assetItem.ID.Value, new IpNumOpDB(), new IDLSMEx(), assetItem.AssetID.Value);
                                    }
                                    catch (Exception exception)
                                    {
                                        CLog.Log.AddException(m_LogType, exception);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (_mode == Mode.HIRES)
                            {
                                CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_CANNOTSENDPUBLISHEDCLIP");
                            }
                        }
                    }
                    else
                    {
                        CErrorManager.ErrorManager.AddError(null, (_mode == Mode.HIRES) ? "XFILEMANAGER_ERROR_NOHIRESCLIP" : "XFILEMANAGER_ERROR_NOLORESCLIP");
                    }
                }
                else
                {
                    // Reached when this pass's path is empty. If no item is known yet, the item of
                    // the opposite mode is looked up so the error can name the clip. CLIP items
                    // also get their DisplayLsmKey in parentheses, giving for example 'Goal'
                    // (12A), and the target name is passed as well.
                    Mode modeToSearch;
                    if (assetItem == null)
                    {
                        modeToSearch = (_mode == Mode.HIRES) ? Mode.LORES : Mode.HIRES;
                        assetItem = GetAssetItem(_AssetID, modeToSearch);
                    }
                    string assetItemNameFormat = string.Format("'{0}'", assetItem.Name.Value);
                    if (assetItem.Type.Value == AssetItemType.CLIP)
                    {
                        assetItemNameFormat += string.Format(" ({0})", assetItem.DisplayLsmKey.Value);
                    }
                    CErrorManager.ErrorManager.AddError(null, (_mode == Mode.HIRES) ? "XFILEMANAGER_ERROR_CLIPHIBUTTARGETLO" : "XFILEMANAGER_ERROR_CLIPLOBUTTARGETHI", assetItemNameFormat, _Target.Name.Value);
                }
            }

            return assetItem;
        }

		/// <summary>
		/// Returns false and raises QUOTAREACHED only for an authenticated user whose remaining
		/// seconds are fewer than the asset's LimitDuration. The duration is counted in whole
		/// seconds from hours, minutes and seconds, with frames dropped: 00:01:30:12 gives 90, so
		/// 60 remaining seconds fails and 90 passes. When no user is authenticated, or an exception
		/// is thrown, the result stays true.
		/// </summary>
		private bool CheckUserQuota(Asset asset)
		{
			bool bResult = true;
			try
			{
				if (UserManager.CUserManager.UserManager.IsUserAuthentified)
				{
					TimeCode tc = new TimeCode(asset.VideoFormat);
					tc.SetIRQ((uint)asset.LimitDuration.Value);

					if ((tc.Hour * 3600 + tc.Minute * 60 + tc.Second) > UserManager.CUserManager.UserManager.RemainingTimeInSecondToTransfert)
					{
						CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_QUOTAREACHED");
						bResult = false;
					}
				}
			}
			catch (System.Exception exception)
			{
				CLog.Log.AddException(m_LogType, exception);
			}

			return bResult;
		}

        /// <summary>
        /// Loads an asset by ID with LoadFromDB(true). It returns null when the load fails, and
        /// also when it throws, in which case the exception is logged.
        /// </summary>
        private Asset GetAsset(int _AssetID)
        {
            Asset asset = null;

            try
            {
                asset = new Asset();
                asset.ID.Value = _AssetID;
                if (!asset.LoadFromDB(true))
                {
                    asset = null;
                }
            }
            catch (System.Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }

            return asset;
        }

    }
}
