/*
 * Declares the static operations on user-to-production links, which are keyed by a bin ID rather
 * than a production ID. Only Delete takes a caller's transaction, and it works on a list of bin
 * IDs.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADC_ProductionAccessStatic
    {
        ReturnCode AddUserInfosInProduction(int _BinID, int? _OwnerID);
        ReturnCodeGeneric<int> Insert(int _userID, int _binID, bool _isProprio);
        ReturnCodeGeneric<int> Update(int _newUserID, int _binID, bool _isProprio);
        ReturnCodeGeneric<int> Delete(IDADBTransaction _transaction, List<int> _binIDs);
        /// <summary>
        /// _maxResultsCount is nullable and optional, so callers may leave it out.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetUserID(int _binID, bool _isProprio, int? _maxResultsCount = null);
    }
}
