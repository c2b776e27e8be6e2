/*
 * Cleans up the system user-directory bins left behind by users who no longer exist. Execute asks
 * the data layer for those bins, wraps each one in a logic bin and deletes it through the bin
 * manager's delete-bin action. It logs each failure and carries on with the next bin. CreateParams
 * has nothing to fill, since the action takes no input.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicBin
{
   class DeleteUserBinLinkedToUnexistingUserAction : ActionBase<ILogicDeleteUserBinLinkedToUnexistingUserParams, ILogicDeleteUserBinLinkedToUnexistingUserCheck, ILogicDeleteUserBinLinkedToUnexistingUserExecute, IEmpty, ILogicPrivateBinManager>, ILogicDeleteUserBinLinkedToUnexistingUserAction
   {
      protected string m_LogType = "DeleteUserBinLinkedToUnexistingUserAction";

      #region ILogicDeleteUserBinLinkedToUnexistingUserAction Membres

      /// <summary>
      /// Sets OK only when the base created the params object; an exception is logged and leaves
      /// the code as CreateReturnParams set it.
      /// </summary>
      public ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserParams> CreateParams()
      {
         ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserParams> retCode = CreateReturnParams("DeleteUserBinLinkedToUnexistingUserAction - CreateParams");

         try
         {
            if (retCode.ReturnValue != null)
            {
               retCode.ReturnCode = ReturnCode.OK;
            } // if (retCode.ReturnValue != null)
         } // try
         catch (Exception e)
         {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
         } // catch (Exception e)

         return retCode;
      } // public ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserParams> CreateParams()

      public override ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserExecute> Execute(ILogicPrivateBinManager _manager, ILogicDeleteUserBinLinkedToUnexistingUserCheck _checkParams)
      {
         ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserExecute> retCode = CreateReturnExecute("DeleteUserBinLinkedToUnexistingUserAction - Execute", _checkParams);

         try
         {
            // Apart from building the result, Execute uses neither _manager nor _checkParams; the
            // bins come only from this query.
            ReturnCodeGeneric<List<IDABin>> res = DAStatic.Instance.BinStatic.GetBinSystemUserDirectoryOfNonExistingUser();
            if (res.ReturnCode)
            {
               // A successful query that returns a null list is treated as a fatal error rather
               // than as having no bins.
               if (res.ReturnValue == null)
               {
                  retCode.ReturnCode = ReturnCode.NOT_OK;
                  InfraStaticPublic.Instance.Log.AddError(m_LogType, "Fatal erro occured in DeleteUserBinLinkedToUnexistingUserAction, bad return from GetBinSystemUserDirectoryOfNonExistingUser");
               } // if (res.ReturnValue == null)
               else if (res.ReturnValue.Count > 0)
               {
                  // Starts at OK. A failure overwrites it, and a success only writes while it is
                  // still OK, so the last failure's code is returned; for example, with three bins
                  // where the second fails and the third succeeds, the second's failure is
                  // returned.
                  ReturnCode execCode = ReturnCode.OK;
                  ILogicInternalBin logicBinToBeDeleted;
                  foreach (IDABin daBinToBeDeleted in res.ReturnValue)
                  {
                     logicBinToBeDeleted = LogicFactoryInternal.Instance.CreateILogicBin("DeleteUserBinLinkedToUnexistingUserAction", daBinToBeDeleted);
                     // Each bin is deleted through the standard delete-bin action rather than
                     // directly in the data layer.
                     ReturnCodeGeneric<ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty>> deletionPrepareCode = LogicStatic.Instance.BinManager.CreateDeleteBinAction(logicBinToBeDeleted);

                     if (deletionPrepareCode.ReturnCode)
                     {
                        ReturnCode deletionResult = LogicStaticInternal.Instance.BinManagerStatic.Execute(deletionPrepareCode.ReturnValue);
                        
                        if (deletionResult)
                        {
                           if (execCode)
                              execCode = deletionResult;
                        } // if (deletionResult)
                        else
                        {
                           InfraStaticPublic.Instance.Log.AddError(m_LogType, "Fail to delete bin of unexiting user (execute failed), binId=" + logicBinToBeDeleted.ID.Value);
                           execCode = deletionResult;
                        }
                     } // if (deletionPrepareCode.ReturnCode)
                     else
                     {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Fail to delete bin of unexiting user (prepare failed), binId=" + logicBinToBeDeleted.ID.Value);
                        // A failed preparation is recorded the same way as a failed execution, and
                        // the loop goes on to the next bin.
                        execCode = deletionPrepareCode;
                     }
                  } // foreach (IDABin daBinToBeDeleted in res.ReturnValue)
                  retCode.ReturnCode = execCode;
               }//if (res.ReturnValue.Count > 0)
               else
               {
                  // Finding no orphaned bins counts as success.
                  retCode.ReturnCode = ReturnCode.OK;
               }
            } // if (res.ReturnCode)
            else
            {
               retCode.ReturnCode = res;
               InfraStaticPublic.Instance.Log.AddError(m_LogType, "Fail to query BinSystemUserDirectory Of NonExistingUser --> impossible deletion!");
            }
         } // try
         catch (Exception e)
         {
            // An exception stops the loop, so the remaining bins are not attempted, and the result
            // becomes NOT_OK.
            retCode.ReturnCode = ReturnCode.NOT_OK;
            InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
         } // catch (Exception e)

         return retCode;
      } // public override ReturnCodeGeneric<ILogicDeleteUserBinLinkedToUnexistingUserExecute> Execute(ILogicPrivateBinManager _manager, ILogicDeleteUserBinLinkedToUnexistingUserCheck _checkParams)
      #endregion
   }
}
