/*
 * Declares the data-access contract for a profile record. The instance interface exposes its
 * columns as read-only DataPrimitif or DataEnum wrappers, plus settable members for the table
 * name, the automatic-keyword flag and its ProfileUFs list. A separate static-style interface
 * converts between a profile's integer ID and its Guid and loads a profile by Guid.
 */
#region USING

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAProfile : IDADataObjectBase<IDAProfile>
    {
        IDAProfile CloneEx();

        DataPrimitif<DateTime> CreationDate {get; }
        DataPrimitif<bool> Default {get; }
        DataPrimitif<string> Description {get; }
        DataPrimitif<Guid> Guid {get; }
        DataPrimitif<int> ID {get; }

        bool IsAutomaticKeyword { get; set; }

        DataPrimitif<string> Name {get; }
              
        List<IDAProfileUFs> ProfileUFs { get; set; }

        string TableName { get; set; }

        DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> ToBeDeleted {get; }
    }

    internal interface IDAProfileStatic
    {
        int GetIDByGuid(Guid _Guid);
        Guid GetGuidByID(int _ID);

        IDAProfile LoadByGuid(Guid _ID);
    }
}
