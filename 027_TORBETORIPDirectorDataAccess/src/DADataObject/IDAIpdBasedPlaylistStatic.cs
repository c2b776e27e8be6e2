/*
 * Returns next-ID values for fill/key and MS-list numbering, each wrapped in
 * ReturnCodeGeneric<Int32>. GetNextPosForFillKeyID is scoped to a single fill/key ID.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAIpdBasedPlaylistStatic
    {
        ReturnCodeGeneric<Int32> GetNextPlaylistFillKeyID();
        ReturnCodeGeneric<Int32> GetNextPosForFillKeyID(Int32 _fillKeyID);
        ReturnCodeGeneric<Int32> GetNextPlaylistMSListID();
    }
}
