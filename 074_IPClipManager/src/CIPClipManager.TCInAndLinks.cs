/*
 * Changes a clip's TC In and links or unlinks assets, working through the database, the synchro DB
 * connection and the shared group cache. The ID-based ModifyTCIn loads the clip, sets the TOD and
 * user timecodes from the new value and the stored one, and shifts both by the TOD offset between
 * TC In and limit-in. It then calls the Clip overload. That overload checks rights and, under a
 * lock on s_AssetItemsQueryByGroup, loads the asset's group. It sends Memory items to the synchro
 * DB and queues the operation, or updates File items directly. LinkAssets stamps a new list ID,
 * gang GUID and position on each asset in one transaction. UnLinkAssetItems maps item IDs to asset
 * IDs and calls UnLinkAssets.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

using ErrorManager;

using CIpRemoteDb;
using IpdDataObject;

using MonitoringManager;

using IpdConnection;

using StatusPollingII;
using RenlaNix;
using System.IO;
using XFileManager;
using Clip = IpdDataObject.Clip;

using JalreDor;

using UserManager;

using System.Windows.Forms;

#endregion

namespace IPClipManager
{
  public partial class CIPClipManager : IMonitorable
  {
    #region Update

    /// <summary>
    /// Returns INCORRECT_TC_PRIMARY, CANNOT_LOAD_CLIP or the Clip overload's result, and returns
    /// NOT_OK for an unhandled primary type or a logged exception.
    /// </summary>
    public TorvoLinCode ModifyTCIn(int _ClipID, TimeCode _NewTC, CIPRemoteConstants.TC_PRIMARY _PrimaryType)
    {
      TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;
      Clip theClip = null;
      TimeCode tcUser = null, tcTod = null;
      int deltatTod = 0;

      try
      {
        // NOT_SET is only rejected here; any other value outside TOD and USER reaches the branch
        // below and returns NOT_OK.
        if (_PrimaryType != (CIPRemoteConstants.TC_PRIMARY)CIPRemoteConstants.NOT_SET)
        {
          theClip = new Clip();
          theClip.IPClipID.Value = _ClipID;
          // LoadFromDBEx(false) fills TCInTOD, TCInUSR and LimitInTOD, which are read below.
          if (theClip.LoadFromDBEx(false))
          {

            #region Etablissement des TCs

            // The primary type decides which timecode takes the new value; the other keeps the
            // clip's stored TC In of its own kind.
            if (_PrimaryType == CIPRemoteConstants.TC_PRIMARY.TOD)
            {
              tcTod = _NewTC;
              tcUser = theClip.TCInUSR.Value;
            }
            else if (_PrimaryType == CIPRemoteConstants.TC_PRIMARY.USER)
            {
              tcTod = theClip.TCInTOD.Value;
              tcUser = _NewTC;
            }
            else
            {
              return ret;
            }
            #endregion

            // deltatTod is the TOD distance from limit-in to TC In, cast to int. Example: if the
            // subtraction yields 100, both timecodes below are moved back by 100.
            deltatTod = (int)(theClip.TCInTOD.Value - theClip.LimitInTOD.Value);

            // Both timecodes are shifted by the same TOD offset, so the user timecode moves by the
            // TOD distance, not by one computed from user timecodes.
            tcUser = tcUser - deltatTod;
            tcTod = tcTod - deltatTod;

            ret = ModifyTCIn(theClip, tcTod, tcUser, _PrimaryType);
          }
          else
          {
            ret = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANNOT_LOAD_CLIP;
          }
        }
        else
        {
          ret = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.INCORRECT_TC_PRIMARY;
        }
      }
      catch (Exception e)
      {
        // Exceptions are logged and swallowed; ret keeps the value it held before the throw.
        Log.CLog.Log.AddException(m_LogType, e);
      }
      return ret;
    }

    /// <summary>
    /// _TCTOD and _TCUSER are sent as the new TOD and user TC In. _primaryType overrides the
    /// asset's stored primary type unless it is NOT_SET.
    /// </summary>
    public TorvoLinCode ModifyTCIn(Clip _clipToModify, TimeCode _TCTOD, TimeCode _TCUSER, CIPRemoteConstants.TC_PRIMARY _primaryType)
    {
      TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;

      uint DBOperation = 0;

      int groupID = -1;
      bool groupDone = false;

      IPCMAssetItem assetItem = null;
      int assetID = -1;

      // Holds the asset's stored primary type; it stays NOT_SET if the query fails or does not
      // return a byte.
      CIPRemoteConstants.TC_PRIMARY primaryType = (CIPRemoteConstants.TC_PRIMARY)CIPRemoteConstants.NOT_SET;

      object val = null;

      CIpRemoteDb.CIpRemoteDb dbRemote = null;

      // These two timecodes may have their date set before they are sent to the synchro DB.
      TimeCode tcToButton = _TCTOD;
      TimeCode tcUser = _TCUSER;

      try
      {
        // A connection is opened per call and destroyed in the finally block, even on the early
        // returns inside the lock.
        dbRemote = new CIpRemoteDb.CIpRemoteDb("ModifyTCIn", m_LogType);

        // A clip with no IP clip ID but with LSM serial, LSM ID and camera gets its ID resolved
        // from those three, so the rights check has an ID to test.
        if (_clipToModify.IPClipID.IsNull && !_clipToModify.LsmSerialNum.IsNull && !_clipToModify.LsmID.IsNull && !_clipToModify.Camera.IsNull)
        {
          _clipToModify.IPClipID.Value = GetAssetItemIDFromIDLsmEx(_clipToModify.LsmSerialNum.Value, _clipToModify.LsmID.Value, _clipToModify.Camera.Value);
        }

        //test des droits
        CUserManager userManager = CUserManager.UserManager;
        // Needs I_MODIFY_TC_ON_ASSET on this clip ID; a refusal returns NOT_ALLOWED and reports an
        // error.
        if (userManager.CanI(ASSET_ITEM.I_MODIFY_TC_ON_ASSET, new int[] { _clipToModify.IPClipID.Value }))
        {
          // s_AssetItemsQueryByGroup is shared static state; the lock covers loading the group and
          // every later read of the entry at groupID.
          lock (s_AssetItemsQueryByGroup)
          {

            #region Load group of Item

            // if AssetItemID == NULL and AssetIDOnLSM != -1 :
            //  Récupérer la valeur de AssetItemID à partir du LSMId, LSMSerialNum, Camera
            if (_clipToModify.IPClipID.IsNull && !_clipToModify.LsmSerialNum.IsNull && !_clipToModify.LsmID.IsNull && !_clipToModify.Camera.IsNull)
            {
              _clipToModify.IPClipID.Value = GetAssetItemIDFromIDLsmEx(_clipToModify.LsmSerialNum.Value, _clipToModify.LsmID.Value, _clipToModify.Camera.Value);
            }

            // Recherche de la clip à modifier dans la base
            assetID = GetAssetIDFromAssetItemID(_clipToModify.IPClipID.Value);

            // Ajout des éléments liés ou de ressources qui ne seraient pas dans la liste de clip à modifier
            LoadAssetItemsFromOneAsset(assetID, false, out groupID, out groupDone);

            bool onDVD = false;
            // Only a byte value read from Asset.PrimaryType is accepted as the stored primary
            // type.
            if (dbRemote.Scalar(ref val, @"SELECT PrimaryType FROM Asset WHERE ID=@1", assetID) ==
                (TorvoLinCode)TorvoLinReturnCode.General.Default.OK && val != null && val != DBNull.Value && val is byte)
            {
              primaryType = (CIPRemoteConstants.TC_PRIMARY)(byte)val;
            }

            #region Check if group is located in DVD here we should have onlye one elem in the group cause pas d'un media sur lequel sont les proxys

            // A single File-type item in the group marks the whole group as on DVD.
            for (int i = 0; i < s_AssetItemsQueryByGroup[groupID].Count; i++)
            {
              assetItem = s_AssetItemsQueryByGroup[groupID][i];
              //Media are in DVD
              if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.File)
              {
                onDVD = true;
                break;
              }
            }
            #endregion

            // A group that is not on DVD always proceeds. A DVD group proceeds only when TCIn,
            // TCOut, LimitIn and LimitOut are all unchanged, and each of LimitInTOD and LimitInUSR
            // is null or equals the new timecode. Otherwise ACTION_NO_VALID_FOR_FILE is returned.
            if (!onDVD || (!_clipToModify.TCOut.WasChanged && !_clipToModify.TCIn.WasChanged && !_clipToModify.LimitIn.WasChanged && !_clipToModify.LimitOut.WasChanged
              && (_clipToModify.LimitInTOD.IsNull || _clipToModify.LimitInTOD.Value == _TCTOD) && (_clipToModify.LimitInUSR.IsNull || _clipToModify.LimitInUSR.Value == _TCUSER)))
            {
              // On charge la premiere AssetItem possible
              assetItem = s_AssetItemsQueryByGroup[groupID][0];
              
              // On protected media a primary type change is allowed, but trims are refused when
              // PrimaryType itself was not changed.
              if (IsProtectMedia(_clipToModify.IPClipID.Value))
              {
                // Changement de primary type autorisé, pas de trims sur les media protégés
                if (!_clipToModify.PrimaryType.WasChanged)
                {
                  if (_clipToModify.TCOut.WasChanged || _clipToModify.TCIn.WasChanged || _clipToModify.LimitIn.WasChanged || _clipToModify.LimitOut.WasChanged)
                  {
                    // Returns right after reporting, so nothing is sent or written.
                    ret = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.CANNOT_TRIM_PROTECT_MEDIA;
                    byte machineNumUSER = 0;
                    // The machine user number stays 0 when there is no matrix; it only feeds the
                    // location string of the error.
                    if (StaticMatrixFunction.matrix != null)
                    {
                      machineNumUSER = StaticMatrixFunction.matrix.GetMachineNumUser(_clipToModify.LsmSerialNum.Value);
                    }
                    string name = "";
                    if (_clipToModify.IPClipName != null)
                    {
                      name = _clipToModify.IPClipName.Value;
                    }
                    // The location is the LSM ID on three digits, the camera, a slash and the
                    // machine number on two digits. For LSM ID 7, camera 'A' and machine 3 this
                    // gives "007A/03".
                    CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_UPDATECLIPREFUSED", name, string.Format("{0:D3}{1}/{2:D2}", _clipToModify.LsmID.Value, _clipToModify.Camera.Value, machineNumUSER),
                                        ret.Description);

                    return ret;
                  }
                }
              }

              #region MCAST
              // Check if items that were sent to MCast Have changed
              bool mCastItemsHaveBeenModified = false;
              // Each Memory-type item sends its own modifyTCIn. ret is reset to NOT_OK per item,
              // so after the loop it reflects the last Memory item.
              for (int i = 0; i < s_AssetItemsQueryByGroup[groupID].Count; i++)
              {
                assetItem = s_AssetItemsQueryByGroup[groupID][i];
                //Media are in LAN
                if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.Memory)
                {
                  mCastItemsHaveBeenModified = true;
                  ret = TorvoLinReturnCode.General.Default.NOT_OK;

                  // The clip's LSM identity is overwritten with this item's, so the queued
                  // operation and any error report refer to it.
                  _clipToModify.LsmID.Value = assetItem.LsmID.Value;
                  _clipToModify.Camera.Value = assetItem.Camera.Value;
                  _clipToModify.LsmSerialNum.Value = assetItem.LsmSerialNum.Value;
                  _clipToModify.ClipLouthID.Value = assetItem.ClipLouthID.Value;
                  uint synchroDBMachineID;
                  // Looks up the synchro DB machine managing this LSM serial; when none is found,
                  // ret becomes LSM_NOT_MANAGED_BY_A_SYNCHRO_DB and nothing is sent.
                  if (JalreDor.SdtiNetworkClient.Instance.GetNumRoutageSynchroDBManagingThisLsm(_clipToModify.LsmSerialNum.Value, out synchroDBMachineID)
                    && synchroDBMachineID >= 0)
                  {
                    // sauvegarde des infos de Trim pour les sauvegardées lors de l'envoi AUX pendant les modifs de clips
                    COperationClipLsm opSaved = new COperationClipLsm();
                    
                    // opSaved carries a clone of the source item and its LSM identity. It is
                    // queued only when the command succeeds, together with the returned DB ticket.
                    opSaved.TypeOp = 12;

                    opSaved.SourceIDLsm.LsmSerialNum.Value = Convert.ToInt32(assetItem.LsmSerialNum.Value);
                    opSaved.SourceIDLsm.LsmID.Value = Convert.ToInt16(assetItem.LsmID.Value);
                    opSaved.SourceIDLsm.Camera.Value = Convert.ToChar(assetItem.Camera.Value);
                    opSaved.SourceAssetItem = (IPCMAssetItem)assetItem.Clone();
                    
                    opSaved.IDLsmOp.LsmSerialNum.Value = Convert.ToInt32(assetItem.LsmSerialNum.Value);
                    opSaved.IDLsmOp.LsmID.Value = Convert.ToInt16(assetItem.LsmID.Value);
                    opSaved.IDLsmOp.Camera.Value = Convert.ToChar(assetItem.Camera.Value);
                    // USE_SERIALNUM is ORed into the flags, so the operation's LSM identity is
                    // given by serial number.
                    opSaved.IDProvideByClientIP |= (int)CIPRemoteConstants.CLIENT_ID_SELECT_CRITERIUM.USE_SERIALNUM;
                    
                    opSaved.ForceIDLsm = 0;
                    opSaved.IDLouthOp = "";
                    opSaved.SynchroDBMachineID = synchroDBMachineID;
                    opSaved.clipToCreate = _clipToModify;

                    // When a timecode carries exactly the date tested here and a positive ToIRQ,
                    // its date is replaced by the date of LimitInTOD; the user timecode takes the
                    // date of LimitInUSR. Both limits must be non-null on this path.
                    if (tcToButton.Year == 1970 && tcToButton.Month == 1 && tcToButton.Day == 1 && tcToButton.ToIRQ() > 0)
                        tcToButton.SetDate((uint)_clipToModify.LimitInTOD.Value.Year, (uint)_clipToModify.LimitInTOD.Value.Month, (uint)_clipToModify.LimitInTOD.Value.Day);

                    if (tcUser.Year == 1970 && tcUser.Month == 1 && tcUser.Day == 1 && tcUser.ToIRQ() > 0)
                        tcUser.SetDate((uint)_clipToModify.LimitInUSR.Value.Year, (uint)_clipToModify.LimitInUSR.Value.Month, (uint)_clipToModify.LimitInUSR.Value.Day);


                    try
                    {
                      // Logs the clip's limits and TCs; a failure while logging is caught on its
                      // own, so it cannot stop the command.
                      Log.CLog.Log.AddLog(m_LogType, "CIPClipManager - --------------------------------");
                      Log.CLog.Log.AddLog(m_LogType, "CIPClipManager - ModifyTCIN ---clip info BEGIN-->");
                      string info = "_IDLsmSource : " + assetItem.LsmID.Value + assetItem.Camera.Value + @"/" + assetItem.LsmSerialNum.Value;
                      Log.CLog.Log.AddLog(m_LogType, "---> " + info);
                      info = "_ForceIDLsm : " + (int)0;
                      Log.CLog.Log.AddLog(m_LogType, "---> " + info);
                      info = "_clipToModify  NAME : " + (string)_clipToModify.IPClipName;
                      Log.CLog.Log.AddLog(m_LogType, "---> " + info);
                      info = "_clipToModify  LIMITIN : " + _clipToModify.LimitIn.Value.ToString();
                      Log.CLog.Log.AddLog(m_LogType, "---> " + info);
                      info = "_clipToModify  IN : " + _clipToModify.TCIn.Value.ToString();
                      Log.CLog.Log.AddLog(m_LogType, "---> " + info);
                      info = "_clipToModify  OUT : " + _clipToModify.TCOut.Value.ToString();
                      Log.CLog.Log.AddLog(m_LogType, "---> " + info);
                      info = "_clipToModify  LIMITOUT : " + _clipToModify.LimitOut.Value.ToString();
                      Log.CLog.Log.AddLog(m_LogType, "---> " + info);
                      Log.CLog.Log.AddLog(m_LogType, "CIPClipManager - updateClip <--- END  clip info---");
                      Log.CLog.Log.AddLog(m_LogType, "CIPClipManager - ---------------------------------");
                    }
                    catch (Exception e)
                    {
                      Log.CLog.Log.AddException(m_LogType, e);
                    }

                    // passerelle et multicam utilisent le numéro de série en IAN
                    LsmSerialNum currentIDLsmOp = new LsmSerialNum();
                    currentIDLsmOp.SerialNum.Value = assetItem.LsmSerialNum.Value;
                    StatusPollingClient.GetPasserelleMachineID(assetItem.LsmSerialNum.Value);
                    {
                      // Sends through the AVSP connection with the XML volumes source. The
                      // caller's primary type is used unless it is NOT_SET, and then the asset's
                      // stored one. DBOperation receives the synchro DB ticket.
                      ret = m_Connection.pAVSP.IpClientClipCommand.modifyTCIn(synchroDBMachineID, (byte)CIPRemoteConstants.MAJ_XMLCLIP_SOURCE.PASSERELLE_XML_VOLUMES,
                        currentIDLsmOp, assetItem.GetIDLSMEx(), 0x00, tcToButton, tcUser, (int)_primaryType != CIPRemoteConstants.NOT_SET ? _primaryType : primaryType,
                          out DBOperation);
                      
                      if (ret == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                      {
                        opSaved.ticketSendOpSynchroDB = DBOperation;
                        // The operation gets the next request number and is added under
                        // s_LockOperationLists, since the operation lists are shared.
                        opSaved.NumRequestOperation = getNextOperationNum();
                        lock (s_LockOperationLists)
                        {
                          AddOperationToClipLSMList(opSaved);
                        }
                        Log.CLog.Log.AddLog(m_LogType, "CIPClipManager::ModifyTCIN - New Op Clip send to Multicam");
                      }
                    }
                  }
                  else
                  {
                    ret = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.LSM_NOT_MANAGED_BY_A_SYNCHRO_DB;
                  }

                  // Modif Sdti TC
                  if (ret != (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                  {
                    byte machineNumUSER = 0;
                    if (StaticMatrixFunction.matrix != null)
                    {
                      machineNumUSER = StaticMatrixFunction.matrix.GetMachineNumUser(_clipToModify.LsmSerialNum.Value);
                    }
                    string name = "";
                    if (_clipToModify.IPClipName != null)
                    {
                      name = _clipToModify.IPClipName.Value;
                    }
                    CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_UPDATECLIPREFUSED", name, string.Format("{0:D3}{1}/{2:D2}", _clipToModify.LsmID.Value, _clipToModify.Camera.Value, machineNumUSER),
                                        ret.Description);
                  }
                }
              }
              #endregion

              #region DVD
              // We assume that if one final MCAST hasn't been modified in the group, nothing has been modified as well. Only one is allowed per group.
              if (!mCastItemsHaveBeenModified)
              {
                // This path runs only when the group has no Memory item. The update is built from
                // the clip and the ID of assetItem, which here is the last item visited by the
                // loop above.
                ClipMAJOperation updateClip = null;
                GetUpdateClipOnFile(_clipToModify, assetItem.ID.Value, out updateClip);

                for (int i = 0; i < s_AssetItemsQueryByGroup[groupID].Count; i++)
                {
                  assetItem = s_AssetItemsQueryByGroup[groupID][i];
                  if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.File)
                  {
                    assetItem = s_AssetItemsQueryByGroup[groupID][i];
                    // A set primary type is written into the clip before each file update.
                    if ((int)_primaryType != CIPRemoteConstants.NOT_SET)
                    {
                      _clipToModify.PrimaryType.Value = _primaryType;
                    }

                    // ret becomes OK once any File item updates and is not reset by later
                    // failures; with no File item it stays NOT_OK.
                    if (updateClipOnFile(assetItem, _clipToModify, assetID, updateClip))
                    {
                      ret = TorvoLinReturnCode.General.Default.OK;
                    }
                  }
                }
              }
              #endregion
            }
            else
            {
              // Reached for a DVD group whose trims or limits differ; the error carries no
              // description, unlike the other refusals.
              byte machineNumUSER = 0;
              if (StaticMatrixFunction.matrix != null)
              {
                machineNumUSER = StaticMatrixFunction.matrix.GetMachineNumUser(_clipToModify.LsmSerialNum.Value);
              }
              string name = "";
              if (_clipToModify.IPClipName != null)
              {
                name = _clipToModify.IPClipName.Value;
              }
              CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_UPDATETCREFUSEDONFILE", name,
                string.Format("{0:D3}{1}/{2:D2}", _clipToModify.LsmID.Value, _clipToModify.Camera.Value, machineNumUSER));
              ret = TorvoLinReturnCode.IPClipManager.IP_CLIP_MANAGER.ACTION_NO_VALID_FOR_FILE;
            }
            #endregion
          }
        }
        else
        {
          // Rights refusal: the error uses the same name and location format as the other
          // refusals.
          ret = TorvoLinReturnCode.General.Default.NOT_ALLOWED;
          byte machineNumUSER = 0;
          if (StaticMatrixFunction.matrix != null)
          {
            machineNumUSER = StaticMatrixFunction.matrix.GetMachineNumUser(_clipToModify.LsmSerialNum.Value);
          }
          string name = "";
          if (_clipToModify.IPClipName != null)
          {
            name = _clipToModify.IPClipName.Value;
          }
          CErrorManager.ErrorManager.AddError(null, "IPCLIPMANAGER_ERROR_UPDATECLIPREFUSED", name, string.Format("{0:D3}{1}/{2:D2}", _clipToModify.LsmID.Value, _clipToModify.Camera.Value, machineNumUSER),
                              ret.Description);
        }
      }
      catch (Exception e)
      {
        // Exceptions are logged and swallowed; ret keeps its last value.
        Log.CLog.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (dbRemote != null)
          {
            // Exceptions from Destroy are logged, so cleanup never replaces the returned code.
            dbRemote.Destroy();
            dbRemote = null;
          }
        }
        catch (Exception e)
        {
          Log.CLog.Log.AddException(m_LogType, e);
        }
      }
      return ret;
    }

    #endregion

    #region Link Assets
    
    /// <summary>
    /// Relie des Asset ensemble
    /// </summary>
    /// <param name="_ListID">IDs des Assets à rassembler</param>
    public TorvoLinCode LinkAssets(List<int> _ListID)
    {
      // count is the position given to each asset, following the order of _ListID.
      int dbOperation = 0;
      int count = 0;
      int nextSequenceValue = -1;

      bool per = false;

      StringBuilder sql2 = null;

      CIpRemoteDb.CIpRemoteDb dbRemote = null;

      TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;
      
      Guid guidGang = Guid.Empty;

      try
      {
        // A null or empty list returns NOT_OK without opening a connection.
        if (_ListID != null && _ListID.Count > 0)
        {
          dbRemote = new CIpRemoteDb.CIpRemoteDb("LinkAssets", m_LogType);

          CIpRemoteDb.ParameterData nextVal = new CIpRemoteDb.ParameterData("@NextValue", ParameterDirection.ReturnValue, SqlDbType.Int);

          // The stored procedure returns the next MS list ID through its return-value parameter.
          if (dbRemote.ExecuteProcedure(out dbOperation, "TorbetorSp_GetNextClipMSListID",
            nextVal) == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
          {
            // Every asset linked by this call shares one new GUID and one list ID.
            guidGang = Guid.NewGuid();

            nextSequenceValue = Convert.ToInt32(nextVal.Value);

            sql2 = new StringBuilder("UPDATE Asset SET Asset.GangGuid=@4, Asset.MSListID = @1, Asset.MSListPos = @2 WHERE Asset.ID  = @3");
            // The updates run in one ReadCommitted transaction; the first failed update stops the
            // loop and triggers the rollback below.
            dbRemote.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            foreach (int id in _ListID)
            {
              // Example: IDs [12, 5, 9] get MSListPos 0, 1 and 2 in that order, all with the same
              // MSListID and GangGuid; the arguments fill @1, @2, @3 and @4.
              if (dbRemote.Update(out dbOperation, sql2.ToString(),
                nextSequenceValue /*@1*/, count++ /*@2*/, id /*@3*/, guidGang /*4*/) != (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
              {
                per = true;
                break;
              }
            }

            if (!per)
            {
              dbRemote.CommitTransaction();

              // After the commit, every asset item whose asset has the new MSListID is read back
              // and broadcast as updated.
              string strConditionQuery = "SELECT AssetItem.* FROM AssetItem, Asset WHERE Asset.ID = AssetItem.AssetID AND Asset.MSListID = @1";
              AssetItem tempResult = new AssetItem();

              List<AssetItem> itemsToBroadcast = new List<AssetItem>();
              if (tempResult.SelectFromDB(strConditionQuery, new object[] { nextSequenceValue }, false, out itemsToBroadcast) ==
                (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
              {
                foreach (AssetItem itemToBroadcast in itemsToBroadcast)
                {
                  m_Connection.pAVSP.IpClientAssetItemNotify.BroadcastAssetItemUpdated(itemToBroadcast.ID.Value, new IpNumOpDB(),
                      itemToBroadcast.GetIDLSMEx(), itemToBroadcast.AssetID.Value);
                }
                // OK requires both the commit and a successful read-back; a failed read leaves
                // NOT_OK even though the link is committed.
                ret = TorvoLinReturnCode.General.Default.OK;
              }
            }
            else
            {
              dbRemote.RollBackTransaction();
            }

            //UNI-349 : envoi dans l'HIS "Link Asset"
            List<MediaItemHistory> itemHistories = MediaItemHistory.GetOperationForAsset(_ListID, CIPRemoteConstants.XmlUpdateOperationType.dbo_Asset_Link, CUserManager.UserManager.UserLogin);
            if (!per && itemHistories != null && itemHistories.Count > 0)
              MediaItemHistory.AddOperation(itemHistories, false);
          }
        }
      }
      catch (Exception e)
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
      finally
      {
        try
        {
          if (dbRemote != null)
          {
            // The finally block calls RollBackTransaction and Destroy on every path that opened a
            // connection; exceptions from either are logged, not thrown.
            dbRemote.RollBackTransaction();
            dbRemote.Destroy();
            dbRemote = null;
          }
        }
        catch (Exception e)
        {
          Log.CLog.Log.AddException(m_LogType, e);
        }
      }

      return ret;
    }

    /// <summary>
    /// UnLink des AssetItems 
    /// </summary>
    /// <param name="_AssetItemIDs">IDs des AssetItems à séparer</param>
    public TorvoLinCode UnLinkAssetItems(List<int> _AssetItemIDs)
    {
      // Each item ID is mapped to its asset ID with one lookup per item, so two items of the same
      // asset give that asset ID twice. A null list throws, is logged, and the method returns
      // NOT_OK.
      List<int> idAsset = new List<int>();
      TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;
      try
      {
        for (int i = 0; i < _AssetItemIDs.Count; i++)
        {
          idAsset.Add(GetAssetIDFromAssetItemID(_AssetItemIDs[i]));
        }
        // The result is whatever UnLinkAssets returns for the mapped asset IDs.
        ret = UnLinkAssets(idAsset);
      }
      catch (Exception e)
      {
        Log.CLog.Log.AddException(m_LogType, e);
      }
      return ret;
    }

    #endregion

  }
}
