using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using IpdDataObject;

namespace VirtuelPlaylistElemManager
{
    public partial class VirtuelPlaylistElemManager
    {
        /// <summary>
        /// Looks, from the last identifier of the element to the first, for an online XT asset item
        /// of the same asset (Guid) and the same clip ID, within the online storages of the group.
        /// The first row (lowest Mode, then highest ID) wins, as in the offline search.
        /// </summary>
        private static void SearchOnAssetItemGuid(PlaylistElem _elem, int _PlaylistSN, Storage _localXT, string _stringSearch, CIpRemoteDb.CIpRemoteDb _IpRemoteDb,
            ref int _newAssetItemID, ref CIPRemoteConstants.TC_PRIMARY _primaryType, ref bool _found, ref bool _tagCpy, string _XTListOnlineString, ref bool _offline)
        {
            if (_XTListOnlineString == "")
                return;
            for (int i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0 && !_found; i--)
            {
                if (_elem.IdentifiantPlaylistElems[i].AssetGuid.Value == Guid.Empty)
                    continue;
                string requete = "Select AssetItem.ID, AssetItem.ClipLouthID, Asset.PrimaryType from Asset, AssetItem where Asset.Guid = @1 and AssetItem.AssetID = Asset.ID and AssetItem.LsmSerialNum IN( "
                    + _XTListOnlineString + ") and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4" + _stringSearch + " order by AssetItem.Mode asc, AssetItem.ID desc";
                SearchOnAssetItem(_elem.IdentifiantPlaylistElems[i], false, requete, _elem.IdentifiantPlaylistElems[i].AssetGuid.Value, _IpRemoteDb, ref _newAssetItemID, ref _primaryType, ref _found, ref _tagCpy, "guid");
            }
        }

        /// <summary>
        /// The same search by VarID; a blank clip ID in the identifier accepts any clip. Every VarID
        /// searched is gathered in _VarIDGroup.
        /// </summary>
        private static void SearchOnAssetItemVarID(PlaylistElem _elem, int _PlaylistSN, Storage _localXT, string _stringSearch, CIpRemoteDb.CIpRemoteDb _IpRemoteDb,
            ref int _newAssetItemID, ref CIPRemoteConstants.TC_PRIMARY _primaryType, ref bool _found, ref bool _tagCpy, string _XTListOnlineString, ref bool _offline, ref List<string> _VarIDGroup)
        {
            for (int i = _elem.IdentifiantPlaylistElems.Count - 1; i >= 0 && !_found; i--)
            {
                string varID = _elem.IdentifiantPlaylistElems[i].VarID.Value == null ? "" : _elem.IdentifiantPlaylistElems[i].VarID.Value.Trim();
                if (varID == "")
                    continue;
                if (!_VarIDGroup.Contains(varID))
                    _VarIDGroup.Add(varID);
                if (_XTListOnlineString == "")
                    continue;
                string requete = "Select AssetItem.ID, AssetItem.ClipLouthID, Asset.PrimaryType from AssetItem, Asset where AssetItem.AssetID = Asset.ID and AssetItem.VarID = @1 and AssetItem.LsmSerialNum IN( "
                    + _XTListOnlineString + ") and AssetItem.Status < @2 and AssetItem.Type = @3 and AssetItem.Online = @4" + _stringSearch + " order by AssetItem.Mode asc, AssetItem.ID desc";
                SearchOnAssetItem(_elem.IdentifiantPlaylistElems[i], true, requete, varID, _IpRemoteDb, ref _newAssetItemID, ref _primaryType, ref _found, ref _tagCpy, "VarID");
            }
        }

        private static void SearchOnAssetItem(IdentifiantPlaylistElem _identifiant, bool _acceptBlankClipID, string _requete, object _key, CIpRemoteDb.CIpRemoteDb _IpRemoteDb,
            ref int _newAssetItemID, ref CIPRemoteConstants.TC_PRIMARY _primaryType, ref bool _found, ref bool _tagCpy, string _by)
        {
            SqlDataReader dr = null;
            try
            {
                if (_IpRemoteDb.Select(ref dr, _requete, new Object[] { _key, (byte)CIPRemoteConstants.Mode.mdNotValideTarget, XT_ASSET_ITEM_TYPE, (byte)CIPRemoteConstants.SQLStatus.statusOn }) == TorvoLinReturnCode.General.Default.OK
                    && dr.Read()
                    && ((_acceptBlankClipID && _identifiant.ClipLouthID.Value.Trim() == "") || dr.GetString(1) == _identifiant.ClipLouthID.Value))
                {
                    _newAssetItemID = dr.GetInt32(0);
                    _primaryType = (CIPRemoteConstants.TC_PRIMARY)dr.GetByte(2);
                    _found = true;
                    // the tags of the virtual element go with it onto the clip found
                    _tagCpy = true;
                    AddNewOp(DateTime.Now.ToString() + " Check for the best: Online Elem Found by " + _by + " on network XT and ID clip = " + _newAssetItemID);
                }
            }
            finally
            {
                if (dr != null) { dr.Close(); dr = null; }
            }
        }

        /// <summary>
        /// Whether the asset item is gone (no row, or its status DELETED), with its status, VarID
        /// and reference time: its TOD in limit (user in limit when it has none) and that time in fields.
        /// </summary>
        private static bool IsAssetItemDeleted(int _AssetItemID, out TimeCode _RefTime, out int _RefField, out CIPRemoteConstants.SQLStatus _Status, out string _VarID)
        {
            AssetItem item = new AssetItem();
            item.ID.Value = _AssetItemID;
            bool loaded = item.LoadFromDB(false);
            _Status = loaded ? item.Status.Value : CIPRemoteConstants.SQLStatus.DELETED;
            _VarID = loaded && !item.VarID.IsNull && item.VarID.Value != null ? item.VarID.Value : "";
            _RefTime = !loaded ? new TimeCode() : (!item.AssetItemTodLimitIn.IsNull ? item.AssetItemTodLimitIn.Value : item.AssetItemUserLimitIn.Value) ?? new TimeCode();
            _RefField = (int)_RefTime.ToIRQ();
            return !loaded || _Status == CIPRemoteConstants.SQLStatus.DELETED;
        }
    }
}
