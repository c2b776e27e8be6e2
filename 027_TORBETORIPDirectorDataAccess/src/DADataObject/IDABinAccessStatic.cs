/*
 * Declares access-list operations for bins, keyed by bin and user IDs. Delete alone takes a
 * transaction, and it works on a list of bin IDs.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDABinAccessStatic
   {
      /// <summary>
      /// _OwnerID is nullable, so a caller may pass no owner.
      /// </summary>
      ReturnCode AddUserInfosInBin(int _BinID, int? _OwnerID);
      ReturnCodeGeneric<int> Insert(int _userID, int _binID, bool _isProprio);
      ReturnCodeGeneric<int> Update(int _newUserID, int _binID, bool _isProprio);
      ReturnCodeGeneric<int> Delete(IDADBTransaction _transaction, List<int> _binIDs);
      /// <summary>
      /// _maxResultsCount defaults to null, so callers may omit it.
      /// </summary>
      ReturnCodeGeneric<List<int>> GetUserID(int _binID, bool _isProprio, int? _maxResultsCount = null);
   }
}
