/*
 * Reads playlist element data from the remote database: the stored type of one element, clip
 * details from AssetItem and Asset turned into a new playlist element, elements matched by a
 * third-party identifier (the largest-ID match in one playlist item, an exact list, or a LIKE
 * pattern), elements whose video out point reaches a given field, and a whole element tree loaded
 * while a lock is held. Each method runs its SELECT only when the connection reports CONNECTED,
 * maps rows into element objects, and closes the reader both in the body and again in a finally
 * block. Connections are created per call and destroyed in finally, except in
 * GetElemTypeByElemGuid, which borrows the caller's transaction, and the tree load, which only
 * checks a lock. Exceptions are logged through the shared log with m_LogType and never rethrown,
 * so callers learn of failure only from the returned code or from a result left at its defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class IpdBasedPlaylistElemStatic : IDAPrivateIpdBasedPlaylistElemStatic, IDAIpdBasedPlaylistElemStatic
    {
        #region Private Methode

        #region GetElemTypeByElemGuid
        /**
        *  Methode permettant de recuperer le champ ElemType de la base à partir du champ 
        * ElemGuid et du playlistID
        * 
        * @param _elemGuid GUid de l'element present dasn la playlist de referencce 
        * @param _plId Id de la playlist contenant l'element dont l'id est _elemGuid
        * @param _operationDbTransaction Transaction au cas ou il y a utilisation dans un code plus global
        */
        private ReturnCodeGeneric<CIPRemoteConstants.ElemPlsType> GetElemTypeByElemGuid(Guid _elemGuid, int _plId, PrivateDBTransaction _operationDbTransaction)
        {
            string aSQLstringXP = string.Empty;
            ReturnCode aResultXP = ReturnCode.NOT_OK;
            SqlDataReader aDataReader = null;
            // Starts as EMPTY, so a missing row or a null column yields EMPTY alongside whatever
            // code the Select returned.
            CIPRemoteConstants.ElemPlsType aResult = CIPRemoteConstants.ElemPlsType.EMPTY;

            try
            {
                // Uses the connection of the caller's transaction, so the query runs inside that
                // transaction; only the reader is closed here, never the connection. When not
                // connected, NOT_OK is returned with EMPTY.
                if (_operationDbTransaction.IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    aSQLstringXP = "SELECT ElemType from IpdBasedPlaylistElem where ElemGuid = @1 and " +
                              "IpdBasedPlaylistItemID = @2;";

                    // Values bind positionally: _elemGuid to @1 and _plId to @2.
                    aResultXP = _operationDbTransaction.IPRemoteDB.Select(ref aDataReader, aSQLstringXP, _elemGuid, _plId);

                    if (aResultXP == ReturnCode.OK)
                    {
                        // Every matching row is read and each one overwrites aResult, so if
                        // duplicates exist the last row read wins; the query sets no order.
                        while (aDataReader.Read())
                        {
                            if (aDataReader.IsDBNull(0) == false)
                            {
                                // The column is read as a byte and cast to the enum, e.g. a stored
                                // 2 becomes the ElemPlsType member whose underlying value is 2.
                                aResult = (CIPRemoteConstants.ElemPlsType)aDataReader.GetByte(0);
                            }
                        }
                    }
                    // Closing here and again in finally does no harm because the reference is set
                    // to null after the first close.
                    if (aDataReader != null)
                    {
                        aDataReader.Close();
                        aDataReader = null;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is swallowed and aResultXP keeps what Select returned, so OK can
                // come back with EMPTY if reading failed after a successful Select.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (aDataReader != null)
                    {
                        aDataReader.Close();
                        aDataReader = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            // The code reflects only the Select, not whether a row was found; callers must test
            // the value for EMPTY to detect a missing element.
            return new ReturnCodeGeneric<CIPRemoteConstants.ElemPlsType>(aResultXP, aResult);
        }
        #endregion

        #region LoadClipInfoInElemPls
        // Déplacement de méthodes dans la classe statique   =>  Loader.LoadClipInfoInElemPls
        // MulticamClipID rename to IPClipID
        //CR-AW2049 :  « Durée » valeur virtuelle
        public IDAIpdBasedPlaylistElem LoadClipInfoInElemPls(int _clipID, bool _OperationComeFromIP)
        {
            string aSQLstringLCIIEP = string.Empty;
            IInfraRemoteDb aIpRemoteDb = null;
            ReturnCode aResultLCIIEP = ReturnCode.NOT_OK;
            SqlDataReader aDataReader = null;

            // recuperation par ici pour eviter d'acceder directement a un niveau sur db
            IDAIpdBasedPlaylistElem instPlsElem = DAFactory.Instance.CreateIDAIpdBasedPlaylistElem("playlistElem");

            try
            {
                // A dedicated connection is created for this call and destroyed in finally, so
                // this load does not join any caller transaction.
                aIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadClipInfoInElemPls", m_LogType);
                // A zero or negative _clipID skips the query and returns the freshly created
                // element unfilled, with nothing logged.
                if (aIpRemoteDb.Status == InfraEnumStatus.CONNECTED && _clipID > 0)
                {
                    // MulticamClipID rename to IPClipID
                    aSQLstringLCIIEP = "";
                    // The reads below use ordinals 0 to 12 in this order (BorneIn, BorneOut, TCIn,
                    // TCOut, ClipLouthID, Name, ProtectIn, ProtectOut, Guid, VarID, Type,
                    // VideoFormat, Mode), so any change to this column list must be mirrored in
                    // those indexes.
                    aSQLstringLCIIEP = "select distinct BorneIn,BorneOut,TCIn,TCOut,ClipLouthID, Asset.Name,ProtectIn, ProtectOut,";
                    aSQLstringLCIIEP += " Asset.Guid, AssetItem.VarID,AssetItem.Type, AssetItem.VideoFormat,AssetItem.Mode ";
                    aSQLstringLCIIEP += " from AssetItem,Asset ";
                    // Only online asset items are matched, and _clipID is appended as its decimal
                    // text.
                    aSQLstringLCIIEP += " where AssetItem.Online=" + 1.ToString();
                    aSQLstringLCIIEP += " and (AssetItem.ID=" + _clipID.ToString() + ")";
                    aSQLstringLCIIEP += " and (AssetItem.AssetID=Asset.ID)";

                    aResultLCIIEP = aIpRemoteDb.Select(ref aDataReader, aSQLstringLCIIEP);
                    if (aResultLCIIEP == ReturnCode.OK)
                    {
                        // Only the first row is used; any further rows are ignored.
                        if (aDataReader.Read())
                        {
                            // Both boundaries are set ABSOLUTE and the same value feeds video and
                            // audio; a null BorneIn gives 0.
                            instPlsElem.TypeBorneIn.Value = CIPRemoteConstants.ElemPlsTypeBorneIn.ABSOLUTE;
                            uint tmpBorneIn = 0;
                            if (aDataReader.IsDBNull(0) == false)
                            {
                                tmpBorneIn = (uint)aDataReader.GetInt32(0);
                            }
                            instPlsElem.VideoBorneIn.Value = tmpBorneIn;
                            instPlsElem.AudioBorneIn.Value = tmpBorneIn;

                            instPlsElem.TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.ABSOLUTE;
                            uint tmpBorneOut = 0;
                            if (aDataReader.IsDBNull(1) == false)
                            {
                                tmpBorneOut = (uint)aDataReader.GetInt32(1);
                            }
                            instPlsElem.VideoBorneOut.Value = tmpBorneOut;
                            instPlsElem.AudioBorneOut.Value = tmpBorneOut;

                            //ClipTCIn TCOut
                            TimeCode tmpTCIn = new TimeCode();
                            // TCIn and TCOut keep a default TimeCode when null; they are not
                            // stored as boundaries but only as INVirtual and OUTVirtual further
                            // down.
                            if (aDataReader.IsDBNull(2) == false)
                            {
                                tmpTCIn.FromDB((ulong)aDataReader.GetInt64(2));
                            }
                            TimeCode tmpTCOut = new TimeCode();
                            if (aDataReader.IsDBNull(3) == false)
                            {
                                tmpTCOut.FromDB((ulong)aDataReader.GetInt64(3));
                            }

                            if (aDataReader.IsDBNull(4) == false)
                            {
                                instPlsElem.ClipLouthID.Value = aDataReader.GetString(4);
                            }
                            instPlsElem.AssetItemID.Value = _clipID;
                            // Column 5 (Asset.Name) is read only when not null; a null name
                            // leaves the clip name unset.
                            if (aDataReader.IsDBNull(5) == false)
                            {
                                instPlsElem.ClipName.Value = aDataReader.GetString(5);
                            }
                            // Null protect marks fall back to the clip boundaries, e.g. BorneIn
                            // 100 with a null ProtectIn gives ProtectIn 100, and a null BorneOut
                            // with a null ProtectOut gives 0.
                            if (!aDataReader.IsDBNull(6))
                            {
                                instPlsElem.ProtectIn.Value = (uint)aDataReader.GetInt32(6);
                            }
                            else { instPlsElem.ProtectIn.Value = tmpBorneIn; }
                            if (!aDataReader.IsDBNull(7))
                            {
                                instPlsElem.ProtectOut.Value = (uint)aDataReader.GetInt32(7);
                            }
                            else { instPlsElem.ProtectOut.Value = tmpBorneOut; }


                            //Identifiant - VarId and ThirdId
                            IdentifiantPlaylistElem aIdentifiantPlsElem = new IdentifiantPlaylistElem();
                            // A single identifier entry is built from the same row; AssetGuid is
                            // filled only when _OperationComeFromIP is true and otherwise keeps
                            // its default.
                            if (_OperationComeFromIP)
                            {
                                aIdentifiantPlsElem.AssetGuid.Value = aDataReader.GetGuid(8);
                            }
                            if (!aDataReader.IsDBNull(9))
                            {
                                // VarID is trimmed of surrounding spaces and copied both to the
                                // identifier and to the element.
                                aIdentifiantPlsElem.VarID.Value = aDataReader.GetString(9).Trim();
                                instPlsElem.VarID.Value = aDataReader.GetString(9).Trim();
                            }

                            if (!aDataReader.IsDBNull(4))
                            {
                                // The identifier keeps the ClipLouthID read from the row even when
                                // the element's own value is replaced by the virtual ID below.
                                aIdentifiantPlsElem.ClipLouthID.Value = aDataReader.GetString(4);
                            }

                            instPlsElem.IdentifiantPlaylistElems.Add(aIdentifiantPlsElem);

                            // Bouton Split Clip : Concept d'id multicam reste actif
                            instPlsElem.AssetItemID.Value = _clipID;
                            // Dans le cas d'un Multicam ou d'un Virtual Clip sans ClipLouth
                            if ((CIPRemoteConstants.ItemType)aDataReader.GetByte(10) == CIPRemoteConstants.ItemType.MULTI_CAMERA_ANGLE ||
                                (CIPRemoteConstants.ItemMode)aDataReader.GetByte(12) == CIPRemoteConstants.ItemMode.VIRTUAL)
                            {
                                instPlsElem.ClipLouthID.Value = MulticamUtilities.VirtualClipLouthID;
                            }

                            // CR-AW2049 :  « Durée »
                            instPlsElem.BoundariesMode.Value = CIPRemoteConstants.BoundariesMode.TIMECODE;
                            // The virtual boundaries and name come from the timecodes and the clip
                            // name; if Asset.Name was null, NameVirtual takes whatever default
                            // ClipName holds.
                            instPlsElem.INVirtual.Value = tmpTCIn;
                            instPlsElem.OUTVirtual.Value = tmpTCOut;
                            instPlsElem.NameVirtual.Value = instPlsElem.ClipName.Value;
                        }
                        else
                        {
                            // A missing clip is logged, but the unfilled element is still
                            // returned.
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadClipInfoInElemPls - Cannot load the Clip - No clip found with IPClipID=" + _clipID.ToString());
                        }
                        aDataReader.Close();
                        aDataReader = null;
                    }
                    else
                    {
                        // On a failed Select a still-present reader is logged as unexpected and
                        // closed; it is not set to null here, so the checks below close it again.
                        if (aDataReader != null)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadClipInfoInElemPls - _DataReader still opened!!");
                            aDataReader.Close();
                        }
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadClipInfoInElemPls - Error in aIpRemoteDb.FreeSelect(" + aSQLstringLCIIEP + ") -Error : " + aResultLCIIEP.Description);
                    }
                }
                // Catches any reader left open when the connection was not CONNECTED or a branch
                // above did not clear it.
                if (aDataReader != null)
                {
                    aDataReader.Close();
                    aDataReader = null;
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
                    if (aDataReader != null)
                    {
                        aDataReader.Close();
                        aDataReader = null;
                    }
                    if (aIpRemoteDb != null)
                    {
                        // The connection created above is released here on every path where one
                        // was created, including after exceptions.
                        InfraFactoryDataAccess.Instance.Destroy(aIpRemoteDb);
                        aIpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            // The element created before the try is returned on every path, filled or not, so
            // callers must check its fields to tell success from failure.
            return instPlsElem;
        }
        #endregion

        #endregion


        #region IDAIpdBasedPlaylistElemStatic Members

        #region GetByThirdPartyID
        /**
         * Methode permettant de récupérer un élément de playlist ipdirector via son ThirdPartyID
         * La recherche se fait sur la base de l'id de l'ipdBasedPlaylistItem + le thirdPartyId de l'ipdBasedPlaylistElem
         * 
         * @param _IpdBasedPlaylistItemID : ID de l'élément IpdBasedPlaylistItem
         * @param _ThirdPartyDB : identifiant de l'élément TPD
         * @return Reourne un ipdBasedPlaylistElem avec le ReturnCode associé
         */
        public ReturnCodeGeneric<IDAIpdBasedPlaylistElem> GetByThirdPartyID(Guid _IpdBasedPlaylistItemID, string _ThirdPartyID)
        {
            string aSqlRequest = string.Empty;
            IInfraRemoteDb aIpRemoteDb = null;
            // The private element instance is the object on which SelectFromDB is called and is
            // destroyed in finally.
            IDAPrivateIpdBasedPlaylistElem instPlsItem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
            ReturnCodeGeneric<IDAIpdBasedPlaylistElem> selectResult = new ReturnCodeGeneric<IDAIpdBasedPlaylistElem>(ReturnCode.NOT_OK, null);
            try
            {
                aIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetByThirdPartyID", m_LogType);
                if (aIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // TOP 1 with ORDER BY ID Desc keeps only the match with the largest ID among
                    // elements with that ThirdParty_ID in the playlist item whose Guid matches.
                    aSqlRequest = "SELECT TOP 1 IpdBasedPlaylistElem.* " +
                                  "FROM IpdBasedPlaylistElem, IpdBasedPlaylistItem " +
                                  "WHERE IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID " +
                                  "AND ThirdParty_ID = @1 AND IpdBasedPlaylistItem.Guid = @2 " +
                                  "ORDER BY ID Desc";

                    // Values bind positionally: _ThirdPartyID to @1 and the playlist item Guid to
                    // @2.
                    ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> results = ((IDAPrivateDataObject<IDAIpdBasedPlaylistElem>)instPlsItem).SelectFromDB(aSqlRequest, new object[] { _ThirdPartyID, _IpdBasedPlaylistItemID }, false);
                    // Only the code of the select is copied here; the value is set only when at
                    // least one element came back, so OK with a null value means no match.
                    selectResult.ReturnCode = results;
                    if (results == ReturnCode.OK && results.ReturnValue != null && results.ReturnValue.Count > 0)
                    {
                        selectResult.ReturnValue = results.ReturnValue.First();
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Any exception forces NOT_OK, even if the select had already succeeded.
                selectResult.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (instPlsItem != null)
                    {
                        DAFactory.Instance.Destroy(instPlsItem);
                        instPlsItem = null;
                    }
                    if (aIpRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(aIpRemoteDb);
                        aIpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return selectResult;
        }

        /**
         * Methode permettant de récupérer un élément de playlist ipdirector via son ThirdPartyID, VarID et LsmSNum
         * La recherche se fait sur la base de l'id de l'ipdBasedPlaylistItem + le thirdPartyId de l'ipdBasedPlaylistElem
         * 
         * @param _IpdBasedPlaylistItemID : ID = Guid de l'élément IpdBasedPlaylistItem
         * @param _VarID : identifiant de l'élément clip louth
         * @param _ThirdPartyDB : identifiant de l'élément TPD
         * @return Reourne un ipdBasedPlaylistElem avec le ReturnCode associé
         */
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetByThirdPartyID(int _LsmSerialNum, string _VarID, string _ThirdPartyID)
        {
            string aSqlRequest = string.Empty;
            IDAPrivateIpdBasedPlaylistElem instPlsItem = null;
            IInfraRemoteDb aIpRemoteDb = null;
            // Starts as NOT_OK with an empty list, so callers can iterate the value even when the
            // query fails.
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> SelectResult = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, new List<IDAIpdBasedPlaylistElem>());
            SqlDataReader aDataReader = null;
            try
            {
                aIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetByThirdPartyID", m_LogType);
                if (aIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    aSqlRequest = "SELECT IpdBasedPlaylistElem.* " +
                                      "FROM IpdBasedPlaylistElem, IpdBasedPlaylistItem " +
                                      "WHERE IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID " +
                                      "AND IpdBasedPlaylistItem.LsmSerialNum = @1 " +
                                      "AND IpdBasedPlaylistElem.ThirdParty_ID = @2 " +
                                      "AND IpdBasedPlaylistItem.VarID = @3 " +
                                      "ORDER BY IpdBasedPlaylistElem.ID Desc";


                    // Arguments follow the placeholders, not the method's parameter order: serial
                    // number to @1, third-party ID to @2, VarID to @3.
                    SelectResult.ReturnCode = aIpRemoteDb.Select(ref aDataReader, aSqlRequest, _LsmSerialNum, _ThirdPartyID, _VarID);

                    // The result object is compared with ReturnCode.OK through ReturnCodeGeneric's
                    // own comparison, which tests the code it carries.
                    if (SelectResult == ReturnCode.OK)
                    {
                        SelectResult.ReturnValue = new List<IDAIpdBasedPlaylistElem>();

                        // Each row becomes a new element filled by SetFieldValue from the reader's
                        // current row; the list follows ORDER BY ID Desc, largest ID first.
                        while (aDataReader.Read())
                        {
                            instPlsItem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                            ((IDAPrivateDataObject<IDAIpdBasedPlaylistElem>)instPlsItem).SetFieldValue(aDataReader, false);
                            SelectResult.ReturnValue.Add(instPlsItem);
                        }
                    }
                }
                else
                {
                    // A disconnected database is reported as NONE_DATABASE_CONNECTED rather than
                    // the default NOT_OK.
                    SelectResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // On an exception the code set by Select stays, so OK can come back with a partial
                // list.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (aDataReader != null)
                    {
                        aDataReader.Close();
                        aDataReader = null;
                    }
                    if (aIpRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(aIpRemoteDb);
                        aIpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return SelectResult;
        }


        /**
         * Methode permettant de récupérer un élément de playlist ipdirector via son ThirdPartyID, VarID et LsmSNum
         * La recherche se fait sur la base de l'id de l'ipdBasedPlaylistItem + le thirdPartyId de l'ipdBasedPlaylistElem
         * 
         * @param _IpdBasedPlaylistItemID : ID = Guid de l'élément IpdBasedPlaylistItem
         * @param _VarID : identifiant de l'élément clip louth
         * @param _ThirdPartyDB : identifiant de l'élément TPD
         * @return Reourne un ipdBasedPlaylistElem avec le ReturnCode associé
         */
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetByThirdPartyID(int _LsmSerialNum, string _VarID, string _ThirdPartyID, bool _PrefixWildcart, bool _SuffixWildcart)
        {
            string aSqlRequest = string.Empty;
            IDAPrivateIpdBasedPlaylistElem instPlsItem = null;
            IInfraRemoteDb aIpRemoteDb = null;
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> SelectResult = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, new List<IDAIpdBasedPlaylistElem>());
            SqlDataReader aDataReader = null;
            string _Prefix = string.Empty;
            string _Suffix = string.Empty;
            try
            {
                aIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetByThirdPartyID", m_LogType);
                // Wildcards are added by wrapping the ID in '%' for LIKE, e.g. 'AB' with both
                // flags becomes '%AB%' and with only the suffix flag 'AB%'; any '%' or '_' already
                // in the ID also acts as a LIKE pattern character.
                if (_SuffixWildcart)
                    _Suffix = "%";
                if (_PrefixWildcart)
                    _Prefix = "%";
                // The parameter is rewritten before the connection check, so the pattern is built
                // even when no query runs.
                _ThirdPartyID = _Prefix + _ThirdPartyID + _Suffix;
                if (aIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    aSqlRequest = "SELECT IpdBasedPlaylistElem.* " +
                                      "FROM IpdBasedPlaylistElem, IpdBasedPlaylistItem " +
                                      "WHERE IpdBasedPlaylistElem.IpdBasedPlaylistItemID = IpdBasedPlaylistItem.ID " +
                                      "AND IpdBasedPlaylistItem.LsmSerialNum = @1 " +
                                      "AND IpdBasedPlaylistElem.ThirdParty_ID LIKE @2 " +
                                      "AND IpdBasedPlaylistItem.VarID = @3 " +
                                      "ORDER BY IpdBasedPlaylistElem.ID Desc";


                    // As in the exact-match overload, values bind as serial number to @1, the
                    // pattern to @2 and VarID to @3.
                    SelectResult.ReturnCode = aIpRemoteDb.Select(ref aDataReader, aSqlRequest, _LsmSerialNum, _ThirdPartyID, _VarID);

                    if (SelectResult == ReturnCode.OK)
                    {
                        SelectResult.ReturnValue = new List<IDAIpdBasedPlaylistElem>();

                        // Rows are mapped exactly as in the exact-match overload, largest element
                        // ID first.
                        while (aDataReader.Read())
                        {
                            instPlsItem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                            ((IDAPrivateDataObject<IDAIpdBasedPlaylistElem>)instPlsItem).SetFieldValue(aDataReader, false);
                            SelectResult.ReturnValue.Add(instPlsItem);
                        }
                    }
                }
                else
                {
                    // A disconnected database gives NONE_DATABASE_CONNECTED with the empty list.
                    SelectResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // The code set by Select is kept after an exception, so a partial list may come
                // back marked OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (aDataReader != null)
                    {
                        aDataReader.Close();
                        aDataReader = null;
                    }
                    if (aIpRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(aIpRemoteDb);
                        aIpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return SelectResult;
        }
        #endregion

        #region GetGrowingElemByAssetItemIdAndFieldOut
        // Impossible de modifier une playlist contenant des liens
        public ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetGrowingElemByAssetItemIdAndFieldOut(int _assetItemId, uint _fieldOut)
        {
            string aSqlRequest = string.Empty;
            IDAPrivateIpdBasedPlaylistElem instPlsItem = null;
            IInfraRemoteDb aIpRemoteDb = null;
            ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> SelectResult = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>>(ReturnCode.NOT_OK, new List<IDAIpdBasedPlaylistElem>());
            SqlDataReader aDataReader = null;
            try
            {
                aIpRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetByThirdPartyID", m_LogType);

                if (aIpRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // An element matches when it references the asset item and its VideoBorneOut
                    // is at or after _fieldOut, or is null or -1, which match regardless of
                    // _fieldOut; e.g. with _fieldOut 500, rows with 500, 800, null or -1 are
                    // returned and 499 is not.
                    aSqlRequest = "SELECT IpdBasedPlaylistElem.* " +
                                      "FROM IpdBasedPlaylistElem WHERE AssetItemID = @1 and (VideoBorneOut >= @2 OR VideoBorneOut is null OR VideoBorneOut = -1)";


                    // _assetItemId binds to @1 and the uint _fieldOut to @2.
                    SelectResult.ReturnCode = aIpRemoteDb.Select(ref aDataReader, aSqlRequest, _assetItemId, _fieldOut);

                    if (SelectResult.ReturnCode == ReturnCode.OK)
                    {
                        SelectResult.ReturnValue = new List<IDAIpdBasedPlaylistElem>();

                        // Every matching element is returned, from any playlist, in the order the
                        // database yields since the query has no ORDER BY.
                        while (aDataReader.Read())
                        {
                            instPlsItem = FactoryPrivate.Instance.CreateIDAIpdBasedPlaylistElem();
                            ((IDAPrivateDataObject<IDAIpdBasedPlaylistElem>)instPlsItem).SetFieldValue(aDataReader, false);
                            SelectResult.ReturnValue.Add(instPlsItem);
                        }
                    }
                }
                else
                {
                    // A disconnected database gives NONE_DATABASE_CONNECTED with the empty list.
                    SelectResult.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                // The code set by Select is kept after an exception, so a partial list may come
                // back marked OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (aDataReader != null)
                    {
                        aDataReader.Close();
                        aDataReader = null;
                    }
                    if (aIpRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(aIpRemoteDb);
                        aIpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return SelectResult;
        }
        #endregion

        #region LoadIpdPlaylistElemTreeUnderLock
        /// <summary>
        /// Method to load items of a playlist under a lock
        /// A lock must have been set before using this method
        /// </summary>
        /// <param name="_lock">Lock to use to load playlist items</param>
        /// <param name="_ipdBasedPlaylistItemID">Playlist to load playlist items from</param>
        public ReturnCodeGeneric<IDAIpdBasedPlaylistElemTree> LoadIpdPlaylistElemTreeUnderLock(IDAIpdBasedPlaylistLock _lock, int _ipdBasedPlaylistItemID)
        {
            // Empty playlist creating
            ReturnCodeGeneric<IDAIpdBasedPlaylistElemTree> result = new ReturnCodeGeneric<IDAIpdBasedPlaylistElemTree>(DAFactory.Instance.CreateIDAIpdBasedPlaylistElemTree("LoadIpdPlaylistElemTreeUnderLock", _ipdBasedPlaylistItemID, false));
            // The tree is created before the try without an explicit code, so a null or
            // disconnected lock, a failed refresh or an exception all return that tree without OK.
            try
            {
                // The lock is only checked for being non-null and CONNECTED through its private
                // interface; it is not otherwise used here.
                if (_lock != null && ((IDAPrivateIpdBasedPlaylistLock)_lock).Status == InfraEnumStatus.CONNECTED)
                {
                    // Only a true RefreshFromDB sets OK; the same tree object is returned either
                    // way, so callers must test the code before trusting its contents.
                    if (((IDANestedSetTree<IDAIpdBasedPlaylistElem>)result.ReturnValue).RefreshFromDB())
                    {
                        result.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged and the tree is returned as it stands.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return result;
        }
        #endregion

        #endregion
    }
}
