/*
 * Implements the bin action that, after one yes/no confirmation, deletes the clips the current
 * user owns and only takes other clip elements out of the bin. CreateParams stores the bin and the
 * elements. CheckParams builds the confirmation question and, under its YES answer, nests the
 * delete-asset questions for each owned element. It records in ParamsGuid which (bin, element,
 * asset item) triple maps to which question guid. Execute reads the answers back, rebuilds each
 * delete-asset action, copies the user's answers onto it through those triples and runs it, so the
 * check object it receives must be the one CheckParams returned, with its answers filled in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicClip;
using TORBETOR.IPDirector.Logic.LogicUserManager;


namespace TORBETOR.IPDirector.Logic.LogicBin
{
   class DeleteOrRemoveBinElemAction : ActionBase<ILogicDeleteOrRemoveBinElemParams, ILogicDeleteOrRemoveBinElemCheck, ILogicDeleteOrRemoveBinElemExecute, ILogicDeleteOrRemoveBinElemQueryParams, ILogicPrivateBinManager>, ILogicDeleteOrRemoveBinElemAction
   {
      protected String m_LogType = "DeleteOrRemoveBinElemAction";

      /// <summary>
      /// Accesseur de création de paramétre
      /// </summary>
      /// <param name="_bin">Le Bin sur lequel agir</param>
      /// <param name="_elems">Les BinElem à supprimer ou enlevé</param>
      /// <returns>le paramettre avec le code de retour </returns>      
      public ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemParams> CreateParams(ILogicBin _bin, List<ILogicBinElem> _elems)
      {
         // The base builds the empty params object. Bin and Elems are filled and the code set to
         // OK only when that object exists; an exception is logged and leaves the code as the base
         // set it.
         ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemParams> retCode = CreateReturnParams("DeleteOrRemoveBinElemAction - CreateParams");

         try
         {
            if (retCode.ReturnValue != null)
            {
               retCode.ReturnValue.Bin = _bin;
               retCode.ReturnValue.Elems = _elems;
               retCode.ReturnCode = ReturnCode.OK;
            } // if (retCode.ReturnValue != null)
         } // try
         catch (Exception e)
         {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
         } // catch (Exception e)

         return retCode;
      } // public ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemParams> CreateParams(ILogicBin _bin, List<ILogicBinElem> _elems)

      /// <summary>
      /// Permet de vérifier la validité des paramétres, et retourne une demande de question si nécessaire.
      /// Implémentation de la méthode abstraite
      /// </summary>
      /// <param name="_manager">le context de l'action (besoin pour vérification de droit)</param>
      /// <param name="_params">Les paramétres en entrée a vérifier (création avec CreateParams) </param>
      /// <returns>les query à renseigner par l'utilisateur si besoin</returns>       
      public override ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemCheck> CheckParams(ILogicPrivateBinManager _manager, ILogicDeleteOrRemoveBinElemParams _params)
      {
         // CreateReturnCheck receives _params, which Execute later reads back as
         // _checkParams.Params.
         ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemCheck> retCode = CreateReturnCheck("DeleteOrRemoveBinElemAction - Execute", _params);
         ILogicQuery logicQuery = null;

         try
         {
            if (retCode.ReturnValue!=null)
            {
               int binId = _params.Bin.ID.Value;
               // One guid tags the main question item and every nested delete-asset item, and is
               // stored under the bin-level key at the end, linking all of them to this
               // confirmation.
               Guid id = Guid.NewGuid();

               // Execute passes this same query guid to GetAnswer and GetSubQueryList to find the
               // user's answer and the nested questions.
               logicQuery = LogicFactory.Instance.CreateILogicQuery("DeleteBin:CheckParams", LogicActionGuid.Query.LogicBin_DeleteOrRemoveBinElem);

               logicQuery.AnswerList.Add(LogicFactory.Instance.CreateILogicAnswerItem("DeleteBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString("YES"), true, false, false, LogicActionGuid.Answer.General_YES));
               logicQuery.AnswerList.Add(LogicFactory.Instance.CreateILogicAnswerItem("DeleteBin:CheckParams", InfraStaticPublic.Instance.RessourceStringManagement.GetString("NO"), false, true, false, LogicActionGuid.Answer.General_NO));

               // The message is formatted with the count of all selected elements, whether they
               // are owned clips or not.
               ILogicQueryItem item =
                   LogicFactory.Instance.CreateILogicQueryItem(
                   "DeleteBin:CheckParams",
                   InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_INFOMSG_REMOVE_BINELEM_TITLE"),
                   InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_INFOMSG_REMOVE_BINELEM", _params.Elems.Count));

               item.ListParams.Add(id);
               logicQuery.QueryList.Add(item);

               retCode.ReturnValue.QueryList.Add(logicQuery);


               // Questions in this list only apply when the user answers YES; Execute fetches them
               // again through the YES guid.
               List<ILogicQuery> logicYesAnswerQueryList = new List<ILogicQuery>();
               logicQuery.SubQueryList.Add(LogicActionGuid.Answer.General_YES, logicYesAnswerQueryList);

               ReturnCodeGeneric<ILogicUser> owner;
               ReturnCodeGeneric<ILogicDeleteAssetCheck> res;
               // Ownership is looked up as a clip for every element, whatever its type. Only
               // elements owned by the current user get delete-asset questions, because Execute
               // deletes only those and merely removes the rest from the bin.
               foreach (ILogicBinElem elem in _params.Elems)
               {
                  owner = LogicStaticInternal.Instance.UserManagerStatic.GetOwnerOfElement(LogicElements.ELEMENT_TYPE_CLIP, elem.ID);
                  if (owner.ReturnCode && owner.ReturnValue.ID.Value == _manager.UserManager.UserID)
                  {
                     // This delete-asset action is built only to obtain its questions; Execute
                     // builds a new one and replays the answers onto it.
                     res = LogicStatic.Instance.ClipManager.CreateDeleteAssetAction(elem.ID, 0, null, false, false);

                     MergeQuery(logicYesAnswerQueryList, res.ReturnValue.QueryList);
                     foreach (ILogicQuery query in res.ReturnValue.QueryList)
                        foreach (ILogicQueryItem queryItem in query.QueryList)
                           queryItem.ListParams.Add(id);

                     // Each entry maps the delete-asset action's int key to its question guid. It
                     // is re-keyed as (binId, element id, key) so that Execute can rebuild the
                     // same key for the same clip; for example, bin 7, clip 42 and key 3 give (7,
                     // 42, 3).
                     foreach (KeyValuePair<int, Guid> pair in res.ReturnValue.ParamsGuid)
                        retCode.ReturnValue.ParamsGuid.Add(FactoryPrivate.Instance.CreateILogicDeleteOrRemoveBinElemQueryParams(binId, elem.ID, pair.Key), pair.Value);
                  } // if (owner.ReturnCode && owner.ReturnValue.ID.Value == _manager.UserManager.UserID)
               } // foreach (ILogicBinElem elem in _params.Elems)
               
               // The -1 values for asset and asset item mark the bin-level entry, which maps to
               // the main question's guid.
               retCode.ReturnValue.ParamsGuid.Add(FactoryPrivate.Instance.CreateILogicDeleteOrRemoveBinElemQueryParams(binId, -1, -1), id);

               // OK is set only when every step above ran without an exception; otherwise the
               // exception is logged and the code stays as CreateReturnCheck set it.
               retCode.ReturnCode = ReturnCode.OK;
            } // if (retCode.ReturnValue!=null)
         } // try
         catch (Exception e)
         {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
         } // catch (Exception e)

         return retCode;
      } // public override ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemCheck> CheckParams(ILogicPrivateBinManager _manager, ILogicDeleteOrRemoveBinElemParams _params)

      /// <summary>
      /// Permet de réaliser l'action sur le BinElem. Implémentation de la méthode abstraite
      /// </summary>
      /// <param name="_manager">Le Context de l'action</param>
      /// <param name="_checkParams">Les paramétres contenant déja les réponses aux requêtes s'il y a eu lieu</param>
      public override ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemExecute> Execute(ILogicPrivateBinManager _manager, ILogicDeleteOrRemoveBinElemCheck _checkParams)
      {
         ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemExecute> retCode = CreateReturnExecute("DeleteOrRemoveBinElemAction - Execute", _checkParams);

         // If no answer to the main question is found, the action goes ahead as if the user had
         // answered YES.
         Guid userAnswer = LogicActionGuid.Answer.General_YES;
         Boolean show = false;

         try
         {
            ReturnCodeGeneric<Guid> answer = GetAnswer(_checkParams.QueryList, LogicActionGuid.Query.LogicBin_DeleteOrRemoveBinElem);
            if (answer.ReturnCode)
               userAnswer = answer.ReturnValue;

            if (userAnswer == LogicActionGuid.Answer.General_YES)
            {
               // Nothing is deleted or removed without MODIFY right on the bin, and the result is
               // then NOT_ALLOWED when this check fails.
               ReturnCodeGeneric<Boolean> canI = LogicStatic.Instance.UserManagerStatic.CanI(LogicBINAction.MODIFY, _checkParams.Params.Bin.ID);

               // With the right granted and a null or empty element list, nothing is done and the
               // result is still OK.
               if (canI.ReturnCode && canI.ReturnValue && _checkParams.Params.Elems != null && _checkParams.Params.Elems.Count > 0)
               {
                  // Owned clips go to clipList for full asset deletion. Clips owned by someone
                  // else, or whose owner lookup fails, go to binelemCanBeDeleteList and are only
                  // taken out of this bin. Elements that are not clips go into neither list.
                  List<int> clipList = new List<int>();
                  List<ILogicBinElem> binelemCanBeDeleteList = new List<ILogicBinElem>();
                  ReturnCodeGeneric<ILogicUser> owner;
                  foreach (ILogicBinElem elem in _checkParams.Params.Elems)
                  {
                     if (elem.BinElemType == CIPRemoteConstants.BinElemType.CLIP)
                     {
                        owner = LogicStaticInternal.Instance.UserManagerStatic.GetOwnerOfElement(LogicElements.ELEMENT_TYPE_CLIP, elem.ID);
                        if (owner.ReturnCode && owner.ReturnValue.ID.Value == _manager.UserManager.UserID)
                           clipList.Add(elem.ID);
                        else
                           binelemCanBeDeleteList.Add(elem);
                     } // if (elem.BinElemType==CIPRemoteConstants.BinElemType.CLIP)
                  } // foreach (ILogicBinElem elem in _checkParams.Params.Elems)

                  if (clipList.Count > 0)
                  {
                     // The answered nested questions sit under the YES answer of the main
                     // question, where CheckParams placed them.
                     ReturnCodeGeneric<Dictionary<Guid, List<ILogicQuery>>> res = GetSubQueryList(_checkParams.QueryList, LogicActionGuid.Query.LogicBin_DeleteOrRemoveBinElem);
                     List<ILogicQuery> queryList = null;
                     if (res.ReturnCode)
                        res.ReturnValue.TryGetValue(userAnswer, out queryList);

                     ReturnCodeGeneric<ILogicDeleteAssetCheck> deleteCheck;
                     ILogicDeleteOrRemoveBinElemQueryParams p;
                     Guid guid;
                     ILogicAnswerItem answerDll;
                     ReturnCodeGeneric<ILogicDeleteAssetExecute> exe;
                     foreach (int clipId in clipList)
                     {
                        // A fresh delete-asset action is created for each clip. Its question guids
                        // are its own, so the answers given to the CheckParams copy must be mapped
                        // onto it.
                        deleteCheck = LogicStatic.Instance.ClipManager.CreateDeleteAssetAction(clipId, 0, null, false, false);
                        if (deleteCheck.ReturnCode)
                        {
                           foreach (KeyValuePair<int, Guid> pair in deleteCheck.ReturnValue.ParamsGuid)
                           {
                              // This is the same triple CheckParams built. The lookup matches it
                              // because DeleteOrRemoveBinElemQueryParams compares and hashes by
                              // BinID, AssetID and AssetItemID rather than by reference.
                              p = FactoryPrivate.Instance.CreateILogicDeleteOrRemoveBinElemQueryParams(_checkParams.Params.Bin.ID.Value, clipId, pair.Key);



                              if (_checkParams.ParamsGuid.TryGetValue(p, out guid))
                              {
                                 answerDll = null;
                                 // Finds the answered item that carries the old guid. If several
                                 // match, the last one wins; if none match, answerDll stays null.
                                 foreach (ILogicQuery logicQuerydll in queryList)
                                    foreach (ILogicQueryItem logicQueryItemdll in logicQuerydll.QueryList)
                                       if (logicQueryItemdll.ListParams.Contains(guid))
                                          answerDll = logicQueryItemdll.UserAnswer;


                                  // Writes that answer onto each item of the fresh action that is
                                  // tagged with its own guid for the same key.
                                  foreach (ILogicQuery logicAnswerdll in deleteCheck.ReturnValue.QueryList)
                                    foreach (ILogicQueryItem logicAnswerItemdll in logicAnswerdll.QueryList)
                                       if (logicAnswerItemdll.ListParams.Contains(pair.Value))
                                          logicAnswerItemdll.UserAnswer = answerDll;

                              } // if (_checkParams.ParamsGuid.TryGetValue(p, out guid))
                           } // foreach (KeyValuePair<int, Guid> pair in deleteCheck.ReturnValue.ParamsGuid)

                           // A failed execution or a failed creation only sets show, and the loop
                           // goes on to the next clip.
                           exe = LogicStaticInternal.Instance.ClipManager.Execute(deleteCheck.ReturnValue);
                           if (!exe.ReturnCode) show = true;
                        } // if (deleteCheck.ReturnCode)
                        else show = true;
                     } // foreach (int clipId in clipList)
                  } // if (clipList.Count > 0) 

                  if (binelemCanBeDeleteList.Count > 0)
                  {
                     // Clips not owned by the user are removed through the bin manager's remove
                     // action; its result is not checked and does not affect the return code.
                     ReturnCodeGeneric<ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>> remCode = _manager.CreateRemoveElemFromBinAction(_checkParams.Params.Bin, binelemCanBeDeleteList.ToArray());
                     if (remCode.ReturnCode) _manager.Execute(remCode.ReturnValue);
                  } // if (binelemCanBeDeleteList.Count > 0)
               } // if (canI.ReturnCode && canI.ReturnValue && _checkParams.Params.Elems != null && _checkParams.Params.Elems.Count > 0)
               // Clip deletion failures do not change this code; they are reported only through
               // the single error raised below.
               retCode.ReturnCode = (canI.ReturnCode && canI.ReturnValue) ? ReturnCode.OK : ReturnCode.NOT_ALLOWED;
            } // if (userAnswer == LogicActionGuid.Answer.General_YES)
            else
               retCode.ReturnCode = ReturnCode.NOT_ALLOWED;
            
            if (show)
               LogicStatic.Instance.ErrorServer.AddError("IPCLIPMANAGER_ERROR_CANTDELETESOMECLIPS");                     
         } // try
         catch (Exception e)
         {
            retCode.ReturnCode = ReturnCode.NOT_OK;
            InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
         } // catch (Exception e)

         return retCode;
      } // public override ReturnCodeGeneric<ILogicDeleteOrRemoveBinElemExecute> Execute(ILogicPrivateBinManager _manager, ILogicDeleteOrRemoveBinElemCheck _checkParams)      
   } // class DeleteOrRemoveBinElemAction: ActionBase<ILogicDeleteOrRemoveBinElemParams, ILogicDeleteOrRemoveBinElemCheck, ILogicDeleteOrRemoveBinElemExecute, ILogicDeleteOrRemoveBinElemQueryParams, ILogicPrivateBinManager>, ILogicDeleteOrRemoveBinElemAction
}
