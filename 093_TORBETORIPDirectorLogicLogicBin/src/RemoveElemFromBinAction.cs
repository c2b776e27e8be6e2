/*
 * Removes elements from a bin only after the user confirms. CreateParams stores the bin, the
 * elements and the import XML asset item ID. CheckParams builds a yes/no query whose title and
 * message depend on the first element's type and the element count, with the bin name filled in.
 * Execute proceeds only if that query's first item carries a YES answer and the user holds the
 * delete right on the bin; it then hands the work to the manager's RemoveElemFromBin. Exceptions
 * are logged under m_LogType.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess;
using System.Text;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

using TORBETOR.IPDirector.DataAccess.DADataObject;


namespace TORBETOR.IPDirector.Logic.LogicBin
{
    #region Action

    internal class RemoveElemFromBinAction : ActionBase<ILogicRemoveElemFromBinParams, ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>, ILogicRemoveElemFromBinExecute, IEmpty, ILogicPrivateBinManager>, ILogicRemoveElemFromBinAction
    {
        protected string m_LogType = "RemoveElemFromBinAction";

        #region ILogicRemoveElemFromBinAction Membres

        /// <summary>
        /// ReturnCode becomes OK only when the base created a params object; the bin and elements
        /// are stored without any check.
        /// </summary>
        public ReturnCodeGeneric<ILogicRemoveElemFromBinParams> CreateParams(ILogicBin _bin, ILogicBinElem[] _elems, int _assetItemIDFromImportXML)
        {
            ReturnCodeGeneric<ILogicRemoveElemFromBinParams> returnValue = CreateReturnParams("RemoveElemFromBinAction");

            try
            {
                if (returnValue.ReturnValue != null)
                {
                    returnValue.ReturnValue.Bin = _bin;
                    returnValue.ReturnValue.Elems = _elems;
                    returnValue.ReturnValue.AssetItemIDFromImportXML = _assetItemIDFromImportXML;

                    returnValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return returnValue;
        }

        /// <summary>
        /// The base CheckParams runs first, and the query is added only when it returned an object.
        /// The query holds a YES answer and a NO answer with different flag sets, plus one query
        /// item, which Execute later reads as QueryList[0].QueryList[0].
        /// </summary>
        public override ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>> CheckParams(ILogicPrivateBinManager _manager, ILogicRemoveElemFromBinParams _ILogicActionParamsBase)
        {
            ILogicQuery returnQuery;
            ILogicQueryItem queryItem;
            string messageID = string.Empty;
            string titreID = string.Empty;

            // Create the Query and the Answers
            ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>> returnValue = base.CheckParams(_manager, _ILogicActionParamsBase);

            try
            {
                if (returnValue.ReturnValue != null)
                {
                    ReturnCodeGeneric<string> binName = DAStatic.Instance.BinStatic.GetName(_ILogicActionParamsBase.Bin.ID.Value);
                    returnQuery = LogicFactory.Instance.CreateILogicQuery("DeleteBin:CheckParams", LogicActionGuid.Query.LogicBin_DeleteBin);
                    returnQuery.AnswerList.Add(LogicFactory.Instance.CreateILogicAnswerItem("RemoveElemFromBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString("YES"), true, false, false, true, LogicActionGuid.Answer.General_YES));
                    returnQuery.AnswerList.Add(LogicFactory.Instance.CreateILogicAnswerItem("RemoveElemFromBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString("NO"), false, true, false, false, LogicActionGuid.Answer.General_NO));

                    // Elems[0] decides the wording for the whole batch. With an empty array this
                    // line throws; the exception is logged, and this method never sets ReturnCode
                    // to OK.
                    ILogicBinElem currentElem = _ILogicActionParamsBase.Elems[0];

                    // A type not listed here leaves both resource keys as empty strings.
                    switch (currentElem.BinElemType)
                    {
                        case CIPRemoteConstants.BinElemType.Clip:
                            titreID = "DBCLIENT_INFOMSG_REMOVE_CLIPS_FROM_BIN_TITLE";
                            if (_ILogicActionParamsBase.Elems.Length == 1)
                                messageID = "DBCLIENT_INFOMSG_REMOVE_1CLIP_FROM_BIN";
                            else
                                messageID = "DBCLIENT_INFOMSG_REMOVE_CLIPS_FROM_BIN";
                            break;
                        case CIPRemoteConstants.BinElemType.Edit:
                            titreID = "DBCLIENT_INFOMSG_REMOVE_EDITS_FROM_BIN_TITLE";
                            if (_ILogicActionParamsBase.Elems.Length == 1)
                                messageID = "DBCLIENT_INFOMSG_REMOVE_1EDIT_FROM_BIN";
                            else
                                messageID = "DBCLIENT_INFOMSG_REMOVE_EDITS_FROM_BIN";
                            break;
                        case CIPRemoteConstants.BinElemType.Playlist:
                            titreID = "DBCLIENT_INFOMSG_REMOVE_PLS_FROM_BIN_TITLE";
                            if (_ILogicActionParamsBase.Elems.Length == 1)
                                messageID = "DBCLIENT_INFOMSG_REMOVE_1PL_FROM_BIN";
                            else
                                messageID = "DBCLIENT_INFOMSG_REMOVE_PLS_FROM_BIN";
                            break;
                        case CIPRemoteConstants.BinElemType.Tracklist:
                            titreID = "DBCLIENT_INFOMSG_REMOVE_TLS_FROM_BIN_TITLE";
                            if (_ILogicActionParamsBase.Elems.Length == 1)
                                messageID = "DBCLIENT_INFOMSG_REMOVE_1TL_FROM_BIN";
                            else
                                messageID = "DBCLIENT_INFOMSG_REMOVE_TLS_FROM_BIN";
                            break;
                    }
                    // Singular messages take only the bin name; plural ones take the count first
                    // and the bin name second, so three clips give the arguments "3" and the bin
                    // name.
                    if (_ILogicActionParamsBase.Elems.Length == 1)
                        queryItem = LogicFactory.Instance.CreateILogicQueryItem("RemoveElemFromBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString(titreID), InfraStaticPublic.Instance.RessourceStringManagement.GetString(messageID, new object[] { binName.ReturnValue }));
                    else
                        queryItem = LogicFactory.Instance.CreateILogicQueryItem("RemoveElemFromBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString(titreID), InfraStaticPublic.Instance.RessourceStringManagement.GetString(messageID, new object[] { _ILogicActionParamsBase.Elems.Length.ToString(), binName.ReturnValue }));

                    returnQuery.QueryList.Add(queryItem);
                    // Execute reads the answer from QueryList[0], so this query has to sit at
                    // index 0 of the list.
                    returnValue.ReturnValue.QueryList.Add(returnQuery);

                    returnValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return returnValue;
        }

        /// <summary>
        /// Runs the removal only after the caller has stored the user's answer on the query built
        /// by CheckParams.
        /// </summary>
        public override ReturnCodeGeneric<ILogicRemoveElemFromBinExecute> Execute(ILogicPrivateBinManager _manager, ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty> _checkParams)
        {
            ReturnCodeGeneric<ILogicRemoveElemFromBinExecute> returnExecute = CreateReturnExecute("RemoveElemFromBinAction", _checkParams);

            try
            {
                // Every link on the path to the first query item's answer is checked for null or
                // emptiness. A missing piece, or any answer other than YES, ends with NOT_OK and
                // nothing removed.
                if ((returnExecute.ReturnValue != null)
                    && (returnExecute.ReturnValue.Params != null)
                    && (returnExecute.ReturnValue.Params.QueryList != null)
                    && (returnExecute.ReturnValue.Params.QueryList.Count > 0)
                    && (returnExecute.ReturnValue.Params.QueryList[0].AnswerList != null)
                    && (returnExecute.ReturnValue.Params.QueryList[0].QueryList != null)
                    && (returnExecute.ReturnValue.Params.QueryList[0].QueryList.Count > 0)
                    && (returnExecute.ReturnValue.Params.QueryList[0].QueryList[0].UserAnswer != null)
                    && (returnExecute.ReturnValue.Params.QueryList[0].QueryList[0].UserAnswer.Guid == LogicActionGuid.Answer.General_YES))
                {
                    // Rights are checked against the BIN_DELETE action on this bin; a check that
                    // fails or returns false gives NOT_ALLOWED.
                    ReturnCodeGeneric<bool> isAllowedRight = LogicStatic.Instance.UserManagerStatic.CanI(LogicBINAction.BIN_DELETE, new int[] { _checkParams.Params.Bin.ID });
                    // The first test uses the result object's own conversion to bool, the second
                    // its carried value.
                    if ((isAllowedRight) && (isAllowedRight.ReturnValue))
                    {
                        // The manager's outcome is not inspected; ReturnCode is set to OK once the
                        // call returns without throwing.
                        _manager.RemoveElemFromBin(_checkParams.Params.Bin, _checkParams.Params.Elems, _checkParams.Params.AssetItemIDFromImportXML);
                        // The return value is replaced with a new RemoveElemFromBinExecute
                        // wrapping the same checked parameters.
                        returnExecute.ReturnValue = FactoryPrivate.Instance.CreateILogicRemoveElemFromBinExecute(_checkParams);
                        returnExecute.ReturnCode = ReturnCode.OK;
                    }
                    else
                        returnExecute.ReturnCode = ReturnCode.NOT_ALLOWED;
                }
                else
                    returnExecute.ReturnCode = ReturnCode.NOT_OK;
            }
            catch (Exception _e)
            {
                // The exception is only logged; ReturnCode keeps whatever value it held when the
                // exception was raised.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return returnExecute;
        }

        #endregion
    }
    #endregion

    #region Params

    internal class RemoveElemFromBinParams : ActionParamsBase, ILogicRemoveElemFromBinParams
    {
        public ILogicBin Bin { get; set; }

        /// <summary>
        /// Items a enlever de la Bin
        /// </summary>
        public ILogicBinElem[] Elems { get; set; }

        public int UserOrder { get; set; }

        public bool IgnoreUserRights { get; set; }

        public int AssetItemIDFromImportXML { get; set; }

        /// <summary>
        /// Bin starts null, so a params object left at its defaults makes CheckParams, and Execute
        /// after a YES answer, throw when reading the bin ID; both catch and log it.
        /// </summary>
        public RemoveElemFromBinParams()
            : base()
        {
            Bin = null;
            Elems = new ILogicBinElem[0];
            UserOrder = 0;
            IgnoreUserRights = false;
            AssetItemIDFromImportXML = 0;
        }
    }
    #endregion
}
