/*
 * Copies a source clip's metadata onto a newly copied clip and answers several lookups on playlist
 * elements, each by running parameterized SQL through a remote database handle. Every public
 * method gets its own handle from InfraFactoryDataAccess, and most run their queries only when its
 * Status is CONNECTED. Each method destroys the handle in a finally block, so no connection or
 * reader lives beyond one call. Exceptions are logged under m_LogType and never rethrown, so
 * callers learn of failure only through the ReturnCode and value in the returned
 * ReturnCodeGeneric. In the copy method the steps run in a fixed order: it resolves the source
 * asset, loads the new clip's identifiers, lists the new asset's items, and only then copies
 * access rights, keywords, tape, names and profile values.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

    internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic
    {
        /// <summary>
        /// Category passed with every logged exception and to each remote handle creation in this
        /// class, so changing it changes how every method here logs.
        /// </summary>
        protected string m_LogType = "DADataObject";

        private struct StartModeStruct
        {
            public string name;
            public TimeCode StartModeTime;
        }

        /// <summary>  
        /// Update clip related "ID metadata" after copyclip/local has been executed
        /// returns a new clip
        /// </summary>
        public ReturnCodeGeneric<IDAClip> UpdateClipIDMetadataAfterCopyClipLocally(Int32 _SourceAssetItemID,
            Int32 _NewClipID)
        {
            // Declared outside the try so the finally block can close a reader left open by an
            // exception and destroy the handle, whichever step failed.
            IInfraRemoteDb remote = null;
            SqlDataReader result = null;
            // Filled only from the new clip's AssetItem row and returned as the result value; its
            // AssetID then serves as the target of every later copy step.
            IDAClip newClip = DAFactory.Instance.CreateIDAClip("UpdateClipIDMetadataAfterCopyClipLocally");
            Int32 idSourceAssetItem = 0;
            List<Int32> assetItemID = new List<Int32>();
            // The code is set to OK only after the connected path finishes without an exception.
            // If the handle is not connected or anything throws, the caller gets the constructor's
            // code and a null clip.
            ReturnCodeGeneric<IDAClip> res = new ReturnCodeGeneric<IDAClip>(null);
            try
            {
                remote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateClipIDMetadataAfterCopyClipLocally", m_LogType);
                if (remote.Status == InfraEnumStatus.CONNECTED)
                {
                    // Resolves the Asset that owns the source AssetItem. Despite its name,
                    // idSourceAssetItem receives this Asset ID, and the keyword, tape, name and
                    // profile steps use it as an Asset ID, while the access-rights step uses
                    // _SourceAssetItemID directly.
                    string cmd = "Select Asset.ID from Asset, AssetItem where AssetItem.AssetID = Asset.ID and AssetItem.ID = @1";
                    Object bronzeObj = null;

                    if (remote.Scalar(ref bronzeObj, cmd, _SourceAssetItemID) == ReturnCode.OK)
                    {
                        // Only a positive Int32 is accepted. Null, DBNull, any other type, or a
                        // value of 0 or less leave idSourceAssetItem at 0, and the later
                        // source-side queries then run with 0 as the asset ID.
                        if ((bronzeObj != null) && (bronzeObj != (Object)DBNull.Value) && (bronzeObj is Int32) && ((Int32)bronzeObj > 0))
                        {
                            idSourceAssetItem = (Int32)bronzeObj;
                        }
                    }
                    InfraStaticPublic.Instance.Log.AddLog("CopyClipLocally", "UpdateClipIDMetadataAfterCopyClipLocally _SourceAssetItemID: " + _SourceAssetItemID + "_SourceAssetID: " + idSourceAssetItem);
                    InfraStaticPublic.Instance.Log.AddLog("CopyClipLocally", "UpdateClipIDMetadataAfterCopyClipLocally _SourceAssetItemID: " + _SourceAssetItemID + "_NewClipID<: " + _NewClipID);
                    // Reads the new clip's identifying columns by its AssetItem ID. A NULL column
                    // leaves the matching property unset, and if several rows came back, each
                    // would overwrite the previous values.
                    cmd = "Select AssetID,LsmID,LsmSerialNum,Camera from AssetItem where ID = @1";
                    if (remote.Select(ref result, cmd, _NewClipID) == ReturnCode.OK)
                    {
                        while (result.Read())
                        {
                            if (!result.IsDBNull(0))
                            {
                                newClip.AssetID.Value = result.GetInt32(0);
                            }

                            if (!result.IsDBNull(1))
                            {
                                newClip.LsmID.Value = result.GetInt16(1);
                            }

                            if (!result.IsDBNull(2))
                            {
                                // The column is read as a signed Int32 and then cast. In the
                                // default unchecked context a negative value wraps, so -1 becomes
                                // 4294967295.
                                newClip.LsmSerialNum.Value = (UInt32)result.GetInt32(2);
                            }

                            if (!result.IsDBNull(3))
                            {
                                // Only the first character of Camera is kept. An empty string
                                // throws IndexOutOfRangeException, which the outer catch logs, and
                                // the result is then not OK.
                                newClip.Camera.Value = result.GetString(3)[0];
                            }
                        }
                        result.Close();
                        result = null;
                    }
                    InfraStaticPublic.Instance.Log.AddLog("CopyClipLocally", "UpdateClipIDMetadataAfterCopyClipLocally _SourceAssetItemID: " + _SourceAssetItemID + "newClip.AssetID.Value<: " + newClip.AssetID.Value);
                    // Collects every AssetItem of the new asset, not just _NewClipID, so that the
                    // access rights and names below are applied to each of them.
                    cmd = "Select ID from AssetItem where AssetID = @1";
                    if (remote.Select(ref result, cmd, newClip.AssetID.Value) == ReturnCode.OK)
                    {
                        while (result.Read())
                        {
                            assetItemID.Add(result.GetInt32(0));
                        }
                        result.Close();
                        result = null;
                    }

                    //Profil wide access
                    cmd = "Select UserID, IsProprio from AssetItemAccess where AssetItemID = @1";
                    // Access rows come from the source AssetItem only, and each one is applied to
                    // every item in assetItemID. For example, 2 access rows and 3 items give 6
                    // writes.
                    if (remote.Select(ref result, cmd, _SourceAssetItemID) == ReturnCode.OK)
                    {
                        while (result.Read())
                        {
                            for (int i = 0; i < assetItemID.Count; i++)
                            {
                                cmd = "Insert into AssetItemAccess(UserID,AssetItemID,IsProprio) values (@1,@2,@3)";
                                // An owner row (IsProprio true) first tries to overwrite the user
                                // on the item's existing owner rows, and it is inserted only when
                                // that Update succeeds but affects no row. Non-owner rows are
                                // always inserted.
                                if (result.GetBoolean(1))
                                {
                                    string updateCmd = "Update AssetItemAccess set UserID = @1,IsProprio = @3 where AssetItemID =@2 and IsProprio = @3";
                                    ReturnCodeGeneric<Int32> res2 = remote.Update(updateCmd, result.GetInt32(0), assetItemID[i], result.GetBoolean(1));
                                    // If the Update returns a code other than OK, nothing is
                                    // inserted for that item and the loop moves on.
                                    if (res2.ReturnCode == ReturnCode.OK && res2.ReturnValue <= 0)
                                    {
                                        remote.Insert(cmd, result.GetInt32(0), assetItemID[i], result.GetBoolean(1));
                                    }
                                }
                                else
                                {
                                    remote.Insert(cmd, result.GetInt32(0), assetItemID[i], result.GetBoolean(1));
                                }
                            }
                        }
                        result.Close();
                        result = null;
                    }

                    //Keyword
                    cmd = "Select KeywordID, Position from AssetKeyword where AssetID = @1";
                    // Copies the source asset's keywords to the new asset, keeping each Position.
                    // Rows are inserted as they are read, and nothing checks for keywords the new
                    // asset already has.
                    if (remote.Select(ref result, cmd, idSourceAssetItem) == ReturnCode.OK)
                    {
                        while (result.Read())
                        {
                            cmd = "Insert into AssetKeyword(AssetID,KeywordID,Position) values (@1,@2,@3)";
                            remote.Insert(cmd, newClip.AssetID.Value, result.GetInt32(0), result.GetInt32(1));
                        }
                        result.Close();
                        result = null;
                    }
                    InfraStaticPublic.Instance.Log.AddLog("CopyClipLocally", "UpdateClipIDMetadataAfterCopyClipLocally newClip.AssetID: " + newClip.AssetID.Value);
                    // A single statement copies TapeID, VirtualKeywords and
                    // VirtualParticipantKeywords from the source asset (@1) onto the new asset
                    // (@2). Its result is only logged, never checked.
                    cmd =
                         "Update Asset set TapeID =(select TapeID from Asset where Asset.ID = @1),VirtualKeywords = (select VirtualKeywords from Asset where Asset.ID = @1),VirtualParticipantKeywords = (select VirtualParticipantKeywords from Asset where Asset.ID = @1) where ID = @2";
                    ReturnCodeGeneric<Int32> resupdate = remote.Update(cmd, idSourceAssetItem, newClip.AssetID.Value);
                    if (resupdate == ReturnCode.OK)                        
                    {
                        InfraStaticPublic.Instance.Log.AddLog("CopyClipLocally", "UpdateClipIDMetadataAfterCopyClipLocally resupdate: " + resupdate.ReturnValue);
                    }

                    // Each new item takes the Name of the source asset's item that has the same
                    // Type and Mode. If there is no such item, the scalar subquery yields NULL and
                    // the Name becomes NULL. More than one match makes SQL Server raise an error
                    // for that item's update. Results are not checked.
                    for (int i = 0; i < assetItemID.Count; i++)
                    {
                        cmd =
                        "Update AssetItem set Name =(select Name from AssetItem where AssetID = @1 and Type in (select Type from AssetItem where ID = @2) and Mode in (select Mode from AssetItem where ID = @2)) where ID = @2";
                        if (remote.Update(cmd, idSourceAssetItem, assetItemID[i]) == ReturnCode.OK)
                        {
                        }
                    }
                    // Copies the asset-level Name from the source asset to the new asset. A
                    // missing source row gives NULL, and the result is not checked.
                    cmd = "Update Asset set Name = (select Name from Asset where Asset.ID = @1) where ID = @2";
                    if (remote.Update(cmd, idSourceAssetItem, newClip.AssetID.Value) == ReturnCode.OK)
                    {
                    }

                    // The profile field values are copied only when the source asset has a
                    // positive ProfileID. Otherwise the new asset keeps its own profile and
                    // values.
                    cmd = "Select ProfileID from Asset where ID = @1";
                    bronzeObj = null;
                    if (remote.Scalar(ref bronzeObj, cmd, idSourceAssetItem) == ReturnCode.OK)
                    {
                        if ((bronzeObj != null) && (bronzeObj != (Object)DBNull.Value) && (bronzeObj is Int32) && ((Int32)bronzeObj > 0))
                        {
                            // Asks for the FIELDS profile by the source asset ID rather than by
                            // the ProfileID just read. If this fails or returns null, the whole
                            // profile copy is skipped.
                            ReturnCodeGeneric<IDAProfile> profile = DAStatic.Instance.MetadataStatic.GetProfile(
                                CIPRemoteConstants.ProfileType.FIELDS, idSourceAssetItem);

                            if (profile == ReturnCode.OK && profile.ReturnValue != null)
                            {
                                List<IDAUFProfileDefinition> listUFProfileDefinition = null;

                                #region Load: UF values for profile designated by id
                                //On recupere la definition du profile UD passé en parametre
                                IDAProfileUFs oAssetUFConstraint = null;
                                // Receives the profile's user-field rows sorted by DisplayOrder
                                // ascending. It is assigned even when the query fails, so
                                // ProfileUFs below may be set to null.
                                List<IDAProfileUFs> _AssetUF = null;

                                oAssetUFConstraint = DAFactory.Instance.CreateIDAProfileUFs("GetUserFieldsForProfile");
                                // With ProfileID set, this object serves as the filter for
                                // SelectFromDB, and the order-by added next fixes the sort.
                                oAssetUFConstraint.ProfileID.Value = profile.ReturnValue.ID.Value;

                                //Creation d'un orderby
                                IDAOrderBy<IDAProfileUFs> pOrderBy = DAFactory.Instance.CreateIDAOrderBy<IDAProfileUFs>("GetUserFieldsForProfile");
                                pOrderBy.Add(oAssetUFConstraint, oAssetUFConstraint.DisplayOrder, DAOrderType.ASC);
                                ReturnCodeGeneric<List<IDAProfileUFs>> assetUFQuery = oAssetUFConstraint.SelectFromDB(false, pOrderBy);
                                _AssetUF = assetUFQuery.ReturnValue;

                                if (assetUFQuery == ReturnCode.OK && assetUFQuery.ReturnValue != null)
                                {
                                    IDAUFProfileDefinition oUFConstraint = DAFactory.Instance.CreateIDAUFProfileDefinition("GetUserFieldsForProfile");

                                    ReturnCodeGeneric<List<IDAUFProfileDefinition>> ufProfileDefinitionQuery =
                                        DAStatic.Instance.MetadataStatic.GetUserProfileDefinitionForProfile(profile.ReturnValue.ID.Value);

                                    listUFProfileDefinition = ufProfileDefinitionQuery.ReturnValue;

                                    // Links each field row to its definition. This runs only when
                                    // at least one definition exists; otherwise the fields keep
                                    // whatever UFProfileDefinition they had.
                                    if (ufProfileDefinitionQuery == ReturnCode.OK && ufProfileDefinitionQuery.ReturnValue != null && ufProfileDefinitionQuery.ReturnValue.Count > 0)
                                    {
                                        for (int i = 0, iCount = _AssetUF.Count; i < iCount; i++)
                                        {
                                            Int32 iIndex = 0;
                                            // Linear search by ID, costing fields × definitions
                                            // comparisons. For example, a field with definition ID
                                            // 7 among definitions [3, 7, 9] stops at index 1.
                                            while ((iIndex < listUFProfileDefinition.Count) && (_AssetUF[i].UFProfileDefinitionID.Value != listUFProfileDefinition[iIndex].ID.Value))
                                            {
                                                iIndex++;
                                            }

                                            // The index check guards against running past the list
                                            // when no definition matches, in which case the field
                                            // is left unlinked. IsInProfileInDB is still set on
                                            // every field, matched or not.
                                            if (iIndex < listUFProfileDefinition.Count && _AssetUF[i].UFProfileDefinitionID.Value == listUFProfileDefinition[iIndex].ID.Value)
                                            {
                                                _AssetUF[i].UFProfileDefinition = listUFProfileDefinition[iIndex];
                                            }
                                            _AssetUF[i].IsInProfileInDB = true;
                                        }
                                    }

                                    // Rechercher pour les profils les valeurs présentes dans les champs combo
                                    DAStatic.Instance.MetadataStatic.GetComboFieldsForProfile(profile.ReturnValue.ID.Value, _AssetUF);

                                    // Gives empty values a default before the values are loaded:
                                    // DATE fields get the fixed date string, and LOOKUP fields get
                                    // an empty string. Every other field type keeps its null
                                    // value.
                                    for (Int32 iCurrentUF = 0; iCurrentUF < _AssetUF.Count; iCurrentUF++)
                                    {
                                        if (_AssetUF[iCurrentUF].UFProfileDefinition.FieldType.Value == CIPRemoteConstants.UFType.DATE)
                                        {
                                            if (_AssetUF[iCurrentUF].Value.IsNull)
                                            {
                                                // An empty date field is filled with 1 January 1970,
                                                // stored as the IPD date string of that date,
                                                // independent of the current culture.
                                                DateTime SDate = new DateTime(1970, 1, 1);
                                                _AssetUF[iCurrentUF].Value.Value = DateTimeExtend.IPD_ToTORBETORDateString(SDate);
                                            }
                                        }
                                        else if (_AssetUF[iCurrentUF].UFProfileDefinition.FieldType.Value == CIPRemoteConstants.UFType.LOOKUP
                                                 && _AssetUF[iCurrentUF].Value.IsNull)
                                        {
                                            _AssetUF[iCurrentUF].Value.Value = String.Empty;
                                        }
                                    }
                                }

                                // The field list is attached before LoadValues so that the source
                                // asset's values are loaded into these same field objects.
                                profile.ReturnValue.ProfileUFs = _AssetUF;
                                #endregion

                                //Chargement des metadata
                                DAStatic.Instance.MetadataStatic.LoadValues(profile.ReturnValue, CIPRemoteConstants.ProfileType.FIELDS, idSourceAssetItem);

                                // Points the new asset at the same profile. The loaded values are
                                // saved under the new asset ID only if this update reports OK.
                                cmd = "Update Asset set ProfileID = @1 where ID = @2";
                                if (remote.Update(cmd, profile.ReturnValue.ID.Value, newClip.AssetID.Value) == ReturnCode.OK)
                                {
                                    DAStatic.Instance.MetadataStatic.SaveProfileValue(CIPRemoteConstants.ProfileType.FIELDS,
                                                                                        newClip.AssetID.Value, profile.ReturnValue);
                                }
                            }
                        }
                    }


                    // Reached even when single selects or updates above failed, since most of
                    // their codes are ignored. OK here means the handle was connected and nothing
                    // threw.
                    res.ReturnCode = ReturnCode.OK;
                    res.ReturnValue = newClip;
                }

            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so the method returns res with its
                // constructor code and null value.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // A nested try makes sure that a failure while closing the reader or destroying
                // the handle is logged and cannot replace the result being returned.
                try
                {
                    if (result != null)
                    {
                        result.Close();
                        result = null;
                    }

                    if (remote != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remote);
                        remote = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return res;
        }

        /// <summary>
        /// Retourne le Numero de l'élément à partir de son Guid.
        /// </summary>        
        public ReturnCodeGeneric<Int32> GetPlaylistElemNumFromGuid(Guid _ElemPlaylistGuid)
        {
            // Starts as NOT_OK with 0, which is what the caller gets when the handle is not
            // connected.
            ReturnCodeGeneric<Int32> queryAssetId = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb remote = null;

            try
            {
                remote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
                if (remote.Status == InfraEnumStatus.CONNECTED)
                {
                    string cmd = "Select PlaylistElemNum from IpdBasedPlaylistElem where Guid = @1";
                    // Scalar<Int32> supplies both the code and the number. What comes back when no
                    // element has this Guid is up to that method.
                    queryAssetId = remote.Scalar<Int32>(cmd, _ElemPlaylistGuid);    
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Reset after an exception so that a result built partway through is not returned.
                queryAssetId = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, 0);
            }
            finally
            {
                try
                {
                    if (remote != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remote);
                        remote = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return queryAssetId;
        }

        /// <summary>
        /// Methode permettant de retourner le numero d'un element en fonction de son Guid et de son channel.
        /// </summary>
        public ReturnCodeGeneric<Int32> GetPlaylistElemNumFromGuidAndChannel(Guid _ElemPlaylistGuid, Byte _Channel)
        {
            // Same defaults as the Guid-only lookup, with a Channel filter added. A Guid that
            // exists only on another channel finds no row.
            ReturnCodeGeneric<Int32> queryAssetId = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb remote = null;

            try
            {
                remote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemId", m_LogType);
                if (remote.Status == InfraEnumStatus.CONNECTED)
                {
                    string cmd = "Select PlaylistElemNum from IpdBasedPlaylistElem where Guid = @1 and Channel = @2";
                    // The channel is passed as a Byte, and Guid and Channel bind to @1 and @2 in
                    // that order.
                    queryAssetId = remote.Scalar<Int32>(cmd, _ElemPlaylistGuid, _Channel);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                queryAssetId = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, 0);
            }
            finally
            {
                try
                {
                    if (remote != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remote);
                        remote = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return queryAssetId;
        }

        /// <summary>
        /// Indique si tous les elements d'un groupe de la playlist donnee sont presents dans la liste.
        /// </summary>
        public ReturnCodeGeneric<Boolean> IsOneGroupSelectedInList(Int32 _PlaylistItemID, List<Int32> _ElemList)
        {
            // The value starts as false and becomes true only when an element of _ElemList empties
            // some group's list below.
            ReturnCodeGeneric<Boolean> res = new ReturnCodeGeneric<Boolean>(false);
            String command = String.Empty;
            IInfraRemoteDb remote = null;
            SqlDataReader queryResult = null;

            // Maps a parent element ID to the IDs of its children. It is first keyed by groups and
            // events, and then events are folded into their parent group.
            Dictionary<Int32, List<Int32>> resTable = new Dictionary<Int32, List<Int32>>();

            try
            {
                remote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIpdPositionFromElemGuid", m_LogType);
                if (remote.Status == InfraEnumStatus.CONNECTED)
                {
                    //Pour chaque element dans la playlist, on recupere son parent
                    command = "select ID,NParentID from IpdBasedPlaylistElem where IpdBasedPlaylistItemID = @1 and ElemType=@3 and (NParentID in(SELECT ID FROM IpdBasedPlaylistElem where ElemType=@2 and IpdBasedPlaylistItemID = @1))OR (NParentID in(SELECT ID FROM IpdBasedPlaylistElem where ElemType=@4 and IpdBasedPlaylistItemID = @1 and NParentID in(SELECT ID FROM IpdBasedPlaylistElem where ElemType=@2 and IpdBasedPlaylistItemID = @1)))";
                    // Arguments bind as @1 item, @2 GROUP, @3 CLIP, @4 EVENT. Because AND binds
                    // tighter than OR, the second branch matches any element whose parent is an
                    // event under a group of this item, whatever its own type or item.
                    res.ReturnCode = remote.Select(ref queryResult, command, _PlaylistItemID, (byte)CIPRemoteConstants.ElemPlsType.GROUP, (byte)CIPRemoteConstants.ElemPlsType.CLIP, (byte)CIPRemoteConstants.ElemPlsType.EVENT);
                    if (res == ReturnCode.OK)
                    {
                        while (queryResult.Read())
                        {
                            // Groups each row's ID under its NParentID. For example, group 10
                            // holding clip 11 and event 12 holding clips 13 and 14 gives {10:[11],
                            // 12:[13,14]}.
                            if (!resTable.ContainsKey(queryResult.GetInt32(1)))
                            {
                                resTable.Add(queryResult.GetInt32(1), new List<Int32>());
                            }
                            resTable[queryResult.GetInt32(1)].Add(queryResult.GetInt32(0));
                        }
                    }

                    // The reader must be closed before the next Select reuses queryResult through
                    // ref.
                    if (queryResult != null)
                    {
                        queryResult.Close();
                        queryResult = null;
                    }

                    // If the first query found nothing or failed, the method returns false with
                    // that query's code.
                    if (resTable.Count > 0)
                    {
                        // Lists events whose parent is a group of this item. Here @2 is GROUP and
                        // @3 is EVENT.
                        command = "SELECT ID,NParentID FROM IpdBasedPlaylistElem where ElemType=@3 and IpdBasedPlaylistItemID = @1 and NParentID in(SELECT ID FROM IpdBasedPlaylistElem where ElemType=@2 and IpdBasedPlaylistItemID = @1)";
                        res.ReturnCode = remote.Select(ref queryResult, command, _PlaylistItemID, (byte)CIPRemoteConstants.ElemPlsType.GROUP, (byte)CIPRemoteConstants.ElemPlsType.EVENT);
                        if (res == ReturnCode.OK)
                        {
                            while (queryResult.Read())
                            {
                                // Moves an event's children into its parent group and drops the
                                // event key. The row (12, 10) turns {10:[11], 12:[13,14]} into
                                // {10:[11,13,14]}.
                                if (resTable.ContainsKey(queryResult.GetInt32(0)))
                                {
                                    if (!resTable.ContainsKey(queryResult.GetInt32(1)))
                                    {
                                        resTable.Add(queryResult.GetInt32(1), new List<Int32>());
                                    }
                                    resTable[queryResult.GetInt32(1)].AddRange(resTable[queryResult.GetInt32(0)]);
                                    resTable.Remove(queryResult.GetInt32(0));
                                }
                            }
                        }
                        if (queryResult != null)
                        {
                            queryResult.Close();
                            queryResult = null;
                        }

                        Int32 parentId = 0;
                        // Each listed element is struck off the first group that contains it. With
                        // group 10 holding [11,13,14], the list [11,13,14] empties it and returns
                        // true, while [11,13] returns false.
                        for (int i = 0; i < _ElemList.Count; i++)
                        {
                            parentId = 0;
                            foreach (KeyValuePair<Int32, List<Int32>> curKv in resTable)
                            {
                                if (curKv.Value.Contains(_ElemList[i]))
                                {
                                    parentId = curKv.Key;
                                    break;
                                }
                            }
                            // 0 means the element belongs to no group, so elements outside every
                            // group are ignored.
                            if (parentId > 0)
                            {
                                // Removal makes each element count once, so repeating an ID in
                                // _ElemList cannot empty a group on its own.
                                resTable[parentId].Remove(_ElemList[i]);
                                if (resTable[parentId].Count == 0)
                                {
                                    // Stops at the first group emptied, because one complete group
                                    // is enough for true.
                                    res.ReturnValue = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (queryResult != null)
                    {
                        queryResult.Close();
                        queryResult = null;
                    }

                    if (remote != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remote);
                        remote = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return res;
        }

        #region IDAPrivateIpdBasedPlaylistElemStatic Members

        /// <summary>
        /// Retourne le chemin de la thumbnail si la version est synchronisée; sinon le code de retour est NOT_OK.
        /// </summary>
        public ReturnCodeGeneric<String> GetThumbNailPath(Int32 _ElemPlID)
        {
            // Starts as NOT_OK with an empty string. That is returned when the row is missing, not
            // SYNCHRONIZED, NULL, or when an exception occurs.
            ReturnCodeGeneric<String> res = new ReturnCodeGeneric<String>(ReturnCode.NOT_OK, "");
            IInfraRemoteDb remote = null;

            try
            {
                // Unlike the lookups above, there is no CONNECTED check here, and the Scalar call
                // runs directly on the handle.
                remote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AreEqual", m_LogType);
                // The SqlStatus filter means an element whose status is anything but SYNCHRONIZED
                // yields no row, which leaves the result NOT_OK.
                string cmd = "SELECT ThumbnailTCRefPath FROM IpdBasedPlaylistElem WHERE ID = @1 AND SqlStatus = @2";
                Object queryResult = null;

                if (remote.Scalar(ref queryResult, cmd, _ElemPlID, CIPRemoteConstants.SQLStatus.SYNCHRONIZED) == ReturnCode.OK)
                {
                    if (queryResult != null && queryResult != (Object)DBNull.Value)
                    {
                        // The cast requires a string column. Any other type throws
                        // InvalidCastException, which is logged, and the result stays NOT_OK.
                        res = new ReturnCodeGeneric<String>(ReturnCode.OK, (String)queryResult);
                    }

                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (remote != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remote);
                        remote = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return res;
        }

        /// <summary>
        /// Permet de retourner le playlist item d'un element de playlist
        /// </summary>
        public ReturnCodeGeneric<Int32> GetPlaylistItemIDFromPlaylistElem(Int32 _ElemPlID)
        {
            // Starts as NOT_OK with 0. It stays that way unless a SYNCHRONIZED row with a non-NULL
            // item ID is found.
            ReturnCodeGeneric<Int32> res = new ReturnCodeGeneric<Int32>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb remote = null;

            try
            {
                // As in GetThumbNailPath, the Scalar call runs without checking the handle's
                // Status first.
                remote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AreEqual", m_LogType);
                string cmd = "SELECT IpdBasedPlaylistItemID FROM IpdBasedPlaylistElem WHERE ID = @1 AND SqlStatus = @2";
                Object queryResult = null;

                if (remote.Scalar(ref queryResult, cmd, _ElemPlID, CIPRemoteConstants.SQLStatus.SYNCHRONIZED) == ReturnCode.OK)
                {
                    if (queryResult != null && queryResult != (Object)DBNull.Value)
                    {
                        // Unboxing needs the value to be boxed exactly as Int32. Any other integer
                        // type throws InvalidCastException, which is caught and logged, leaving
                        // NOT_OK with 0.
                        res = new ReturnCodeGeneric<Int32>(ReturnCode.OK, (Int32)queryResult);
                    }

                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (remote != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remote);
                        remote = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return res;
        }
        #endregion
    }
}
