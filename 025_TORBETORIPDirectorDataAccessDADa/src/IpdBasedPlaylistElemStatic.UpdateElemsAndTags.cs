/*
 * Saves changes to the elements of a triggered playlist and to their tags in the database, working
 * inside a playlist lock whose transaction carries every write. UpdateAll, UpdateElemsStatus,
 * InsertTag, the public RemoveTag and UpdateTag each create that lock for the given playlist ID
 * and take it with Lock(). They release it with UnLock(true) or UnLock(false) depending on the
 * result of their writes, and dispose of it in a finally block. UpdateElem instead uses a lock the
 * caller passes in. It saves the element and its changed identifiers, moves each tag's timecode to
 * follow the element's new in and out points, and marks tags that no longer fit for deletion
 * through the private RemoveTag overload. Apart from InsertTag, every method that writes element
 * rows first checks the elements' OperationType and answers PL_ERROR_AN_OTHER_OP_ALREADY_PENDING
 * when another operation is recorded on them. Exceptions are logged and swallowed, so callers
 * learn the outcome only from the returned ReturnCode.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Cette classe décrit l'élément d'une playlist déclenchée<p/>
    /// </summary>
    internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic, IDAIpdBasedPlaylistElemStatic
    {
        //*******************************************************

        /// <summary>
        /// Cette fonction permet de mettre à jour un élément d'une playlist déclenchée
        /// </summary>
        /// <param name="_IpdPlaylistItemID">ID de la playlist (de l'itemt IpdPlaylist)</param>
        /// <param name="_elem">L'élément à modifier</param>
        /// <param name="_CheckOperation">Utilisé pour savoir s'il faut verifier s'il n'y a pas d'opération en cours</param>
        /// <param name="_setOperation"></param>
        /// <param name="_playlistLock"></param>
        /// <returns>le code de retour</returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode UpdateElem(int _IpdPlaylistItemID, IDAIpdBasedPlaylistElem _elem, IDAPrivateIpdBasedPlaylistLock playlistLock, bool _setOperation = true, bool _CheckOperation = true)
        {
            string query = string.Empty;
            // ret starts at NOT_OK and keeps that value until the first database write, so here
            // NOT_OK means that nothing has been attempted yet. The test before the writes depends
            // on this: it treats NOT_OK as "may proceed", and only the pending-operation error
            // code stops the method.
            InfraLibrary.ReturnCode ret = InfraLibrary.ReturnCode.NOT_OK;
            try
            {
                // The lock belongs to the caller. This method never calls Lock, UnLock or Dispose
                // on it, so the caller decides whether the writes made through
                // OperationDbTransactionPrivate are kept. When the lock is null or not CONNECTED,
                // nothing is written and the method returns NOT_OK.
                if (playlistLock != null)
                {
                    if (playlistLock.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        if (_CheckOperation)
                        {
                            // GetOperationType reads the operation code currently stored for this
                            // element, using the lock's transaction. Any value other than zero
                            // counts as another pending operation, and the error code set here
                            // makes the next test skip every write. With _CheckOperation false,
                            // this check is skipped entirely.
                            if (GetOperationType(playlistLock.OperationDbTransactionPrivate, _elem.ID.Value) != 0) //CIPRemoteConstants.Operation.NONE
                            {
                                ret = InfraLibrary.ReturnCode.PL_ERROR_AN_OTHER_OP_ALREADY_PENDING;
                            }
                        }

                        // The writes go ahead only when ret is still one of its two starting
                        // values. In practice this means the pending-operation check above did not
                        // set the error code.
                        if (ret == InfraLibrary.ReturnCode.OK | ret == InfraLibrary.ReturnCode.NOT_OK)
                        {
                            // A TrainDelay of zero is put into the null state before the element
                            // is saved, so zero is never written as a value.
                            if (_elem.TrainDelay.Value == 0)
                            {
                                _elem.TrainDelay.SetToNull();
                            }

                            //Passe l'operation a creating ou updating suivant si l'element existe
                            if (_setOperation)
                            {
                                // With _setOperation true, the element is saved with OperationType
                                // Update. A caller that passes false keeps whatever OperationType
                                // the element already carries, and that value goes into the row
                                // unchanged.
                                _elem.OperationType.Value = CIPRemoteConstants.PlsOperationType.Update;
                            }

                            //Sauvegarde dans la DB
                            ret = _elem.UpdateInDB(playlistLock.OperationDbTransactionPrivate, false);

                            // An identifier row is rewritten only when at least one of AssetGuid,
                            // ClipLouthID, Index or VarID has its WasChanged flag set. Identifiers
                            // with none of these flags set cost no database call.
                            if (_elem.IdentifiantPlaylistElems != null && _elem.IdentifiantPlaylistElems.Count > 0)
                            {
                                // The loop condition includes ret == OK, so identifiers are
                                // written only if the element itself saved correctly. The loop
                                // stops at the first identifier whose save fails, and ret then
                                // holds that failure.
                                for (int i = 0; ret == InfraLibrary.ReturnCode.OK && i < _elem.IdentifiantPlaylistElems.Count; i++)
                                {
                                    if (_elem.IdentifiantPlaylistElems[i].AssetGuid.WasChanged || _elem.IdentifiantPlaylistElems[i].ClipLouthID.WasChanged ||
                                        _elem.IdentifiantPlaylistElems[i].Index.WasChanged || _elem.IdentifiantPlaylistElems[i].VarID.WasChanged)
                                    {
                                        ret = _elem.IdentifiantPlaylistElems[i].UpdateInDB(playlistLock.OperationDbTransactionPrivate, false);
                                    }
                                }
                            }

                            // Tag realignment, tag removal and the re-save of virtual identifiers
                            // all run only when the element and every rewritten identifier
                            // returned OK.
                            if (ret == InfraLibrary.ReturnCode.OK)
                            {
                                // GetPlaylistTag loads the tags attached to this element. A null
                                // or empty list skips the realignment loop, but RemoveTag is still
                                // called afterwards, with an empty list.
                                List<IDAIpdBasedPlaylistTag> tags = this.GetPlaylistTag(_elem).ReturnValue;

                                // tags conflict
                                List<IDAIpdBasedPlaylistTag> tagsToRemove = new List<IDAIpdBasedPlaylistTag>();
                                // Tags queued in tagsToRemove are not deleted inside the loop.
                                // They are handed to RemoveTag in one call after every tag has
                                // been examined.
                                if (tags != null && tags.Count > 0)
                                {
                                    // index is the current tag's position in tags and is passed to
                                    // CheckTagConflict together with the candidate timecode. It is
                                    // increased at the end of every iteration, Play and Record
                                    // tags included, so it always matches the tag's real position
                                    // in the list.
                                    int index = 0;
                                    // tagOk is set back to true for each tag before the conflict
                                    // branches run. A tag that takes no branch therefore leaves it
                                    // true.
                                    bool tagOk = true;
                                    // The foreach casts each item of the interface list to the
                                    // concrete IpdBasedPlaylistTag, which gives access to Command
                                    // and the other tag fields used below.
                                    foreach (IpdBasedPlaylistTag tag in tags)
                                    {
                                        //******************************** VIRTUAL ***************************************************
                                        //*******************************************************************************************

                                        if (_elem.ClipLouthID.Value == MulticamUtilities.VirtualClipLouthID)
                                        {
                                            // For an element on the virtual clip, a Record tag's
                                            // Param is expected to follow the element's VarID, or
                                            // the virtual VarID of its asset item.
                                            if (tag.Command == (Byte)CIPRemoteConstants.PlsTagCommand.Record)
                                            {
                                                // oldParam keeps the original value. The tag is
                                                // saved only if its final Param differs from it,
                                                // which avoids a write when the new value turns out
                                                // to be the same.
                                                string oldParam = Convert.ToString(tag.Param.Value);
                                                string newparam = Convert.ToString(tag.Param.Value);
                                                // NUL characters are turned into spaces so that the
                                                // Trim() calls in the comparison strip the padding.
                                                // For example, a Param of "AB\0\0" becomes "AB  ",
                                                // trims to "AB", and matches a VarID of "AB".
                                                newparam = newparam.Replace('\0', ' ');

                                                // The Param is refreshed when the VarID is blank but
                                                // the trimmed Param is not, or when the VarID is not
                                                // blank and differs from the trimmed Param. VarID
                                                // "AB" with Param "AB\0" gives no change. VarID ""
                                                // with Param "X" triggers a refresh. Both blank
                                                // gives no change.
                                                if ((_elem.VarID.Value.Trim() == "" && newparam.Trim() != "") ||
                                                    (_elem.VarID.Value.Trim() != "" && _elem.VarID.Value != newparam.Trim()))
                                                {
                                                    string virtualIdent = string.Empty;
                                                    // si assetitemId n'appartient plus a un virtualclip, on remet l'ancien VarId
                                                    // sinon on met le nouveau VarId
                                                    virtualIdent = DAStatic.Instance.VirtualElemStatic.GetVirtualVarIDOfAssetItem(_elem.AssetItemID.Value).ReturnValue;
                                                    // Only an empty string falls back to the element's
                                                    // VarID. Any other result, null included, takes the
                                                    // else branch and is written as the tag's Param.
                                                    if (virtualIdent == "")
                                                    {
                                                        tag.Param.Value = _elem.VarID.Value;
                                                    }
                                                    else
                                                    {
                                                        tag.Param.Value = virtualIdent;
                                                    }
                                                    // The tag is saved only when its Param actually
                                                    // changed. The save's ReturnCode is not assigned to
                                                    // ret, so this write does not affect the method's
                                                    // result.
                                                    if (oldParam != tag.Param.Value)
                                                    {
                                                        tag.UpdateInDB(playlistLock.OperationDbTransactionPrivate, true);
                                                    }
                                                }
                                            }
                                            else if (tag.Command == (Byte)CIPRemoteConstants.PlsTagCommand.Play)
                                            {
                                                // A Play tag on a virtual-clip element follows the
                                                // same change test as Record, with the same
                                                // NUL-to-space handling before trimming.
                                                string oldParam = Convert.ToString(tag.Param.Value);
                                                string newparam = Convert.ToString(tag.Param.Value);
                                                newparam = newparam.Replace('\0', ' ');

                                                if ((_elem.VarID.Value.Trim() == "" && newparam.Trim() != "") ||
                                                    (_elem.VarID.Value.Trim() != "" && _elem.VarID.Value != newparam.Trim()))
                                                {
                                                    // Unlike Record, a Play tag takes the element's
                                                    // NameVirtual as its Param, not a VarID.
                                                    tag.Param.Value = _elem.NameVirtual.Value;
                                                    if (oldParam != tag.Param.Value)
                                                    {
                                                        tag.UpdateInDB(playlistLock.OperationDbTransactionPrivate, true);
                                                    }
                                                }
                                            }

                                        }
                                        //*******************************************************************************************
                                        //*******************************************************************************************

                                        //confli
                                        tagOk = true;
                                        // Timecode realignment and conflict handling apply to
                                        // every command except Play and Record. Those two only get
                                        // the virtual-clip Param refresh above, and they never
                                        // land in tagsToRemove.
                                        if (tag.Command != (Byte)CIPRemoteConstants.PlsTagCommand.Play &&
                                            tag.Command != (Byte)CIPRemoteConstants.PlsTagCommand.Record)
                                        {

                                            // bOut is the effective out point used by tags linked
                                            // to the out point (LinkTo 2) and by the range check
                                            // for LinkTo 0. For an element that is not a train, it
                                            // is simply VideoBorneOut.
                                            UInt32 bOut = _elem.VideoBorneOut.Value;
                                            if (_elem.IsTrain.Value)
                                            {
                                                if (_elem.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.Duration)
                                                {
                                                    // For a train whose out point is stored as a
                                                    // duration, the relative value becomes absolute. For
                                                    // example, in 1000 with out 250 gives bOut 1250.
                                                    bOut = _elem.VideoBorneIn.Value + _elem.VideoBorneOut.Value;
                                                }
                                                else if (_elem.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.Indefinite)
                                                {
                                                    // A train with an indefinite out point has no upper
                                                    // bound, so bOut is the largest UInt32. A LinkTo 0
                                                    // tag is then never dropped for lying after the out
                                                    // point.
                                                    bOut = UInt32.MaxValue;
                                                }
                                            }
                                            // A LinkTo 1 tag is anchored on the element's in
                                            // point. When the in point moves, the tag's TcField
                                            // must move with it.
                                            if (tag.LinkTo.Value == 1) // VideoBorneIn
                                            {
                                                // prise en compte de l'AdvanceDelay
                                                if (tag.AdvanceDelay == 1) // BorneIn
                                                {
                                                    // With AdvanceDelay 1, the target timecode is the in
                                                    // point plus AdvanceDelayDuration. For example, in
                                                    // 1000 with a delay of 25 gives 1025. Nothing
                                                    // happens when TcField already equals the target.
                                                    if (_elem.VideoBorneIn.Value + (UInt32)tag.AdvanceDelayDuration != tag.TcField.Value)
                                                    {
                                                        // CheckTagConflict is asked about the candidate
                                                        // timecode and the tag's own index. A true result
                                                        // moves the tag; a false result drops it.
                                                        tagOk = CheckTagConflict(tags, _elem.VideoBorneIn.Value + tag.AdvanceDelayDuration.Value, index);
                                                        if (tagOk)
                                                        {
                                                            // The tag takes the new timecode and is saved
                                                            // immediately within the caller's transaction. The
                                                            // save's result is not assigned to ret.
                                                            tag.TcField.Value = _elem.VideoBorneIn.Value + tag.AdvanceDelayDuration.Value;
                                                            tag.UpdateInDB(playlistLock.OperationDbTransactionPrivate, true);
                                                        }
                                                        else
                                                        {
                                                            // A dropped tag has all its change flags cleared,
                                                            // and then only its ID is flagged as changed, before
                                                            // it is queued. RemoveTag later marks it Delete by
                                                            // that ID.
                                                            tag.ResetAllWasChanged();
                                                            tag.ID.WasChanged = true;
                                                            tagsToRemove.Add(tag);
                                                        }
                                                    }
                                                }
                                                else if (_elem.VideoBorneIn.Value != tag.TcField.Value)
                                                {
                                                    // Without an advance delay, the tag sits exactly on
                                                    // the in point. For example, in point 1000 means
                                                    // TcField 1000, and a conflict at that timecode
                                                    // drops the tag.
                                                    tagOk = CheckTagConflict(tags, _elem.VideoBorneIn.Value, index);
                                                    if (tagOk)
                                                    {
                                                        tag.TcField.Value = _elem.VideoBorneIn.Value;
                                                        tag.UpdateInDB(playlistLock.OperationDbTransactionPrivate, true);
                                                    }
                                                    else
                                                    {
                                                        // This handles a conflict on the plain in-point
                                                        // position the same way as the advance-delay case:
                                                        // flags are reset, ID is flagged, and the tag is
                                                        // queued for deletion.
                                                        tag.ResetAllWasChanged();
                                                        tag.ID.WasChanged = true;
                                                        tagsToRemove.Add(tag);
                                                    }
                                                }
                                            }
                                            else if (tag.LinkTo.Value == 0) // Point of interrest
                                            {
                                                // A LinkTo 0 tag keeps its own timecode and is only
                                                // checked against the new range. If it now lies
                                                // before the in point, a Stop tag is pulled forward
                                                // to the in point and any other command is dropped.
                                                // For example, in 500 with a Stop tag at 400 moves
                                                // the tag to 500. The Stop clamp skips
                                                // CheckTagConflict.
                                                if (_elem.VideoBorneIn.Value > tag.TcField.Value)
                                                {
                                                    if (tag.Command == (Byte)CIPRemoteConstants.PlsTagCommand.Stop)
                                                    {
                                                        tag.TcField.Value = _elem.VideoBorneIn.Value;
                                                        tag.UpdateInDB(playlistLock.OperationDbTransactionPrivate, true);
                                                    }
                                                    else
                                                    {
                                                        tag.ResetAllWasChanged();
                                                        tag.ID.WasChanged = true;
                                                        tagsToRemove.Add(tag);
                                                    }
                                                }
                                                else if ((uint)bOut < tag.TcField.Value)
                                                {
                                                    tag.ResetAllWasChanged();
                                                    tag.ID.WasChanged = true;
                                                    tagsToRemove.Add(tag);
                                                }
                                            }
                                            else if (tag.LinkTo.Value == 2) // VideoBorneOut
                                            {
                                                // prise en compte de l'AdvanceDelay
                                                if (tag.AdvanceDelay == 2) // BorneOut
                                                {
                                                    // With AdvanceDelay 2, the target is bOut minus
                                                    // AdvanceDelayDuration, computed in unsigned
                                                    // arithmetic. For example, bOut 2000 with a delay of
                                                    // 50 gives 1950. As on the in-point side, an
                                                    // unchanged TcField causes no write.
                                                    if ((uint)bOut - (uint)tag.AdvanceDelayDuration != tag.TcField.Value)
                                                    {
                                                        // The same candidate value, bOut minus the delay, is
                                                        // checked for conflict here and then written below
                                                        // if the check passes.
                                                        tagOk = CheckTagConflict(tags, (uint)(uint)bOut - (uint)tag.AdvanceDelayDuration, index);
                                                        if (tagOk)
                                                        {
                                                            tag.TcField.Value = (uint)bOut - (uint)tag.AdvanceDelayDuration;
                                                            tag.UpdateInDB(playlistLock.OperationDbTransactionPrivate, true);
                                                        }
                                                        else
                                                        {
                                                            tag.ResetAllWasChanged();
                                                            tag.ID.WasChanged = true;
                                                            tagsToRemove.Add(tag);
                                                        }
                                                    }
                                                }
                                                else if ((uint)bOut - 1 != tag.TcField.Value)
                                                {
                                                    // Without an advance delay, an out-linked tag sits
                                                    // one unit before bOut. For example, bOut 2000 gives
                                                    // TcField 1999. A conflict there drops the tag.
                                                    tagOk = CheckTagConflict(tags, (uint)bOut - 1, index);
                                                    if (tagOk)
                                                    {
                                                        tag.TcField.Value = (uint)bOut - 1;
                                                        tag.UpdateInDB(playlistLock.OperationDbTransactionPrivate, true);
                                                    }
                                                    else
                                                    {
                                                        tag.ResetAllWasChanged();
                                                        tag.ID.WasChanged = true;
                                                        tagsToRemove.Add(tag);
                                                    }
                                                }
                                            }
                                        }
                                        // index increases after every tag, whatever branch ran, so
                                        // it stays equal to the tag's position in tags.
                                        index++;
                                    }
                                }

                                //suppresion des tags qui sont en conflit
                                this.RemoveTag(_IpdPlaylistItemID, tagsToRemove, _elem, playlistLock);

                                // For a virtual-clip element, every identifier is saved again with
                                // SaveIntoDB, whether it changed or not. Neither these results nor
                                // the RemoveTag result above are assigned to ret, so ret reflects
                                // only the element and identifier updates.
                                if (_elem.ClipLouthID.Value == MulticamUtilities.VirtualClipLouthID)
                                {
                                    foreach (IdentifiantPlaylistElem identifiant in _elem.IdentifiantPlaylistElems)
                                    {
                                        identifiant.SaveIntoDB(playlistLock.OperationDbTransactionPrivate, true);
                                    }
                                }

                            }//if return code
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. ret keeps its last value, which can
                // already be OK if the throw happened after the element saved.
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// Cette fonction permet de modifier tous les elements de la playlist en fonction de la ligne concernée
        /// 
        /// </summary>
        /// <param name="_IpdPlaylistItemID">ID de la playlist (de l'item IpdPlaylist)</param>
        /// <param name="_plElem">l'élément à mettre à jour</param>
        /// <returns>le code de retour</returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode UpdateAll(IDAIpdBasedPlaylistElem _plElem, int _IpdPlaylistItemID)
        {
            string query = string.Empty;
            // This lock is created, taken and released here. The finally block disposes of it on
            // every path, including the paths where it was never locked.
            IDAPrivateIpdBasedPlaylistLock playlistLock = null;
            InfraLibrary.ReturnCode ret = InfraLibrary.ReturnCode.NOT_OK;
            // NbElemNotOk receives the raw result of the count query. It is used only if it is a
            // non-null int.
            object NbElemNotOk = null;
            // changeOccured records whether the SET list already holds an assignment. Each later
            // field uses it to decide whether a ", " separator must come first.
            bool changeOccured = false;
            bool elemStateNOTOK = false;

            try
            {
                // On checke que toutes les playlistElem initialisées sont en status OK 
                // (pas initialisé = supprimé de MyHistory) si ce n'est pas le cas on refuse le update all

                playlistLock = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("UpdateElems", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
                // The cast with as gives null if the factory returns some other type. In that case
                // nothing happens and NOT_OK is returned.
                if (playlistLock != null)
                {
                    if (playlistLock.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {

                        //Lock
                        if (playlistLock.Lock())
                        {
                            // Recuperer la liste des ElemSqlId de la playlist demandée trié par ElemSqlID ASC ou DESC
                            List<int> ListElemSQLID = this.GetAllPlayListElemSQLIDFromPlayListID(_IpdPlaylistItemID);

                            //check if all elems are Not nitialised
                            query = "Select Count(*) from IpdBasedPlaylistElem where OperationType != @1 and ID IN ( ";
                            // The ID list is built by string concatenation followed by a
                            // trailing-comma removal. For example, IDs 4 and 7 give "... ID IN (
                            // 4,7)".
                            for (int i = 0; i < ListElemSQLID.Count; i++)
                            {
                                query += ListElemSQLID[i] + ",";
                            }
                            //On vire la dernière virgule
                            query = query.Remove(query.Length - 1, 1) + ")";
                            // The query counts the playlist's elements whose OperationType is not
                            // NOP, with @1 bound to NOP. Any count above zero means another
                            // operation is recorded on some element, so the bulk update is
                            // refused. A failed Scalar call, or a result that is not an int,
                            // leaves elemStateNOTOK false.
                            if (playlistLock.OperationDbTransactionPrivate.IPRemoteDB.Scalar(ref NbElemNotOk, query, new object[] { (int)CIPRemoteConstants.PlsOperationType.NOP }) == InfraLibrary.ReturnCode.OK
                                && NbElemNotOk != null && NbElemNotOk is int && (int)NbElemNotOk > 0)
                            {
                                elemStateNOTOK = true;
                            }

                            //On execute l'update all si tous les elements de la playlist sont initialisé
                            if (!elemStateNOTOK)
                            {
                                // A speed change takes precedence. When SpeedN or SpeedD changed,
                                // only the two speeds are written, and changed effect fields on
                                // _plElem are ignored. For example, SpeedD 1 and SpeedN 2 give
                                // "set SpeedD = 1, SpeedN = 2".
                                if (_plElem.SpeedN.WasChanged || _plElem.SpeedD.WasChanged)
                                {
                                    changeOccured = true;
                                    query = "Update IpdBasedPlaylistElem set SpeedD = " + _plElem.SpeedD.Value + ", SpeedN = " + _plElem.SpeedN.Value;
                                }
                                else
                                {
                                    // Without a speed change, each effect field whose WasChanged
                                    // flag is set is appended in a fixed order: VideoEffectType,
                                    // VideoEffectDuration, AudioEffectDuration, AudioEffectType.
                                    query = "Update IpdBasedPlaylistElem set ";
                                    if (_plElem.VideoEffectType.WasChanged)
                                    {
                                        changeOccured = true;
                                        query += "VideoEffectType = " + _plElem.VideoEffectType.Value;
                                    }
                                    if (_plElem.VideoEffectDuration.WasChanged)
                                    {
                                        if (changeOccured)
                                            query += ", ";
                                        else
                                            changeOccured = true;

                                        query += "VideoEffectDuration = " + _plElem.VideoEffectDuration.Value;
                                    }
                                    if (_plElem.AudioEffectDuration.WasChanged)
                                    {
                                        if (changeOccured)
                                            query += ", ";
                                        else
                                            changeOccured = true;

                                        query += "AudioEffectDuration = " + _plElem.AudioEffectDuration.Value;
                                    }
                                    if (_plElem.AudioEffectType.WasChanged)
                                    {
                                        if (changeOccured)
                                            query += ", ";
                                        else
                                            changeOccured = true;

                                        query += "AudioEffectType = " + _plElem.AudioEffectType.Value;
                                    }
                                }

                                // OperationType = UpdateAll is appended in every case, so
                                // changeOccured is always true afterwards and the block below
                                // always runs. If no effect field changed, the SET clause holds
                                // only the OperationType assignment.
                                if (changeOccured)
                                    query += ", ";
                                else
                                    changeOccured = true;
                                query += "OperationType = " + (byte)CIPRemoteConstants.PlsOperationType.UpdateAll;

                                // Concaténation des elemID
                                if (changeOccured)
                                {
                                    // The WHERE clause lists every element of the playlist, not
                                    // only _plElem. _plElem supplies only the values, and its ID
                                    // appears only in the error log.
                                    query += " where ID IN ( ";
                                    for (int i = 0; i < ListElemSQLID.Count; i++)
                                    {
                                        query += ListElemSQLID[i] + ",";
                                    }
                                    //On vire la dernière virgule
                                    query = query.Remove(query.Length - 1, 1) + ")";

                                    // The statement runs with its values written into the SQL
                                    // text, without parameters, inside the lock's transaction.
                                    ret = playlistLock.OperationDbTransactionPrivate.IPRemoteDB.Update(query);

                                    if (ret != InfraLibrary.ReturnCode.OK)
                                        Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, "Error while updating offline ElemPls id=" + _plElem.ID.Value);

                                    // ret is used directly as a condition, through ReturnCode's
                                    // conversion to bool. UnLock(true) is called when that yields
                                    // true, and UnLock(false) otherwise.
                                    if (ret)
                                    {
                                        playlistLock.UnLock(true);
                                    }
                                    else
                                    {
                                        playlistLock.UnLock(false);
                                    }
                                }
                            }
                            else
                            {
                                // When an operation is already pending, no update runs and UnLock
                                // is not called. The lock is only disposed in the finally block.
                                ret = InfraLibrary.ReturnCode.PL_ERROR_AN_OTHER_OP_ALREADY_PENDING;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            finally
            {
                // Disposal has its own try, so an exception thrown by Dispose is logged and does
                // not replace the ret value already computed.
                try
                {
                    if (null != playlistLock)
                    {
                        playlistLock.Dispose();
                        playlistLock = null;
                    }
                }
                catch (Exception e)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Cette fonction permet de mettre a jour le status des elements de la playlist
        /// </summary>
        /// <param name="_IpdPlaylistItemID"></param>
        /// <param name="_plElemList"></param>
        /// <returns></returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode UpdateElemsStatus(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistElem> _plElemList)
        {
            string query = string.Empty;
            IDAPrivateIpdBasedPlaylistLock playlistLock = null;
            InfraLibrary.ReturnCode ret = InfraLibrary.ReturnCode.NOT_OK;
            object NbElemNotOk = null;
            bool changeOccured = false;
            bool elemStateNOTOK = false;
            // Elements are grouped by which status fields changed and to what values. Elements
            // that need an identical SET clause then share one UPDATE, instead of one statement
            // per element.
            Dictionary<string, List<IDAIpdBasedPlaylistElem>> updateList = new Dictionary<string, List<IDAIpdBasedPlaylistElem>>();

            try
            {
                // On checke que toutes les playlistElem initialisées sont en status OK 
                // (pas initialisé = supprimé de MyHistory) si ce n'est pas le cas on refuse le update all

                playlistLock = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("UpdateElemsStatus", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
                if (playlistLock != null)
                {
                    if (playlistLock.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        //Lock
                        if (playlistLock.Lock())
                        {
                            List<int> idList = new List<int>();
                            // Every element's ID goes into idList for the pending-operation check,
                            // including elements with no changed field.
                            for (int i = 0; i < _plElemList.Count; i++)
                            {
                                idList.Add(_plElemList[i].ID.Value);
                                string key = "";
                                if (_plElemList[i].Status.WasChanged)
                                {
                                    // Each changed field adds "#Name#value" to the key. For
                                    // example, Status changed to 2 and NbFileHI to 5 give
                                    // "#Status#2#NbFileHI#5". An element with nothing changed gets
                                    // the empty key "".
                                    key += "#Status#" + (byte)_plElemList[i].Status.Value;
                                }
                                if (_plElemList[i].AssetItemOnlineStatus.WasChanged)
                                {
                                    key += "#AssetItemOnlineStatus#" + (byte)_plElemList[i].AssetItemOnlineStatus.Value;
                                }
                                if (_plElemList[i].NbXTHI.WasChanged)
                                {
                                    key += "#NbXTHI#" + _plElemList[i].NbXTHI.Value;
                                }
                                if (_plElemList[i].NbXTLO.WasChanged)
                                {
                                    key += "#NbXTLO#" + _plElemList[i].NbXTLO.Value;
                                }
                                if (_plElemList[i].NbFileHI.WasChanged)
                                {
                                    key += "#NbFileHI#" + _plElemList[i].NbFileHI.Value;
                                }
                                if (_plElemList[i].NbFileHiOffline.WasChanged)
                                {
                                    key += "#NbFileHiOffline#" + _plElemList[i].NbFileHiOffline.Value;
                                }
                                if (_plElemList[i].NbFileLO.WasChanged)
                                {
                                    key += "#NbFileLO#" + _plElemList[i].NbFileLO.Value;
                                }
                                if (_plElemList[i].NbFileLOOffline.WasChanged)
                                {
                                    key += "#NbFileLOOffline#" + _plElemList[i].NbFileLOOffline.Value;
                                }

                                // Elements with the same key land in the same list. Because the
                                // key holds the values as well as the field names, every element
                                // in one group carries the same new values.
                                if (!updateList.ContainsKey(key))
                                {
                                    updateList.Add(key, new List<IDAIpdBasedPlaylistElem>());
                                }
                                updateList[key].Add(_plElemList[i]);
                            }

                            //check if all elems are Not nitialised
                            query = "Select Count(*) from IpdBasedPlaylistElem where OperationType != @1 and ID IN ( ";
                            for (int i = 0; i < idList.Count; i++)
                            {
                                query += idList[i] + ",";
                            }
                            //On vire la dernière virgule
                            query = query.Remove(query.Length - 1, 1) + ")";
                            // This is the same check as in UpdateAll, but over the given elements
                            // only. If any of them has an OperationType other than NOP, none of
                            // the groups is written.
                            if (playlistLock.OperationDbTransactionPrivate.IPRemoteDB.Scalar(ref NbElemNotOk, query, new object[] { (int)CIPRemoteConstants.PlsOperationType.NOP }) == InfraLibrary.ReturnCode.OK
                                && NbElemNotOk != null && NbElemNotOk is int && (int)NbElemNotOk > 0)
                            {
                                elemStateNOTOK = true;
                            }

                            //On execute l'update all si tous les elements de la playlist sont initialisé
                            if (!elemStateNOTOK)
                            {
                                // changeOccured is reset for each group, because each group builds
                                // its own statement from scratch.
                                foreach (KeyValuePair<string, List<IDAIpdBasedPlaylistElem>> updateDesc in updateList)
                                {
                                    changeOccured = false;
                                    // Splitting "#Status#2#NbFileHI#5" on '#' gives "", "Status",
                                    // "2", "NbFileHI", "5". Contains compares whole items, so the
                                    // item "NbFileHI" does not match "NbFileHiOffline". The empty
                                    // key yields no field name, so its group builds no statement.
                                    string[] fields = updateDesc.Key.Split('#');

                                    query = "Update IpdBasedPlaylistElem set ";

                                    if (fields.Contains("Status"))
                                    {
                                        changeOccured = true;
                                        // The value is taken from the group's first element. This
                                        // holds for the whole group because the key already
                                        // encodes the value.
                                        query += "Status = " + (byte)updateDesc.Value[0].Status.Value;
                                    }
                                    if (fields.Contains("AssetItemOnlineStatus"))
                                    {
                                        if (changeOccured)
                                            query += ", ";
                                        else
                                            changeOccured = true;

                                        query += "AssetItemOnlineStatus = " + (byte)updateDesc.Value[0].AssetItemOnlineStatus.Value;
                                    }
                                    if (fields.Contains("NbXTHI"))
                                    {
                                        if (changeOccured)
                                            query += ", ";
                                        else
                                            changeOccured = true;

                                        query += "NbXTHI = " + updateDesc.Value[0].NbXTHI.Value;
                                    }
                                    if (fields.Contains("NbXTLO"))
                                    {
                                        if (changeOccured)
                                            query += ", ";
                                        else
                                            changeOccured = true;

                                        query += "NbXTLO = " + updateDesc.Value[0].NbXTLO.Value;
                                    }
                                    if (fields.Contains("NbFileHI"))
                                    {
                                        if (changeOccured)
                                            query += ", ";
                                        else
                                            changeOccured = true;

                                        query += "NbFileHI = " + updateDesc.Value[0].NbFileHI.Value;
                                    }
                                    if (fields.Contains("NbFileHiOffline"))
                                    {
                                        if (changeOccured)
                                            query += ", ";
                                        else
                                            changeOccured = true;

                                        query += "NbFileHiOffline = " + updateDesc.Value[0].NbFileHiOffline.Value;
                                    }
                                    if (fields.Contains("NbFileLO"))
                                    {
                                        if (changeOccured)
                                            query += ", ";
                                        else
                                            changeOccured = true;

                                        query += "NbFileLO = " + updateDesc.Value[0].NbFileLO.Value;
                                    }
                                    if (fields.Contains("NbFileLOOffline"))
                                    {
                                        if (changeOccured)
                                            query += ", ";
                                        else
                                            changeOccured = true;

                                        query += "NbFileLOOffline = " + updateDesc.Value[0].NbFileLOOffline.Value;
                                    }


                                    // Concaténation des elemID
                                    if (changeOccured)
                                    {
                                        // The WHERE clause lists only the IDs of this group's
                                        // elements. For example, a group holding elements 12 and
                                        // 15 gives "where ID IN ( 12,15)".
                                        query += " where ID IN ( ";
                                        for (int i = 0; i < updateDesc.Value.Count; i++)
                                        {
                                            query += updateDesc.Value[i].ID.Value + ",";
                                        }
                                        //On vire la dernière virgule
                                        query = query.Remove(query.Length - 1, 1) + ")";

                                        // Unlike UpdateAll, OperationType is not changed here.
                                        // Only the listed status and count columns are written.
                                        ret = playlistLock.OperationDbTransactionPrivate.IPRemoteDB.Update(query);

                                        // The first failing group is logged with its first
                                        // element's ID, and the loop stops. Groups that were not
                                        // yet processed are not written, and UnLock(false)
                                        // follows.
                                        if (ret != InfraLibrary.ReturnCode.OK)
                                        {
                                            Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, "Error while updating ElemsStatus ElemPls id=" + updateDesc.Value[0].ID.Value);
                                            break;
                                        }
                                    }
                                }

                                // If every group had the empty key, no statement ran and ret is
                                // still NOT_OK. The lock is then released with UnLock(false), even
                                // though no write failed.
                                if (ret)
                                {
                                    playlistLock.UnLock(true);
                                }
                                else
                                {
                                    playlistLock.UnLock(false);
                                }
                            }
                            else
                            {
                                // This sets the pending-operation error without calling UnLock. As
                                // in UpdateAll, the lock is only disposed in finally.
                                ret = InfraLibrary.ReturnCode.PL_ERROR_AN_OTHER_OP_ALREADY_PENDING;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            finally
            {
                try
                {
                    if (null != playlistLock)
                    {
                        playlistLock.Dispose();
                        playlistLock = null;
                    }
                }
                catch (Exception e)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }


        /// <summary>
        /// Cette fonction permet d'inserer un tag dans la playlist déclenchée
        /// </summary>
        /// <param name="_IpdPlaylistItemID">ID de la playlist (de l'item IpdPlaylist)</param>
        /// <param name="_tagsToInsert">le tag à inserer</param>
        /// <returns>le code de retour</returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode InsertTag(int _IpdPlaylistItemID,
                                                                               List<IDAIpdBasedPlaylistTag> _tagsToInsert, IDAIpdBasedPlaylistElem _elem)
        {
            string query = string.Empty;
            IDAPrivateIpdBasedPlaylistLock playlistLock = null;
            InfraLibrary.ReturnCode ret = InfraLibrary.ReturnCode.NOT_OK;
            try
            {
                // The lock is created for the playlist ID. Only this method locks, releases and
                // disposes of it.
                playlistLock = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("InsertTag", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
                if (playlistLock != null)
                {
                    if (playlistLock.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        if (playlistLock.Lock())
                        {
                            // Tags are inserted one by one in the lock's transaction, stopping at
                            // the first failure. With an empty list, ret stays NOT_OK, so the
                            // element is not stamped and UnLock(false) is called.
                            for (int i = 0; i < _tagsToInsert.Count; i++)
                            {
                                ret = _tagsToInsert[i].InsertInDB(playlistLock.OperationDbTransactionPrivate, false);
                                if (ret != InfraLibrary.ReturnCode.OK)
                                    break;
                            }

                            if (ret == InfraLibrary.ReturnCode.OK)
                            {
                                // After all tags are inserted, the element is stamped with
                                // OperationType InsertTag, using bound parameters @1 and @2. No
                                // pending-operation check comes first, unlike UpdateTag.
                                query = "Update IpdBasedPlaylistElem SET OperationType = @1 where ID = @2";
                                ret = playlistLock.OperationDbTransactionPrivate.IPRemoteDB.Update(query, new object[] { (byte)CIPRemoteConstants.PlsOperationType.InsertTag, _elem.ID.Value });
                            }

                            // Any non-OK result, from a tag insert or from the element stamp,
                            // releases with UnLock(false). Only a full success reaches
                            // UnLock(true).
                            if (ret != InfraLibrary.ReturnCode.OK)
                            {
                                playlistLock.UnLock(false);
                            }
                            else
                            {
                                playlistLock.UnLock(true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            finally
            {
                try
                {
                    if (null != playlistLock)
                    {
                        playlistLock.Dispose();
                        playlistLock = null;
                    }
                }
                catch (Exception e)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }


        /// <summary>
        /// Cette fonction permet de supprimer des tags dans la playlist déclenchée
        /// </summary>
        /// <param name="_IpdPlaylistItemID">ID de la playlist (de l'item IpdPlaylist)</param>
        /// <param name="_tagsToDelete">le(s) tag(s) à supprimer</param>
        /// <returns>le code de retour</returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode RemoveTag(int _IpdPlaylistItemID,
                                                                               List<IDAIpdBasedPlaylistTag> _tagsToDelete, IDAIpdBasedPlaylistElem _elem)
        {
            InfraLibrary.ReturnCode ret = InfraLibrary.ReturnCode.NOT_OK;
            IDAPrivateIpdBasedPlaylistLock playlistLock = null;
            try
            {
                // The public overload creates its own lock and hands it to the private overload,
                // which does the writes in that lock's transaction.
                playlistLock = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("UpdateElem", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;

                if (playlistLock.Lock())
                {
                    ret = this.RemoveTag(_IpdPlaylistItemID, _tagsToDelete, _elem, playlistLock);

                    // UnLock(true) follows when the private overload's result converts to true,
                    // and UnLock(false) otherwise. The finally block then disposes of the lock.
                    if (ret)
                    {
                        playlistLock.UnLock(true);
                    }
                    else
                    {
                        playlistLock.UnLock(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            finally
            {
                try
                {
                    if (null != playlistLock)
                    {
                        playlistLock.Dispose();
                        playlistLock = null;
                    }
                }
                catch (Exception e)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Tags are not deleted from the table. Each one gets OperationType Delete, matched on its
        /// ID, within the given lock's transaction. This overload never locks or releases; that is
        /// left to its caller. An empty list returns NOT_OK, and the loop stops at the first failed
        /// update.
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode RemoveTag(int _IpdPlaylistItemID,
                                                                               List<IDAIpdBasedPlaylistTag> _tagsToDelete, IDAIpdBasedPlaylistElem _elem, IDAPrivateIpdBasedPlaylistLock _playlistLock)
        {
            string query = string.Empty;
            InfraLibrary.ReturnCode ret = InfraLibrary.ReturnCode.NOT_OK;
            try
            {
                if (_playlistLock != null)
                {
                    if (_playlistLock.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        for (int i = 0; i < _tagsToDelete.Count; i++)
                        {
                            // The same parameterised statement is reused for each tag, with only
                            // the tag ID changing.
                            query = "Update IpdBasedPlaylistTag SET OperationType = @1 where ID = @2";
                            ret = _playlistLock.OperationDbTransactionPrivate.IPRemoteDB.Update(query,
                                                                            new object[] { (byte)CIPRemoteConstants.PlsOperationType.Delete, _tagsToDelete[i].ID.Value });
                            if (ret != InfraLibrary.ReturnCode.OK)
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        /// <summary>
        /// Cette fonction permet de mettre a jour le  tag dans la playlist déclenchée
        /// </summary>
        /// <param name="_IpdPlaylistItemID">ID de la playlist (de l'item IpdPlaylist)</param>
        /// <param name="_tagsToUpdate">le(s) tag(s) à updater  </param>
        /// <returns>le code de retour</returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode UpdateTag(int _IpdPlaylistItemID, List<IDAIpdBasedPlaylistTag> _tagsToUpdate, IDAIpdBasedPlaylistElem _elem)
        {
            string query = string.Empty;
            IDAPrivateIpdBasedPlaylistLock playlistLock = null;
            InfraLibrary.ReturnCode ret = InfraLibrary.ReturnCode.NOT_OK;
            try
            {
                // The lock is created for the playlist ID and is released and disposed of here, as
                // in the other public methods.
                playlistLock = DAFactory.Instance.CreateIDAIpdBasedPlaylistLock("UpdateElems", _IpdPlaylistItemID) as IDAPrivateIpdBasedPlaylistLock;
                //Sauvegarde dans la DB
                if (playlistLock != null)
                {
                    if (playlistLock.Status == Infrastructure.InfraRemoteDB.InfraEnumStatus.CONNECTED)
                    {
                        if (playlistLock.Lock())
                        {
                            // The element's stored operation code decides whether the tag update
                            // may proceed. It is read inside the locked transaction.
                            byte operationType = GetOperationType(playlistLock.OperationDbTransactionPrivate, _elem.ID.Value);
                            // NOP, InsertTag and Delete are accepted, so tags can be updated after
                            // a tag insertion or a deletion has been recorded on the element. Any
                            // other code gives PL_ERROR_AN_OTHER_OP_ALREADY_PENDING and releases
                            // with UnLock(false).
                            if (operationType == (byte)CIPRemoteConstants.PlsOperationType.NOP ||
                                operationType == (byte)CIPRemoteConstants.PlsOperationType.InsertTag ||
                                operationType == (byte)CIPRemoteConstants.PlsOperationType.Delete)
                            {
                                // Each tag is saved in order, stopping at the first failure. An
                                // empty list leaves ret at NOT_OK, so the element is not stamped.
                                for (int i = 0; i < _tagsToUpdate.Count; i++)
                                {
                                    ret = _tagsToUpdate[i].UpdateInDB(playlistLock.OperationDbTransactionPrivate, false);
                                    if (ret != InfraLibrary.ReturnCode.OK)
                                        break;
                                }
                                if (ret == InfraLibrary.ReturnCode.OK)
                                {
                                    // After the tags are saved, the element is stamped with
                                    // OperationType UpdateTag, using bound parameters.
                                    query = "Update IpdBasedPlaylistElem SET OperationType = @1 where ID = @2";

                                    ret = playlistLock.OperationDbTransactionPrivate.IPRemoteDB.Update(query, new object[] { (byte)CIPRemoteConstants.PlsOperationType.UpdateTag, _elem.ID.Value });
                                }
                            }
                            else
                            {
                                ret = InfraLibrary.ReturnCode.PL_ERROR_AN_OTHER_OP_ALREADY_PENDING;
                            }

                            // Any non-OK result, including the pending-operation error, releases
                            // with UnLock(false). Only a full success reaches UnLock(true).
                            if (ret != InfraLibrary.ReturnCode.OK)
                            {
                                playlistLock.UnLock(false);
                            }
                            else
                            {
                                playlistLock.UnLock(true);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (null != playlistLock)
                    {
                        playlistLock.Dispose();
                        playlistLock = null;
                    }
                }
                catch (Exception e)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }


    }
}
