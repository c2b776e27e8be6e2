/*
 * Turns a list of clip descriptions into stored assets. For each clip it builds an Asset from the
 * clip's timecodes, name, gang data, keywords and other fields, then either inserts it or reuses a
 * supplied ID. It then creates one AssetItem per selected source item and adds access, playlist,
 * bin, metadata, target and nearline rows around them. All database work shares one CIpRemoteDb
 * connection that is opened at the start and destroyed in the finally block, and clients are
 * notified through either the shared s_AVSP or a private AVSP instance disposed at the end. The
 * running clip index ties each clip to its entry in the pre-assigned ID list and in the first
 * source item's gang lists, and the asset IDs that were stored or reused are returned in clip
 * order.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;

using CAVSP;
using CIpRemoteDb;
using IpdDataObject;
using RenlaNix;
using UserManager;
using CommandQueuing;
using Log;
using IpdUtilities;
using BinManager;
using ErrorManager;
using IPClipManager;
using StatusPollingII;
using MetadataII;

using Version      = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using MonitorLevel = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using ConfigHost   = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using ConfigName   = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>;
using ConfigValue  = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string>;
using ServDeb      = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<System.DateTime>;
using CmnDatbaseID = System.Int32;
using TypeClipID        = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using TypeAssetID       = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using BinID             = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using MediaItemID       = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using TrainID           = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using TargetID          = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using PlaylistDetailID  = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using PlaylistID        = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using ClipDetailID      = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using MsListID          = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using TapeID            = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using TrainDetailID     = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using ClassementID      = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using MediaNamerID      = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using MediaSenderID     = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using AssetItemID       = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using MsListPos         = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte>;
using OldBinID          = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using ChargeChqProposID = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using AutomationDetailID= TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using AutomationID      = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using CompatibilityCheckID = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using TypeTimeCode  = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode>;
using OwnerInfo     = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<string>;
using MetadataTemplateID = TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int>;
using MonitoringManager;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RecorderControler;

namespace SourceControler {
    public partial class CSourceControler: IMonitorable 
   {
      /// <summary>
      /// Returns, in clip order, the asset ID of every clip whose asset was inserted or taken from
      /// AssetID; a clip whose insert fails is left out, and an exception ends the loop but still
      /// returns the IDs gathered before it. The first entry of _selectedsourceitem supplies the
      /// operation label, the autoname context and the gang lists, so that list needs at least one
      /// item. When it is ganged, its MSListIDList, MSListPosList and GangGuidList need an entry
      /// for every clip. Any of the Int32 arrays may be null, which skips the matching follow-up
      /// step.
      /// </summary>
      private static List<int> makeClip(byte _videoFormatTc,
                                        List<Clip>                     _clipToCreate,
                                        List<int>                      AssetID,
                                        Int32[]                        _GroupsPublished,
                                        Int32[]                        _BinIDs,
                                        Int32[]                        _TargetIDs,
                                        Int32[]                        _PlayListIDs,
                                        Int32[]                        _NearlineIDs,
                                        List<SourceCtrlSourceItem>     _selectedsourceitem,
                                        String                         _GroupGuidStartAtTheSameTime,
                                        bool                           _KeepGroupGuid,
                                        CIPRemoteConstants.MakeClipSource _MakeClipSource,
                                        bool                           _autoNameAsset,
                                        bool                           _AutoNameFromIngest)
      {

         // Opened once below and shared by every insert and query for all clips; it is released in
         // the finally block.
         CIpRemoteDb.CIpRemoteDb   DBconnection = null;
         bool ret = false;

         // Holds either the shared s_AVSP or a private instance; bToBeDispose records which one,
         // so only a private instance is disposed at the end.
         CAVSP.CAVSP l_avsp = null;
         bool bToBeDispose = false;

         // Clip index, advanced once per clip whether or not its asset was stored, so it stays
         // aligned with the AssetID list and the gang lists of the first source item.
         int i = 0;

         List<int> AssetIDs = new List<int>();

         TimeCode beginOfDay = null;

         // Created only when a wait form manager exists; otherwise operationGuid stays Guid.Empty
         // and every progress call is skipped.
         List<Operation> operations = null;
         Guid operationGuid = Guid.Empty;

         try
         {
            Operation operation;
            if (StaticWaitForm.Manager != null)
            {
               operations = new List<Operation>();
               // The label is the resource string with %1 replaced by the first source item's
               // DefaultName; an empty source list throws here, and the outer catch logs it and an
               // empty list is returned.
               operation = new Operation(Operation.OperationType.MakeClip, JallaDex.JallaDex.RsxMgr.GetString("OPERATION_MAKE_NEW_SCHEDULE").Replace("%1", (string)_selectedsourceitem[0].DefaultName));
               operationGuid = operation.Guid;
               operations.Add(operation);
               StaticWaitForm.Manager.AddOperation(operations);
               // Marked running before the loop, so the form shows the operation before the first
               // per-clip progress value arrives.
               StaticWaitForm.Manager.SetOperationRunning(operationGuid);
            }

            // One connection per call, tagged with the method name and the log type, serving every
            // clip.
            DBconnection = new CIpRemoteDb.CIpRemoteDb("makeClip", m_LogType);
            // Reusing s_AVSP avoids a second client; a locally created instance is flagged so the
            // finally block disposes it.
            if (s_AVSP != null)
            {
               l_avsp = s_AVSP;
            }
            else
            {
               l_avsp = new CAVSP.CAVSP();
               bToBeDispose = true;
            }
            // Default controller, used when no clip brings its own.
            MetadataController metadataController = new MetadataController();

            i = 0;
            foreach (Clip newClip in _clipToCreate)
            {
               // Every later change is made on clipToInsert, the value returned by Clone, and not
               // on newClip. This includes the name written back and the camera and LSM fields
               // cleared for tape and file items.
               Clip clipToInsert = (Clip)newClip.Clone();

               if (StaticWaitForm.Manager != null)
               {
                  // Percentage of clips started so far, using integer division: with 4 clips the
                  // third one (i = 2) reports 2 * 100 / 4 = 50, and with 3 clips the values are 0,
                  // 33 and 66, so 100 is never reported from inside the loop.
                  StaticWaitForm.Manager.SetOperationRunning(operationGuid, (byte)(i * 100 / _clipToCreate.Count));
               }

               ret = true;

               if (clipToInsert.MetadataController != null)
               {
                  // This variable is not reset per clip, so a controller taken from one clip stays
                  // in use for later clips that carry none.
                  metadataController = (MetadataController)clipToInsert.MetadataController;
               }

               // Fresh asset and follow-up objects are made for each clip; the single item object
               // is reused for every source item of this clip.
               Asset asset = new Asset();
               AssetItem item = new AssetItem();

               TargetToDo toDo = new TargetToDo();
               IpdDataObject.NearlineToDo neToDo = new IpdDataObject.NearlineToDo();
               PlaylistToDo plToDo = new PlaylistToDo();

               // The time-of-day TCIn takes precedence over the plain TCIn; when both are null the
               // asset's TCIn is left as the Asset constructor set it.
               if (!clipToInsert.TCInTOD.IsNull)
               {
                  asset.TCIn.Value = (TimeCode)((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCode>)clipToInsert.TCInTOD).Value.Clone();
               }
               else if (!clipToInsert.TCIn.IsNull)
               {
                  asset.TCIn.Value = (TimeCode)((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCode>)clipToInsert.TCIn).Value.Clone();
               }

               // Any timecode whose ToIRQ value is odd gets one added, so the stored value has an
               // even ToIRQ; the same rule is applied to every timecode the asset and its items
               // receive below.
               if ((asset.TCIn.Value.ToIRQ() % 2) != 0)
               {
                  asset.TCIn.Value += 1;
               }

               // Same precedence as for TCIn: the time-of-day TCOut first, then the plain TCOut.
               if (!clipToInsert.TCOutTOD.IsNull)
               {
                  asset.TCOut.Value = (TimeCode)((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCode>)clipToInsert.TCOutTOD).Value.Clone();
               }
               else if (!clipToInsert.TCOut.IsNull)
               {
                  asset.TCOut.Value = (TimeCode)((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCode>)clipToInsert.TCOut).Value.Clone();
               }

               if ((asset.TCOut.Value.ToIRQ() % 2) != 0)
               {
                  asset.TCOut.Value += 1;
               }

               // An explicit clip duration is kept as given. Otherwise it is computed from the
               // already evened TCOut and TCIn, passed to GetDuration in that order, and stored as
               // its ToIRQ count.
               if (!clipToInsert.TCDuration.IsNull)
               {
                  asset.TCDuration.Value = clipToInsert.TCDuration.Value;
               }
               else if (!asset.TCIn.Value.IsNull && !asset.TCOut.Value.IsNull)
               {
                  asset.TCDuration.Value = (Int32)(TimeCode.GetDuration(asset.TCOut.Value, asset.TCIn.Value)).ToIRQ();
               }

               // Falls back to the _videoFormatTc argument when the clip carries no video format.
               if (!clipToInsert.VideoFormat.IsNull)
               {
                  asset.VideoFormat.Value = clipToInsert.VideoFormat.Value;
               }
               else
               {
                  asset.VideoFormat.Value = _videoFormatTc;
               }

               // A missing primary type is stored as TC_PRIMARY_NONE instead of staying null.
               if (!clipToInsert.PrimaryType.IsNull)
               {
                  asset.PrimaryType.Value = clipToInsert.PrimaryType.Value;
               }
               else
               {
                  asset.PrimaryType.Value = CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_NONE;
               }

               if (beginOfDay != null)
               {
                  asset.LimitIn.Value = TimeCode.SubTimeCode((TimeCode)((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCode>)clipToInsert.TCIn).Value.Clone(), beginOfDay);
               }
               else
               {
                  // Unlike TCIn above, LimitIn always starts from the clip's plain TCIn and never
                  // from its time-of-day value.
                  asset.LimitIn.Value = (TimeCode)((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCode>)clipToInsert.TCIn).Value.Clone();
               }

               if ((asset.LimitIn.Value.ToIRQ() % 2) != 0)
               {
                  asset.LimitIn.Value += 1;
               }

               // The creation date is derived from the evened LimitIn and is later copied to each
               // item as MaterialCreationDate.
               asset.CreationDate.Value = asset.LimitIn.Value.ToDateTime();

               // LimitOut is set only when the clip has a plain TCOut; without one it stays unset,
               // and LimitDuration below falls back to the clip's TCDuration.
               if (!((TypeTimeCode) clipToInsert.TCOut).IsNull)
               {
                  if (beginOfDay != null)
                  {
                     asset.LimitOut.Value = (TimeCode)((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCode>)clipToInsert.TCOut).Value.Clone() + beginOfDay;
                  }
                  else
                  {
                     asset.LimitOut.Value = (TimeCode)((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCode>)clipToInsert.TCOut).Value.Clone();
                  }

                  if ((asset.LimitOut.Value.ToIRQ() % 2) != 0)
                  {
                     asset.LimitOut.Value += 1;
                  }
               }

               // With both limits present, the duration is computed from them, which takes
               // precedence over any TCDuration the clip carries.
               if(!asset.LimitIn.Value.IsNull && !asset.LimitOut.Value.IsNull)
               {
                  asset.LimitDuration.Value = (Int32)(TimeCode.GetDuration(asset.LimitOut.Value, asset.LimitIn.Value)).ToIRQ();
               }
               else if (!clipToInsert.TCDuration.IsNull)
               {
                  asset.LimitDuration.Value = clipToInsert.TCDuration.Value;
               }

               // Name priority: an ingest autoname when _AutoNameFromIngest is set, then the
               // clip's own IPClipName, then a clip autoname when _autoNameAsset is set. Otherwise
               // the name stays unset.
               if (_AutoNameFromIngest)
               {
                  string autoName = CAutoname.Instance().Autoname(clipToInsert, _selectedsourceitem[0], CAutoname.Autoname_Type.TYPE_AUTONAME_FROM_INGEST, clipToInsert.IPClipName.Value);
                  // A null ingest autoname becomes an empty string, and a longer one is cut to
                  // ClipNameLongSize characters.
                  if (autoName != null)
                  {
                     if (autoName.Length > CIPRemoteConstants.ClipNameLongSize)
                     {
                        autoName = autoName.Substring(0, CIPRemoteConstants.ClipNameLongSize);
                     }
                  }
                  else
                  {
                     autoName = String.Empty;
                  }

                  asset.Name.Value = autoName;
               }
               else if (!clipToInsert.IPClipName.IsNull)
               {
                  asset.Name.Value = clipToInsert.IPClipName.Value;
               }
               else if (_autoNameAsset)
               {
                  string autoName = CAutoname.Instance().Autoname(clipToInsert, _selectedsourceitem[0], CAutoname.Autoname_Type.TYPE_AUTONAME_CLIP);
                  if (autoName.Length > CIPRemoteConstants.ClipNameLongSize)
                  {
                     autoName = autoName.Substring(0, CIPRemoteConstants.ClipNameLongSize);
                  }

                  asset.Name.Value = autoName;
               }

               // Final cut to ClipNameLongSize, which also covers a name taken directly from
               // IPClipName.
               if (!asset.Name.IsNull && (asset.Name.Value.Length > CIPRemoteConstants.ClipNameLongSize))
               {
                  asset.Name.Value = asset.Name.Value.Substring(0, CIPRemoteConstants.ClipNameLongSize);
               }

               // Written back before the gang suffix is added below, so the clip copy keeps the
               // plain name while the asset, and through it each item, gets the suffixed one.
               clipToInsert.IPClipName.Value = asset.Name.Value;

               // Update the MSList ID & Position
               if (_selectedsourceitem.Count > 0)
               {
                  // Ganged sources take the list ID, stream position and gang guid from the first
                  // source item's lists at the clip index, so clip 0 uses entry 0 and clip 1 uses
                  // entry 1.
                  if (_selectedsourceitem[0].IsGanged == true)
                  {
                     asset.MSListID.Value = (Int32)_selectedsourceitem[0].MSListIDList[i]; // Ganging id
                     asset.MSListPos.Value = (byte)_selectedsourceitem[0].MSListPosList[i]; // Stream position
                     asset.GangGuid.Value = _selectedsourceitem[0].GangGuidList[i];
                     if (asset.Name.Value != null)
                     {
                        // The position is appended as two digits: "Goal" at position 3 becomes
                        // "Goal-03". A name longer than 61 characters is cut to 61 first, so a
                        // suffixed name is at most 64 characters.
                        if (asset.Name.Value.Length <= 61)
                        {
                           asset.Name.Value += "-" + asset.MSListPos.Value.ToString("00");
                        }
                        else
                        {
                           asset.Name.Value = asset.Name.Value.Substring(0, 61) + "-" + asset.MSListPos.Value.ToString("00");
                        }
                     }
                  }
                  else
                  {
                     // A non-ganged source still gets gang data when the clip has a non-empty
                     // GangGuid; a missing or non-positive clip MSListID is replaced by
                     // GetNextClipMSListID.
                     if (clipToInsert.GangGuid.Value != Guid.Empty)
                     {
                        if (!clipToInsert.MSListID.IsNull && clipToInsert.MSListID.Value > 0)
                        {
                              asset.MSListID.Value = clipToInsert.MSListID.Value;
                        }
                        else
                        {
                           asset.MSListID.Value = GetNextClipMSListID();
                        }
                        asset.MSListPos.Value = clipToInsert.MSListPos.Value;
                        asset.GangGuid.Value = clipToInsert.GangGuid.Value;
                     }
                  }
               }

               // A missing interest level is stored as 0 rather than left null.
               if (!clipToInsert.InterestLevel.IsNull)
               {
                  asset.InterestLevel.Value = clipToInsert.InterestLevel.Value;
               }
               else
               {
                  asset.InterestLevel.Value = 0;
               }

               // A missing fill-and-key type is stored as Undefined.
               if (!clipToInsert.FillAndKeyType.IsNull)
               {
                  asset.FillAndKeyType.Value = (CIPRemoteConstants.FillAndKeyType)clipToInsert.FillAndKeyType.Value;
               }
               else
               {
                  asset.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.Undefined;
               }

               if (!clipToInsert.FillAndKeyGuid.IsNull)
               {
                  asset.FillKeyGuid.Value = clipToInsert.FillAndKeyGuid.Value;

                  // A FillAndInclude clip with a non-empty fill-and-key guid gets position 0.
                  if (clipToInsert.FillAndKeyGuid.Value != Guid.Empty && asset.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.FillAndInclude)
                  {
                     asset.FillKeyPos.Value = 0;
                  }
               }

               if(!clipToInsert.Category.IsNull)
               {
                  asset.Category.Value = clipToInsert.Category.Value;
               }

               if (!clipToInsert.FromChannelExplorer.IsNull)
               {
                  asset.FromChannelExplorer.Value = clipToInsert.FromChannelExplorer.Value;
               }

               {
                  object val = null;
                  // Each non-empty keyword is looked up by comparing upper-cased values, and the
                  // highest matching ID is taken. Only the first five positions map to KWID1 to
                  // KWID5; keywords beyond the fifth are still queried, but the default case drops
                  // the result.
                  for (int t = 0; t < clipToInsert.Keywords.Length; ++t)
                  {
                     if (clipToInsert.Keywords[t].Value != null && clipToInsert.Keywords[t].Value != "")
                     {
                        string sSQL = "SELECT top 1 ID FROM KeyWord WHERE UPPER(Value) = @1 ORDER BY ID DESC";
                        if (DBconnection.Scalar(ref val, sSQL, new Object[1] { clipToInsert.Keywords[t].ToString().ToUpper() }) == TorvoLinReturnCode.General.Default.OK)
                        {
                           // Only a positive Int32 result is stored; an unknown keyword or a
                           // failed query leaves that KWID unset.
                           if (val != null && val is Int32 && (Int32)val > 0)
                           {
                              switch (t)
                              {
                                 case 0: asset.KWID1.Value = (Int32)val; break;
                                 case 1: asset.KWID2.Value = (Int32)val; break;
                                 case 2: asset.KWID3.Value = (Int32)val; break;
                                 case 3: asset.KWID4.Value = (Int32)val; break;
                                 case 4: asset.KWID5.Value = (Int32)val; break;
                                 default: break;
                              }
                           }
                        }
                     }
                  }
               }

               if(!clipToInsert.TapeID.IsNull)
               {
                  asset.TapeID.Value = clipToInsert.TapeID.Value;
               }

               // Replaces any FromChannelExplorer value copied from the clip above with the
               // _MakeClipSource argument.
               asset.FromChannelExplorer.Value = _MakeClipSource;

               bool insertOK = false;
               // A supplied ID for this index skips the insert. With two entries in AssetID and
               // three clips, clips 0 and 1 reuse those IDs and clip 2 is inserted.
               if (AssetID != null && i < AssetID.Count)
               {
                  asset.ID.Value = AssetID[i];
                  insertOK = true;
               }
               else
               {
                  if (asset.InsertInDB(DBconnection, false) == true)
                  {
                     insertOK = true;
                  }
                  else
                  {
                     insertOK = false;
                  }
               }

               // When the insert fails, this clip gets no items, bins, metadata or follow-up rows
               // and its ID is not returned.
               if (insertOK == true)
               {
                  // Added as soon as the asset exists and before its items are written, so a clip
                  // whose item inserts fail still has its asset ID returned.
                  AssetIDs.Add(asset.ID.Value);

                  // One AssetItem per selected source item, all attached to this asset; the shared
                  // item object is reset at the top of each pass.
                  for (int l = 0; l < _selectedsourceitem.Count; l++)
                  {
                     item.Reset(true);
                     int l_MediaItemID = GetMediaItemIdFromASourceItem(_selectedsourceitem[l]);

                     // A source item whose media item lookup gives -1 gets no asset item, and its
                     // status is not touched.
                     if (l_MediaItemID != -1)
                     {
                        //-> Numeric value of the source type
                        CIPRemoteConstants.SourceItemType itemType = _selectedsourceitem[l].Type.Value;

                        // Indicate here from which everything for orer file management
                        if(_MakeClipSource == CIPRemoteConstants.MakeClipSource.MakeClipDefault)
                        {
                           // Only the default make-clip source is recorded as coming from a clip;
                           // every other _MakeClipSource value is recorded as other.
                           item.OperationAskedFrom.Value = CIPRemoteConstants.OperationAskedFrom.clip;
                        }
                        else
                        {
                           item.OperationAskedFrom.Value = CIPRemoteConstants.OperationAskedFrom.other;
                        }
                        item.AssetID.Value    = asset.ID.Value;
                        item.MediaItemID.Value = l_MediaItemID;
                        item.IsTrain.Value     = false;
                        item.Online.Value      = CIPRemoteConstants.OnlineStatus.NEARLINE;
                        item.Status.Value =  CIPRemoteConstants.SQLStatus.FREE;
                        item.Mode.Value        = _selectedsourceitem[l].Mode.Value;
                        // The clip's format stored here is replaced two lines below by the asset's
                        // resolved format, which is the value that remains.
                        item.VideoFormat.Value = clipToInsert.VideoFormat.Value;
                        item.ThirdParty_ID.Value = clipToInsert.ThirdParty_ID.Value;
                        item.VideoFormat.Value = asset.VideoFormat.Value;
                        item.MaterialCreationDate.Value = asset.CreationDate.Value;
                        // VarID and ClipLouthID are carried over only for sources in MODE_PLAY.
                        if (!clipToInsert.VarID.IsNull && _selectedsourceitem[l].Mode.Value == CIPRemoteConstants.Mode.MODE_PLAY)
                        {
                           item.VarID.Value = clipToInsert.VarID.Value;
                        }
                        if (!clipToInsert.ClipLouthID.IsNull && _selectedsourceitem[l].Mode.Value == CIPRemoteConstants.Mode.MODE_PLAY)
                        {
                           item.ClipLouthID.Value = clipToInsert.ClipLouthID.Value;
                        }

                        switch (itemType)
                        {
                           // ONLINE sources only get their item type. TAPE and FILE sources take
                           // the extra fields below, and any other source type leaves the item
                           // type unset.
                           case CIPRemoteConstants.SourceItemType.ONLINE:
                              item.Type.Value    = CIPRemoteConstants.AssetItemType.ONLINE;
                              break;

                           case CIPRemoteConstants.SourceItemType.TAPE:
                              // Camera, LsmID and LsmSerialNum are moved from the clip to the
                              // first tape item and then nulled on the clip. A later source item
                              // of the same clip therefore falls back to its own LsmSerialNum and
                              // gets no camera or LsmID.
                              if (!clipToInsert.Camera.IsNull)
                              {
                                 item.Camera.Value = clipToInsert.Camera.Value;
                                 clipToInsert.Camera.SetToNull();
                              }
                              if (!clipToInsert.LsmID.IsNull)
                              {
                                 item.LsmID.Value = clipToInsert.LsmID.Value;
                                 clipToInsert.LsmID.SetToNull();
                              }
                              if (!clipToInsert.LsmSerialNum.IsNull)
                              {
                                 item.LsmSerialNum.Value = clipToInsert.LsmSerialNum.Value;
                                 clipToInsert.LsmSerialNum.SetToNull();
                              }
                              else
                              {
                                 item.LsmSerialNum.Value = _selectedsourceitem[l].LsmSerialNum.Value;
                              }
                              // StorageID is looked up from whichever serial number was chosen
                              // just above.
                              item.StorageID.Value    = GetStorageIDFromSerialNum(item.LsmSerialNum.Value);
                              if (!clipToInsert.ProtectedStatus.IsNull)
                              {
                                 item.ProtectedStatus.Value = clipToInsert.ProtectedStatus.Value;
                              }
                              item.Type.Value         = CIPRemoteConstants.AssetItemType.TAPE;
                              item.SourceLouthID.Value = GetFromStreamCorrespondingTrainLouthID(_selectedsourceitem[l]);
                              break;

                           case CIPRemoteConstants.SourceItemType.FILE:
                              item.Mode.Value = _selectedsourceitem[l].Mode.Value;

                              // A file name is generated only when neither the item nor the clip
                              // has one; a file name carried by the clip is used as given.
                              if (item.Filename.IsNull && clipToInsert.FileName.IsNull)
                              {
                                 String filename = CAutoname.Instance().Autoname(clipToInsert, _selectedsourceitem[0], CAutoname.Autoname_Type.TYPE_AUTONAME_FILE);

                                 item.Filename.Value = filename;
                              }
                              else if (!clipToInsert.FileName.IsNull)
                              {
                                 item.Filename.Value = clipToInsert.FileName.Value;
                              }

                              // Ganged file names get the same two-digit position suffix as the
                              // asset name, unless the name is blank.
                              if (_selectedsourceitem.Count > 0 && _selectedsourceitem[0].IsGanged == true && !(item.Filename.IsNull) && item.Filename.Value != null && item.Filename.Value.Trim() != "")
                              {
                                 item.Filename.Value += "-" + asset.MSListPos.Value.ToString("00");
                              }

                              // As for tape, a serial number carried by the clip is used once and
                              // then cleared.
                              if (!clipToInsert.LsmSerialNum.IsNull)
                              {
                                 item.LsmSerialNum.Value = clipToInsert.LsmSerialNum.Value;
                                 clipToInsert.LsmSerialNum.SetToNull();
                              }
                              else
                              {
                                 item.LsmSerialNum.Value = _selectedsourceitem[l].LsmSerialNum.Value;
                              }
                              // LsmNum is derived from the serial number chosen just above.
                              item.LsmNum.Value       = Storage.GetNumUserFromSerialNum(item.LsmSerialNum.Value);

                              // Destination priority: a changed positive TargetID, then a changed
                              // positive NearlineID stored as DirectoryID, then the source item's
                              // SourceItemTargetID, and last its SourceItemDirectoryID.
                              if ((_selectedsourceitem[l].TargetID.WasChanged == true && !_selectedsourceitem[l].TargetID.IsNull && _selectedsourceitem[l].TargetID.Value > 0) ||
                                 (_selectedsourceitem[l].NearlineID.WasChanged == true && !_selectedsourceitem[l].NearlineID.IsNull && _selectedsourceitem[l].NearlineID.Value > 0))
                              {
                                 if (_selectedsourceitem[l].TargetID.WasChanged ==true && !_selectedsourceitem[l].TargetID.IsNull && _selectedsourceitem[l].TargetID.Value > 0)
                                 {
                                    item.TargetID.Value = _selectedsourceitem[l].TargetID.Value;
                                 }
                                 else if (_selectedsourceitem[l].NearlineID.WasChanged == true && !_selectedsourceitem[l].NearlineID.IsNull && _selectedsourceitem[l].NearlineID.Value > 0)
                                 {
                                    item.DirectoryID.Value = _selectedsourceitem[l].NearlineID.Value;
                                 }
                              }
                              else if (!_selectedsourceitem[l].SourceItemTargetID.IsNull)
                              {
                                 item.TargetID.Value = _selectedsourceitem[l].SourceItemTargetID.Value;
                              }
                              else if (!_selectedsourceitem[l].SourceItemDirectoryID.IsNull)
                              {
                                 item.DirectoryID.Value = _selectedsourceitem[l].SourceItemDirectoryID.Value;
                              }

                              item.Type.Value         = CIPRemoteConstants.AssetItemType.FILE;
                              item.SourceLouthID.Value = GetFromStreamCorrespondingTrainLouthID(_selectedsourceitem[l]);
                              break;

                           default:
                              break;
                        }

                        // Get default value from the asset
                        item.Name.Value = asset.Name.Value;

                        // Item time-of-day limits prefer the clip's TOD limits and otherwise use
                        // the asset's limits; like every other timecode they are evened.
                        if (!clipToInsert.LimitInTOD.IsNull)
                        {
                           item.AssetItemTodLimitIn.Value = clipToInsert.LimitInTOD.Value;
                        }
                        else
                        {
                           item.AssetItemTodLimitIn.Value = asset.LimitIn.Value;
                        }

                        if (!item.AssetItemTodLimitIn.Value.IsNull)
                        {
                           if ((item.AssetItemTodLimitIn.Value.ToIRQ() % 2) != 0)
                           {
                              item.AssetItemTodLimitIn.Value += 1;
                           }
                        }

                        if (!clipToInsert.LimitOutTOD.IsNull)
                        {
                           item.AssetItemTodLimitOut.Value = clipToInsert.LimitOutTOD.Value;
                        }
                        else
                        {
                           item.AssetItemTodLimitOut.Value = asset.LimitOut.Value;
                        }

                        if (!item.AssetItemTodLimitOut.Value.IsNull)
                        {
                           if ((item.AssetItemTodLimitOut.Value.ToIRQ() % 2) != 0)
                           {
                              item.AssetItemTodLimitOut.Value += 1;
                           }
                        }

                        // Item time-of-day TCIn and TCOut prefer the clip's TOD values and
                        // otherwise use the asset's evened TCIn and TCOut.
                        if (!clipToInsert.TCInTOD.IsNull)
                        {
                           item.AssetItemTodTCIn.Value = clipToInsert.TCInTOD.Value;
                        }
                        else
                        {
                           item.AssetItemTodTCIn.Value = asset.TCIn.Value;
                        }

                        if (!item.AssetItemTodTCIn.Value.IsNull)
                        {
                           if ((item.AssetItemTodTCIn.Value.ToIRQ() % 2) != 0)
                           {
                              item.AssetItemTodTCIn.Value += 1;
                           }
                        }

                        if (!clipToInsert.TCOutTOD.IsNull)
                        {
                           item.AssetItemTodTCOut.Value = clipToInsert.TCOutTOD.Value;
                        }
                        else
                        {
                           item.AssetItemTodTCOut.Value = asset.TCOut.Value;
                        }

                        if (!item.AssetItemTodTCOut.Value.IsNull)
                        {
                           if ((item.AssetItemTodTCOut.Value.ToIRQ() % 2) != 0)
                           {
                              item.AssetItemTodTCOut.Value += 1;
                           }
                        }

                        // User limits always come from the asset's limits, with no clip override.
                        item.AssetItemUserLimitIn.Value = asset.LimitIn.Value;
                        if (!item.AssetItemUserLimitIn.Value.IsNull)
                        {
                           if ((item.AssetItemUserLimitIn.Value.ToIRQ() % 2) != 0)
                           {
                              item.AssetItemUserLimitIn.Value += 1;
                           }
                        }

                        item.AssetItemUserLimitOut.Value = asset.LimitOut.Value;
                        if (!item.AssetItemUserLimitOut.Value.IsNull)
                        {
                           if ((item.AssetItemUserLimitOut.Value.ToIRQ() % 2) != 0)
                           {
                              item.AssetItemUserLimitOut.Value += 1;
                           }
                        }

                        // User TCIn and TCOut prefer the clip's USR values and otherwise use the
                        // asset's TCIn and TCOut.
                        if (!clipToInsert.TCInUSR.IsNull)
                        {
                           item.AssetItemUserTCIn.Value = clipToInsert.TCInUSR.Value;
                        }
                        else
                        {
                           item.AssetItemUserTCIn.Value = asset.TCIn.Value;
                        }

                        if (!item.AssetItemUserTCIn.Value.IsNull)
                        {
                           if ((item.AssetItemUserTCIn.Value.ToIRQ() % 2) != 0)
                           {
                              item.AssetItemUserTCIn.Value += 1;
                           }
                        }

                        if (!clipToInsert.TCOutUSR.IsNull)
                        {
                           item.AssetItemUserTCOut.Value = clipToInsert.TCOutUSR.Value;
                        }
                        else
                        {
                           item.AssetItemUserTCOut.Value = asset.TCOut.Value;
                        }

                        if (!item.AssetItemUserTCOut.Value.IsNull)
                        {
                           if ((item.AssetItemUserTCOut.Value.ToIRQ() % 2) != 0)
                           {
                              item.AssetItemUserTCOut.Value += 1;
                           }
                        }

                        // If it's a M3 make clip we have to assign the Group Type and Group Guid of the ASSET
                        if (_clipToCreate.Count > 1 && _GroupGuidStartAtTheSameTime == "")
                        {
                           if (clipToInsert.GroupGuid.IsNull)
                           {
                              item.GroupGuid.Value = System.Guid.NewGuid().ToString().Replace("-", "");
                           }
                           else
                           {
                              item.GroupGuid.Value = clipToInsert.GroupGuid.Value;
                           }
                           if (!clipToInsert.GroupType.IsNull)
                           {
                              item.GroupType.Value = clipToInsert.GroupType.Value;
                           }
                           else
                           {
                              item.GroupType.Value = 0;
                           }
                        }

                        // The group rules run in order and the last one that applies wins.
                        // _KeepGroupGuid copies the clip's group type and guid, and a non-empty
                        // _GroupGuidStartAtTheSameTime then replaces both with that guid and type
                        // 1.
                        if (_KeepGroupGuid == true)
                        {
                           item.GroupType.Value = clipToInsert.GroupType.Value;
                           item.GroupGuid.Value = clipToInsert.GroupGuid.Value;
                        }

                        if (_GroupGuidStartAtTheSameTime != "")
                        {
                           item.GroupGuid.Value = _GroupGuidStartAtTheSameTime;
                           item.GroupType.Value = 1;
                        }

                        // The owner defaults to the current login. A clip owner replaces it only
                        // when GetUserID returns a positive ID; an unknown clip owner leaves the
                        // current login as owner and userId at -1, so no owner access row is
                        // written.
                        item.Owner.Value = CUserManager.UserManager.UserLogin;
                        item.HasError.Value = CIPRemoteConstants.AssetItemError.NoError;
                        int userId = -1;

                        if (!clipToInsert.Owner.IsNull && clipToInsert.Owner.Value != "")
                        {
                           userId = CUserManager.UserManager.GetUserID(clipToInsert.Owner.Value);
                           if (userId > 0)
                           {
                              item.Owner.Value = clipToInsert.Owner.Value;
                           }
                        }
                        else if (CUserManager.UserManager.UserID > 0)
                        {
                           item.Owner.Value = CUserManager.UserManager.UserLogin;
                           userId = CUserManager.UserManager.UserID;
                        }

                        // Only clips with a non-empty fill-and-key guid go through
                        // CheckAssociationFK, and this happens before the item is inserted.
                        if (clipToInsert.FillAndKeyGuid.Value != Guid.Empty)
                        {
                           CheckAssociationFK(asset.FillKeyGuid.Value, asset, item);
                        }

                        // Everything below needs the item's database ID, so it runs only after a
                        // successful insert.
                        if (item.InsertInDB(DBconnection, false) == true)
                        {
                           // The resolved owner gets an access row with IsProprio true; a failure
                           // is only logged and the item stays stored.
                           if (userId > 0)
                           {
                              Int32 ret_insert = -1;
                              string sSQL = "INSERT INTO AssetItemAccess(UserID, AssetItemID, IsProprio) VALUES(@1,@2,@3)";
                              if (DBconnection.Insert(out ret_insert, sSQL, new Object[3] { userId, item.ID.Value, true }) !=
                                 TorvoLinReturnCode.General.Default.OK)
                              {
                                 CLog.Log.AddError(m_LogType, "Failed INSERT INTO AssetItemAccess : " + sSQL);
                              }
                           }

                           // Each published group gets an access row with IsProprio false and the
                           // group ID in the UserID column; a failed row is logged and the
                           // remaining groups are still tried.
                           if (_GroupsPublished != null && _GroupsPublished.Length > 0)
                           {
                              Int32 ret_group = -1;
                              string sSQL = "INSERT INTO AssetItemAccess(UserID, AssetItemID, IsProprio) VALUES(@1,@2,@3)";
                              for(int kk=0; kk < _GroupsPublished.Length; kk++)
                              {
                                 if (DBconnection.Insert(out ret_group, sSQL, new Object[3] { _GroupsPublished[kk], item.ID.Value, false }) !=
                                    TorvoLinReturnCode.General.Default.OK)
                                 {
                                    CLog.Log.AddError(m_LogType, "Failed INSERT INTO AssetItemAccess : " + sSQL);
                                 }
                              }
                           }

                           // Set the playlist id only if the asset item is a tape material
                           if (item.Type.Value == CIPRemoteConstants.AssetItemType.TAPE)
                           {
                              if (_PlayListIDs != null)
                              {
                                 for (int k = 0; k < _PlayListIDs.Length; k++)
                                 {
                                    if (_PlayListIDs[k] > 0)
                                    {
                                       plToDo.AssetItemID.Value      = item.ID.Value;
                                       plToDo.PlaylistIDToUpdate.Value = _PlayListIDs[k];

                                       plToDo.InsertInDB(DBconnection, false);
                                    }
                                 }
                              }
                           }

                           // The source item is set back to FREE once its asset item is stored.
                           _selectedsourceitem[l].Status.Value = CIPRemoteConstants.SQLStatus.FREE;

                           //Gestion du notify client AssetItem
                           IpdDataObject.IpNumOpDB ipNumOp = new IpdDataObject.IpNumOpDB();
                           IpdDataObject.IDLSMEx idLsmEx = new IpdDataObject.IDLSMEx();

                           idLsmEx.LsmID.Value      = item.LsmID.Value;
                           idLsmEx.LsmSerialNum.Value = item.LsmSerialNum.Value;
                           idLsmEx.Camera.Value      = item.Camera.Value;

                           // Clients are told about each new item, with its LSM ID, serial number,
                           // camera, the current user and the owning asset.
                           l_avsp.IpClientAssetItemNotify.BroadcastAssetItemCreated(item.ID.Value, ipNumOp, idLsmEx, CUserManager.UserManager.UserID, asset.ID.Value);
                        }

                     }

                  }

                  // Bins, metadata, targets and nearline rows belong to the asset, so they run
                  // once after the item loop, even when no item was inserted. A failed bin insert
                  // is logged and the remaining bins are still tried.
                  if (_BinIDs != null)
                  {
                     for (int bn = 0; bn < _BinIDs.Length; bn++)
                     {
                        if (BinManager.BinManager.Instance.InsertElemInBin(_BinIDs[bn], asset.ID.Value, CIPRemoteConstants.BinElemType.Asset) != TorvoLinReturnCode.General.Default.OK)
                        {
                           CLog.Log.AddError(m_LogType, "Failed to insert elem in bin ID" + _BinIDs[bn]);
                        }
                     }
                  }

                  // Update ClipMetadata
                  metadataController.SaveValues(asset.ID.Value, DBconnection);

                  // A zero entry is skipped, while a negative entry still writes a TargetToDo for
                  // the asset but without a TargetID. For example, {5, -1, 0} writes two rows: one
                  // for target 5 and one with no target.
                  if (asset.ID.Value > 0 && _TargetIDs != null)
                  {
                     for (int ij = 0; ij < _TargetIDs.Length; ij++)
                     {
                        if (_TargetIDs[ij] != 0)
                        {
                           toDo = new TargetToDo();
                           toDo.AssetID.Value  = asset.ID.Value;

                           if (_TargetIDs[ij] > 0)
                           {
                              toDo.TargetID.Value = _TargetIDs[ij];
                           }

                           toDo.InsertInDB(DBconnection, false);
                        }
                     }
                  }

                  // Nearline follow-ups use the same rule, storing a positive entry as
                  // DirectoryID.
                  if (asset.ID.Value > 0 && _NearlineIDs != null)
                  {
                     for (int ij = 0; ij < _NearlineIDs.Length; ij++)
                     {
                        if (_NearlineIDs[ij] != 0)
                        {
                           neToDo = new IpdDataObject.NearlineToDo();
                           neToDo.AssetID.Value  = asset.ID.Value;

                           if (_NearlineIDs[ij] > 0)
                           {
                              neToDo.DirectoryID.Value = _NearlineIDs[ij];
                           }

                           neToDo.InsertInDB(DBconnection, false);
                        }
                     }
                  }

                  ret = false;
               }

               i++;
            }

            // Sent once after all clips, and only when the loop finished without an exception.
            l_avsp.IpClientAssetItemNotify.BroadcastSourceControlerUpdate();
         }
         catch (Exception e)
         {
            // An exception stops processing of the remaining clips, and the IDs gathered so far
            // are still returned.
            CLog.Log.AddException(m_LogType, e);
         }
         finally
         {
            //-------------------------
            // Stop le wait process dialog
            try
            {
               // Closing the wait operation has its own try block, so a failure there cannot keep
               // the connection and the AVSP instance from being released.
               if (StaticWaitForm.Manager != null)
               {
                  StaticWaitForm.Manager.SetOperationStatus(operationGuid, Operation.OperationStatus.Done);
                  StaticWaitForm.Manager.RemoveOperation(operations);
               }
            }
            catch (Exception)
            {
            }

            // Close SQL connection
            try
            {
               if (DBconnection != null)
               {
                  DBconnection.Destroy();
                  DBconnection = null;
               }

               // A shared s_AVSP stays open for other callers; only the instance created in this
               // call is disposed.
               if (bToBeDispose == true && l_avsp != null)
               {
                  l_avsp.Dispose();
                  l_avsp = null;
               }

            }
            catch (Exception e)
            {
               CLog.Log.AddException(m_LogType, e);
            }
         }

         return AssetIDs;
      }
      
      }   
}
