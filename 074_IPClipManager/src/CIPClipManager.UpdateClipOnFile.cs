/*
 * Applies an imported clip's changes to the database in two phases that share one connection and
 * one reusable reader. When a parent Asset ID is given and that Asset loads, its descriptive
 * fields, limits, timecodes and keyword slots are copied from the clip, and its fill/key pairing
 * is joined, created or dissolved, partly through direct SQL on partner assets, before the Asset
 * row is saved. The AssetItem is then reloaded, its identity, name and TOD and user time values
 * are set as offsets from LimitIn, and it is saved. A successful item save goes on to update
 * playlist references, the stored user, the virtual LSM link and client broadcasts. History
 * entries from both phases go into one list that is written once at the end, and the finally block
 * releases the reader and connection before raising the success or failure event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using IpdDataObject;
using CIpRemoteDb;
using CLog = Log.CLog;
using RenlaNix;
using MonitoringManager;

namespace IPClipManager
{
    public partial class CIPClipManager : IMonitorable
    {

        /// <summary>
        /// Updates the parent Asset (when _CorrespondingAssetID &gt; -1) and then the AssetItem
        /// from the imported clip, records history, and raises the success or failure event on
        /// _APIEventSender. Returns true if either save succeeded; exceptions are logged and
        /// swallowed, so false is the only failure signal.
        /// </summary>
        private bool updateClipOnFile(IPCMAssetItem _IPCMAssetItem, Clip _clipToModify, int _CorrespondingAssetID, int _UserID, int _AssetItemIDFromImportXML, ClipMAJOperation _ClipMAJOperation, CIPClipManager _APIEventSender)
        {
            // The one connection handed to the Select, Scalar, Update and save calls below. It is
            // created inside the try and destroyed in the finally, so it is still null there if
            // the constructor throws.
            CIpRemoteDb.CIpRemoteDb _Db = null;
            // One reader is reused by both fill/key queries. Each path closes and nulls it after
            // use, so the next Select and the finally block never find a stale open reader.
            SqlDataReader _SqlReader = null;
            // Built before the try so its ID can be set early. Its stored fields are loaded only
            // later, after the Asset phase has finished.
            AssetItem _BdAssetItem = new AssetItem();
            // Besides being returned, this flag decides in the finally block which of the two
            // events is raised.
            bool _Update                     = false;
            // Collects entries from the key-partner cleanup and from the operation flags. They are
            // kept in memory until a single AddOperation call near the end.
            List<MediaItemHistory> _HistoryItems = null;
            bool _FillAndKeyChanged = false;
            // -1 means no old pair ID was captured. The partner cleanup below runs only when this
            // is greater than 0.
            int _FillAndKeyOldID = -1;
            int _UpdateError = -1;
            try
            {
                _Db = new CIpRemoteDb.CIpRemoteDb("updateClipOnFile", m_LogType);
                _HistoryItems = new List<MediaItemHistory>();
                // The ID is set here and set again just before LoadFromDB further down. Between
                // the two, only the Asset phase runs, and it does not touch this object.
                _BdAssetItem.ID.Value = _IPCMAssetItem.ID.Value;
                // Any value above -1, including 0, counts as a known parent Asset. -1 or lower
                // sends control to the else branch, which looks the ID up from the AssetItem.
                if (_CorrespondingAssetID > -1)
                {
                    Asset _AssetToUpdateOnDataBase = new Asset();
                    _AssetToUpdateOnDataBase.ID.Value = _CorrespondingAssetID;
                    // If the Asset cannot be loaded, the whole Asset phase is skipped without
                    // setting an error status, and processing goes on with the AssetItem.
                    if (_AssetToUpdateOnDataBase.LoadFromDB(false))
                    {
                        // Modifications sur les attributs du virtual
                        if (!_clipToModify.InterestLevel.IsNull)
                        {
                            // Each clip field below is copied only when it is non-null, so an
                            // imported clip that omits a value leaves the stored Asset value as it
                            // was.
                            _AssetToUpdateOnDataBase.InterestLevel.Value = _clipToModify.InterestLevel.Value;
                        }

                        // FillRef
                        if (!_clipToModify.FillAndKeyGuid.IsNull && _clipToModify.FillAndKeyGuid.Value != Guid.Empty)
                        {
                            // An empty GUID is treated like a missing one, so the stored
                            // FillKeyGuid is kept.
                            _AssetToUpdateOnDataBase.FillKeyGuid.Value = _clipToModify.FillAndKeyGuid.Value;
                        }
                        // An explicit null GUID that was marked as changed means the clip left its
                        // fill/key pair. All pairing fields are cleared and _FillAndKeyChanged
                        // skips the re-pairing logic below.
                        if (_clipToModify.FillAndKeyGuid.IsNull && _clipToModify.FillAndKeyGuid.WasChanged)
                        {
                            _AssetToUpdateOnDataBase.FillKeyGuid.IsNull = true;
                            _AssetToUpdateOnDataBase.FillKeyGuid.WasChanged = true;
                            _AssetToUpdateOnDataBase.FillKeyPos.IsNull = true;
                            _AssetToUpdateOnDataBase.FillKeyPos.WasChanged = true;
                            // The old FillKeyID must be captured before it is nulled, because the
                            // partner cleanup further down searches by it.
                            _FillAndKeyOldID = _AssetToUpdateOnDataBase.FillKeyID.Value;
                            _AssetToUpdateOnDataBase.FillKeyID.IsNull = true;
                            _AssetToUpdateOnDataBase.FillKeyID.WasChanged = true;
                            _FillAndKeyChanged = true;
                        }

                        if (!_clipToModify.FillAndKeyType.IsNull)
                        {
                            // This is a cast between two enum types, so the numeric value carried
                            // by the clip must line up with the FillAndKeyType members.
                            _AssetToUpdateOnDataBase.FillAndKeyType.Value = (CIPRemoteConstants.FillAndKeyType)_clipToModify.FillAndKeyType.Value;
                        }
                        // fin FillRef
                        if (!_clipToModify.LimitIn.IsNull)
                        {
                            _AssetToUpdateOnDataBase.LimitIn.Value = _clipToModify.LimitIn.Value;
                        }
                        if (!_clipToModify.LimitOut.IsNull)
                        {
                            _AssetToUpdateOnDataBase.LimitOut.Value = _clipToModify.LimitOut.Value;
                        }
                        if (!_clipToModify.LimitDuration.IsNull)
                        {
                            _AssetToUpdateOnDataBase.LimitDuration.Value = _clipToModify.LimitDuration.Value;
                        }
                        if (!_clipToModify.TCIn.IsNull)
                        {
                            _AssetToUpdateOnDataBase.TCIn.Value = _clipToModify.TCIn.Value;
                        }
                        if (!_clipToModify.TCOut.IsNull)
                        {
                            _AssetToUpdateOnDataBase.TCOut.Value = _clipToModify.TCOut.Value;
                        }
                        if (!_clipToModify.TCDuration.IsNull)
                        {
                            _AssetToUpdateOnDataBase.TCDuration.Value = _clipToModify.TCDuration.Value;
                        }
                        if (!_clipToModify.VideoFormat.IsNull)
                        {
                            _AssetToUpdateOnDataBase.VideoFormat.Value = _clipToModify.VideoFormat.Value;
                        }
                        if (!_clipToModify.IPClipName.IsNull)
                        {
                            // The same IPClipName also renames the AssetItem later, so the Asset
                            // and its item keep the same name.
                            _AssetToUpdateOnDataBase.Name.Value = _clipToModify.IPClipName.Value;
                        }
                        if (!_clipToModify.TapeID.IsNull)
                        {
                            _AssetToUpdateOnDataBase.TapeID.Value = _clipToModify.TapeID.Value;
                        }
                        if (!_clipToModify.PrimaryType.IsNull)
                        {
                            // Limits and TCs are reloaded only when the primary type actually
                            // changes. PhysicalTrack takes the time-of-day values and any other
                            // type takes the user values. These overwrite any LimitIn, LimitOut,
                            // TCIn or TCOut copied from the clip above.
                            if (_AssetToUpdateOnDataBase.PrimaryType.Value != _clipToModify.PrimaryType.Value)
                            {
                                // The comparison on the next line reads the value just assigned,
                                // so it tests the clip's new primary type rather than the stored
                                // one.
                                _AssetToUpdateOnDataBase.PrimaryType.Value = _clipToModify.PrimaryType.Value;
                                if (_AssetToUpdateOnDataBase.PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.PhysicalTrack)
                                {
                                    // The replacement values come from _IPCMAssetItem, the
                                    // caller's in-memory item, not from the clip. LimitDuration
                                    // and TCDuration are not recomputed in this block.
                                    _AssetToUpdateOnDataBase.LimitIn.Value = _IPCMAssetItem.AssetItemTodLimitIn.Value;
                                    _AssetToUpdateOnDataBase.TCIn.Value = _IPCMAssetItem.AssetItemTodTCIn.Value;
                                    _AssetToUpdateOnDataBase.TCOut.Value = _IPCMAssetItem.AssetItemTodTCOut.Value;
                                    _AssetToUpdateOnDataBase.LimitOut.Value = _IPCMAssetItem.AssetItemTodLimitOut.Value;
                                }
                                else
                                {
                                    _AssetToUpdateOnDataBase.LimitIn.Value = _IPCMAssetItem.AssetItemUserLimitIn.Value;
                                    _AssetToUpdateOnDataBase.TCIn.Value = _IPCMAssetItem.AssetItemUserTCIn.Value;
                                    _AssetToUpdateOnDataBase.TCOut.Value = _IPCMAssetItem.AssetItemUserTCOut.Value;
                                    _AssetToUpdateOnDataBase.LimitOut.Value = _IPCMAssetItem.AssetItemUserLimitOut.Value;
                                }
                            }
                        }
                        int _Index;
                        // Array position maps to keyword slots KWID1 to KWID5. Entries beyond
                        // index 4 are ignored, and a null entry clears its slot to -1. Slots past
                        // the array length keep their stored value.
                        for (_Index = 0; _Index < _clipToModify.Keywords.Length; _Index++)
                        {
                            if (!_clipToModify.Keywords[_Index].IsNull)
                            {
                                // The out value is compared with -1 below, and -1 is the value
                                // that leads to creating the keyword. Keywords are trimmed before
                                // both lookup and insert, so " news " and "news" resolve to the
                                // same ID.
                                int _KeywordIndex = -1;
                                // Verify that it does not exist in the database
                                KeywordOperations.CKeywordOperations.GetKeywordOperationsObject().GetKeywordId(_clipToModify.Keywords[_Index].Value.Trim(), out _KeywordIndex);
                                // A keyword that is not yet known is created, so _KeywordIndex
                                // always holds an ID by the time it is assigned to a slot.
                                if (_KeywordIndex == -1)
                                {
                                     KeywordOperations.CKeywordOperations.GetKeywordOperationsObject().AddKeyword(_clipToModify.Keywords[_Index].Value.Trim(), out _KeywordIndex);
                                }
                                // Example: a Keywords array of length 2 holding "a" and null sets
                                // KWID1 to the ID of "a", sets KWID2 to -1, and leaves KWID3 to
                                // KWID5 as stored.
                                switch (_Index)
                                {
                                    case 0:
                                        _AssetToUpdateOnDataBase.KWID1.Value = _KeywordIndex;
                                        break;
                                    case 1:
                                        _AssetToUpdateOnDataBase.KWID2.Value = _KeywordIndex;
                                        break;
                                    case 2:
                                        _AssetToUpdateOnDataBase.KWID3.Value = _KeywordIndex;
                                        break;
                                    case 3:
                                        _AssetToUpdateOnDataBase.KWID4.Value = _KeywordIndex;
                                        break;
                                    case 4:
                                        _AssetToUpdateOnDataBase.KWID5.Value = _KeywordIndex;
                                        break;
                                    // Indexes of 5 and above land here, but the lookup, and the
                                    // creation of an unknown keyword, has already run for them.
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // A null entry skips the keyword lookup altogether and only resets
                                // the slot.
                                switch (_Index)
                                {
                                    case 0:
                                        _AssetToUpdateOnDataBase.KWID1.Value = -1;
                                        break;
                                    case 1:
                                        _AssetToUpdateOnDataBase.KWID2.Value = -1;
                                        break;
                                    case 2:
                                        _AssetToUpdateOnDataBase.KWID3.Value = -1;
                                        break;
                                    case 3:
                                        _AssetToUpdateOnDataBase.KWID4.Value = -1;
                                        break;
                                    case 4:
                                        _AssetToUpdateOnDataBase.KWID5.Value = -1;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }

                        // FillRef
                        if (!_FillAndKeyChanged)
                        {
                            // This block runs whenever the clip did not explicitly leave its pair,
                            // even if it carried no fill/key data at all. The FILL type check
                            // below narrows it down.
                            List<AssetItem> _ListKeyAssetItem = new List<AssetItem>();
                            int _IndexKeyAssetItemID = -1;
                            int _UpdateErrorKey = -1;
                            Guid _IndexKeyGuid = Guid.Empty;
                            // The scalar is received as object because the maximum may come back
                            // as DBNull or as a byte.
                            object _oFillKeyPos = null;
                            // Only a FILL clip triggers pairing. The query looks for an online
                            // Fill item that already references the key's Louth ID and holds a
                            // pair ID and GUID.
                            if (_AssetToUpdateOnDataBase.FillAndKeyType.Value == CIPRemoteConstants.FillAndKeyType.FILL)
                            {
                                // The same parameter @1 is matched against both ClipLouthID and
                                // FillAndKeyLouthID, so an asset qualifies whether its item is the
                                // key clip itself or only refers to it.
                                string _SqlKey = "Select FillAndKeyID, FillAndKeyGuid from Asset where FillAndKeyID IS NOT NULL AND FillAndKeyGuid IS NOT NULL AND ID IN (Select AssetID from AssetItem where (ClipLouthID = @1 OR FillAndKeyLouthID = @1) AND Type = @2 AND Online = @3)";
                                // The reader is opened only on an OK return. On any other code the
                                // whole pairing step is skipped, and the asset keeps its loaded
                                // pairing fields.
                                if (_Db.Select(ref _SqlReader, _SqlKey, _clipToModify.FillAndKeyLouthID.Value, (byte)CIPRemoteConstants.FillAndKeyType.FILL, (byte)CIPRemoteConstants.OnlineStatus.Online) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                {
                                    // The first row is enough. Once the reader is closed here, the
                                    // later close check finds it null.
                                    if (_SqlReader.Read() && !_SqlReader.IsDBNull(0))
                                    {
                                        if (!_SqlReader.IsDBNull(0))
                                        {
                                            _IndexKeyAssetItemID = _SqlReader.GetInt32(0);
                                        }
                                        if (!_SqlReader.IsDBNull(1))
                                        {
                                            _IndexKeyGuid = _SqlReader.GetGuid(1);
                                        }
                                        if (_SqlReader != null)
                                        {
                                            _SqlReader.Close();
                                            _SqlReader = null;
                                        }
                                        // on met à jour le clip
                                        if (_clipToModify.FillAndKeyGuid.Value != _IndexKeyGuid)
                                        {
                                            // This runs only when the found GUID differs from the
                                            // clip's. ID != @2 leaves this asset out, so its own
                                            // old position does not count toward the maximum.
                                            _SqlKey = "SELECT Max(FillAndKeyPos) FROM Asset WHERE FillAndKeyID = @1 AND ID != @2";
                                            if (_Db.Scalar(ref _oFillKeyPos, _SqlKey, _IndexKeyAssetItemID, _AssetToUpdateOnDataBase.ID.Value) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK
                                                && _oFillKeyPos != System.DBNull.Value
                                                && _oFillKeyPos is byte && ((byte)_oFillKeyPos >= 0))
                                            {
                                                // Example: if the highest position among the other
                                                // members of the pair is 1, this asset takes
                                                // position 2. A DBNull maximum, or a result that is
                                                // not a byte, leaves the asset's pairing unchanged.
                                                int _iFillKeyPos = ((byte)_oFillKeyPos);
                                                _AssetToUpdateOnDataBase.FillKeyID.Value = _IndexKeyAssetItemID;
                                                _AssetToUpdateOnDataBase.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.FILL;
                                                _AssetToUpdateOnDataBase.FillKeyPos.Value = (byte)(_iFillKeyPos + 1); 
                                                _AssetToUpdateOnDataBase.MSListID.SetToNull();
                                                _AssetToUpdateOnDataBase.MSListPos.SetToNull();
                                                _AssetToUpdateOnDataBase.FillKeyGuid.Value = _IndexKeyGuid;
                                            }
                                        }
                                        // The key side is always written at position 0, with type
                                        // KEY and the shared GUID. Any MSList membership is
                                        // cleared, as it is for the fill.
                                        _SqlKey = "Update Asset set FillAndKeyID = @1, FillAndKeyPos = @2, FillAndKeyType = @3, FillAndKeyGuid=@5, MSListID = NULL, MSListPos = NULL where ID IN(Select AssetID from AssetItem where ClipLouthID = @4)";
                                        // Parameters are bound in @1 to @5 order, so the Louth ID
                                        // is fourth and the GUID fifth, as numbered in the SQL
                                        // rather than as they read. This statement runs whether or
                                        // not the fill itself was joined above, and it hits every
                                        // asset whose item has the key's Louth ID, online or not.
                                        if (_Db.Update(out _UpdateErrorKey, _SqlKey, _IndexKeyAssetItemID, 0, CIPRemoteConstants.FillAndKeyType.KEY, 
                                            _clipToModify.FillAndKeyLouthID.Value, 
                                            _IndexKeyGuid
                                            ) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // Créer le asset assoc en full
                                        int _IndexAssocAssetID = 1;

                                        // On donne au field
                                        // la même guid que la key
                                        System.Guid _IndexFieldGuid = System.Guid.NewGuid();

                                        // Reached when no row came back or its first column was
                                        // null. The reader stays open through this branch and is
                                        // closed right after it. The stored procedure returns the
                                        // new pair ID as its return value, which is why the
                                        // parameter direction is ReturnValue.
                                        ParameterData _NextValueParam = new ParameterData("@NextValue", ParameterDirection.ReturnValue, SqlDbType.Int);
                                        if (_Db.ExecuteProcedure(out _UpdateErrorKey, "TorbetorSp_GetNextClipFillAndKeyID", _NextValueParam) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                        {
                                            // The placeholder 1 set above is replaced only on an
                                            // OK return. On any other code nothing in this branch
                                            // runs and no pair is created.
                                            _IndexAssocAssetID = Convert.ToInt32(_NextValueParam.Value);
                                            AssetItem _KeyIP = new AssetItem();
                                            // The search is limited to online items that carry the
                                            // key's Louth ID. Only the number of items in the
                                            // resulting list decides whether the pair is created.
                                            _KeyIP.SelectFromDB("Select * from AssetItem where ClipLouthID =@1 and Online = @2", new object[] { _clipToModify.FillAndKeyLouthID.Value, CIPRemoteConstants.OnlineStatus.Online }, false, out _ListKeyAssetItem);
                                            // The pair is created only if the key clip exists
                                            // online. Otherwise the new ID is discarded, and this
                                            // asset keeps whatever pairing it had.
                                            if(_ListKeyAssetItem.Count > 0)
                                            {
                                                // In a new pair the fill sits at position 1 and the
                                                // key at position 0. The join path above continues
                                                // this numbering, taking the maximum plus one.
                                                _AssetToUpdateOnDataBase.FillKeyID.Value = _IndexAssocAssetID;
                                                _AssetToUpdateOnDataBase.FillAndKeyType.Value = CIPRemoteConstants.FillAndKeyType.FILL;
                                                _AssetToUpdateOnDataBase.FillKeyPos.Value = 1;  // Position de 1 dans le FillAndKey
                                                _AssetToUpdateOnDataBase.FillKeyGuid.Value = _IndexFieldGuid; // create la guid du asset assoc (field)
                                                _SqlKey = "Update Asset set FillAndKeyID = @1, FillAndKeyPos = @2, FillAndKeyType = @3, FillAndKeyGuid=@5, MSListID = NULL, MSListPos = NULL where ID IN(Select AssetID from AssetItem where ClipLouthID = @4)";
                                                // This is the same statement as in the join path,
                                                // with the newly issued pair ID and the newly
                                                // generated GUID in place of the found ones.
                                                if (_Db.Update(out _UpdateErrorKey, _SqlKey, _IndexAssocAssetID, 0, CIPRemoteConstants.FillAndKeyType.KEY,
                                                    _clipToModify.FillAndKeyLouthID.Value,
                                                    _IndexFieldGuid // Key et field ont la même GUID
                                                    ) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                                // This close releases the reader when the else branch ran, or when
                                // Read found no row or found a null ID.
                                if (_SqlReader != null)
                                {
                                    _SqlReader.Close();
                                    _SqlReader = null;
                                }
                            }
                        }
                        else if(_FillAndKeyOldID > 0)
                        {
                            // Runs only when the clip has left its pair and the old pair ID was
                            // positive. It detaches one other asset from that old pair as well.
                            int _UpdateError2 = -1;
                            int _IndexVirtualReferenceKey = -1;
                            string _SqlKey = "SELECT ID FROM Asset WHERE FillAndKeyID = @1";
                            if (_Db.Select(ref _SqlReader, _SqlKey, _FillAndKeyOldID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                while (_SqlReader.Read())
                                {
                                    // Rows are scanned until the first ID that is not this asset.
                                    // If the old pair had more than two members, only that first
                                    // partner is detached.
                                    if (!_SqlReader.IsDBNull(0) && _SqlReader.GetInt32(0) != _AssetToUpdateOnDataBase.ID.Value)
                                    {
                                        _IndexVirtualReferenceKey = _SqlReader.GetInt32(0);
                                        break;
                                    }
                                }
                            }
                            if (_SqlReader != null)
                            {
                                _SqlReader.Close();
                                _SqlReader = null;
                            }
                            // -1 means no partner was found, so nothing more is changed and no
                            // partner history is added.
                            if (_IndexVirtualReferenceKey != -1)
                            {
                                // The partner is changed with raw SQL, so its FillAndKeyType stays
                                // as stored, while this asset's type is set from the clip when the
                                // clip supplies one.
                                _SqlKey = "UPDATE Asset SET FillAndKeyID = NULL, FillAndKeyPos = NULL, FillAndKeyGuid = NULL, MSListID = NULL, MSListPos = NULL WHERE ID = @1";
                                if (_Db.Update(out _UpdateError2, _SqlKey, _IndexVirtualReferenceKey) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                {
                                    // The partner's items are reloaded so that clients can be told
                                    // about each one. These broadcasts go out whether or not the
                                    // items are online.
                                    _SqlKey = "SELECT AssetItem.* FROM AssetItem, Asset WHERE AssetItem.AssetID = Asset.ID AND Asset.ID = @1";
                                    AssetItem _IpCLipToUpdate = new AssetItem();
                                    List<AssetItem> _ListAssetItemOfKeyWithRef = new List<AssetItem>();
                                    if (_IpCLipToUpdate.SelectFromDB(_SqlKey, new object[] { _IndexVirtualReferenceKey }, false, out _ListAssetItemOfKeyWithRef) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                    {
                                        foreach (AssetItem itCurrentAssetItem in _ListAssetItemOfKeyWithRef)
                                        {
                                            // Each broadcast carries the item's own LSM data from
                                            // GetIDLSMEx, whereas the final broadcast for the
                                            // updated item sends an empty IDLSMEx.
                                            m_Connection.pAVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(itCurrentAssetItem.ID.Value, new IpNumOpDB(), itCurrentAssetItem.GetIDLSMEx(), itCurrentAssetItem.AssetID.Value);
                                        }
                                    }
                                    // ajout entrées historiques sur mod du ref key.

                                    List<MediaItemHistory> _ListKeyRefHistory = MediaItemHistory.GetOperationForAsset(_IndexVirtualReferenceKey, CIPRemoteConstants.XmlUpdateOperationType.MetadataValueUpdated, UserManager.CUserManager.UserManager.UserLogin);
                                    // Partner history always uses the logged-in user, not the
                                    // _UserID override that is applied later to this item's
                                    // history.
                                    _HistoryItems.AddRange(_ListKeyRefHistory);
                                }
                            }
                        }

                        // fin FillRef
                        if (!_AssetToUpdateOnDataBase.UpdateInDB(_Db, true))
                        {
                            // A failed Asset save marks the item as errored but does not stop the
                            // AssetItem phase. The partner changes already made by raw SQL are not
                            // undone here.
                            this.SetAssetItemToErrorStatus(_IPCMAssetItem.ID.Value, 1);
                        }
                        else
                        {
                            if (_clipToModify.MetadataController != null)
                            {
                                // Extra metadata is saved against the Asset ID only after the
                                // Asset row itself has been saved.
                                _clipToModify.MetadataController.SaveValues(_AssetToUpdateOnDataBase.ID.Value);
                            }
                            _Update = true;
                            // The concatenated keyword columns are rebuilt only after a successful
                            // save, because the database function reads the saved KWID slots.
                            _Db.Update(out _UpdateError, "update Asset SET VirtualKeywords=dbo.TorbetorFct_GetAssetKWsConcat(@1, 1, 5),VirtualParticipantKeywords=dbo.TorbetorFct_GetAssetKWsConcat(@1, 2, 5) WHERE ID=@1", _CorrespondingAssetID);
                        }
                    }
                }
                else
                {
                    // When no asset ID is supplied, it is resolved here so that the later
                    // virtual-LSM update and broadcast have one.
                    _CorrespondingAssetID = GetAssetIDFromAssetItemID(_IPCMAssetItem.ID.Value);
                }

                // History is recorded only when the item being updated differs from the one named
                // in the import XML. A null _ClipMAJOperation is logged and then recomputed.
                if (_IPCMAssetItem.ID.Value != _AssetItemIDFromImportXML)
                {
                    if(_ClipMAJOperation == null)
                    {
                        CLog.Log.AddLog(m_LogType, "Attention, _ClipMAJOperation isnull in UpdateClipOnFile");
                    }
                    // Short-circuit: when an operation object was passed in, GetUpdateClipOnFile
                    // is not called. When it was null and the call returns false, no history is
                    // added for this item.
                    if (_ClipMAJOperation != null || GetUpdateClipOnFile(_clipToModify, _IPCMAssetItem.ID.Value, out _ClipMAJOperation))
                    {
                        // The three flags are independent, so one import can add ID, TC and
                        // metadata history entries together.
                        bool _IDMustBeUpdated = _ClipMAJOperation.IDMustBeUpdated;
                        bool _TCMustBeUpdated = _ClipMAJOperation.TCMustBeUpdated;
                        bool _MetadataMustBeUpdated = _ClipMAJOperation.MetadataMustBeUpdated;
                        string _IndexUserLogin = UserManager.CUserManager.UserManager.UserLogin;
                        // A caller-supplied user ID takes priority over the logged-in user for
                        // history attribution.
                        if (_UserID != -1)
                        {
                            _IndexUserLogin = UserManager.CUserManager.UserManager.GetUserName(_UserID);
                        }
                        if (_IDMustBeUpdated)
                        {
                            // Each call only builds the entries for one operation type. If an
                            // exception is thrown before AddOperation, the catch block logs it and
                            // the collected entries are lost.
                            List<MediaItemHistory> _ListIDHistory = MediaItemHistory.GetOperationForAssetItem(_IPCMAssetItem.ID.Value, CIPRemoteConstants.XmlUpdateOperationType.AssetItemAssetIDUpdated, _IndexUserLogin);
                            _HistoryItems.AddRange(_ListIDHistory);
                        }
                        if (_TCMustBeUpdated)
                        {
                            List<MediaItemHistory> _ListTCHistory = MediaItemHistory.GetOperationForAssetItem(_IPCMAssetItem.ID.Value, CIPRemoteConstants.XmlUpdateOperationType.AssetItemTimeCodeUpdated, _IndexUserLogin);
                            _HistoryItems.AddRange(_ListTCHistory);
                        }
                        if (_MetadataMustBeUpdated)
                        {
                            List<MediaItemHistory> _ListMetaHistory = MediaItemHistory.GetOperationForAssetItem(_IPCMAssetItem.ID.Value, CIPRemoteConstants.XmlUpdateOperationType.MetadataValueUpdated, _IndexUserLogin);
                            _HistoryItems.AddRange(_ListMetaHistory);
                        }
                    }
                }

                // Reloading here picks up the stored AssetItem, so fields that the clip does not
                // supply keep their database values rather than defaults.
                _BdAssetItem.ID.Value = _IPCMAssetItem.ID.Value;
                _BdAssetItem.LoadFromDB(false);
                // Identity fields such as VarID, Louth, material and LSM are copied only when the
                // stored mode matches the clip's mode.
                if (_BdAssetItem.Mode.Value == _clipToModify.Mode.Value)
                {
                    // When the modes differ, every identity field is skipped, but the name and
                    // time values below are still applied.
                    if (!_clipToModify.VarID.IsNull)
                    {
                        _BdAssetItem.VarID.Value = _clipToModify.VarID.Value;
                    }
                    if (!_clipToModify.ClipLouthID.IsNull)
                    {
                        _BdAssetItem.ClipLouthID.Value = _clipToModify.ClipLouthID.Value;
                    }
                    if (!_clipToModify.ClipMaterialID.IsNull)
                    {
                        _BdAssetItem.ClipMaterialID.Value = _clipToModify.ClipMaterialID.Value;
                    }
                    if (!_clipToModify.LsmID.IsNull)
                    {
                        _BdAssetItem.LsmID.Value = _clipToModify.LsmID.Value;
                    }
                    if (!_clipToModify.Camera.IsNull)
                    {
                        _BdAssetItem.Camera.Value = _clipToModify.Camera.Value;
                    }
                    if (!_clipToModify.LsmSerialNum.IsNull)
                    {
                        _BdAssetItem.LsmSerialNum.Value = _clipToModify.LsmSerialNum.Value;
                    }
                }
                if (!_clipToModify.IPClipName.IsNull)
                {
                    _BdAssetItem.Name.Value = _clipToModify.IPClipName.Value;
                }

                // IsTrain is cleared on every update, whatever the clip carries.
                _BdAssetItem.IsTrain.Value = false;
                // The time base is chosen from the clip's PrimaryType, not from the stored Asset.
                // PhysicalTrack makes the TOD values authoritative and derives the user values
                // from them.
                if (_clipToModify.PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.PhysicalTrack)
                {
                    // LimitIn is assigned before LimitOut, TCIn and TCOut, so their offsets are
                    // measured from the new in point. Moving this block would compute the offsets
                    // from the stale value.
                    if (!_clipToModify.LimitIn.IsNull)
                    {
                        _BdAssetItem.AssetItemTodLimitIn.Value = _clipToModify.LimitIn.Value;
                        // ProtectIn comes from the caller's item, not the clip. Every Protect and
                        // Borne value derived below is measured from this same ProtectIn.
                        _BdAssetItem.ProtectIn.Value = _IPCMAssetItem.ProtectIn.Value;
                    }
                    if (!_clipToModify.LimitOut.IsNull)
                    {
                        _BdAssetItem.AssetItemTodLimitOut.Value = _clipToModify.LimitOut.Value;
                        // Durations are carried across time bases by offset. Example: TOD LimitIn
                        // 1000 and LimitOut 1500 give _TCDiff 500, so UserLimitOut becomes
                        // UserLimitIn + 500 and ProtectOut becomes ProtectIn + 500.
                        long _TCDiff = _BdAssetItem.AssetItemTodLimitOut.Value - _BdAssetItem.AssetItemTodLimitIn.Value;
                        _BdAssetItem.AssetItemUserLimitOut.Value = _BdAssetItem.AssetItemUserLimitIn.Value + _TCDiff;
                        // The uint cast wraps if ProtectIn + _TCDiff is negative, so an out point
                        // before the in point gives a very large value rather than an error.
                        _BdAssetItem.ProtectOut.Value = (uint)(_IPCMAssetItem.ProtectIn.Value + _TCDiff);
                    }
                    if (!_clipToModify.TCIn.IsNull)
                    {
                        _BdAssetItem.AssetItemTodTCIn.Value = _clipToModify.TCIn.Value;
                        // TC points are stored as an offset from LimitIn, so the same offset is
                        // applied to the user base and to ProtectIn. Example: TODTCIn 1200 with
                        // TODLimitIn 1000 gives a BorneIn of ProtectIn + 200.
                        long _TCDiff = _BdAssetItem.AssetItemTodTCIn.Value - _BdAssetItem.AssetItemTodLimitIn.Value;
                        _BdAssetItem.AssetItemUserTCIn.Value = _BdAssetItem.AssetItemUserLimitIn.Value + _TCDiff;
                        _BdAssetItem.BorneIn.Value = (uint)(_IPCMAssetItem.ProtectIn.Value + _TCDiff);
                    }
                    if (!_clipToModify.TCOut.IsNull)
                    {
                        _BdAssetItem.AssetItemTodTCOut.Value = _clipToModify.TCOut.Value;
                        // TCOut is measured from LimitIn, not from TCIn. Example: TODTCOut 1800
                        // with TODLimitIn 1000 gives _TCDiff 800, so UserTCOut becomes UserLimitIn
                        // + 800 and BorneOut becomes ProtectIn + 800.
                        long _TCDiff = _BdAssetItem.AssetItemTodTCOut.Value - _BdAssetItem.AssetItemTodLimitIn.Value;
                        _BdAssetItem.AssetItemUserTCOut.Value = _BdAssetItem.AssetItemUserLimitIn.Value + _TCDiff;
                        _BdAssetItem.BorneOut.Value = (uint)(_IPCMAssetItem.ProtectIn.Value + _TCDiff);
                    }
                }
                else
                {
                    if (!_clipToModify.LimitIn.IsNull)
                    {
                        // Here the clip's LimitIn goes to the user base and the TOD in point keeps
                        // its loaded value, so every TOD value derived below is an offset from the
                        // stored TOD LimitIn.
                        _BdAssetItem.AssetItemUserLimitIn.Value = _clipToModify.LimitIn.Value;
                        _BdAssetItem.ProtectIn.Value = _IPCMAssetItem.ProtectIn.Value;
                    }
                    if (!_clipToModify.LimitOut.IsNull)
                    {
                        _BdAssetItem.AssetItemUserLimitOut.Value = _clipToModify.LimitOut.Value;
                        // This is the same offset rule as the PhysicalTrack branch, but the user
                        // time base is authoritative here and the TOD values are derived from it.
                        long _TCDiff = _BdAssetItem.AssetItemUserLimitOut.Value - _BdAssetItem.AssetItemUserLimitIn.Value;
                        _BdAssetItem.AssetItemTodLimitOut.Value = _BdAssetItem.AssetItemTodLimitIn.Value + _TCDiff;
                        _BdAssetItem.ProtectOut.Value = (uint)(_IPCMAssetItem.ProtectIn.Value + _TCDiff);
                    }
                    if (!_clipToModify.TCIn.IsNull)
                    {
                        _BdAssetItem.AssetItemUserTCIn.Value = _clipToModify.TCIn.Value;
                        long _TCDiff = _BdAssetItem.AssetItemUserTCIn.Value - _BdAssetItem.AssetItemUserLimitIn.Value;
                        // Example: UserTCIn 300 with UserLimitIn 100 gives _TCDiff 200, so TodTCIn
                        // becomes TodLimitIn + 200 and BorneIn becomes ProtectIn + 200.
                        _BdAssetItem.AssetItemTodTCIn.Value = _BdAssetItem.AssetItemTodLimitIn.Value + _TCDiff;
                        _BdAssetItem.BorneIn.Value = (uint)(_IPCMAssetItem.ProtectIn.Value + _TCDiff);
                    }
                    if (!_clipToModify.TCOut.IsNull)
                    {
                        _BdAssetItem.AssetItemUserTCOut.Value = _clipToModify.TCOut.Value;
                        long _TCDiff = _BdAssetItem.AssetItemUserTCOut.Value - _BdAssetItem.AssetItemUserLimitIn.Value;
                        // BorneOut is derived the same way as BorneIn, so both bounds share
                        // ProtectIn as their origin.
                        _BdAssetItem.AssetItemTodTCOut.Value = _BdAssetItem.AssetItemTodLimitIn.Value + _TCDiff;
                        _BdAssetItem.BorneOut.Value = (uint)(_IPCMAssetItem.ProtectIn.Value + _TCDiff);
                    }
                }
                // Only a true result from this save leads on to the playlist, user, virtual LSM
                // and broadcast steps.
                if (_BdAssetItem.SaveIntoDB(_Db, true))
                {
                    bool _InBorneHasChanged = false;
                    // _IPCMAssetItem still holds the bounds from before this save, so comparing it
                    // with the saved values shows whether they moved. Example: BorneIn 200 before
                    // and 250 now sets the flag.
                    if (_IPCMAssetItem.BorneIn.Value != _BdAssetItem.BorneIn.Value ||
                    _IPCMAssetItem.BorneOut.Value != _BdAssetItem.BorneOut.Value)
                    {
                        _InBorneHasChanged = true;
                    }
                    // Playlist references are updated only when VarID changed or the Borne bounds
                    // moved. The comparison uses the values as they were before this save.
                    if (_clipToModify.VarID.WasChanged || _InBorneHasChanged)
                    {
                        int _UpdateError2 = 0;
                        CIPRemoteConstants.AssociationClipElemType _Type = CIPRemoteConstants.AssociationClipElemType.Studio;
                        // The configured database parameter decides the association mode. The
                        // Studio initializer is overwritten at once.
                        _Type = (CIPRemoteConstants.AssociationClipElemType)CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.AssociationClipElemType;
                        // Update Playlist
                        if (_Type == CIPRemoteConstants.AssociationClipElemType.Studio)
                        {
                            string _SqlPlaylist = "Update IdentifiantPlaylistElem set VarID = @1 where AssetGuid = @2";
                            // Rows are matched by the clip's AssetGuid, so every identifier row
                            // for this asset receives the new VarID.
                            _Db.Update(out _UpdateError2, _SqlPlaylist, _clipToModify.VarID.Value, _clipToModify.AssetGuid.Value);
                            // PlaylistElem is updated only if some identifier rows matched.
                            if (_UpdateError2 > 0)
                            {
                                _UpdateError2 = 0;
                                _SqlPlaylist = "Update PlaylistElem set VarID = @1 where ID in(select PlaylistElemID from IdentifiantPlaylistElem where AssetGuid = @2)";
                                _Db.Update(out _UpdateError2, _SqlPlaylist, _clipToModify.VarID.Value, _clipToModify.AssetGuid.Value);
                            }
                        }
                        else
                        {
                            // In the non-Studio mode, elements still bound by reference are
                            // switched to synchronisation points, and then their identifiers are
                            // detached from the asset by blanking AssetGuid and ClipLouthID.
                            string _SqlPlaylist = "Update PlaylistElem set BoundariesMode = @1 where ID in(select PlaylistElemID from IdentifiantPlaylistElem where AssetGuid=@2) AND BoundariesMode = @3";
                            _Db.Update(out _UpdateError2, _SqlPlaylist, (byte)RenlaNix.CIPRemoteConstants.PlaylistElementBoundariesMode.SyncroPoints, _clipToModify.AssetGuid.Value, (byte)RenlaNix.CIPRemoteConstants.PlaylistElementBoundariesMode.Reference);
                            // This statement must follow the BoundariesMode update, because that
                            // update's subquery finds elements by the AssetGuid that this
                            // statement clears.
                            _SqlPlaylist = "Update IdentifiantPlaylistElem set AssetGuid = @1, ClipLouthID = @2 where AssetGuid = @3";
                            _Db.Update(out _UpdateError2, _SqlPlaylist, System.Guid.Empty, string.Empty, _clipToModify.AssetGuid.Value);
                        }
                        // The starting value is replaced through the out parameter of the call
                        // below.
                        uint _RoutageUserID = 0xFFFFFFFF;
                        // The `>= 0` check is always true for a uint. Only the return value of the
                        // call gates the re-evaluation.
                        if (PlaylistControler.CPlaylistControler.GetNumRoutageSynchroDBMaster(out _RoutageUserID, m_Connection.pAVSP.MyMachineID) && _RoutageUserID >= 0)
                        {
                            uint _Updated = 0;
                            // The item ID and the bounds-moved flag are passed to the playlist
                            // command. The _Updated result it returns is not used by this method.
                            m_Connection.pAVSP.IpClientVirtuelPlaylistElemCommand.checkForTheBestByClipID(_RoutageUserID, (byte)4, _BdAssetItem.ID.Value, -1, _InBorneHasChanged, out _Updated);
                        }
                    }
                    if (_UserID > 0)
                    {
                        // Only positive user IDs are stored on the item, while the history step
                        // above takes any ID other than -1, so 0 is used for history but not
                        // stored.
                        IpdDataObject.AssetItem.SetUserValue(_Db, _UserID, _BdAssetItem.ID.Value);
                    }
                    bool _VirtualLsmHasBeenUpdated;
                    // _CorrespondingAssetID is here either the caller's value or the one looked up
                    // in the else branch, so this step runs for both entry paths.
                    Asset.UpdateVirtualLsmIDFromAsset(_CorrespondingAssetID, out _VirtualLsmHasBeenUpdated);
                    _Update = true;
                    // Clients are notified only for online items.
                    if (_IPCMAssetItem.Online.Value == CIPRemoteConstants.OnlineStatus.Online)
                    {
                        m_Connection.pAVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(_BdAssetItem.ID.Value, new IpNumOpDB(), new IDLSMEx(), _CorrespondingAssetID);
                    }
                }
                else
                {
                    // The error status goes on the item's ID. _Update may still be true from an
                    // earlier successful Asset save.
                    SetAssetItemToErrorStatus(_BdAssetItem.ID.Value, 1);
                }
                // History is written once at the end, even if saving the AssetItem failed.
                if (_HistoryItems != null && _HistoryItems.Count > 0)
                {
                    MediaItemHistory.AddOperation(_HistoryItems, false);
                }

            }
            catch (Exception e)
            {
                // Any exception from either phase lands here. Database writes made before it are
                // not undone by this method, and the success or failure event is still raised in
                // the finally block.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup runs before the event is raised, and each part has its own try, so a
                // failing dispose cannot suppress the notification.
                try
                {
                    // The reader is normally null by now. This close covers an exception thrown
                    // while it was still open.
                    if (_SqlReader != null)
                    {
                        _SqlReader.Close();
                        _SqlReader = null;
                    }
                    if (_Db != null)
                    {
                        _Db.Destroy();
                        _Db = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
                try
                {
                    // Without an event sender, the return value is the only way the method reports
                    // its outcome.
                    if (_APIEventSender != null)
                    {
                        // The failure event boxes 0 as a ushort, while the success event boxes it
                        // as an int. Handlers that unbox must use the matching type.
                        if(_Update)
                        {
                            if (_APIEventSender.AssetUpdateStatusChangeCompleted != null)
                            {
                                // Both events pass this object as the sender, not _APIEventSender,
                                // and carry the AssetItem ID as the second element of the data
                                // array.
                                _APIEventSender.AssetUpdateStatusChangeCompleted(this,
                                    new RenlaNix.CEventData(0,
                                                            new object[2] { 0,
                                            _IPCMAssetItem.ID.Value })
                                        );
                            }
                        }
                        else
                        {
                            if (_APIEventSender.AssetUpdateStatusChangedFaild != null)
                            {
                                _APIEventSender.AssetUpdateStatusChangedFaild(this,
                                    new RenlaNix.CEventData(0,
                                                            new object[2] { (ushort)0,
                                        _IPCMAssetItem.ID.Value })
                                        );
                            }
                        }
                    }
                }
                catch(Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return _Update;
        }
    }
}
