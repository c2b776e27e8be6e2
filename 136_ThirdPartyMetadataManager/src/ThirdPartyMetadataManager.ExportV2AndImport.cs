/*
 * Builds and reads the "TORBETOR_Metadatas" XML that carries one asset item's metadata. The export
 * path loads a Clip by its ID and writes two children under Clips_Infos/Clip: XFile_Clip_Infos
 * holds the clip's own fields, and Other_Clip_Infos holds data gathered through further database
 * queries (published groups, bins, logs, keywords, profile values, category). The import path is a
 * chain of ImportMetadata overloads. Each one fills in defaults for the arguments it lacks, the
 * chain resolves the nearline managing mode from the storage ID, and the last overload dispatches
 * on the Version attribute to ImportMetadata_V2. The Decode and Get helpers wrap static
 * TORVOLINMetadata calls, logging any exception and returning false.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using System.Text;
using CIpRemoteDb;
using RenlaNix;
using System.Xml;
using MetadataII;
using System.Data.SqlClient;
namespace ThirdPartyMetadataManager
{
    public partial class ThirdPartyMetadataManager : IDisposable
    {
        /// <summary>
        /// Builds a "TORBETOR_Metadatas" element (Version 2.0.0) describing one asset item. The
        /// element is not attached to _xmlDoc; the caller must append _xmlNode itself.
        /// </summary>
        private bool ExportIPDMetadataForAssetItem_V2(int _assetItemID, XmlDocument _xmlDoc, Guid _NewAssetGuid, out XmlElement _xmlNode, bool _ExportUmIDInfo, bool _ExportVarIDInfo)
        {
            // Cleared first so that the early returns for a bad database status or a failed clip
            // load leave the out value null. Once the root element exists it is assigned, so after
            // a later exception the caller gets a partly built element while the method returns
            // false.
            _xmlNode = null;

            // Declared outside the try so the finally block can close the reader and destroy the
            // connection on every exit path, including the early returns.
            CIpRemoteDb.CIpRemoteDb remoteDb = null;
            SqlDataReader rd = null;
            // curLogsheet and multipleProfCtr carry over between iterations of the log loop, so
            // logs that share a logsheet reuse one loaded profile.
            Logsheet curLogsheet = null;
            MetadataController multipleProfCtr = null;

            try
            {
                // A connection is opened for each call. If its status is not OK the method returns
                // false, and the finally block still destroys the connection.
                remoteDb = new CIpRemoteDb.CIpRemoteDb("ExportIPDMetadataForAssetItem_V2", m_LogType);
                if (remoteDb.Status != (int)TorvoLinReturnCode.General.Default.OK)
                    return false;

                string myQuery;

                Clip clip = new Clip();
                // The clip is looked up by IPClipID. Later queries use either this ID or
                // clip.AssetID, depending on which table they read.
                clip.IPClipID.Value = _assetItemID;

                if (!clip.LoadFromDBEx(false))
                    return false;

                XmlElement metadataNode = _xmlDoc.CreateElement("TORBETOR_Metadatas");
                metadataNode.SetAttribute("Version", "2.0.0");
                _xmlNode = metadataNode;

                XmlElement clipsInfoNode = _xmlDoc.CreateElement("Clips_Infos");
                metadataNode.AppendChild(clipsInfoNode);
                XmlElement currentClipNode = _xmlDoc.CreateElement("Clip");
                clipsInfoNode.AppendChild(currentClipNode);

                XmlElement ipClipNode = _xmlDoc.CreateElement("XFile_Clip_Infos");
                currentClipNode.AppendChild(ipClipNode);

                // The UmID is written untrimmed, and only when the caller asks for it and
                // ClipLouthID holds at least one character.
                if (_ExportUmIDInfo && !clip.ClipLouthID.IsNull && clip.ClipLouthID.Value.Length > 0)
                {
                    XmlElement umIDNode = _xmlDoc.CreateElement("XT_UmID");
                    RenlaNix.XmlTools.SetElementValue(umIDNode, clip.ClipLouthID.Value);
                    ipClipNode.AppendChild(umIDNode);
                }

                // This one flag covers both XT_VarID and XT_Clip_Material_ID.
                if (_ExportVarIDInfo)
                {
                    // VarID is checked after trimming, so a value made only of spaces writes no
                    // element.
                    if (!clip.VarID.IsNull && clip.VarID.Value.Trim().Length > 0)
                    {
                        XmlElement varIDNode = _xmlDoc.CreateElement("XT_VarID");
                        varIDNode.InnerText = clip.VarID.Value.Trim();
                        ipClipNode.AppendChild(varIDNode);
                    }

                    // The length check runs on the untrimmed material ID but the trimmed value is
                    // written. A value of "   " therefore produces an XT_Clip_Material_ID element
                    // with empty text.
                    if (!clip.ClipMaterialID.IsNull && clip.ClipMaterialID.Value.Length > 0)
                    {
                        XmlElement ClipMaterialIDNode = _xmlDoc.CreateElement("XT_Clip_Material_ID");
                        RenlaNix.XmlTools.SetElementValue(ClipMaterialIDNode, clip.ClipMaterialID.Value.Trim());
                        ipClipNode.AppendChild(ClipMaterialIDNode);
                    }
                }

                // A serial number of 0 is left out.
                if (clip.LsmSerialNum.Value != 0)
                {
                    XmlElement serialNumberNode = _xmlDoc.CreateElement("XT_SerialNumber");
                    RenlaNix.XmlTools.SetElementValue(serialNumberNode, clip.LsmSerialNum.Value.ToString());
                    ipClipNode.AppendChild(serialNumberNode);
                }

                if (!clip.IPClipName.IsNull && clip.IPClipName.Value.Length > 0)
                {
                    bool IsValidASCII;
                    // Convert to ascii format
                    byte[] ipclipAscii = RenlaNix.CConvert.Converter.StringToByteArray(clip.IPClipName.Value.Trim(), RenlaNix.CIPRemoteConstants.ClipNameSize, out IsValidASCII);
                    string asciiIPName = RenlaNix.CConvert.Converter.ByteArrayToString(IsValidASCII, ipclipAscii);
                    // An empty trim-character array makes TrimEnd remove trailing white-space
                    // characters.
                    asciiIPName = asciiIPName.TrimEnd(new char[0]);

                    XmlElement longClipNameNode = _xmlDoc.CreateElement("XT_ClipName");
                    RenlaNix.XmlTools.SetElementValue(longClipNameNode, asciiIPName);
                    ipClipNode.AppendChild(longClipNameNode);
                }

                if (!clip.InterestLevel.IsNull)
                {
                    XmlElement ratingNode = _xmlDoc.CreateElement("XT_Rating");
                    RenlaNix.XmlTools.SetElementValue(ratingNode, clip.InterestLevel.Value.ToString());
                    ipClipNode.AppendChild(ratingNode);
                }

                if (!clip.SourceLouthID.IsNull && clip.SourceLouthID.Value.Length > 0)
                {
                    XmlElement clipIdSrcNode = _xmlDoc.CreateElement("XT_ClipIdSrc");
                    RenlaNix.XmlTools.SetElementValue(clipIdSrcNode, clip.SourceLouthID.Value.ToString().Trim());
                    ipClipNode.AppendChild(clipIdSrcNode);
                }

                // The legacy keyword block has its own try, so a failure there is only logged and
                // the rest of the export goes on.
                try
                {
                    #region XK_Keyword (obsolete)
                    // The per-slot XT_Keyword_n elements are written only when the Keyword64
                    // parameter is off. The Keywords element under Other_Clip_Infos is queried and
                    // written either way.
                    if (!CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.Keyword64)
                    {
                        for (int i = 0; i < clip.Keywords.Length; i++)
                        {
                            // Empty or DB-null slots are skipped. The emptiness test runs before
                            // trimming, so a slot holding only spaces yields an element with empty
                            // text.
                            if (clip.Keywords[i] != null && !clip.Keywords[i].IsNull && clip.Keywords[i].Value != string.Empty)
                            {
                                XmlElement keywordNode;
                                // The array index maps to a one-based element name, for example
                                // index 2 becomes XT_Keyword_3.
                                switch (i)
                                {
                                    case 0:
                                        keywordNode = _xmlDoc.CreateElement("XT_Keyword_1");
                                        break;
                                    case 1:
                                        keywordNode = _xmlDoc.CreateElement("XT_Keyword_2");
                                        break;
                                    case 2:
                                        keywordNode = _xmlDoc.CreateElement("XT_Keyword_3");
                                        break;
                                    case 3:
                                        keywordNode = _xmlDoc.CreateElement("XT_Keyword_4");
                                        break;
                                    case 4:
                                        keywordNode = _xmlDoc.CreateElement("XT_Keyword_5");
                                        break;
                                    default:
                                        keywordNode = _xmlDoc.CreateElement("INVALID KEYWORD");
                                        break;
                                }
                                RenlaNix.XmlTools.SetElementValue(keywordNode, clip.Keywords[i].Value.ToString().Trim());
                                ipClipNode.AppendChild(keywordNode);
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception exc)
                {
                    Log.CLog.Log.AddException(m_LogType, exc);
                }

                if (!clip.FillAndKeyType.IsNull)
                {
                    XmlElement fillAndKeyTypeNode = _xmlDoc.CreateElement("XT_FillAndKey_Type");
                    // The enum is cast to byte and formatted with "D", so its numeric value is
                    // written as plain decimal digits, for example 2 becomes "2". The same value
                    // is written again as FillAndKeyType under Other_Clip_Infos.
                    RenlaNix.XmlTools.SetElementValue(fillAndKeyTypeNode, ((byte)clip.FillAndKeyType.Value).ToString("D"));
                    ipClipNode.AppendChild(fillAndKeyTypeNode);
                }

                // A fill-and-key ID that is null, empty or only spaces writes no element.
                if (!RenlaNix.CUtilities.CUtil.StringIsNullOrEmptyOrSpaces(clip.FillAndKeyLouthID.Value))
                {
                    XmlElement fillAndKeyNode = _xmlDoc.CreateElement("XT_FillAndKey");
                    RenlaNix.XmlTools.SetElementValue(fillAndKeyNode, clip.FillAndKeyLouthID.Value.Trim());
                    ipClipNode.AppendChild(fillAndKeyNode);
                }

                XmlElement otherInfosNode = _xmlDoc.CreateElement("Other_Clip_Infos");
                currentClipNode.AppendChild(otherInfosNode);

                if (!clip.IPClipName.IsNull && clip.IPClipName.Value.Length > 0)
                {
                    XmlElement longClipNameNode = _xmlDoc.CreateElement("LongClipName");
                    RenlaNix.XmlTools.SetElementValue(longClipNameNode, clip.IPClipName.Value.Trim());
                    otherInfosNode.AppendChild(longClipNameNode);
                }

                if (!clip.ThumbnailTCRefPath.IsNull && clip.ThumbnailTCRefPath.Value.Length > 0)
                {
                    XmlElement thumbnailPathNode = _xmlDoc.CreateElement("ThumbnailPath");
                    RenlaNix.XmlTools.SetElementValue(thumbnailPathNode, clip.ThumbnailTCRefPath.Value);
                    otherInfosNode.AppendChild(thumbnailPathNode);
                }

                // GangListGUID and GangListPosition both depend on GangGuid being non-null. The
                // position comes from MSListPos.
                if (!clip.GangGuid.IsNull)
                {
                    XmlElement gangListGUIDNode = _xmlDoc.CreateElement("GangListGUID");
                    RenlaNix.XmlTools.SetElementValue(gangListGUIDNode, clip.GangGuid.Value.ToString());
                    otherInfosNode.AppendChild(gangListGUIDNode);
                }

                if (!clip.GangGuid.IsNull)
                {
                    XmlElement gangListPositionNode = _xmlDoc.CreateElement("GangListPosition");
                    RenlaNix.XmlTools.SetElementValue(gangListPositionNode, clip.MSListPos.Value.ToString());
                    otherInfosNode.AppendChild(gangListPositionNode);
                }

                XmlElement assetGUIDNode = _xmlDoc.CreateElement("AssetGUID");

                // With the UmID flag set, the clip's own AssetGuid is written unless the caller
                // passed a non-empty _NewAssetGuid, which then replaces it. Without the flag, a
                // fresh random GUID is written, so two exports of the same item carry different
                // AssetGUID values.
                if (_ExportUmIDInfo)
                {
                    if (_NewAssetGuid == Guid.Empty)
                        RenlaNix.XmlTools.SetElementValue(assetGUIDNode, clip.AssetGuid.Value.ToString());
                    else
                        RenlaNix.XmlTools.SetElementValue(assetGUIDNode, _NewAssetGuid.ToString());
                }
                else
                    RenlaNix.XmlTools.SetElementValue(assetGUIDNode, Guid.NewGuid().ToString());

                otherInfosNode.AppendChild(assetGUIDNode);

                XmlElement assetModeNode = _xmlDoc.CreateElement("AssetItemMode");
                // A FILE mode is written as "0" and any other mode as "1".
                RenlaNix.XmlTools.SetElementValue(assetModeNode, clip.Mode.Value == CIPRemoteConstants.Mode.FILE ? "0" : "1");
                otherInfosNode.AppendChild(assetModeNode);

                // A GUID that is null or equal to Guid.Empty writes no FillAndKeyGUID element.
                if (!clip.FillAndKeyGuid.IsNull && !clip.FillAndKeyGuid.Value.Equals(Guid.Empty))
                {
                    XmlElement FillAndKeyguidNode = _xmlDoc.CreateElement("FillAndKeyGUID");
                    RenlaNix.XmlTools.SetElementValue(FillAndKeyguidNode, clip.FillAndKeyGuid.Value.ToString());
                    otherInfosNode.AppendChild(FillAndKeyguidNode);
                }

                if (!clip.FillAndKeyType.IsNull)
                {
                    XmlElement FillAndKeyTypeNode = _xmlDoc.CreateElement("FillAndKeyType");
                    RenlaNix.XmlTools.SetElementValue(FillAndKeyTypeNode, ((byte)clip.FillAndKeyType.Value).ToString("D"));
                    otherInfosNode.AppendChild(FillAndKeyTypeNode);
                }

                // Owner is written on every export, even when the clip's owner value is empty.
                XmlElement ownerNode = _xmlDoc.CreateElement("Owner");
                RenlaNix.XmlTools.SetElementValue(ownerNode, clip.Owner.Value);
                otherInfosNode.AppendChild(ownerNode);

                // The query returns the names of users who have non-owner access (IsProprio=0) to
                // this asset item. Rows with a null name are skipped, so rows made only of nulls
                // leave an empty PublishedGroups element.
                myQuery = "SELECT Name FROM Users WHERE EXISTS (SELECT 1 FROM AssetItemAccess WHERE AssetItemID=@1 AND IsProprio=0 AND Users.ID=AssetItemAccess.UserID)";
                if (remoteDb.Select(ref rd, myQuery, new object[1] { clip.IPClipID.Value }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (rd.HasRows)
                    {
                        XmlElement groupsNode = _xmlDoc.CreateElement("PublishedGroups");
                        while (rd.Read())
                        {
                            if (!rd.IsDBNull(0))
                            {
                                XmlElement groupNode = _xmlDoc.CreateElement("Group");
                                RenlaNix.XmlTools.SetElementValue(groupNode, rd.GetString(0).Trim());
                                groupsNode.AppendChild(groupNode);
                            }
                        }
                        otherInfosNode.AppendChild(groupsNode);
                    }
                    // The reader is closed and cleared here because rd is reused by every later
                    // query.
                    rd.Close();
                    rd = null;
                }

                List<int> binsLst = new List<int>();
                // Bins are matched on the asset ID with the ASSET element type, not on the clip
                // ID.
                myQuery = "Select BinId from BinElem where ElemID = @1 and ElemType = @2";

                if (remoteDb.Select(ref rd, myQuery, new object[2] { clip.AssetID.Value, CIPRemoteConstants.BinElemType.ASSET }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (rd.HasRows)
                    {
                        while (rd.Read())
                        {
                            if (!rd.IsDBNull(0))
                            {
                                binsLst.Add(rd.GetInt32(0));
                            }
                        }
                    }
                }
                // This close sits outside the success branch, so the reader is released whether or
                // not the select succeeded, before the per-bin queries reuse rd.
                if (rd != null)
                {
                    rd.Close();
                    rd = null;
                }


                // The Bins element is written only when at least one bin was found.
                if (binsLst != null && binsLst.Count != 0)
                {
                    XmlElement BinsNode = _xmlDoc.CreateElement("Bins");
                    foreach (int idBin in binsLst)
                    {
                        XmlElement BinIdNode = _xmlDoc.CreateElement("Bin");
                        string groups = ""; //Noms des groupes. séparés par un point virgule
                        myQuery = "SELECT Name FROM Users WHERE EXISTS (SELECT 1 FROM BinAccess WHERE BinID=@1 AND IsProprio=0 AND Users.ID=BinAccess.UserID)";
                        // The same non-owner access rule as for the asset item is applied to each
                        // bin, this time through BinAccess.
                        if (remoteDb.Select(ref rd, myQuery, new object[1] { idBin }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            if (rd.HasRows)
                            {
                                while (rd.Read())
                                {
                                    if (!rd.IsDBNull(0))
                                    {
                                        groups += rd.GetString(0) + ";";
                                    }
                                }
                                if (groups.Length > 0)
                                {
                                    // The trailing separator is removed, so names A and B
                                    // collected as "A;B;" become "A;B".
                                    groups = groups.Substring(0, groups.Length - 1);
                                }
                            }
                        }

                        if (rd != null)
                        {
                            rd.Close();
                            rd = null;
                        }

                        // Chercher le propriétaire
                        int userIdOwner = 0;
                        myQuery = "Select UserID from BinAccess where BinID = @1 AND IsProprio=1";
                        // If several owner rows exist, the last non-null UserID read wins. 0 means
                        // no owner was found, and then the Owner attribute is left out.
                        if (remoteDb.Select(ref rd, myQuery, new object[1] { idBin }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            if (rd.HasRows)
                            {
                                while (rd.Read())
                                {
                                    if (!rd.IsDBNull(0))
                                    {
                                        userIdOwner = rd.GetInt32(0);
                                    }
                                }
                            }
                        }


                        if (rd != null)
                        {
                            rd.Close();
                            rd = null;
                        }

                        Bin thisBin = new Bin();
                        thisBin.ID.Value = idBin;
                        // The GUID attribute is written only when the loaded bin has a non-null
                        // Guid. The element text is the bin's Name.
                        thisBin.LoadFromDB(false);
                        if (!thisBin.Guid.IsNull)
                        {
                            BinIdNode.SetAttribute("GUID", thisBin.Guid.Value.ToString());
                        }

                        if (userIdOwner != 0)
                        {
                            BinIdNode.SetAttribute("Owner", UserManager.CUserManager.UserManager.GetUserName(userIdOwner));
                        }

                        if (groups != "")
                        {
                            BinIdNode.SetAttribute("PublishedGroups", groups);
                        }

                        RenlaNix.XmlTools.SetElementValue(BinIdNode, thisBin.Name.Value);
                        BinsNode.AppendChild(BinIdNode);
                    }
                    otherInfosNode.AppendChild(BinsNode);
                }

                #region AutoClipToLog
                int LogsheetIDToWork = 0;
                // Log metadata is exported only when the AutoClipToLog parameter is enabled.
                if (CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.AutoClipToLog)
                {
                    // Sorting by LogsheetID puts all logs of one logsheet next to each other. The
                    // loop below relies on this to load each logsheet and its profile only once
                    // per run of equal IDs.
                    myQuery = "SELECT * FROM Log WHERE EXISTS (SELECT 1 FROM LogAsset WHERE AssetID = @1 AND Log.ID=LogAsset.LogID) ORDER BY LogsheetID ASC";
                    IpdDataObject.Log thisLog = new IpdDataObject.Log();
                    List<IpdDataObject.Log> metaLogsLst;
                    if (thisLog.SelectFromDB<IpdDataObject.Log>(remoteDb, myQuery, new object[] { clip.AssetID.Value }, false, out metaLogsLst) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // A failed fetch is logged and the export continues.
                        Log.CLog.Log.AddError(m_LogType, string.Format("Unable to fetch Logs from AssetID: {0}", clip.AssetID.Value));
                    }

                    if (metaLogsLst.Count > 0)
                    {
                        XmlElement LogsNode = _xmlDoc.CreateElement("Logs");
                        for (int i = 0; i < metaLogsLst.Count; i++)
                        {
                            // LogsheetIDToWork starts at 0, so the first log with a non-zero
                            // LogsheetID always triggers a load. For LogsheetIDs 3, 3, 7 the
                            // logsheet and profile are loaded twice, for 3 and then for 7.
                            if (LogsheetIDToWork != metaLogsLst[i].LogsheetID) // check if it's the first time this logsheet type is using its metadata controller
                            {
                                curLogsheet = new Logsheet();
                                curLogsheet.ID.Value = (int)metaLogsLst[i].LogsheetID;
                                curLogsheet.LoadFromDB(true);

                                multipleProfCtr = new MetadataController();
                                // The automatic-keywords profile is the one named by the
                                // logsheet's AKProfileID. It is flagged as automatic when it
                                // loads.
                                multipleProfCtr.LoadProfile(curLogsheet.AKProfileID.Value, CIPRemoteConstants.ProfileType.AUTOMATIC_KEYWORDS);
                                if (multipleProfCtr.CurrentProfile != null)
                                {
                                    multipleProfCtr.CurrentProfile.IsAutomaticKeyword = true;
                                }

                                LogsheetIDToWork = (int)metaLogsLst[i].LogsheetID;
                            }

                            // Logs are encoded only once a logsheet has been loaded for the
                            // current run.
                            if (curLogsheet != null && curLogsheet != null)
                            {
                                // The shared controller is refilled with this log's values before
                                // ToXmlV2 runs, so each log is encoded from its own values. Every
                                // log in the run is then given the same controller instance.
                                multipleProfCtr.LoadValues(metaLogsLst[i].ID.Value);

                                metaLogsLst[i].MetadataController = multipleProfCtr;
                                XmlElement currentLog = metaLogsLst[i].ToXmlV2(_xmlDoc, true, curLogsheet, true);
                                // A log whose ToXmlV2 returns null is left out of Logs.
                                if (currentLog != null)
                                {
                                    LogsNode.AppendChild(currentLog);
                                }
                            }
                        }
                        otherInfosNode.AppendChild(LogsNode);
                    }
                }
                #endregion

                if (!clip.TapeID.IsNull && clip.TapeID.Value.Length > 0)
                {
                    XmlElement sourceTapeIDNode = _xmlDoc.CreateElement("TapeID");
                    RenlaNix.XmlTools.SetElementValue(sourceTapeIDNode, clip.TapeID.Value);
                    otherInfosNode.AppendChild(sourceTapeIDNode);
                }

                myQuery = "SELECT Value, TypeID FROM dbo.TorbetorFct_GetAssetItemKWs(@1) WHERE (TypeID=@2 OR TypeID=@3)";

                // The table function is called with the clip ID. The filter keeps only TypeID 1
                // and 2, which the switch below writes as Type "Keyword" and "Participant".
                if (remoteDb.Select(ref rd, myQuery, new object[3] { clip.IPClipID.Value, 1, 2 }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (rd.HasRows)
                    {
                        XmlElement keywordsNode = _xmlDoc.CreateElement("Keywords");
                        while (rd.Read())
                        {
                            XmlElement keywordNode = _xmlDoc.CreateElement("Keyword");
                            switch (rd.GetByte(1))
                            {
                                case 1: keywordNode.SetAttribute("Type", "Keyword"); break;
                                case 2: keywordNode.SetAttribute("Type", "Participant"); break;
                            }
                            RenlaNix.XmlTools.SetElementValue(keywordNode, rd.GetString(0).Trim());
                            keywordsNode.AppendChild(keywordNode);
                        }

                        otherInfosNode.AppendChild(keywordsNode);
                    }
                    rd.Close();
                    rd = null;
                }

                // Manual keyword data is exported only for a positive ProfileID, and only if both
                // the profile and the asset's values load. The data element from EncodeDataXMLV2
                // is appended before the profile element from EncodeXMLV2.
                if (!clip.ProfileID.IsNull && clip.ProfileID.Value > 0)
                {
                    MetadataController mdCtr = new MetadataController();
                    if (mdCtr.LoadProfile(clip.ProfileID.Value, CIPRemoteConstants.ProfileType.MANUAL_KEYWORDS))
                    {
                        if (mdCtr.LoadValues(clip.AssetID.Value))
                        {
                            otherInfosNode.AppendChild(mdCtr.CurrentProfile.EncodeDataXMLV2(mdCtr, otherInfosNode.OwnerDocument));
                            otherInfosNode.AppendChild(mdCtr.CurrentProfile.EncodeXMLV2(mdCtr, otherInfosNode.OwnerDocument));
                        }
                    }
                }

                XmlElement TCInDateNode = _xmlDoc.CreateElement("TCInDate");
                // TCInDate is written on every successful export, while TCOutDate is written only
                // when its value is non-null.
                RenlaNix.XmlTools.SetElementValue(TCInDateNode, RenlaNix.CUtilities.CUtil.DateTimeToDateString(clip.TCInTOD.Value.ToDateTime()).ToString());
                otherInfosNode.AppendChild(TCInDateNode);

                if (!clip.TCOutTOD.IsNull)
                {
                    XmlElement TCOutDateNode = _xmlDoc.CreateElement("TCOutDate");
                    RenlaNix.XmlTools.SetElementValue(TCOutDateNode, RenlaNix.CUtilities.CUtil.DateTimeToDateString(clip.TCOutTOD.Value.ToDateTime()).ToString());
                    otherInfosNode.AppendChild(TCOutDateNode);
                }

                // The category's name is written only when the category ID is positive and the
                // category loads.
                if (!clip.Category.IsNull && clip.Category.Value > 0)
                {
                    Category myCategory = new Category();
                    myCategory.ID.Value = clip.Category.Value;
                    if (myCategory.LoadFromDB(false))
                    {
                        XmlElement CatergoryNode = _xmlDoc.CreateElement("Category");
                        RenlaNix.XmlTools.SetElementValue(CatergoryNode, myCategory.Name.Value);
                        otherInfosNode.AppendChild(CatergoryNode);
                    }
                }
                // The finally block still runs before true reaches the caller.
                return true;
            }
            catch (Exception exc)
            {
                // Any exception during export is logged and the method goes on to return false.
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            finally
            {
                // Cleanup has its own try, so an error while closing the reader or destroying the
                // connection is logged instead of escaping from the finally block.
                try
                {
                    if (rd != null)
                    {
                        rd.Close();
                        rd = null;
                    }
                    if (remoteDb != null)
                    {
                        remoteDb.Destroy();
                        remoteDb = null;
                    }
                }
                catch (Exception exc)
                {
                    Log.CLog.Log.AddException(m_LogType, exc);
                }
            }
            return false;
        }

        #region XmlAutomaticKeywordsValueProviderV2
        /// <summary>
        /// Loads the log by ID and, when it has a profile, encodes that automatic-keywords profile
        /// with the log's values as a node created in _document but not appended to it. Null is
        /// returned when the log does not load, when it has no ProfileID, or after a logged
        /// exception. The return values of LoadProfile and LoadValues are not checked here.
        /// </summary>
        public XmlNode XmlAutomaticKeywordsValueProviderV2(XmlDocument _document, int _logID)
        {
            XmlNode curLogNode = null;
            try
            {
                IpdDataObject.Log curLog = new IpdDataObject.Log();
                curLog.ID.Value = _logID;

                if (curLog.LoadFromDB(false))
                {
                    if (!curLog.ProfileID.IsNull)
                    {
                        MetadataController mdCntrl = new MetadataController();
                        mdCntrl.LoadProfile(curLog.ProfileID.Value, CIPRemoteConstants.ProfileType.AUTOMATIC_KEYWORDS);

                        mdCntrl.LoadValues(curLog.ID.Value);
                        // The automatic flag is set before encoding, the same way the export's log
                        // loop sets it.
                        mdCntrl.CurrentProfile.IsAutomaticKeyword = true;

                        curLogNode = mdCntrl.CurrentProfile.EncodeXMLV2(mdCntrl, _document);
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return curLogNode;
        }
        #endregion XmlAutomaticKeywordsValueProviderV2

        /// <summary>
        /// Decodage du XML des metadonnees en provenance d'un logiciel d'ingest tel que Q probe spirit MD
        /// </summary>
        /// <param name="_jobDoc">XML d'entree</param>
        /// <param name="_parseMode">Mode de parse (initial ou update)</param>
        /// <param name="_torbetorMetadata">Metadonnees decodage</param>
        /// <param name="_errors">Liste des éventuelles erreurs rencontrees</param>
        /// <returns>True si Ok</returns> 
        public bool DecodeTORBETORMetadata(XmlElement _jobDoc, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out TORVOLINMetadata _torbetorMetadata, out List<RenlaNix.XMLReturnCode> _errors)
        {
            _torbetorMetadata = null;
            _errors = null;
            // This overload always asks for the profile to be imported.
            return DecodeTORBETORMetadata(_jobDoc, _parseMode, out _torbetorMetadata, out _errors, true);
        }

        /// <summary>
        /// Parsing is delegated to TORVOLINMetadata.TryParse. Both a false result and an exception
        /// return false, but only the exception is logged here. _errors may still be null after an
        /// exception.
        /// </summary>
        public bool DecodeTORBETORMetadata(XmlElement _jobDoc, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out TORVOLINMetadata _torbetorMetadata, out List<RenlaNix.XMLReturnCode> _errors, bool _ImportProfile)
        {
            // Starts as true and becomes false when TryParse returns false or throws.
            bool retVal = true;
            _torbetorMetadata = null;
            _errors = null;
            try
            {
                if (!TORVOLINMetadata.TryParse(_jobDoc, _parseMode, out _torbetorMetadata, out _errors, _ImportProfile))
                {
                    retVal = false;
                }
            }
            catch (Exception exc)
            {
                retVal = false;
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return retVal;
        }

        /// <summary>
        ///  Retourne l'UmI et le VarID depuis un XML TORBETOR metadata
        /// </summary>
        public bool GetUmIdVarIDFromTORBETORMetadata(XmlElement _jobDoc, out string _VarID, out string _UmId)
        {
            // The out values start as empty strings. True is returned only when GetUmIdVarId
            // itself returns true; an exception is logged and gives false.
            bool retVal = false;
            _VarID = "";
            _UmId = "";

            try
            {
                if (!TORVOLINMetadata.GetUmIdVarId(_jobDoc, out _VarID, out _UmId))
                {
                    retVal = false;
                }
                else
                {
                    retVal = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return retVal;
        }

        /// <summary>
        /// Retourne le TcSystem depuis un XML TORBETOR metadata
        /// </summary>
        public bool GetTcSystemFromTORBETORMetadata(XmlElement _jobDoc, out byte _tcSystem)
        {
            // _tcSystem starts at 0. True is returned only when GetTcSystem returns true; an
            // exception is logged and gives false.
            bool retVal = false;
            _tcSystem = 0;
            try
            {
                if (!TORVOLINMetadata.GetTcSystem(_jobDoc, out _tcSystem))
                {
                    retVal = false;
                }
                else
                {
                    retVal = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return retVal;
        }

        /// <summary>
        /// Import Metadata from Xml File on disk
        /// </summary>
        /// <param name="_jobDoc">The XmlElement</param>
        /// <param name="_dummy">Dummy parameter.</param>
        /// <param name="_errors">List of errors.</param>
        /// <returns></returns>
        public bool ImportMetadata(XmlElement _jobDoc, bool _dummy, out List<RenlaNix.XMLReturnCode> _errors)
        {

            int dummy;
            bool dummy2;
            // _dummy is not read. Storage ID -1 skips the nearline lookup further along the chain,
            // and the revision and pending flags are discarded. The chain then adds null resumes
            // and the INITIAL parse mode.
            return ImportMetadata(_jobDoc, -1, string.Empty, -1, out dummy, out _errors, out dummy2);
        }

        /// <summary>
        /// Import Metadata from an xml element with a parse mode .
        /// </summary>
        /// <param name="_jobDoc">The XmlElement</param>
        /// <param name="_parseMode">The xml parse mode</param>
        /// <param name="_errors">List of errors.</param>
        /// <returns></returns>
        public bool ImportMetadata(XmlElement _jobDoc, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out List<RenlaNix.XMLReturnCode> _errors)
        {

            int dummy;
            bool dummy2;
            // The same defaults as the overload above, but the caller's parse mode is kept. This
            // overload has no catch of its own, so an exception from the connection setup
            // propagates.
            return ImportMetadata(_jobDoc, -1, string.Empty, -1, null, _parseMode, out dummy, out _errors, out dummy2);
        }

        /// <summary>
        /// Import Metadata from Xml File on disk
        /// </summary>
        /// <param name="_jobDoc">The XmlElement</param>
        /// <param name="_storageID">The storageID.</param>
        /// <param name="_avFilename">The avfilename.</param>
        /// <param name="_mediaItemID"></param>
        /// <param name="_revision">(out) The revision.</param>
        /// <param name="_errors">(out) List of errors.</param>
        /// <param name="_modifPending">(out) if modification is in progress.</param>
        /// <returns></returns>
        public bool ImportMetadata(XmlElement _jobDoc, int _storageID, string _avFilename, int _mediaItemID, out int _revision, out List<RenlaNix.XMLReturnCode> _errors, out bool _modifPending)
        {
            // The out values are set before the try so the caller gets defined values even when
            // the inner call throws.
            _revision = -1;
            _modifPending = false;
            _errors = null;
            bool retVal = false;
            try
            {
                retVal = ImportMetadata(_jobDoc, _storageID, _avFilename, _mediaItemID, null, out _revision, out _errors, out _modifPending);
            }
            catch (Exception excep)
            {
                Log.CLog.Log.AddException(m_LogType, excep);
            }

            return retVal;
        }

        public bool ImportMetadata(XmlElement _jobDoc, int _storageID, string _avFilename, int _mediaItemID, List<OperationResume> _resumes, out int _revision, out List<RenlaNix.XMLReturnCode> _errors, out bool _modifPending)
        {
            _revision = -1;
            _modifPending = false;
            _errors = null;
            bool retVal = false;
            try
            {
                // The resumes argument is passed on, and the parse mode is
                // fixed to INITIAL.
                retVal = ImportMetadata(_jobDoc, _storageID, _avFilename, _mediaItemID, _resumes, CIPRemoteConstants.TorbetorMetadataParseMode.INITIAL, out _revision, out _errors, out _modifPending);
            }
            catch (Exception excep)
            {
                Log.CLog.Log.AddException(m_LogType, excep);
            }

            return retVal;
        }

        public bool ImportMetadata(XmlElement _jobDoc, int _storageID, string _avFilename, int _mediaItemID, List<OperationResume> _resumes, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, out int _revision, out List<RenlaNix.XMLReturnCode> _errors, out bool _modifPending)
        {
            _revision = -1;
            _modifPending = false;
            _errors = null;
            bool retVal = false;
            // Get Nearline Config
            CIPRemoteConstants.NearlineManagingMode curNearlineMngMode = CIPRemoteConstants.NearlineManagingMode.NONE;
            CIpRemoteDb.CIpRemoteDb remoteDb = null;
            try
            {
                remoteDb = new CIpRemoteDb.CIpRemoteDb("ThirdPartyMetadataManager.ImportXmlFileOnDisk", m_LogType);
                // Storage ID -1 skips the lookup and keeps NONE. For any other ID, a failed lookup
                // returns false without importing anything.
                if (_storageID == -1 || GetNearlineManagingModeByStorageID(remoteDb, _storageID, out curNearlineMngMode))
                {
                    // Now proceed.
                    retVal = ImportMetadata(_jobDoc, _storageID, _avFilename, _mediaItemID, _resumes, _parseMode, curNearlineMngMode, out _revision, out _errors, out _modifPending);
                }
            }
            finally
            {
                // Only a finally is used here: the connection, which serves only the nearline
                // lookup, is destroyed, while exceptions from its constructor or the lookup
                // propagate to the caller.
                try
                {
                    if (remoteDb != null)
                    {
                        remoteDb.Destroy();
                        remoteDb = null;
                    }
                }
                catch (Exception excep)
                {
                    Log.CLog.Log.AddException(m_LogType, excep);
                }
            }
            return retVal;
        }
        public bool ImportMetadata(XmlElement _jobDoc, int _storageID, string _avFilename, int _mediaItemID, List<OperationResume> _resumes, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, CIPRemoteConstants.NearlineManagingMode _managingMode,  out int _revision, out List<RenlaNix.XMLReturnCode> _errors, out bool _modifPending)
        {
            bool retVal = false;
            // Defaults to "2.0.0", so a root element without a Version attribute is imported as
            // version 2.0.0.
            string sVersion = "2.0.0";
            _revision = -1;
            _modifPending = false;
            // Starts as an empty list, so a wrong root name or an unknown version returns false
            // with no error entries.
            _errors = new List<XMLReturnCode>();

            try
            {
                // Check whether the metadata XmlElement is valid
                if (_jobDoc != null && _jobDoc.LocalName.Equals("TORBETOR_Metadatas", StringComparison.OrdinalIgnoreCase))
                {
                    // Now that we have confirmed its validity, retrieve the version
                    if (_jobDoc.HasAttribute("Version"))
                    {
                        sVersion = _jobDoc.GetAttribute("Version");
                    }

                    // Determine the version of the xml and treat it considering this version
                    // This switch block is here to ensure that if in the future some custom job is provided with a version number we will still be able
                    // to import the metadata successfully. Also, if it happens that the metadata structure has changed between the different version,
                    // we will be able to apply any required transformation in the following switch block. ImportMetadata and SetMetadata will only 
                    // get a clean valid Metadata TorbetorXML file or an empty TorbetorXML file that already complies with the config version.
                    switch (sVersion)
                    {
                        // The match is on the exact string, so values such as "2.0" or "2.0.0 " go
                        // to the default branch and return false.
                        case "2.0.0":
                            retVal = ImportMetadata_V2(_jobDoc, _storageID, _avFilename, _mediaItemID, _resumes, _parseMode, _managingMode, out _revision, out _errors, out _modifPending);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                retVal = false;
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            return retVal;
        }
    }
}
