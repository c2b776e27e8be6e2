/*
 * Inserts new playlist elements and moves existing ones inside the nested-set tree kept in
 * IpdBasedPlaylistElem, where each element has Left/Right bounds, a parent ID and a level.
 * Inserting first appends the new rows after the current highest Right. When they belong
 * elsewhere, the stored procedure TorbetorSp_IpdBasedPlaylist_NestedTree_MultiMove then moves the
 * whole block, and only after that are the identifiant rows and cloned tag rows written in batched
 * INSERTs. Moving may first flatten groups and loops the destination cannot hold, then moves each
 * run of adjacent siblings through ExecuteMultiMove. All work goes through the caller's
 * PrivateDBTransaction, and failures are logged and returned as a ReturnCode rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic, IDAIpdBasedPlaylistElemStatic
    {
        /// <summary>
        /// Inserts _ElemsToInsert under _ParentElemPlaylistGuid after _PreviousElemPlaylistGuid, in
        /// list order, together with their identifiants and tag clones. The caller's element
        /// objects are updated in place with their new IDs and final Left/Right values.
        /// </summary>
        private ReturnCode DoInsertElems(PrivateDBTransaction _operationDbTransaction, int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _ElemsToInsert, System.Guid _ParentElemPlaylistGuid, System.Guid _PreviousElemPlaylistGuid
            , bool _SetOperationType)
        {
            // Stays NOT_OK until at least one element is inserted, so an empty list returns NOT_OK
            // before the procedure call indexes _ElemsToInsert[0].
            ReturnCode e_RetCode = ReturnCode.NOT_OK;
            List<IDAIdentifiantPlaylistElem> l_identifiantToInsert = new List<IDAIdentifiantPlaylistElem>();
            List<IDAIpdBasedPlaylistTag> l_tagDaClone = new List<IDAIpdBasedPlaylistTag>();
            // True only while the new block can stay where it is appended, at the end of the root
            // level; otherwise the stored procedure must relocate it.
            bool bInsertLast = true;
            // The same reader serves both lookups; it is closed after each one and again in
            // finally if an exception left it open.
            SqlDataReader _modeVideoReader = null;
            int lLeftBase;
            int lLeftLast;
            try
            {
                lLeftBase = 0;
                lLeftLast = 0;
                // lLeftBase becomes the highest Right in the playlist, which is where the append
                // starts; with no rows both bounds stay 0 and bInsertLast stays true.
                if (_operationDbTransaction.IPRemoteDB.Select(ref _modeVideoReader, "SELECT TOP 1 [Right], ElemGuid FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID = @1 order by [Right] desc", _IpdPlaylistItemID))
                {
                    if (_modeVideoReader.Read())
                    {
                        lLeftBase = _modeVideoReader.GetInt32(0);
                        lLeftLast = _modeVideoReader.GetInt32(0);
                        // Appending is only correct when the caller asked to follow exactly the
                        // element holding the highest Right; an empty previous GUID means "insert
                        // first" and so needs a move.
                        if (_PreviousElemPlaylistGuid == Guid.Empty
                            || _PreviousElemPlaylistGuid != _modeVideoReader.GetGuid(1))
                            bInsertLast = false;
                    }
                    if (_modeVideoReader != null)
                    {
                        _modeVideoReader.Close();
                        _modeVideoReader = null;
                    }
                }
                // A non-empty parent means the block must be nested, which a plain append at root
                // level cannot produce.
                if (bInsertLast && _ParentElemPlaylistGuid != Guid.Empty)
                    bInsertLast = false;
                if (!bInsertLast)
                {
                    // lLeftLast becomes the Right of the previous element, so the renumbering
                    // after the move continues from it; with no previous element it restarts from
                    // 0.
                    if (_PreviousElemPlaylistGuid != Guid.Empty)
                    {
                        if (_operationDbTransaction.IPRemoteDB.Select(ref _modeVideoReader, "SELECT [Right], ElemGuid FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID = @1 AND ElemGuid = @2 order by [Right] desc", _IpdPlaylistItemID, _PreviousElemPlaylistGuid))
                        {
                            if (_modeVideoReader.Read())
                            {
                                lLeftLast = _modeVideoReader.GetInt32(0);
                            }
                            if (_modeVideoReader != null)
                            {
                                _modeVideoReader.Close();
                                _modeVideoReader = null;
                            }
                        }
                    }
                    else
                        lLeftLast = 0;
                }

                //On ajoute les elems
                foreach (IDAIpdBasedPlaylistElem elemToInsert in _ElemsToInsert)
                {
                    // Each element gets two consecutive numbers as a leaf at root level; e.g. with
                    // a highest Right of 10 and two elements, they get 11/12 and 13/14.
                    elemToInsert.Left.Value = ++lLeftBase;
                    elemToInsert.Right.Value = ++lLeftBase;
                    elemToInsert.Level.Value = 1;//initialise a 1 mais devrait changer si ajout dans un group ou dans une boucle
                    elemToInsert.NParentID.Value = 0; // indique la racine a 0 ?
                    elemToInsert.IpdBasedPlaylistItemID.Value = _IpdPlaylistItemID;
                    if (_SetOperationType)
                    {
                        elemToInsert.OperationType.Value = CIPRemoteConstants.PlsOperationType.TreeInsertion;
                    }
                    // The element's ID is read right after this call to link identifiants and
                    // tags, so a successful insert must have set it. On failure the method returns
                    // at once; rows already inserted stay in the transaction and the reader is
                    // closed by finally.
                    if (elemToInsert.InsertInDB(_operationDbTransaction, false))//methode de ipdfactory pour faire lelement generique.
                    {
                        //identifiant
                        if (elemToInsert.IdentifiantPlaylistElems != null && elemToInsert.IdentifiantPlaylistElems.Count > 0)
                        {
                            for (int j = 0; j < elemToInsert.IdentifiantPlaylistElems.Count; j++)
                            {
                                // Identifiants are tied to the new element ID and numbered by
                                // their position in the element's list.
                                elemToInsert.IdentifiantPlaylistElems[j].PlaylistElemID.Value = elemToInsert.ID.Value;
                                elemToInsert.IdentifiantPlaylistElems[j].Index.Value = j;
                                // The virtual clip ID is not copied to identifiants; they get a
                                // NULL ClipLouthID instead, which InsertIdentifiantsPlaylist then
                                // leaves out of the INSERT.
                                if (elemToInsert.ClipLouthID.Value != MulticamUtilities.VirtualClipLouthID)
                                    elemToInsert.IdentifiantPlaylistElems[j].ClipLouthID.Value = elemToInsert.ClipLouthID.Value;
                                else
                                    elemToInsert.IdentifiantPlaylistElems[j].ClipLouthID.SetToNull();
                                // An empty AssetGuid is turned into NULL so that
                                // InsertIdentifiantsPlaylist omits the column.
                                if (elemToInsert.IdentifiantPlaylistElems[j].AssetGuid.Value == System.Guid.Empty)
                                    elemToInsert.IdentifiantPlaylistElems[j].AssetGuid.SetToNull();
                                // Identifiants are only collected here and are inserted after the
                                // tree has been repositioned.
                                l_identifiantToInsert.Add(elemToInsert.IdentifiantPlaylistElems[j]);
                            }
                        }
                        //clones de tags a ajouter
                        if (elemToInsert.Tags != null && elemToInsert.Tags.Count > 0)
                        {
                            for (int j = 0; j < elemToInsert.Tags.Count; j++)
                            {
                                // Tags are cloned rather than reused so the source objects keep
                                // their own IDs. Each clone gets the new element ID and fresh Guid
                                // and TagGuid values, so it does not share identity with the tag
                                // it came from.
                                IDAIpdBasedPlaylistTag clonedTag = (IDAIpdBasedPlaylistTag)((ICloneable)elemToInsert.Tags[j]).Clone();
                                clonedTag.IpdBasedPlaylistElemID.ForceValue = elemToInsert.ID.Value;
                                clonedTag.Guid.ForceValue = Guid.NewGuid();
                                clonedTag.TagGuid.ForceValue = Guid.NewGuid();
                                // The clone's ID is cleared; InsertTag never writes an ID column.
                                clonedTag.ID.SetToNull();
                                l_tagDaClone.Add(clonedTag);
                            }
                        }
                    }
                    else
                        return ReturnCode.NOT_OK;

                    // Reached only when the current element was inserted, since a failure returned
                    // above.
                    e_RetCode = ReturnCode.OK;
                }

                if (e_RetCode)//si tout c'est bien passe
                {
                    //parametre de sortie
                    IInfraParameterData outParam = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("InsertElems", "@ReturnCode", ParameterDirection.ReturnValue, SqlDbType.Int, 0);
                    List<IInfraParameterData> parameters = new List<IInfraParameterData>();
                    parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("InsertElems", "@IpdBasedPlaylistItemID", _IpdPlaylistItemID, ParameterDirection.Input, SqlDbType.Int));//id du playlist
                    // The procedure identifies the block by the IDs of the first and last inserted
                    // elements, which are contiguous because they were numbered one after another.
                    parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("InsertElems", "@IdNodeFirst", _ElemsToInsert[0].ID.Value, ParameterDirection.Input, SqlDbType.Int));//id premier dans la liste
                    parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("InsertElems", "@IdNodeLast", _ElemsToInsert[_ElemsToInsert.Count - 1].ID.Value, ParameterDirection.Input, SqlDbType.Int));//id dernier dans la liste
                    // A missing parent or previous element is passed as DBNull rather than an
                    // empty GUID.
                    if (_ParentElemPlaylistGuid != Guid.Empty)
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("InsertElems", "@ParentGuid", _ParentElemPlaylistGuid, ParameterDirection.Input, SqlDbType.UniqueIdentifier));//destination  //peut etre null
                    else
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("InsertElems", "@ParentGuid", System.DBNull.Value, ParameterDirection.Input, SqlDbType.UniqueIdentifier));//destination  //peut etre null
                    if (_PreviousElemPlaylistGuid != Guid.Empty)
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("InsertElems", "@PreviousNodeGuid", _PreviousElemPlaylistGuid, ParameterDirection.Input, SqlDbType.UniqueIdentifier));//noeud precedent ou inserer  //peut etre null
                    else
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("InsertElems", "@PreviousNodeGuid", System.DBNull.Value, ParameterDirection.Input, SqlDbType.UniqueIdentifier));//noeud precedent ou inserer  //peut etre null
                    // This value is passed as @SetOperationType whatever _SetOperationType is;
                    // that flag only controls the TreeInsertion marker set on the elements above.
                    parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("InsertElems", "@SetOperationType", CIPRemoteConstants.PlsOperationType.LogLogicInsert, ParameterDirection.Input, SqlDbType.TinyInt));
                    parameters.Add(outParam);

                    // Defaults to success so the append-only path passes the check below without
                    // calling the procedure.
                    ReturnCode e_Retcode2 = new ReturnCodeGeneric<int>(ReturnCode.OK, 0);

                    // Only a block that cannot stay at the end is moved. The in-memory bounds are
                    // then renumbered from the previous element's Right; e.g. with previous Right
                    // 6 the two elements become 7/8 and 9/10. On the append path the output value
                    // is forced to 0 instead.
                    if (!bInsertLast)
                    {
                        //on appel la procedure db pour deplace les fourmis...ca kon...
                        e_Retcode2 = _operationDbTransaction.IPRemoteDB.ExecuteProcedure("TorbetorSp_IpdBasedPlaylist_NestedTree_MultiMove", parameters.ToArray());
                        foreach (IDAIpdBasedPlaylistElem elemToInsert in _ElemsToInsert)
                        {
                            elemToInsert.Left.Value = ++lLeftLast;
                            elemToInsert.Right.Value = ++lLeftLast;
                        }
                    }
                    else
                        outParam.Value = (int)0;


                    // Success needs the call to return OK and the procedure's return value to be
                    // the integer 0; a null or non-integer value also counts as failure.
                    if (e_Retcode2 != ReturnCode.OK || !(outParam.Value is int) || (int)outParam.Value != 0)
                    {
                        // The return value -5 is reported as another pending operation; every
                        // other failure is a generic NOT_OK.
                        if ((outParam.Value is int) && (int)outParam.Value == -5)
                            e_RetCode = ReturnCode.PL_ERROR_AN_OTHER_OP_ALREADY_PENDING;
                        else
                            e_RetCode = ReturnCode.NOT_OK;
                    }
                }

                if (e_RetCode)//si tous c'est bien passe jusqu'ici
                {
                    // Identifiants and tags are written only after the tree is in place. The
                    // results of these two inserts set the return code.
                    if (l_identifiantToInsert.Count > 0)
                        e_RetCode = InsertIdentifiantsPlaylist(l_identifiantToInsert, _operationDbTransaction);

                    // Tags are only written if the identifiant insert succeeded; the later result
                    // overwrites the earlier one.
                    if (e_RetCode && l_tagDaClone.Count > 0)
                        e_RetCode = InsertTag(l_tagDaClone, _operationDbTransaction);
                }
            }
            catch (Exception exc)
            {
                // Any exception is logged and reported as NOT_OK rather than rethrown.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                e_RetCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    // Closes a reader left open when an exception hit between a Select and its
                    // Close; a failure here is only logged, so the return value is kept.
                    if (_modeVideoReader != null)
                    {
                        _modeVideoReader.Close();
                        _modeVideoReader = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                }
            }
            return e_RetCode;
        }

        /// <summary>
        /// Writes identifiant rows as multi-statement INSERT batches with numbered parameters.
        /// Optional columns are listed only when they are not null, so database defaults apply to
        /// the others. An empty list returns OK without a query.
        /// </summary>
        private ReturnCode InsertIdentifiantsPlaylist(List<IDAIdentifiantPlaylistElem> _indentifiantToInsert, PrivateDBTransaction _operationDbTransaction)
        {
            ReturnCode eRetCode = ReturnCode.OK;
            string l_sqlRequest = string.Empty;
            List<object> l_Params = new List<object>();
            // Parameter numbers run across the whole batch and restart at 1 after each flush,
            // matching the positions in l_Params.
            int iParamPos = 0;
            try
            {
                for (int i = 0; i < _indentifiantToInsert.Count; i++)
                {
                    // E.g. a first row with only AssetGuid set yields "INSERT INTO
                    // IdentifiantPlaylistElem(PlaylistElemID,[Index], AssetGuid)
                    // VALUES(@1,@2,@3);" and the next row starts at @4.
                    string l_canalIo = " VALUES(@" + ++iParamPos + ",@" + ++iParamPos;
                    l_sqlRequest += "INSERT INTO IdentifiantPlaylistElem(PlaylistElemID,[Index]";
                    l_Params.Add(_indentifiantToInsert[i].PlaylistElemID.Value);
                    l_Params.Add(_indentifiantToInsert[i].Index.Value);
                    if (!_indentifiantToInsert[i].VarID.IsNull)
                    {
                        l_sqlRequest += ", VarID";
                        l_canalIo += ",@" + ++iParamPos;
                        l_Params.Add(_indentifiantToInsert[i].VarID.Value);
                    }

                    if (!_indentifiantToInsert[i].AssetGuid.IsNull)
                    {
                        l_sqlRequest += ", AssetGuid";
                        l_canalIo += ",@" + ++iParamPos;
                        l_Params.Add(_indentifiantToInsert[i].AssetGuid.Value);
                    }

                    if (!_indentifiantToInsert[i].ClipLouthID.IsNull)
                    {
                        l_sqlRequest += ", ClipLouthID";
                        l_canalIo += ",@" + ++iParamPos;
                        l_Params.Add(_indentifiantToInsert[i].ClipLouthID.Value);
                    }

                    l_sqlRequest += ")" + l_canalIo + ");";

                    // The batch is sent once rows 0 to 100 are built, so the first batch holds 101
                    // rows and each later one 100.
                    if (i > 0 && i % 100 == 0)
                    {
                        if (!string.IsNullOrEmpty(l_sqlRequest))
                        {
                            eRetCode = _operationDbTransaction.IPRemoteDB.Insert(l_sqlRequest, l_Params.ToArray());
                        }

                        // A failed batch stops the loop; the check below then skips the remaining
                        // rows and the failure code is returned.
                        if (!eRetCode)
                            break;

                        // Statement text, parameter list and numbering are reset together so the
                        // next batch starts at @1 again.
                        iParamPos = 0;
                        l_sqlRequest = string.Empty;
                        l_Params.Clear();
                    }
                }
                // Sends the rows left after the last full batch.
                if (eRetCode && !string.IsNullOrEmpty(l_sqlRequest))
                {
                    eRetCode = _operationDbTransaction.IPRemoteDB.Insert(l_sqlRequest, l_Params.ToArray());
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                eRetCode = ReturnCode.NOT_OK;
            }
            return eRetCode;
        }

        /// <summary>
        /// Same batching scheme as InsertIdentifiantsPlaylist for tag rows, with five columns
        /// always written and the others only when not null. The first batch holds rows 0 to 50 and
        /// each later one 50 rows.
        /// </summary>
        private ReturnCode InsertTag(List<IDAIpdBasedPlaylistTag> _tagToInsert, PrivateDBTransaction _operationDbTransaction)
        {
            ReturnCode eRetCode = ReturnCode.OK;
            string l_sqlRequest = string.Empty;
            List<object> l_Params = new List<object>();
            int iParamPos = 0;
            try
            {
                for (int i = 0; i < _tagToInsert.Count; i++)
                {
                    // The five fixed columns take @1 to @5 for the first row of a batch; each
                    // present optional column adds the next number.
                    string l_canalIo = " VALUES(@" + ++iParamPos + ",@" + ++iParamPos + ",@" + ++iParamPos + ",@" + ++iParamPos + ",@" + ++iParamPos;
                    l_sqlRequest += "INSERT INTO IpdBasedPlaylistTag(IpdBasedPlaylistElemID,Command,TcField,Param,SQLStatus";
                    l_Params.Add(_tagToInsert[i].IpdBasedPlaylistElemID.Value);
                    l_Params.Add(_tagToInsert[i].Command.Value);
                    l_Params.Add(_tagToInsert[i].TcField.Value);
                    l_Params.Add(_tagToInsert[i].Param.Value);
                    l_Params.Add(_tagToInsert[i].SQLStatus.Value);
                    if (!_tagToInsert[i].LsmTagNum.IsNull)
                    {
                        l_sqlRequest += ", LsmTagNum";
                        l_canalIo += ",@" + ++iParamPos;
                        l_Params.Add(_tagToInsert[i].LsmTagNum.Value);
                    }

                    if (!_tagToInsert[i].LinkTo.IsNull)
                    {
                        l_sqlRequest += ", LinkTo";
                        l_canalIo += ",@" + ++iParamPos;
                        l_Params.Add(_tagToInsert[i].LinkTo.Value);
                    }

                    if (!_tagToInsert[i].AdvanceDelay.IsNull)
                    {
                        l_sqlRequest += ", AdvanceDelay";
                        l_canalIo += ",@" + ++iParamPos;
                        l_Params.Add(_tagToInsert[i].AdvanceDelay.Value);
                    }

                    if (!_tagToInsert[i].AdvanceDelayDuration.IsNull)
                    {
                        l_sqlRequest += ", AdvanceDelayDuration";
                        l_canalIo += ",@" + ++iParamPos;
                        l_Params.Add(_tagToInsert[i].AdvanceDelayDuration.Value);
                    }

                    if (!_tagToInsert[i].Comment.IsNull)
                    {
                        l_sqlRequest += ", Comment";
                        l_canalIo += ",@" + ++iParamPos;
                        l_Params.Add(_tagToInsert[i].Comment.Value);
                    }

                    if (!_tagToInsert[i].TagGuid.IsNull)
                    {
                        l_sqlRequest += ", TagGuid";
                        l_canalIo += ",@" + ++iParamPos;
                        l_Params.Add(_tagToInsert[i].TagGuid.Value);
                    }

                    if (!_tagToInsert[i].OperationType.IsNull)
                    {
                        l_sqlRequest += ", OperationType";
                        l_canalIo += ",@" + ++iParamPos;
                        l_Params.Add(_tagToInsert[i].OperationType.Value);
                    }

                    l_sqlRequest += ")" + l_canalIo + ");";
                    // The flush at every 50th index keeps each statement's parameter count
                    // bounded.
                    if (i > 0 && i % 50 == 0)
                    {
                        if (!string.IsNullOrEmpty(l_sqlRequest))
                        {
                            eRetCode = _operationDbTransaction.IPRemoteDB.Insert(l_sqlRequest, l_Params.ToArray());
                        }

                        if (!eRetCode)
                            break;

                        iParamPos = 0;
                        l_sqlRequest = string.Empty;
                        l_Params.Clear();
                    }
                }
                // Sends the rows left after the last full batch.
                if (eRetCode && !string.IsNullOrEmpty(l_sqlRequest))
                {
                    eRetCode = _operationDbTransaction.IPRemoteDB.Insert(l_sqlRequest, l_Params.ToArray());
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                eRetCode = ReturnCode.NOT_OK;
            }
            return eRetCode;
        }

        /// <summary>
        /// When inserting or moving under a parent, looks at the types of the parent and
        /// grandparent and, if either is a group or a loop, rewrites _elemToInsert in place so the
        /// moved items fit there. With an empty parent GUID nothing is checked and OK is returned.
        /// </summary>
        private ReturnCode CheckGroupAndLoop(Guid _parentGuid, List<IDAIpdBasedPlaylistElem> _elemToInsert, int _plId, PrivateDBTransaction _operationDbTransaction)
        {
            ReturnCode e_RetCode = ReturnCode.OK;
            try
            {

                if (_parentGuid != Guid.Empty)
                {
                    // Both types are looked up before deciding; the result of the parent lookup
                    // alone becomes the return code.
                    ReturnCodeGeneric<CIPRemoteConstants.ElemPlsType> retParentType = GetElemTypeByElemGuid(_parentGuid, _plId, _operationDbTransaction);
                    Guid gdParentGuid = GetParentGuid(_parentGuid, _plId);
                    ReturnCodeGeneric<CIPRemoteConstants.ElemPlsType> retGdParentType = GetElemTypeByElemGuid(gdParentGuid, _plId, _operationDbTransaction);
                    e_RetCode = retParentType;

                    // Group and loop checks are independent, so both rewrites can run when the
                    // parent and grandparent are one of each.
                    if (retParentType.ReturnValue == CIPRemoteConstants.ElemPlsType.ELEM_PLS_GROUP || retGdParentType.ReturnValue == CIPRemoteConstants.ElemPlsType.ELEM_PLS_GROUP)
                    {
                        RemoveGroupFromElemsToInsert(_plId, _elemToInsert, _operationDbTransaction, _parentGuid, gdParentGuid);
                    }
                    if (retParentType.ReturnValue == CIPRemoteConstants.ElemPlsType.ELEM_PLS_LOOP || retGdParentType.ReturnValue == CIPRemoteConstants.ElemPlsType.ELEM_PLS_LOOP)
                    {
                        RemoveLoopFromElemsToInsert(_plId, _elemToInsert, _operationDbTransaction, _parentGuid, gdParentGuid);
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                e_RetCode = ReturnCode.NOT_OK;
            }
            return e_RetCode;
        }

        /// <summary>
        /// Replaces groups in the list by their children, except the destination parent and
        /// grandparent themselves, then does the same for groups found under loops in the list. The
        /// list is changed in place, and an exception is only logged, which can leave it partly
        /// rewritten.
        /// </summary>
        private void RemoveGroupFromElemsToInsert(int _plId, List<IDAIpdBasedPlaylistElem> _elemToInsert, PrivateDBTransaction _operationDbTransaction, System.Guid _parentGuid, System.Guid gdParentGuid)
        {
            try
            {
                //on check si il y a un groupe dans la liste
                for (int i = 0; i < _elemToInsert.Count; i++)
                {
                    // A group that is itself the destination or its parent is kept as it is.
                    if (_elemToInsert[i].ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_PLS_GROUP && _elemToInsert[i].ElemGuid.Value != _parentGuid && _elemToInsert[i].ElemGuid.Value != gdParentGuid)
                    {
                        List<IDAIpdBasedPlaylistElem> lsChilds = GetChildElem(_elemToInsert[i].ID.Value).ReturnValue;
                        // Each child is inserted at i + 1, which pushes earlier ones back, so
                        // reversing first leaves the children in GetChildElem order right after
                        // the group.
                        lsChilds.Reverse();//necessaire pour conserver l'ordre.
                        foreach (IDAIpdBasedPlaylistElem child in lsChilds)
                        {
                            if (!_elemToInsert.Contains(child))
                                _elemToInsert.Insert(i + 1, child);
                        }
                        // Removing the group and stepping i back makes the first inserted child
                        // the next one examined, so nested groups are flattened too.
                        _elemToInsert.RemoveAt(i);
                        i--;
                    }
                }

                // Second pass: groups directly inside a loop of the list are replaced by their
                // children, placed right after that loop.
                for (int i = 0; i < _elemToInsert.Count;i++)
                {
                    if (_elemToInsert[i].ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_PLS_LOOP)
                    {
                        List<IDAIpdBasedPlaylistElem> lsChilds = GetChildElem(_elemToInsert[i].ID.Value).ReturnValue;
                        for (int j = 0; j < lsChilds.Count; j++)
                        {
                            // The parent and grandparent test here is on the loop element, not on
                            // the child group.
                            if (lsChilds[j].ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_PLS_GROUP && _elemToInsert[i].ElemGuid.Value != _parentGuid && _elemToInsert[i].ElemGuid.Value != gdParentGuid)
                            {
                                List<IDAIpdBasedPlaylistElem> lsChilds2 = GetChildElem(lsChilds[j].ID.Value).ReturnValue;
                                lsChilds2.Reverse();//necessaire pour conserver l'ordre.
                                foreach (IDAIpdBasedPlaylistElem child in lsChilds2)
                                {
                                    if (!_elemToInsert.Contains(child))
                                        _elemToInsert.Insert(i + 1, child);
                                }
                                // Only a group that is itself in the list is removed; j is stepped
                                // back so that child is looked at again, where its children are
                                // now found and it is no longer in the list.
                                if (_elemToInsert.Contains(lsChilds[j]))
                                {
                                    _elemToInsert.Remove(lsChilds[j]);
                                    j--;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Mirror of RemoveGroupFromElemsToInsert for loops: loops in the list other than the
        /// destination parent and grandparent are replaced by their children in order. Exceptions
        /// are only logged.
        /// </summary>
        private void RemoveLoopFromElemsToInsert(int _plId, List<IDAIpdBasedPlaylistElem> _elemToInsert, PrivateDBTransaction _operationDbTransaction, System.Guid _parentGuid, System.Guid gdParentGuid)
        {
            try
            {
                //on check si il y a une boucle dans la liste
                for (int i = 0; i < _elemToInsert.Count; i++)
                {
                    // Same in-place flattening as for groups: reversed children inserted after the
                    // loop, loop removed, index stepped back.
                    if (_elemToInsert[i].ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_PLS_LOOP && _elemToInsert[i].ElemGuid.Value != _parentGuid && _elemToInsert[i].ElemGuid.Value != gdParentGuid)//on peut rajouter dans une boucle qqchose si sa racine est la boucle
                    {
                        List<IDAIpdBasedPlaylistElem> lsChilds = GetChildElem(_elemToInsert[i].ID.Value).ReturnValue;
                        lsChilds.Reverse();//necessaire pour conserver l'ordre.
                        foreach (IDAIpdBasedPlaylistElem child in lsChilds)
                        {
                            if (!_elemToInsert.Contains(child))
                                _elemToInsert.Insert(i + 1, child);
                        }
                        _elemToInsert.RemoveAt(i);
                        i--;
                    }
                }

                // Second pass: loop children of groups in the list are handed to RemoveLoop rather
                // than flattened into the list.
                for (int i = 0; i < _elemToInsert.Count; i++)
                {
                    if (_elemToInsert[i].ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_PLS_GROUP)
                    {
                        List<IDAIpdBasedPlaylistElem> lsChilds2 = GetChildElem(_elemToInsert[i].ID.Value).ReturnValue;
                        foreach (IDAIpdBasedPlaylistElem child in lsChilds2)
                        {
                            if (child.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_PLS_LOOP && _elemToInsert[i].ElemGuid.Value != _parentGuid && _elemToInsert[i].ElemGuid.Value != gdParentGuid)
                            {
                                RemoveLoop(_operationDbTransaction, _plId, child, true, false);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Moves with both the operation marking and the group and loop check enabled.
        /// </summary>
        private ReturnCode DoMoveElems(PrivateDBTransaction _operationDbTransaction, int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _elemsToMove, Guid _destParentElemGuid, Guid _destPreviousElem)
        {
            return DoMoveElems(_operationDbTransaction, _IpdPlaylistItemID, _elemsToMove, _destParentElemGuid, _destPreviousElem, true, true);
        }

        /// <summary>
        /// Moves _elemsToMove under _destParentElemGuid after _destPreviousElem. The elements are
        /// grouped into runs of adjacent siblings and each run is moved in one ExecuteMultiMove
        /// call, chained so that each run lands after the previous one.
        /// </summary>
        private ReturnCode DoMoveElems(PrivateDBTransaction _operationDbTransaction, int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _elemsToMove, Guid _destParentElemGuid, Guid _destPreviousElem, bool _SetOperationType, bool _checkGroupLoop)//voir aussi, deplacer un seul element suffit a faire le nestedtree, car suppression ensuite du branch ne se fait pas elle...
        {
            ReturnCode e_RetCode = ReturnCode.NOT_OK;
            List<IDAIpdBasedPlaylistElem> elemInsertionError = new List<IDAIpdBasedPlaylistElem>();
            try
            {
                // The original elements are marked TreeMove, and a copy of the list is kept so
                // elements added later by CheckGroupAndLoop can be told apart.
                if(_SetOperationType)
                {
                    List<int> listIdElem = new List<int>();
                    for(int i=0;i< _elemsToMove.Count;i++)
                    {
                        listIdElem.Add(_elemsToMove[i].ID.Value);
                        elemInsertionError.Add(_elemsToMove[i]);
                    }

                    SetOperation(_operationDbTransaction.IPRemoteDB, listIdElem, CIPRemoteConstants.PlsOperationType.TreeMove);
                }
                // An empty list returns NOT_OK.
                if (_elemsToMove != null && _elemsToMove.Count > 0)
                {
                    if(_checkGroupLoop)
                    {
                        // This may insert or remove items in _elemsToMove, so its count and
                        // contents can change from here on.
                        e_RetCode = CheckGroupAndLoop(_destParentElemGuid, _elemsToMove, _IpdPlaylistItemID, _operationDbTransaction);
                        // A change in count means children were added or items removed. Only the
                        // elements not in the copy get the TreeMove marker, so none is marked
                        // twice.
                        if(_SetOperationType && elemInsertionError.Count != _elemsToMove.Count)
                        {
                            List<int> listIdElem = new List<int>();
                            for(int i=0;i < _elemsToMove.Count;i++)
                            {
                                if(!elemInsertionError.Contains(_elemsToMove[i]))
                                    listIdElem.Add(_elemsToMove[i].ID.Value);
                            }
                            SetOperation(_operationDbTransaction.IPRemoteDB, listIdElem, CIPRemoteConstants.PlsOperationType.TreeMove);
                        }
                    }
                    else
                        e_RetCode = ReturnCode.OK;

                    if (e_RetCode == ReturnCode.OK)
                    { 
                        // Must succeed before any move; the run detection below reads Left and
                        // NParentID of each element.
                        ReturnCode e_RetCode2 = FillParentAndLeft(_operationDbTransaction, _elemsToMove, _IpdPlaylistItemID);
                        if (e_RetCode2)
                        {
                            int lIdElemFirst = 0;
                            IDAIpdBasedPlaylistElem templElem = null;
                            int tmpLastLeft = 0;
                            int tmpLastParent = 0;
                            _elemsToMove.Sort();//on trie par left croissant
                            // A run continues while the next element has the same parent and a
                            // Left exactly 2 above the previous one, i.e. it is the next leaf
                            // sibling. The loop stops early once a move fails.
                            for (int i = 0; e_RetCode && i < _elemsToMove.Count; i++)//l'execution est trop lourde lorsque les elements passe par dessus elements non selectionne,il faut donc faire des iteration par groupe contenu, case par case c'est un bordel innomable
                            {
                                if (lIdElemFirst == 0)
                                {
                                    lIdElemFirst = _elemsToMove[i].ID.Value;
                                    templElem = _elemsToMove[i];

                                    tmpLastLeft = _elemsToMove[i].Left.Value;
                                    tmpLastParent = _elemsToMove[i].NParentID.Value;
                                }
                                else if (_elemsToMove[i].Left.Value != tmpLastLeft + 2 || _elemsToMove[i].NParentID.Value != tmpLastParent)
                                {
                                    //on deplace nos element, puis on recupere l'id du dernier
                                    e_RetCode = ExecuteMultiMove(_operationDbTransaction, _IpdPlaylistItemID, _destParentElemGuid, _destPreviousElem, lIdElemFirst, templElem.ID.Value, _SetOperationType);
                                    // After a run is moved, i is stepped back so the element that
                                    // broke the run starts the next one, and the destination
                                    // becomes the last moved element. E.g. Lefts 4, 6, 8 then 15
                                    // under one parent: 4 to 8 move first, then 15 goes right
                                    // after the element that had Left 8.
                                    if (e_RetCode)
                                    {
                                        i--;
                                        _destPreviousElem = templElem.ElemGuid.Value;
                                        lIdElemFirst = 0;
                                        templElem = null;
                                        tmpLastLeft = 0;
                                        tmpLastParent = 0;
                                    }
                                }
                                else//si ils se suivent on save ca gueule, attention en cas de parent c'est les enfants aussi qu'il faut prendre en compte
                                {
                                    // templElem always tracks the last element of the current run,
                                    // whose ID ends the ExecuteMultiMove range.
                                    tmpLastLeft = _elemsToMove[i].Left.Value;
                                    templElem = _elemsToMove[i];
                                }
                            }
                            // The run still open when the list ends has not been moved yet and is
                            // moved here.
                            if (e_RetCode && lIdElemFirst != 0)//on rattrape le dernier restant
                            {
                                e_RetCode = ExecuteMultiMove(_operationDbTransaction, _IpdPlaylistItemID, _destParentElemGuid, _destPreviousElem, lIdElemFirst, templElem.ID.Value, _SetOperationType);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                e_RetCode = ReturnCode.NOT_OK;
            }
            return e_RetCode;
        }
    }
}
