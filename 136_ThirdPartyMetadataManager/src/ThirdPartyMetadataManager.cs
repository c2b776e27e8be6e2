/*
 * Builds the version 2.0.0 TORBETOR_Metadatas XML fragment that describes a media item, playlist
 * or timeline for export to another system. Callers use the shared Instance or a new object and
 * call ExportIPDMetadata_V2. The shorter overloads fill in defaults, and the longest one
 * dispatches on the element type to a builder for that kind of element. Each builder loads its
 * element through a data object and opens its own CIpRemoteDb for the access, bin and keyword
 * queries. It reuses one SqlDataReader, closes it between queries and destroys the connection in a
 * finally block. Failures are logged to m_LogType and reported as a false return rather than
 * thrown.
 */
namespace ThirdPartyMetadataManager
{
    using CAVSP;
    using RenlaNix;
    using CIpDbParamManager;
    using CIpRemoteDb;
    using IpdDataObject;
    using CLog = Log.CLog;
    using MetadataII;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Xml;
    using UserManager;

    public partial class ThirdPartyMetadataManager : IDisposable
    {
        /// <summary>
        /// Created at the start of the constructor, so each instance holds its own CAVSP.
        /// </summary>
        private CAVSP m_AVSP;
        private bool m_Disposed;
        /// <summary>
        /// Starts as true. The constructor overwrites it from the ExportLogsWithEDL database
        /// parameter and falls back to true whenever that parameter is empty or not a boolean.
        /// </summary>
        private bool m_ExportLogsWithEDL = true;

        /// <summary>
        /// Reads configuration through a short-lived CIpRemoteDb. Any exception, whether from
        /// opening the connection or from reading the parameter, is logged rather than thrown, so
        /// the object is still built and m_ExportLogsWithEDL keeps whatever value it had reached.
        /// </summary>
        public ThirdPartyMetadataManager()
        {
            CIpRemoteDb db = null;
            SqlDataReader reader = null;
            try
            {
                this.m_AVSP = new CAVSP();
                
                // This connection exists only to read the parameter below and is destroyed in the
                // finally block.
                db = new CIpRemoteDb("ThirdPartyMetadataManager", m_LogType);

                string exportLogsWithEDLStr = "";
                db.GetParameter("ExportLogsWithEDL", out exportLogsWithEDLStr);
                // The reset is needed because bool.TryParse sets its out value to false when
                // parsing fails, so "yes" would otherwise turn the flag off. "False" parses to
                // false and stays false, while "" and "yes" both end at true.
                if (exportLogsWithEDLStr == "" || !bool.TryParse(exportLogsWithEDLStr, out this.m_ExportLogsWithEDL))
                {
                    this.m_ExportLogsWithEDL = true;
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                // Cleanup runs on every path and has its own catch, so a failure while closing
                // cannot escape the constructor.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception cleanupException)
                {
                    CLog.Log.AddException(m_LogType, cleanupException);
                }
            }
        }

        /// <summary>
        /// Runs when the garbage collector finalizes the object and passes false to Dispose, the
        /// value the standard dispose pattern uses for the finalizer path.
        /// </summary>
        ~ThirdPartyMetadataManager()
        {
            this.Dispose(false);
        }



        /// <summary>
        /// Shortest form: passes Guid.Empty as the new asset GUID and turns on both the UmID and
        /// VarID flags.
        /// </summary>
        public bool ExportIPDMetadata_V2(ExchangeObjectType _elemType, int _elementID, XmlDocument _jobDoc, out XmlElement _xmlNode)
        {
            return this.ExportIPDMetadata_V2(_elemType, _elementID, _jobDoc, Guid.Empty, out _xmlNode, true);
        }

        /// <summary>
        /// Same as the shortest form but with a caller-supplied GUID; both flags are still true.
        /// </summary>
        public bool ExportIPDMetadata_V2(ExchangeObjectType _elemType, int _elementID, XmlDocument _jobDoc, Guid _NewAssetGuid, out XmlElement _xmlNode)
        {
            return this.ExportIPDMetadata_V2(_elemType, _elementID, _jobDoc, _NewAssetGuid, out _xmlNode, true);
        }

        /// <summary>
        /// Passes _ExportUmIDInfo twice, so one flag drives both settings: false here means that
        /// neither UmID nor VarID info is requested.
        /// </summary>
        public bool ExportIPDMetadata_V2(ExchangeObjectType _elemType, int _elementID, XmlDocument _jobDoc, Guid _NewAssetGuid, out XmlElement _xmlNode, bool _ExportUmIDInfo)
        {
            return this.ExportIPDMetadata_V2(_elemType, _elementID, _jobDoc, _NewAssetGuid, out _xmlNode, _ExportUmIDInfo, _ExportUmIDInfo);
        }

        /// <summary>
        /// Clears _xmlNode first so it is defined on every path. Media, playlist and timeline each
        /// go to their own builder, whose result is returned directly. Any other ExchangeObjectType
        /// falls out of the switch and yields false, and so does an exception, which is logged
        /// here.
        /// </summary>
        public bool ExportIPDMetadata_V2(ExchangeObjectType _elemType, int _elementID, XmlDocument _jobDoc, Guid _NewAssetGuid, out XmlElement _xmlNode, bool _ExportUmIDInfo, bool _ExportVarIDInfo)
        {
            _xmlNode = null;
            try
            {
                switch (_elemType)
                {
                    case ExchangeObjectType.ExchangeByType_Media:
                        return this.ExportIPDMetadataForAssetItem_V2(_elementID, _jobDoc, _NewAssetGuid, out _xmlNode, _ExportUmIDInfo, _ExportVarIDInfo);

                    case ExchangeObjectType.ExchangeByType_Playlist:
                        return this.ExportIPDMetadataForPlaylist_V2(_elementID, _jobDoc, _NewAssetGuid, out _xmlNode, _ExportUmIDInfo, _ExportVarIDInfo);

                    case ExchangeObjectType.ExchangeByType_Timeline:
                        return this.ExportIPDMetadataForTimeline_V2(_elementID, _jobDoc, _NewAssetGuid, out _xmlNode, _ExportUmIDInfo, _ExportVarIDInfo);
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return false;
        }

        /// <summary>
        /// Builds the metadata tree for one playlist item. _PlaylistID is the PlaylistItem's ID,
        /// not the Playlist's: the item is loaded first, and its PlaylistID then selects the
        /// Playlist. The item supplies name, VarID, owner and access groups, while the playlist
        /// supplies bins, tape, keywords, profile, gang and fill-and-key data. Returns true once
        /// the tree is complete, and false if the item cannot be loaded or a step throws.
        /// </summary>
        private bool ExportIPDMetadataForPlaylist_V2(int _PlaylistID, XmlDocument _xmlDoc, Guid _NewAssetGuid, out XmlElement _xmlNode, bool _ExportUmIDInfo, bool _ExportVarIDInfo)
        {
            bool result = false;
            _xmlNode = null;
            XmlElement clipsInfos;
            XmlElement otherClipInfos;
            XmlElement child;
            CIpRemoteDb db = null;
            SqlDataReader reader = null;
            try
            {
                // One connection serves every query below; the finally block destroys it.
                db = new CIpRemoteDb("ExportIPDMetadataForPlaylist_V2", m_LogType);

                PlaylistItem item = new PlaylistItem();
                item.ID.Value = _PlaylistID;
                // A failed load skips all XML building and returns false, leaving _xmlNode null.
                if (item.LoadFromDB(false))
                {
                    Playlist playlist = new Playlist();
                    playlist.ID.Value = (int)item.PlaylistID;
                    playlist.LoadFromDB(false);
                    // The root is created from _xmlDoc but not inserted into it; the caller
                    // receives it through _xmlNode and places it. Layout: TORBETOR_Metadatas
                    // contains Clips_Infos, which contains Clip, which holds XFile_Clip_Infos and
                    // Other_Clip_Infos.
                    _xmlNode = _xmlDoc.CreateElement("TORBETOR_Metadatas");
                    _xmlNode.SetAttribute("Version", "2.0.0");
                    clipsInfos = _xmlDoc.CreateElement("Clips_Infos");
                    _xmlNode.AppendChild(clipsInfos);
                    XmlElement clip = _xmlDoc.CreateElement("Clip");
                    clipsInfos.AppendChild(clip);
                    XmlElement xfileClipInfos = _xmlDoc.CreateElement("XFile_Clip_Infos");
                    clip.AppendChild(xfileClipInfos);
                    // XT_VarID is written only when the caller asked for VarID info and the
                    // trimmed VarID is non-empty, so a VarID made only of spaces writes nothing.
                    if (_ExportVarIDInfo && (!item.VarID.IsNull && (item.VarID.Value.Trim().Length > 0)))
                    {
                        child = _xmlDoc.CreateElement("XT_VarID");
                        child.InnerText = item.VarID.Value.Trim();
                        xfileClipInfos.AppendChild(child);
                    }
                    if (!item.Name.IsNull && (item.Name.Value.Length > 0))
                    {
                        bool hasError = false;
                        // The name goes through a byte-array round trip sized to ClipNameSize, so
                        // XT_ClipName carries the converter's fixed-size form. TrimEnd with an
                        // empty char array strips trailing whitespace. LongClipName below keeps
                        // the full trimmed name.
                        byte[] bytes = RenlaNix.CConvert.Converter.StringToByteArray(item.Name.Value.Trim(), CIPRemoteConstants.ClipNameSize, out hasError);
                        string clipName = RenlaNix.CConvert.Converter.ByteArrayToString(hasError, bytes).TrimEnd(new char[0]);
                        child = _xmlDoc.CreateElement("XT_ClipName");
                        XmlTools.SetElementValue(child, clipName);
                        xfileClipInfos.AppendChild(child);
                    }
                    otherClipInfos = _xmlDoc.CreateElement("Other_Clip_Infos");
                    clip.AppendChild(otherClipInfos);
                    child = _xmlDoc.CreateElement("LongClipName");
                    XmlTools.SetElementValue(child, item.Name.Value.Trim());
                    otherClipInfos.AppendChild(child);
                    child = _xmlDoc.CreateElement("AssetGUID");
                    // A fresh GUID is made on each call, so exporting the same item twice gives
                    // two different AssetGUID values.
                    XmlTools.SetElementValue(child, Guid.NewGuid().ToString());
                    otherClipInfos.AppendChild(child);
                    child = _xmlDoc.CreateElement("Owner");
                    XmlTools.SetElementValue(child, item.Owner.Value);
                    otherClipInfos.AppendChild(child);
                    // Users with non-owner access (IsProprio=0) to this playlist item become Group
                    // entries; the owner is written separately above.
                    string sqlQuery = "SELECT Name FROM Users WHERE EXISTS (SELECT UserID FROM PlaylistAccess WHERE PlaylistAccess.PlayListItemID=@1 AND PlaylistAccess.IsProprio=0 AND Users.ID=PlaylistAccess.UserID)";
                    if (db.Select(ref reader, sqlQuery, new object[] { item.ID.Value }) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // PublishedGroups is added only when the query returned rows. If every
                        // Name is NULL, the element is still added, but it is empty.
                        if (reader.HasRows)
                        {
                            XmlElement publishedGroups = _xmlDoc.CreateElement("PublishedGroups");
                            while (reader.Read())
                            {
                                if (!reader.IsDBNull(0))
                                {
                                    child = _xmlDoc.CreateElement("Group");
                                    XmlTools.SetElementValue(child, reader.GetString(0).Trim());
                                    publishedGroups.AppendChild(child);
                                }
                            }
                            otherClipInfos.AppendChild(publishedGroups);
                        }
                        // Closed here because the next Select fills the same reader variable
                        // again.
                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }
                    }
                    List<int> binIDs = new List<int>();
                    // Bins are found through BinElem rows of type PlaylistItem. ElemID is resolved
                    // from the PlaylistItem row whose PlaylistId equals the loaded playlist's ID.
                    sqlQuery = "SELECT BinId FROM BinElem WHERE ElemID = (SELECT ID from PlaylistItem where PlaylistId = @1) and ElemType = @2";
                    if ((db.Select(ref reader, sqlQuery, new object[] { playlist.ID.Value, CIPRemoteConstants.BinElemType.BinElemType_PlaylistItem }) == TorvoLinReturnCode.General.Default.OK) && reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                binIDs.Add(reader.GetInt32(0));
                            }
                        }
                    }
                    // Closed outside the if so that a reader returned with no rows is released
                    // too.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if ((binIDs != null) && (binIDs.Count != 0))
                    {
                        XmlElement bins = _xmlDoc.CreateElement("Bins");
                        foreach (int binID in binIDs)
                        {
                            child = _xmlDoc.CreateElement("Bin");
                            // For each bin, the code gathers the non-owner user names joined by
                            // ';', then the owner's ID, then the bin's own GUID and name, and sets
                            // them all on one Bin element.
                            string binGroups = "";
                            sqlQuery = "SELECT Name FROM Users WHERE EXISTS (SELECT 1 FROM BinAccess WHERE BinID=@1 AND IsProprio=0 AND Users.ID=BinAccess.UserID)";
                            if ((db.Select(ref reader, sqlQuery, new object[] { binID }) == TorvoLinReturnCode.General.Default.OK) && reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    if (!reader.IsDBNull(0))
                                    {
                                        binGroups = binGroups + reader.GetString(0) + ";";
                                    }
                                }
                                // Drops the trailing separator: rows "Edit" and "News" give
                                // "Edit;News;", which ends as "Edit;News".
                                if (binGroups.Length > 0)
                                {
                                    binGroups = binGroups.Substring(0, binGroups.Length - 1);
                                }
                            }
                            if (reader != null)
                            {
                                reader.Close();
                                reader = null;
                            }
                            // 0 stands for no owner found. When there are several owner rows, the
                            // last non-null one read wins.
                            int userID = 0;
                            sqlQuery = "Select UserID from BinAccess where BinID = @1 AND IsProprio=1";
                            if ((db.Select(ref reader, sqlQuery, new object[] { binID }) == TorvoLinReturnCode.General.Default.OK) && reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    if (!reader.IsDBNull(0))
                                    {
                                        userID = reader.GetInt32(0);
                                    }
                                }
                            }
                            if (reader != null)
                            {
                                reader.Close();
                                reader = null;
                            }
                            Bin bin = new Bin();
                            bin.ID.Value = binID;
                            bin.LoadFromDB(false);
                            if (!bin.Guid.IsNull)
                            {
                                child.SetAttribute("GUID", bin.Guid.Value.ToString());
                            }
                            // The GUID, Owner and PublishedGroups attributes are each written only
                            // when a value was found, with Owner holding the user name looked up
                            // from the ID. The element text is always the bin name.
                            if (userID != 0)
                            {
                                child.SetAttribute("Owner", CUserManager.UserManager.GetUserName(userID));
                            }
                            if (binGroups != "")
                            {
                                child.SetAttribute("PublishedGroups", binGroups);
                            }
                            XmlTools.SetElementValue(child, bin.Name.Value);
                            bins.AppendChild(child);
                        }
                        // Bins is added only when at least one bin ID was collected.
                        otherClipInfos.AppendChild(bins);
                    }
                    if (!playlist.TapeID.IsNull && (playlist.TapeID.Value.Length > 0))
                    {
                        child = _xmlDoc.CreateElement("TapeID");
                        XmlTools.SetElementValue(child, playlist.TapeID.Value);
                        otherClipInfos.AppendChild(child);
                    }
                    // Keyword errors are caught locally, so a bad slot is logged without
                    // abandoning the rest of the export.
                    try
                    {
                        // Fixed keyword slots are written only when Keyword64 is off. Slot index i
                        // maps to XT_Keyword_(i+1): index 0 gives XT_Keyword_1 and index 4 gives
                        // XT_Keyword_5, while any higher index goes to the default branch. Empty
                        // values are skipped. These elements go under Clips_Infos, beside Clip.
                        if (!CIpDbParamManager.DbParamManager.IpDbParameter.Keyword64)
                        {
                            for (int i = 0; i < playlist.Keywords.Length; i++)
                            {
                                if ((((playlist.Keywords[i] != null) && (playlist.Keywords[i] != null)) && (playlist.Keywords[i].Value != "")) && (playlist.Keywords[i] != null))
                                {
                                    switch (i)
                                    {
                                        case 0:
                                            child = _xmlDoc.CreateElement("XT_Keyword_1");
                                            break;

                                        case 1:
                                            child = _xmlDoc.CreateElement("XT_Keyword_2");
                                            break;

                                        case 2:
                                            child = _xmlDoc.CreateElement("XT_Keyword_3");
                                            break;

                                        case 3:
                                            child = _xmlDoc.CreateElement("XT_Keyword_4");
                                            break;

                                        case 4:
                                            child = _xmlDoc.CreateElement("XT_Keyword_5");
                                            break;

                                        default:
                                            child = _xmlDoc.CreateElement("INVALID KEYWORD");
                                            break;
                                    }
                                    XmlTools.SetElementValue(child, playlist.Keywords[i].Value.ToString().Trim());
                                    clipsInfos.AppendChild(child);
                                }
                            }
                        }
                    }
                    catch (Exception keywordException)
                    {
                        CLog.Log.AddException(m_LogType, keywordException);
                    }
                    // Profile data is added only for a positive ProfileID, and only if both the
                    // profile and this playlist's values load. The data node is appended before
                    // the profile description node, and both are built against the same owner
                    // document so they can be appended here.
                    if (!playlist.ProfileID.IsNull && (playlist.ProfileID.Value > 0))
                    {
                        MetadataController controller = new MetadataController();
                        if (controller.LoadProfile(playlist.ProfileID.Value, CIPRemoteConstants.ProfileType.ProfileType_Playlist) && controller.LoadValues(playlist.ID.Value))
                        {
                            otherClipInfos.AppendChild(controller.CurrentProfile.EncodeDataXMLV2(controller, otherClipInfos.OwnerDocument));
                            otherClipInfos.AppendChild(controller.CurrentProfile.EncodeXMLV2(controller, otherClipInfos.OwnerDocument));
                        }
                    }
                    // Unlike the fixed slots above, the full keyword list is queried whatever
                    // Keyword64 is set to. Column 1 is read as a byte: 1 tags the entry Keyword, 2
                    // tags it Participant, and any other value leaves it with no Type attribute.
                    sqlQuery = "SELECT Value, Type FROM dbo.TorbetorFct_GetAllPlaylistKWs(@1)";
                    if (db.Select(ref reader, sqlQuery, new object[] { playlist.ID.Value }) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (reader.HasRows)
                        {
                            XmlElement keywords = _xmlDoc.CreateElement("Keywords");
                            while (reader.Read())
                            {
                                child = _xmlDoc.CreateElement("Keyword");
                                switch (reader.GetByte(1))
                                {
                                    case 1:
                                        child.SetAttribute("Type", "Keyword");
                                        break;

                                    case 2:
                                        child.SetAttribute("Type", "Participant");
                                        break;
                                }
                                XmlTools.SetElementValue(child, reader.GetString(0).Trim());
                                keywords.AppendChild(child);
                            }
                            otherClipInfos.AppendChild(keywords);
                        }
                        reader.Close();
                        reader = null;
                    }
                    // GangListPosition is written under the same GangGuid condition as
                    // GangListGUID, so both appear together or not at all.
                    if (!playlist.GangGuid.IsNull)
                    {
                        child = _xmlDoc.CreateElement("GangListGUID");
                        XmlTools.SetElementValue(child, playlist.GangGuid.Value.ToString());
                        otherClipInfos.AppendChild(child);
                    }
                    if (!playlist.GangGuid.IsNull)
                    {
                        child = _xmlDoc.CreateElement("GangListPosition");
                        XmlTools.SetElementValue(child, playlist.MSListPos.Value.ToString());
                        otherClipInfos.AppendChild(child);
                    }

                    // A stored Guid.Empty counts as no fill-and-key pairing and writes nothing.
                    if (!playlist.FillKeyGuid.IsNull && !playlist.FillKeyGuid.Value.Equals(Guid.Empty))
                    {
                        child = _xmlDoc.CreateElement("FillAndKeyGUID");
                        XmlTools.SetElementValue(child, playlist.FillKeyGuid.Value.ToString());
                        otherClipInfos.AppendChild(child);
                    }

                    if (!playlist.FillKeyType.IsNull)
                    {
                        child = _xmlDoc.CreateElement("FillAndKeyType");
                        // The "D" format writes FillKeyType as decimal digits.
                        XmlTools.SetElementValue(child, playlist.FillKeyType.Value.ToString("D"));
                        otherClipInfos.AppendChild(child);
                    }

                    // Reached only after every section is built; the finally block still runs
                    // before the method returns.
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                // After a logged exception the method returns result, which is false. _xmlNode may
                // already hold a partly built tree, so callers should go by the return value.
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                // Runs on every exit, including the early returns above. It closes any reader left
                // open and destroys the connection.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception cleanupException)
                {
                    CLog.Log.AddException(m_LogType, cleanupException);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the same TORBETOR_Metadatas layout for a timeline loaded by _tlID, with the
        /// timeline itself supplying every field. It differs from the playlist path in three
        /// places. Bins are looked up by the timeline ID directly, the fixed keyword slots go under
        /// XFile_Clip_Infos, and the keyword list query runs only when Keyword64 is on, so the two
        /// keyword forms never both appear. Returns true when the tree is built, and false if the
        /// timeline cannot be loaded or a step throws.
        /// </summary>
        private bool ExportIPDMetadataForTimeline_V2(int _tlID, XmlDocument _xmlDoc, Guid _NewAssetGuid, out XmlElement _xmlNode, bool _ExportUmIDInfo, bool _ExportVarIDInfo)
        {
            bool result = false;
            _xmlNode = null;
            XmlElement clipsInfos;
            XmlElement otherClipInfos;
            XmlElement child;
            CIpRemoteDb db = null;
            SqlDataReader reader = null;
            try
            {
                db = new CIpRemoteDb("ExportIPDMetadataForPlaylist_V2", m_LogType);

                Timeline timeline = new Timeline();
                timeline.ID.Value = _tlID;
                // A failed load returns false, leaving _xmlNode null.
                if (timeline.LoadFromDB(false))
                {
                    _xmlNode = _xmlDoc.CreateElement("TORBETOR_Metadatas");
                    _xmlNode.SetAttribute("Version", "2.0.0");
                    clipsInfos = _xmlDoc.CreateElement("Clips_Infos");
                    _xmlNode.AppendChild(clipsInfos);
                    XmlElement clip = _xmlDoc.CreateElement("Clip");
                    clipsInfos.AppendChild(clip);
                    XmlElement xfileClipInfos = _xmlDoc.CreateElement("XFile_Clip_Infos");
                    clip.AppendChild(xfileClipInfos);
                    // Same VarID rule as the playlist path: the caller must request it and the
                    // value must be non-empty after trimming.
                    if (_ExportVarIDInfo && (!timeline.VarID.IsNull && (timeline.VarID.Value.Trim().Length > 0)))
                    {
                        child = _xmlDoc.CreateElement("XT_VarID");
                        XmlTools.SetElementValue(child, timeline.VarID.Value.Trim());
                        xfileClipInfos.AppendChild(child);
                    }
                    if (!timeline.Name.IsNull && (timeline.Name.Value.Length > 0))
                    {
                        bool hasError = false;
                        // Same fixed-size name round trip as for playlists; LongClipName keeps the
                        // full trimmed name.
                        byte[] bytes = RenlaNix.CConvert.Converter.StringToByteArray(timeline.Name.Value.Trim(), CIPRemoteConstants.ClipNameSize, out hasError);
                        string clipName = RenlaNix.CConvert.Converter.ByteArrayToString(hasError, bytes).TrimEnd(new char[0]);
                        child = _xmlDoc.CreateElement("XT_ClipName");
                        XmlTools.SetElementValue(child, clipName);
                        xfileClipInfos.AppendChild(child);
                    }
                    otherClipInfos = _xmlDoc.CreateElement("Other_Clip_Infos");
                    clip.AppendChild(otherClipInfos);
                    child = _xmlDoc.CreateElement("LongClipName");
                    XmlTools.SetElementValue(child, timeline.Name.Value.Trim());
                    otherClipInfos.AppendChild(child);
                    child = _xmlDoc.CreateElement("AssetGUID");
                    // A new GUID is made per export, as in the playlist path.
                    XmlTools.SetElementValue(child, Guid.NewGuid().ToString());
                    otherClipInfos.AppendChild(child);
                    child = _xmlDoc.CreateElement("Owner");
                    XmlTools.SetElementValue(child, timeline.Owner.Value);
                    otherClipInfos.AppendChild(child);
                    // Non-owner users of the timeline, taken from TimeLineAccess, become Group
                    // entries.
                    string sqlQuery = "SELECT Name FROM Users WHERE EXISTS (SELECT UserID FROM TimeLineAccess WHERE TimeLineAccess.TimeLineID=@1 AND TimeLineAccess.IsProprio=0 AND Users.ID=TimeLineAccess.UserID)";
                    if (db.Select(ref reader, sqlQuery, new object[] { timeline.ID.Value }) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (reader.HasRows)
                        {
                            XmlElement publishedGroups = _xmlDoc.CreateElement("PublishedGroups");
                            while (reader.Read())
                            {
                                if (!reader.IsDBNull(0))
                                {
                                    child = _xmlDoc.CreateElement("Group");
                                    XmlTools.SetElementValue(child, reader.GetString(0).Trim());
                                    publishedGroups.AppendChild(child);
                                }
                            }
                            otherClipInfos.AppendChild(publishedGroups);
                        }
                        // Closed here because the bin query below reuses the same reader variable.
                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }
                    }

                    List<int> binIDs = new List<int>();
                    // Bin membership is keyed by the timeline's own ID with ElemType Timeline.
                    sqlQuery = "SELECT BinId FROM BinElem WHERE ElemID = @1 and ElemType = @2";
                    if ((db.Select(ref reader, sqlQuery, new object[] { timeline.ID.Value, CIPRemoteConstants.BinElemType.BinElemType_Timeline }) == TorvoLinReturnCode.General.Default.OK) && reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                binIDs.Add(reader.GetInt32(0));
                            }
                        }
                    }
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if ((binIDs != null) && (binIDs.Count != 0))
                    {
                        XmlElement bins = _xmlDoc.CreateElement("Bins");
                        foreach (int binID in binIDs)
                        {
                            child = _xmlDoc.CreateElement("Bin");
                            string binGroups = "";
                            sqlQuery = "SELECT Name FROM Users WHERE EXISTS (SELECT 1 FROM BinAccess WHERE BinID=@1 AND IsProprio=0 AND Users.ID=BinAccess.UserID)";
                            if (((db.Select(ref reader, sqlQuery, new object[] { binID }) == TorvoLinReturnCode.General.Default.OK) && reader.HasRows) && reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    if (!reader.IsDBNull(0))
                                    {
                                        binGroups = binGroups + reader.GetString(0) + ";";
                                    }
                                }
                                // Same join as the playlist path: "Edit;News;" becomes
                                // "Edit;News".
                                if (binGroups.Length > 0)
                                {
                                    binGroups = binGroups.Substring(0, binGroups.Length - 1);
                                }
                            }
                            if (reader != null)
                            {
                                reader.Close();
                                reader = null;
                            }
                            // Zero means no owner row was found; the last non-null owner read is
                            // kept.
                            int userID = 0;
                            sqlQuery = "Select UserID from BinAccess where BinID = @1 AND IsProprio=1";
                            if ((db.Select(ref reader, sqlQuery, new object[] { binID }) == TorvoLinReturnCode.General.Default.OK) && reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    if (!reader.IsDBNull(0))
                                    {
                                        userID = reader.GetInt32(0);
                                    }
                                }
                            }
                            if (reader != null)
                            {
                                reader.Close();
                                reader = null;
                            }
                            Bin bin = new Bin();
                            bin.ID.Value = binID;
                            bin.LoadFromDB(false);
                            if (!bin.Guid.IsNull)
                            {
                                child.SetAttribute("GUID", bin.Guid.Value.ToString());
                            }
                            // As for playlists, the GUID, Owner and PublishedGroups attributes
                            // appear only when found, and the text is the bin name.
                            if (userID != 0)
                            {
                                child.SetAttribute("Owner", CUserManager.UserManager.GetUserName(userID));
                            }
                            if (binGroups != "")
                            {
                                child.SetAttribute("PublishedGroups", binGroups);
                            }
                            XmlTools.SetElementValue(child, bin.Name.Value);
                            bins.AppendChild(child);
                        }
                        otherClipInfos.AppendChild(bins);
                    }
                    // With Keyword64 off, the fixed XT_Keyword_n slots are written under
                    // XFile_Clip_Infos, with index 0 becoming XT_Keyword_1. With Keyword64 on, the
                    // else branch writes the Keywords list instead.
                    if (!CIpDbParamManager.DbParamManager.IpDbParameter.Keyword64)
                    {
                        try
                        {
                            for (int i = 0; i < timeline.Keywords.Length; i++)
                            {
                                if (((timeline.Keywords[i] != null) && (timeline.Keywords[i] != null)) && ((timeline.Keywords[i].Value != "") && (timeline.Keywords[i] != null)))
                                {
                                    switch (i)
                                    {
                                        case 0:
                                            child = _xmlDoc.CreateElement("XT_Keyword_1");
                                            break;

                                        case 1:
                                            child = _xmlDoc.CreateElement("XT_Keyword_2");
                                            break;

                                        case 2:
                                            child = _xmlDoc.CreateElement("XT_Keyword_3");
                                            break;

                                        case 3:
                                            child = _xmlDoc.CreateElement("XT_Keyword_4");
                                            break;

                                        case 4:
                                            child = _xmlDoc.CreateElement("XT_Keyword_5");
                                            break;

                                        default:
                                            child = _xmlDoc.CreateElement("INVALID KEYWORD");
                                            break;
                                    }
                                    XmlTools.SetElementValue(child, timeline.Keywords[i].Value.ToString().Trim());
                                    xfileClipInfos.AppendChild(child);
                                }
                            }
                        }
                        catch (Exception keywordException)
                        {
                            CLog.Log.AddException(m_LogType, keywordException);
                        }
                    }
                    else
                    {
                        // Type byte 1 marks a Keyword and 2 marks a Participant; any other value
                        // gets no Type attribute.
                        sqlQuery = "SELECT Value, Type FROM dbo.TorbetorFct_GetAllTimelineKWs(@1)";
                        if (db.Select(ref reader, sqlQuery, new object[] { timeline.ID.Value }) == TorvoLinReturnCode.General.Default.OK)
                        {
                            if (reader.HasRows)
                            {
                                XmlElement keywords = _xmlDoc.CreateElement("Keywords");
                                while (reader.Read())
                                {
                                    child = _xmlDoc.CreateElement("Keyword");
                                    switch (reader.GetByte(1))
                                    {
                                        case 1:
                                            child.SetAttribute("Type", "Keyword");
                                            break;

                                        case 2:
                                            child.SetAttribute("Type", "Participant");
                                            break;
                                    }
                                    XmlTools.SetElementValue(child, reader.GetString(0).Trim());
                                    keywords.AppendChild(child);
                                }
                                otherClipInfos.AppendChild(keywords);
                            }
                            if (reader != null)
                            {
                                reader.Close();
                                reader = null;
                            }
                        }
                    }
                    // Same profile rule as for playlists, but using the timeline profile type and
                    // the timeline ID for the values.
                    if (!timeline.ProfileID.IsNull && (timeline.ProfileID.Value > 0))
                    {
                        MetadataController controller = new MetadataController();
                        if (controller.LoadProfile(timeline.ProfileID.Value, CIPRemoteConstants.ProfileType.ProfileType_Timeline) && controller.LoadValues(timeline.ID.Value))
                        {
                            otherClipInfos.AppendChild(controller.CurrentProfile.EncodeDataXMLV2(controller, otherClipInfos.OwnerDocument));
                            otherClipInfos.AppendChild(controller.CurrentProfile.EncodeXMLV2(controller, otherClipInfos.OwnerDocument));
                        }
                    }
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                // Logged here; result is still false and _xmlNode may hold a partial tree.
                CLog.Log.AddException(m_LogType, exception);
            }
            finally
            {
                // Always closes the reader and destroys the connection, also after the returns
                // above.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception cleanupException)
                {
                    CLog.Log.AddException(m_LogType, cleanupException);
                }
            }
            return result;
        }

        /// <summary>
        /// Creates one shared instance on first access and returns the cached object afterwards.
        /// The constructor's database read therefore happens at that first access.
        /// </summary>
        public static ThirdPartyMetadataManager Instance
        {
            get
            {
                if (m_ThirdPartyMetadataManager == null)
                {
                    m_ThirdPartyMetadataManager = new ThirdPartyMetadataManager();
                }
                return m_ThirdPartyMetadataManager;
            }
        }
    }
}
