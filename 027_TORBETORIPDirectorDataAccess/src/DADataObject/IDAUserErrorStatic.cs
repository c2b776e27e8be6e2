/*
 * Declares collection-level access to user errors. It looks up one error by Guid token, updates a
 * list in one call and returns all errors keyed by token.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAUserErrorStatic
    {
        IDAUserError GetByToken( Guid _token );
        ReturnCodeGeneric<int> Update( List<IDAUserError> _userError );
        Dictionary<Guid, IDAUserError> GetAllErrors();
    }
}
