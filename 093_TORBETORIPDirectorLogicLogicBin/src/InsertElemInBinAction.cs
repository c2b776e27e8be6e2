/*
 * Inserts a set of elements into a bin, then runs follow-up steps and notifications for the ones
 * actually added. CreateParams packs the target bin, the elements, the wanted position, the rights
 * option and the import XML asset item ID into the params object. Execute reads these back through
 * the check object and validates the bin ID, the elements, the rights and the bin type. It then
 * inserts each element not already in the bin at consecutive positions and collects the IDs it
 * inserted. Those IDs drive post-processing, auto-publishing, one broadcast per element and, for
 * clips, a media item history entry. Failures are logged rather than thrown.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

using TORBETOR.IPDirector.DataAccess.DADataObject;



namespace TORBETOR.IPDirector.Logic.LogicBin
{
    #region Action

    internal class InsertElemInBinAction : ActionBase<ILogicInsertElemInBinParams, ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty>, ILogicInsertElemInBinExecute, IEmpty, ILogicPrivateBinManager>, ILogicInsertElemInBinAction
    {
        /// <summary>
        /// Category name passed with every log, error and exception entry this action writes.
        /// </summary>
        protected string m_LogType = "InsertElemInBinAction";

        #region ILogicInsertElemInBinAction Membres

        /// <summary>
        /// A UserOrder of -1 means append after the current last position, and any other value
        /// means insert at that position, shifting existing entries. ReturnCode becomes OK only
        /// when the base returned a params object; an exception is logged and the result comes back
        /// without OK.
        /// </summary>
        public ReturnCodeGeneric<ILogicInsertElemInBinParams> CreateParams(int _binID, ILogicBinElem[] _elems, int _userOrder, bool _ignoreUserRights, int _assetItemIDFromImportXM)
        {
            ReturnCodeGeneric<ILogicInsertElemInBinParams> returnValue = CreateReturnParams("InsertElemInBinAction");

            try
            {
                if (returnValue.ReturnValue != null)
                {
                    returnValue.ReturnValue.BinID = _binID;
                    returnValue.ReturnValue.Elems = _elems;
                    returnValue.ReturnValue.UserOrder = _userOrder;
                    returnValue.ReturnValue.IgnoreUserRights = _ignoreUserRights;
                    returnValue.ReturnValue.AssetItemIDFromImportXML = _assetItemIDFromImportXM;

                    returnValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return returnValue;
        }

        public override ReturnCodeGeneric<ILogicInsertElemInBinExecute> Execute(ILogicPrivateBinManager _manager, ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty> _checkParams)
        {
            // Position for the next insert; it stays -1 unless elements are present.
            int userOrder = -1;
            int binID = 0;
            // elemsID and elemsGuids stay parallel: index i in both refers to the same
            // successfully inserted element, which the broadcast loop relies on.
            List<int> elemsID = null;
            List<System.Guid> elemsGuids = null;
            System.Guid[] listGuid = null;
            System.Guid binGuid = System.Guid.Empty;
            IDABinElem binElement = null;
            ILogicSubIDManagement subIDManagement = null;
            ReturnCodeGeneric<ILogicInsertElemInBinExecute> returnExecute = CreateReturnExecute("InsertElemInBinAction", _checkParams);
            CIPRemoteConstants.BinElemType elementType = CIPRemoteConstants.BinElemType.Clip;

            try
            {
                if (_checkParams.Params.BinID > 0)
                {
                    binID = _checkParams.Params.BinID;
                    if ((_checkParams.Params.Elems != null) && (_checkParams.Params.Elems.Length > 0))
                    {
                        // The first element's type is used for the position lookup, shifting,
                        // post-processing, broadcasts and history of the whole batch.
                        elementType = _checkParams.Params.Elems[0].BinElemType;
                        // Example: with the last clip at position 4, -1 gives a start of 5, and
                        // three new clips land at 5, 6 and 7.
                        if (_checkParams.Params.UserOrder == -1)
                            userOrder = _manager.GetLastPosition(binID, elementType) + 1;
                        else
                        {
                            userOrder = _checkParams.Params.UserOrder;
                        }
                        // Proceeds when the user may read the bin, when the caller asked to ignore
                        // rights, or when no user is authenticated.
                        if ((_manager.UserManager.CanI(DABIN.BIN_READ, new int[] { binID })) || (_checkParams.Params.IgnoreUserRights) || (_manager.UserManager.DAUserManager.IsUserAuthentified == false))
                        {
                            IDABin bin = _manager.BinTree.Find(binID);
                            // Only bins of type Bin, RecyclerBin or System accept elements; a
                            // missing bin or any other type is logged as an error and nothing is
                            // inserted.
                            if ((bin != null) && ((bin.Type.Value == CIPRemoteConstants.BinType.Bin) || (bin.Type.Value == CIPRemoteConstants.BinType.RecyclerBin) || (bin.Type.Value == CIPRemoteConstants.BinType.System)))
                            {
                                elemsID = new List<int>();
                                elemsGuids = new List<Guid>();
                                // listGuid is indexed like Elems, so listGuid[iLoop] is the GUID
                                // of Elems[iLoop].
                                listGuid = _manager.GetListGuid(_checkParams.Params.Elems);
                                binGuid = DAStatic.Instance.BinStatic.GetGuidByID(binID);
                                for (int iLoop = 0; iLoop < _checkParams.Params.Elems.Length; iLoop++)
                                {
                                    binElement = DAFactory.Instance.CreateIDABinElem("InsertElemInBin");
                                    binElement.BinID.Value = binID;
                                    binElement.ElemID.Value = _checkParams.Params.Elems[iLoop].ID.Value;
                                    binElement.ElemType.Value = _checkParams.Params.Elems[iLoop].BinElemType;

                                    // An element already in the bin, or one whose existence check
                                    // does not return OK, is skipped and does not use up a
                                    // position.
                                    ReturnCodeGeneric<bool> existInDB = binElement.ExistInDB(false);
                                    if ((existInDB.ReturnCode == ReturnCode.OK) && (!existInDB.ReturnValue))
                                    {
                                        // At a given position, room is made for each element only as it is inserted.
                                        if (_checkParams.Params.UserOrder != -1)
                                            _manager.DecalPosition(binID, elementType, userOrder, 1);
                                        binElement.UserOrder.Value = userOrder;
                                        // The action's ReturnCode takes each insert result in
                                        // turn, so after the loop it holds the outcome of the last
                                        // attempted insert; with no attempt it keeps the value
                                        // from CreateReturnExecute.
                                        returnExecute.ReturnCode = binElement.InsertInDB(false);
                                        if (returnExecute.ReturnCode == ReturnCode.OK)
                                        {
                                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("BinID:{0} ElemID:{1} ElemType:{2} Position:{3} : succeed", binElement.BinID.Value, binElement.ElemID.Value, binElement.ElemType.Value, binElement.UserOrder.Value));
                                            elemsID.Add(_checkParams.Params.Elems[iLoop].ID.Value);
                                            elemsGuids.Add(listGuid[iLoop]);
                                            // Advanced only on success. Example: UserOrder 2 with
                                            // two new elements shifts and inserts at 2, then
                                            // shifts and inserts at 3.
                                            userOrder++;
                                        }
                                        else
                                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("BinID:{0} ElemID:{1} ElemType:{2} Position:{3} : Failed", binElement.BinID.Value, binElement.ElemID.Value, binElement.ElemType.Value, binElement.UserOrder.Value));
                                    }
                                }
                            }
                            else if (bin == null)
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Bin with ID " + binID.ToString() + " not found (bin == null)");
                            else
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Bin with ID " + binID + " : wrong bin type (is [" + (byte)bin.Type.Value + "] " + bin.Type.Value.ToString() + ")");
                        }
                        else
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "User rights restriction.");

                        // Follow-up steps run only when at least one element was inserted, and
                        // only for those elements.
                        if ((elemsID != null) && (elemsID.Count > 0))
                        {
                            _manager.ApplyPostProcess(binID, elementType, elemsID);
                            _manager.AutoPublishElem(binID, elementType, elemsID);
                            // The sub-ID helper is initialised with the inserted IDs before
                            // GetSubID and GetSubGuid are called for each of them.
                            subIDManagement = FactoryPrivate.Instance.CreateILogicSubIDManagement();
                            subIDManagement.InitList(elemsID, elementType);
                            for (int iLoop = 0; iLoop < elemsID.Count; iLoop++)
                            {
                                LogicStaticInternal.Instance.IpdpStatic.IpClientBinNotify.BroadCastElemBinInserted(elemsID[iLoop], elementType, binID, subIDManagement.GetSubID(elemsID[iLoop]).ToArray(),
                                                                                                                binGuid, subIDManagement.GetSubGuid(elemsID[iLoop], elemsGuids[iLoop]).ToArray());
                            }

                            // Only clip insertions go into the media item history, as
                            // AddAssetToBin operations under the current user login, tagged with
                            // the import XML asset item ID.
                            if (elementType == CIPRemoteConstants.BinElemType.Clip)
                            {
                                List<IDAMediaItemHistory> history = DAStatic.Instance.MediaItemHistoryStatic.GetOperationForAsset(elemsID, CIPRemoteConstants.XmlUpdateOperationType.AddAssetToBin,
                                                                                                                                    _manager.UserManager.DAUserManager.UserLogin, _checkParams.Params.AssetItemIDFromImportXML);
                                DAStatic.Instance.MediaItemHistoryStatic.AddOperation(history, false, false);
                            }
                        }
                    }
                    else
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Elems not provided.");
                }
                else
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Bad bin ID: " + _checkParams.Params.BinID);
            }
            catch (Exception _e)
            {
                // Any exception marks the action NOT_OK; inserts already written are not undone
                // here.
                returnExecute.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return returnExecute;
        }
        #endregion
    }
    #endregion

    #region Params

    internal class InsertElemInBinParams : ActionParamsBase, ILogicInsertElemInBinParams
    {
        /// <summary>
        /// Id de la bin dans laquelle l'on veut insérer les elements
        /// </summary>
        public int BinID { get; set; }

        /// <summary>
        /// Items à insérer dans la Bin
        /// </summary>
        public ILogicBinElem[] Elems { get; set; }

        /// <summary>
        /// Lieu ou sera inserer les elements
        /// </summary>
        public int UserOrder { get; set; }

        public bool IgnoreUserRights { get; set; }

        public int AssetItemIDFromImportXML { get; set; }

        /// <summary>
        /// With these defaults BinID 0 fails the bin ID check. UserOrder is 0, not -1, so a caller
        /// that sets only the bin and elements inserts at position 0, shifting existing entries
        /// instead of appending.
        /// </summary>
        public InsertElemInBinParams()
            : base()
        {
            BinID = 0;
            Elems = new ILogicBinElem[0];
            UserOrder = 0;
            IgnoreUserRights = false;
            AssetItemIDFromImportXML = 0;
        }
    }
    #endregion
}
