/*
 * Builds or refreshes an XML element that describes a clip. It fills the element from the passed
 * asset and asset item and from several database lookups: identifiers, gang and fill-and-key data,
 * owner, category, published groups, bins, logs, tape ID, keywords, profile fields and timecode
 * dates. Two short overloads forward to the full method with default flags. When a parent element
 * already holds a matching section, that section is reused and the update flags decide which
 * children are rewritten; otherwise a new element is built and every field is written. One
 * database helper and one reader are shared by all queries in turn, and each reader is closed
 * before the next select. A public helper returns the single asset item of an asset that matches a
 * fixed filter.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Xml;
using RenlaNix;
using static RenlaNix.CUtilities;
using IpdDataObject;
using CIpRemoteDb;
using CIpDbParamManager;

namespace ThirdPartyMetadataManager
{
    public partial class ThirdPartyMetadataManager : IDisposable
    {
        #region Private Methods

        /// <summary>
        /// Shortest overload: turns on all three update flags, exports the real identifiers (no
        /// replacement asset GUID) and passes no metadata context, so logs are never filtered by
        /// timecode.
        /// </summary>
        private XmlElement ExportOtherClip_Infos(Asset _asset, MediaItem _mediaItem, AssetItem _assetItem, XmlDocument _xmlDoc, string _prefix, string _namespaceURI, XmlElement _parentElemToMergeWith, out bool _mergedSection, ExportMode _ExportMode)
        {
            return this.ExportOtherClip_Infos(_asset, _mediaItem, _assetItem, _xmlDoc, _prefix, _namespaceURI, _parentElemToMergeWith, true, true, true, true, Guid.Empty, out _mergedSection, _ExportMode, null);
        }

        /// <summary>
        /// Keeps the caller's update flags and context but always exports the real identifiers,
        /// with no replacement asset GUID.
        /// </summary>
        private XmlElement ExportOtherClip_Infos(Asset _asset, MediaItem _mediaItem, AssetItem _assetItem, XmlDocument _xmlDoc, string _prefix, string _namespaceURI, XmlElement _parentElemToMergeWith, bool _updateIDs, bool _updateTCs, bool _updateMetadata, out bool _mergedSection, ExportMode _ExportMode, MetadataContext _MetadataContext)
        {
            return this.ExportOtherClip_Infos(_asset, _mediaItem, _assetItem, _xmlDoc, _prefix, _namespaceURI, _parentElemToMergeWith, _updateIDs, _updateTCs, _updateMetadata, true, Guid.Empty, out _mergedSection, _ExportMode, _MetadataContext);
        }

        /// <summary>
        /// Returns the section element, or null if any step throws. _mergedSection is set to true
        /// when an existing section under _parentElemToMergeWith is reused. In that case
        /// _updateIDs, _updateTCs and _updateMetadata choose which groups of children are
        /// rewritten. _exportUmidInfo false swaps the real GUIDs for random ones. A non-empty
        /// _newAssetGuid replaces the asset GUID.
        /// </summary>
        private XmlElement ExportOtherClip_Infos(Asset _asset, MediaItem _mediaItem, AssetItem _assetItem, XmlDocument _xmlDoc, string _prefix, string _namespaceURI, XmlElement _parentElemToMergeWith, bool _updateIDs, bool _updateTCs, bool _updateMetadata, bool _exportUmidInfo, Guid _newAssetGuid, out bool _mergedSection, ExportMode _ExportMode, MetadataContext _MetadataContext)
        {
            XmlElement elem = null;
            _mergedSection = false;

            XmlElement tmpElem;
            string szSelectCommand;
            CIpRemoteDb.CIpRemoteDb dbTools = null;
            SqlDataReader dbReader = null;
            bool elemAlreadyExists;
            int logsheetID = 0;
            Logsheet logsheet = null;
            MetadataII.MetadataController m = null;

            try
            {
                // Created for this call only and destroyed in the finally block; every query below
                // goes through it.
                dbTools = new CIpRemoteDb.CIpRemoteDb("ExportOtherClip_Infos", m_LogType);

                if (_parentElemToMergeWith != null)
                {
                    // The first section name is searched first and the second is the fallback, so
                    // a parent that holds both names reuses the first.
                    elem = RenlaNix.XmlTools.SelectNode(_parentElemToMergeWith, "IPDirector_Clip_Infos");
                    if (elem == null)
                        elem = RenlaNix.XmlTools.SelectNode(_parentElemToMergeWith, "Other_Clip_Infos");
                }

                // A newly created section is not attached to any parent here; only children are
                // added to it below.
                if (elem == null)
                {
                    elem = _xmlDoc.CreateElement(_prefix, "Other_Clip_Infos", _namespaceURI);
                }
                else
                    _mergedSection = true;

                #region Asset section

                //---------------------------------------------------------------------
                // Long Clip Name
                //---------------------------------------------------------------------
                if (!_mergedSection || _updateMetadata)
                {
                    tmpElem = null;
                    // The final argument is !_mergedSection. The loops below pass true to add one
                    // child per item, so a fresh section gets a new node while a merged section
                    // can reuse its existing LongClipName.
                    tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "LongClipName", _namespaceURI, !_mergedSection);
                    RenlaNix.XmlTools.SetElementValue(tmpElem, _assetItem.Name.Value.Trim());
                    // When no node is returned, any LongClipName left over from an earlier export
                    // is removed.
                    if (tmpElem == null)
                        RenlaNix.XmlTools.RemoveNode(elem, "LongClipName");
                }


                //---------------------------------------------------------------------
                // Thumbnail path
                //---------------------------------------------------------------------
                if (!_mergedSection)
                {
                    // The thumbnail is written only into a fresh section. A merged section keeps
                    // whatever ThumbnailPath it already has, whatever the update flags say. A null
                    // or empty path removes the node.
                    if (!_asset.ThumbnailTCRefPath.IsNull && _asset.ThumbnailTCRefPath.Value.Length > 0)
                    {
                        tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "ThumbnailPath", _namespaceURI, !_mergedSection);
                        tmpElem.InnerText = _asset.ThumbnailTCRefPath.Value;
                    }
                    else
                        RenlaNix.XmlTools.RemoveNode(elem, "ThumbnailPath");
                }

                // Playlist exports carry no gang or fill-and-key GUID information.
                if (_ExportMode != ExportMode.Playlist)
                {
                    //---------------------------------------------------------------------
                    // Gang GUID
                    //---------------------------------------------------------------------
                    if (!_mergedSection || _updateMetadata)
                    {
                        if (!_asset.GangGuid.IsNull)
                        {
                            tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "GangListGUID", _namespaceURI, !_mergedSection);
                            tmpElem.InnerText = _asset.GangGuid.Value.ToString();
                        }
                        else
                            RenlaNix.XmlTools.RemoveNode(elem, "GangListGUID");
                    }

                    //---------------------------------------------------------------------
                    // Gang position
                    //---------------------------------------------------------------------
                    if (!_mergedSection || _updateMetadata)
                    {
                        if (!_asset.MSListPos.IsNull)
                        {
                            tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "GangListPosition", _namespaceURI, !_mergedSection);
                            tmpElem.InnerText = _asset.MSListPos.Value.ToString();
                        }
                        else
                            RenlaNix.XmlTools.RemoveNode(elem, "GangListPosition");
                    }
                }

                //---------------------------------------------------------------------
                // Asset GUID
                //---------------------------------------------------------------------
                tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "AssetGUID", _namespaceURI, !_mergedSection, out elemAlreadyExists);
                // The asset GUID is rewritten when the section is new, when the node was just
                // added, or when _updateIDs is set. Example: a merged section that already has
                // AssetGUID and has _updateIDs false keeps its old value. With _exportUmidInfo
                // false, a fresh random GUID is written on every call, so the value differs
                // between exports.
                if (!_mergedSection || !elemAlreadyExists || _updateIDs)
                {
                    if (_exportUmidInfo)
                        if (_newAssetGuid == Guid.Empty)
                            tmpElem.InnerText = _asset.Guid.Value.ToString();
                        else
                            tmpElem.InnerText = _newAssetGuid.ToString();
                    else
                        tmpElem.InnerText = Guid.NewGuid().ToString();
                }

                tmpElem = null;

                //---------------------------------------------------------------------
                // AssetItem mode
                //---------------------------------------------------------------------
                tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "AssetItemMode", _namespaceURI, !_mergedSection, out elemAlreadyExists);
                // A Txt mode exports "0"; every other mode exports "1".
                if (!_mergedSection || !elemAlreadyExists || _updateMetadata)
                    tmpElem.InnerText = (_assetItem.Mode.Value == CIPRemoteConstants.Mode.Txt) ? "0" : "1";

                if (tmpElem == null)
                    RenlaNix.XmlTools.RemoveNode(elem, "AssetItemMode");


                //---------------------------------------------------------------------
                // AssetItem GUID
                //---------------------------------------------------------------------
                tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "AssetItemGUID", _namespaceURI, !_mergedSection, out elemAlreadyExists);
                // Unlike the asset GUID, this value ignores _updateIDs. An AssetItemGUID already
                // present in a merged section is never overwritten.
                if (!_mergedSection || !elemAlreadyExists)
                    if (_exportUmidInfo)
                        tmpElem.InnerText = _assetItem.Guid.Value.ToString();
                    else
                        tmpElem.InnerText = Guid.NewGuid().ToString();

                if (_ExportMode != ExportMode.Playlist)
                {
                    //---------------------------------------------------------------------
                    // Fill and key GUID
                    //---------------------------------------------------------------------
                    if (!_mergedSection || _updateMetadata)
                    {
                        // A null GUID and Guid.Empty are both treated as "no fill and key", and
                        // either one removes the node.
                        if (!_asset.FillKeyGuid.IsNull && !_asset.FillKeyGuid.Value.Equals(Guid.Empty))
                        {
                            tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "FillAndKeyGUID", _namespaceURI, !_mergedSection);
                            tmpElem.InnerText = _asset.FillKeyGuid.Value.ToString();
                        }
                        else
                            RenlaNix.XmlTools.RemoveNode(elem, "FillAndKeyGUID");
                    }
                }


                tmpElem = null;

                //---------------------------------------------------------------------
                // Fill and key type
                //---------------------------------------------------------------------
                tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "FillAndKeyType", _namespaceURI, !_mergedSection, out elemAlreadyExists);
                if (!_mergedSection || !elemAlreadyExists || _updateMetadata)
                {
                    // The enum is cast to its integer value and written in decimal, so an
                    // underlying value of 2 becomes "2".
                    RenlaNix.XmlTools.SetElementValue(tmpElem, ((int)_asset.FillAndKeyType.Value).ToString("D"));
                }

                if (tmpElem == null)
                    RenlaNix.XmlTools.RemoveNode(elem, "FillAndKeyType");

                tmpElem = null;

                //---------------------------------------------------------------------
                // Owner
                //---------------------------------------------------------------------
                tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "Owner", _namespaceURI, !_mergedSection, out elemAlreadyExists);
                // Owner follows the same rule as the other fields: written for a new section, a
                // missing node, or when metadata updates are requested.
                if (!_mergedSection || !elemAlreadyExists || _updateMetadata)
                {
                    RenlaNix.XmlTools.SetElementValue(tmpElem, _assetItem.Owner.Value);
                }

                if (tmpElem == null)
                    RenlaNix.XmlTools.RemoveNode(elem, "Owner");


                //---------------------------------------------------------------------
                // Category name
                //---------------------------------------------------------------------
                if (!_mergedSection || _updateMetadata)
                {
                    // Only a positive category ID is looked up. If the category fails to load, any
                    // existing Category node is left untouched rather than removed.
                    if (!_asset.Category.IsNull && _asset.Category.Value > 0)
                    {
                        Category category = new Category();
                        category.ID.Value = _asset.Category.Value;

                        if (category.LoadFromDB(dbTools, false))
                        {
                            tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "Category", _namespaceURI, !_mergedSection);
                            RenlaNix.XmlTools.SetElementValue(tmpElem, category.Name.Value);
                        }
                    }
                    else
                        RenlaNix.XmlTools.RemoveNode(elem, "Category");
                }


                //---------------------------------------------------------------------
                // Published groups
                //---------------------------------------------------------------------
                if (!_mergedSection || _updateMetadata)
                {
                    // Lists the names of users and groups that have non-owner access (IsProprio=0)
                    // to this asset item.
                    szSelectCommand = "SELECT Name FROM Users WHERE EXISTS " +
                                            "(SELECT UserID FROM AssetItemAccess " +
                                            "WHERE AssetItemID=@1 AND IsProprio=0 AND Users.ID=AssetItemAccess.UserID)";

                    // If the select fails, PublishedGroups is neither rebuilt nor removed. The
                    // reader is closed here only on success; any reader still open is disposed in
                    // the finally block.
                    if (dbTools.Select(ref dbReader, szSelectCommand, _assetItem.ID.Value) == TorvoLinReturnCode.General.Default.OK)
                    {
                        //Checks if there are rows, if there are create the sub node otherwise delete the sub node.
                        if (dbReader.HasRows)
                        {
                            XmlElement publishedGroupsElem = tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "PublishedGroups", _namespaceURI, !_mergedSection, out elemAlreadyExists);
                            if (elemAlreadyExists)
                            {
                                // Clearing the old children stops groups from an earlier export
                                // from piling up next to the new rows.
                                RenlaNix.XmlTools.RemoveAllChildNodes(publishedGroupsElem);
                            }
                            while (dbReader.Read())
                            {
                                if (!dbReader.IsDBNull(0))
                                {
                                    // Passing true adds one Group element per row; rows with a
                                    // null name are skipped.
                                    tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, publishedGroupsElem, _prefix, "Group", _namespaceURI, true);
                                    RenlaNix.XmlTools.SetElementValue(tmpElem, dbReader.GetString(0).Trim());
                                }
                            }
                        }
                        else
                            RenlaNix.XmlTools.RemoveNode(elem, "PublishedGroups");

                        dbReader.Close();
                        dbReader = null;
                    }
                }

                //---------------------------------------------------------------------
                // Bins
                //---------------------------------------------------------------------
                if (!_mergedSection || _updateMetadata)
                {
                    List<int> binList = new List<int>();
                    // Gets the IDs of every bin that holds this asset as an asset-type element.
                    szSelectCommand = "Select BinId from BinElem where ElemID = @1 and ElemType = @2";
                    if (dbTools.Select(ref dbReader, szSelectCommand, _asset.ID.Value, CIPRemoteConstants.BinElemType.Asset) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (dbReader.HasRows)
                        {
                            while (dbReader.Read())
                            {
                                if (!dbReader.IsDBNull(0))
                                {
                                    binList.Add(dbReader.GetInt32(0));
                                }
                            }
                        }
                    }
                    // Closes the reader whether or not the select succeeded, because the same
                    // variable is reused by the per-bin queries below.
                    if (dbReader != null)
                    {
                        dbReader.Close();
                        dbReader = null;
                    }

                    // Bins is always rebuilt from scratch. The old node is dropped, and a new one
                    // is created only if at least one bin ID was read, so an empty list leaves no
                    // Bins element.
                    RenlaNix.XmlTools.RemoveNode(elem, "Bins");
                    if (binList != null && binList.Count > 0)
                    {
                        XmlElement tmpElemBins = tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "Bins", _namespaceURI, true);

                        foreach (int binID in binList)
                        {
                            // The Bin element is added before its details are queried, so a bin
                            // that fails to load still appears as an empty element with no
                            // attributes.
                            tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, tmpElemBins, _prefix, "Bin", _namespaceURI, true);


                            // Names are joined with ";" and the trailing separator is cut off.
                            // Example: rows "News" and "Sport" give "News;Sport;", which becomes
                            // "News;Sport".
                            string publishedGroups = "";
                            //Find the bin's public\private acces
                            szSelectCommand = "SELECT Name FROM Users where EXISTS " +
                                              "(SELECT 1 FROM BinAccess WHERE BinID=@1 AND IsProprio=0 AND Users.ID=BinAccess.UserID)";
                            if (dbTools.Select(ref dbReader, szSelectCommand, binID) == TorvoLinReturnCode.General.Default.OK)
                            {
                                if (dbReader.HasRows)
                                {
                                    while (dbReader.Read())
                                    {
                                        if (!dbReader.IsDBNull(0))
                                        {
                                            publishedGroups += dbReader.GetString(0) + ";";
                                        }
                                    }
                                    if (publishedGroups.Length > 0)
                                        publishedGroups = publishedGroups.Substring(0, (publishedGroups.Length - 1));
                                }
                            }
                            if (dbReader != null)
                            {
                                dbReader.Close();
                                dbReader = null;
                            }


                            // 0 means "no owner found". If several owner rows come back, the loop
                            // keeps the last one read.
                            int ownerUserID = 0;
                            //Get owner of the bin
                            szSelectCommand = "Select UserID from BinAccess where BinID=@1 AND IsProprio=1";
                            if (dbTools.Select(ref dbReader, szSelectCommand, binID) == TorvoLinReturnCode.General.Default.OK)
                            {
                                if (dbReader.HasRows)
                                {
                                    while (dbReader.Read())
                                    {
                                        if (!dbReader.IsDBNull(0))
                                        {
                                            ownerUserID = (dbReader.GetInt32(0));
                                        }
                                    }
                                }
                            }

                            if (dbReader != null)
                            {
                                dbReader.Close();
                                dbReader = null;
                            }

                            Bin bin = new Bin();
                            bin.ID.Value = binID;
                            // GUID, owner and published-group attributes and the bin name are set
                            // only when the bin loads. Each attribute is also skipped when its
                            // value is missing: a null GUID, an owner ID of 0, or an empty group
                            // list.
                            if (bin.LoadFromDB(false))
                            {
                                if (!bin.Guid.IsNull)
                                    tmpElem.SetAttribute("GUID", bin.Guid.Value.ToString());
                                if (ownerUserID != 0)
                                    tmpElem.SetAttribute("Owner", UserManager.CUserManager.UserManager.GetUserName(ownerUserID));
                                if (publishedGroups != String.Empty)
                                    tmpElem.SetAttribute("PublishedGroups", publishedGroups);
                                RenlaNix.XmlTools.SetElementValue(tmpElem, bin.Name.Value);
                            }
                        }
                    }
                }

                if (!_mergedSection || _updateMetadata)
                {
                    // Logs are exported when log export with EDLs is switched on, or in default
                    // export mode whatever that setting is.
                    if (m_ExportLogsWithEDL || _ExportMode == ExportMode.Default)
                    {
                        #region Logs

                        logsheetID = 0;
                        // With the parameter off, an existing Logs node is neither rewritten nor
                        // removed.
                        if (CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.AutoClipToLog) //If not active, logs are not linked to an asset
                        {
                            // Picks up logs linked to the asset directly through LogAsset, plus
                            // every log of a logsheet linked to the asset. Sorting by LogsheetID
                            // keeps each logsheet's logs next to each other, which the export loop
                            // below relies on to load each logsheet only once per run.
                            szSelectCommand = "SELECT * FROM Log WHERE " +
                                              "(EXISTS (SELECT 1 FROM LogAsset WHERE AssetID=@1 AND Log.ID=LogAsset.LogID) )";
                            szSelectCommand = szSelectCommand + " or (LogsheetId in (select Logsheetid FROM lOGSHEETAsset where AssetId = @1))";
                            szSelectCommand = szSelectCommand + " ORDER BY LogsheetID ASC";

                            IpdDataObject.Log v = new IpdDataObject.Log();
                            List<IpdDataObject.Log> logs;
                            // A failed fetch is only logged. Execution then goes on to the filter
                            // with whatever list came back.
                            if (v.SelectFromDB<IpdDataObject.Log>(dbTools, szSelectCommand, new object[] { _assetItem.AssetID.Value }, false, out logs) != TorvoLinReturnCode.General.Default.OK)
                            {
                                Log.CLog.Log.AddError(m_LogType, String.Format("Unable to fetch Logs from AssetID: {0}", _assetItem.AssetID.Value));
                            }

                            //---------------------------------------------------------------------
                            // Filter logs with assetitem TC...
                            //---------------------------------------------------------------------
                            if (logs.Count > 0 && _MetadataContext != null && _MetadataContext.TcIn.Value.TOD.Value != TimeCode.Empty && _MetadataContext.TcIn.Value.USR.Value != TimeCode.Empty)
                            {
                                // The filter runs only when a context is given and both its TOD
                                // and user TcIn are set. A log is kept if either its TOD or its
                                // user timecode falls in [TcIn, TcOut) of either the context's TOD
                                // or its USR range. Example: with a TOD range of 10:00:00:00 to
                                // 10:05:00:00, a log at 10:02:00:00 is kept, but one at exactly
                                // 10:05:00:00 is dropped unless another pair matches, because the
                                // upper bound is exclusive.
                                for (int i = 0; i < logs.Count; i++)
                                {
                                    if (!( (((logs[i].TimeCodeTod.Value >= _MetadataContext.TcIn.Value.TOD.Value) && (logs[i].TimeCodeTod.Value < _MetadataContext.TcOut.Value.TOD.Value)) //Compare With the TOD timecode
                                         || ((logs[i].TimeCodeTod.Value >= _MetadataContext.TcIn.Value.USR.Value) && (logs[i].TimeCodeTod.Value < _MetadataContext.TcOut.Value.USR.Value)) //Compare With the USR timecode...
                                             || ((logs[i].TimeCodeUser.Value >= _MetadataContext.TcIn.Value.TOD.Value) && (logs[i].TimeCodeUser.Value < _MetadataContext.TcOut.Value.TOD.Value)) //Compare With the TOD timecode..
                                             || ((logs[i].TimeCodeUser.Value >= _MetadataContext.TcIn.Value.USR.Value) && (logs[i].TimeCodeUser.Value < _MetadataContext.TcOut.Value.USR.Value))) )) //Compare With the USR timecode
                                    {
                                        // Stepping i back after RemoveAt stops the loop from
                                        // skipping the element that moved into slot i.
                                        logs.RemoveAt(i);
                                        i--;
                                    }
                                }
                            }
                            if (logs.Count > 0)
                            {
                                // An existing Logs node is emptied first, so only the logs that
                                // passed the filter remain.
                                XmlElement elemLogs = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "Logs", _namespaceURI, !_mergedSection, out elemAlreadyExists);
                                if (elemAlreadyExists)
                                {
                                    RenlaNix.XmlTools.RemoveAllChildNodes(elemLogs);
                                }

                                for (int i = 0; i < logs.Count; i++)
                                {
                                    // A new logsheet and metadata controller are loaded only when
                                    // the logsheet ID changes. If the logs were not grouped by
                                    // logsheet, the same logsheet would be reloaded many times.
                                    if (logsheetID != logs[i].LogsheetID)
                                    {
                                        logsheet = new Logsheet();
                                        logsheet.ID.Value = (int)logs[i].LogsheetID;
                                        logsheet.LoadFromDB(true);
                                        m = new MetadataII.MetadataController();
                                        // Loads the logsheet's own profile. Automatic keywords are
                                        // enabled only when a profile was actually found.
                                        m.LoadProfile((int)logsheet.AKProfileID.Value,CIPRemoteConstants.ProfileType.Logsheet);
                                        if (m.CurrentProfile != null)
                                        {
                                            m.CurrentProfile.IsAutomaticKeyword = true;
                                        }
                                        logsheetID = (int)logs[i].LogsheetID;
                                    }

                                    if (logsheet != null && logsheet != null)
                                    {
                                        // The same controller is shared by every log of one
                                        // logsheet. LoadValues replaces its values for this log
                                        // just before ToXmlV2 serialises it, so the order of these
                                        // calls matters.
                                        m.LoadValues(logs[i].ID.Value); //load the values of the log
                                        logs[i].MetadataController = m;
                                        tmpElem = logs[i].ToXmlV2(_xmlDoc, _prefix, _namespaceURI, true, logsheet, true);
                                        if (tmpElem != null)
                                        {
                                            elemLogs.AppendChild(tmpElem);
                                        }
                                    }
                                }

                            }
                            else
                                RenlaNix.XmlTools.RemoveNode(elem, "Logs");
                        }

                        #endregion
                    }
                }

                //---------------------------------------------------------------------
                // Tape ID
                //---------------------------------------------------------------------
                if (!_mergedSection || _updateMetadata)
                {
                    // A null or empty tape ID removes any existing TapeID node.
                    if (!_asset.TapeID.IsNull && _asset.TapeID.Value.Length > 0)
                    {
                        tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "TapeID", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(tmpElem, _asset.TapeID.Value);
                    }
                    else
                        RenlaNix.XmlTools.RemoveNode(elem, "TapeID");
                }


                //---------------------------------------------------------------------
                // Keywords
                //---------------------------------------------------------------------
                if (!_mergedSection || _updateMetadata)
                {
                    // Keyword entries are rebuilt from the asset's current list. Keyword types map
                    // to "Keyword" and Person maps to "Participant"; any other type gets no Type
                    // attribute. An empty or null list removes the whole Keywords node.
                    List<Keyword> kwlist = _asset.GetKeywords();
                    if (kwlist != null && kwlist.Count > 0)
                    {
                        XmlElement kwElem;
                        kwElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "Keywords", _namespaceURI, !_mergedSection, out elemAlreadyExists);
                        if (elemAlreadyExists)
                        {
                            RenlaNix.XmlTools.RemoveAllChildNodes(kwElem);
                        }

                        for(int i=0 ; i < kwlist.Count ;i++)
                        {
                            tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, kwElem, _prefix, "Keyword", _namespaceURI, true);
                            switch (kwlist[i].Type.Value)
                            {
                                case CIPRemoteConstants.KeywordType.Keyword:
                                    tmpElem.SetAttribute("Type", "Keyword");
                                    break;
                                case CIPRemoteConstants.KeywordType.Person:
                                    tmpElem.SetAttribute("Type", "Participant");
                                    break;
                            }

                            RenlaNix.XmlTools.SetElementValue(tmpElem, kwlist[i].Value.Value.Trim());
                        }

                    }
                    else
                        RenlaNix.XmlTools.RemoveNode(elem, "Keywords");

                }

                if (!_mergedSection || _updateMetadata)
                {
                    // The asset profile is exported only when its ID is positive and both the
                    // profile and the asset's values load. If either load fails, the existing
                    // UserFields and Profile nodes stay as they are.
                    if (!_asset.ProfileID.IsNull && _asset.ProfileID.Value > 0)
                    {
                        MetadataII.MetadataController MC = new MetadataII.MetadataController();
                        if (MC.LoadProfile(_asset.ProfileID.Value, CIPRemoteConstants.ProfileType.AssetProfile) && //load the profile
                            MC.LoadValues(_assetItem.AssetID.Value)) //load the values of the Asset
                        {
                            // Each encoder reports whether it reused a node already inside elem.
                            // The returned node is appended only when it is new, which avoids a
                            // duplicate section.
                            XmlNode xmlNode = MC.CurrentProfile.EncodeDataXMLV2(MC, _xmlDoc, _prefix, _namespaceURI, elem, out elemAlreadyExists);
                            if (!elemAlreadyExists)
                                elem.AppendChild(xmlNode);

                            xmlNode = MC.CurrentProfile.EncodeXMLV2(MC, _xmlDoc, elem, _prefix, _namespaceURI, out elemAlreadyExists);
                            if (!elemAlreadyExists)
                                elem.AppendChild(xmlNode);

                        }
                    }
                    else
                    {
                        // An asset without a profile loses any profile data left from an earlier
                        // export.
                        RenlaNix.XmlTools.RemoveNode(elem, "UserFields");
                        RenlaNix.XmlTools.RemoveNode(elem, "Profile");
                    }
                }

                #endregion

                // Timecode dates follow _updateTCs instead of _updateMetadata. A null timecode
                // leaves any existing TCInDate node in place rather than removing it.
                if (!_mergedSection || _updateTCs)
                {
                    if (!_assetItem.AssetItemTodTCIn.IsNull)
                    {
                        tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "TCInDate", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(tmpElem, CUtil.DateTimeToDateString(_assetItem.AssetItemTodTCIn.Value.ToDateTime()).ToString());
                    }
                }

                if (!_mergedSection || _updateTCs)
                {
                    // Same rule as TCInDate: a null TC out keeps whatever TCOutDate the merged
                    // section already has.
                    if (!_assetItem.AssetItemTodTCOut.IsNull)
                    {
                        tmpElem = RenlaNix.XmlTools.CreateOrUseExistingNode(_xmlDoc, elem, _prefix, "TCOutDate", _namespaceURI, !_mergedSection);
                        RenlaNix.XmlTools.SetElementValue(tmpElem, CUtil.DateTimeToDateString(_assetItem.AssetItemTodTCOut.Value.ToDateTime()).ToString());
                    }    
                }
            }
            catch (Exception e)
            {
                // Any failure discards the whole result, even though _mergedSection may already be
                // true and the reused section may already be partly modified.
                elem = null;
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {

                // Cleanup runs in its own try block, so a failure while releasing the reader or
                // the database helper is logged without changing the returned element.
                try
                {
                    if (dbReader != null)
                    {
                        dbReader.Dispose();
                        dbReader = null;
                    }
                    if (dbTools != null)
                    {
                        dbTools.Destroy();
                        dbTools = null;
                    }
                }
                catch (Exception e2)
                {
                    Log.CLog.Log.AddException(m_LogType, e2);
                }
            }
            return elem;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns the asset's item only when exactly one item matches the BothNotCopy filter. Zero
        /// or several matches, a failed lookup or an exception all give null.
        /// </summary>
        public AssetItem GetCorrespondingAssetitemXTHi(int _assetID)
        {
            AssetItem assetitem = null;

            try
            {
                List<AssetItem> correspondingAssetitems;

                //Takes the proxy assetitem for the Xt and the high for the other
                if (Asset.GetAssetItemFromAsset(_assetID, CIPRemoteConstants.AssetItemTypeModeFilter.BothNotCopy, true, out correspondingAssetitems) &&
                     correspondingAssetitems != null &&
                     correspondingAssetitems.Count == 1)
                {
                    assetitem = correspondingAssetitems[0];
                }
            }
            catch (Exception e)
            {
                assetitem = null;
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return assetitem;
        }
        #endregion
    }
}
