/*
 * Settable row linking a player to a list and to a fill/key element: their ids, types and
 * positions plus a default name. Every column tolerates null, and every value-type member is
 * Nullable.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALinkedPlayerInfo
    {
        /// <summary>
        /// Property DefaultName is bound to column default_nom.
        /// </summary>
        [DataPrimitif("default_nom", NullPolicyTypes.NullIsTolerated)]
        string DefaultName { get; set; }
        [DataPrimitif("list_id", NullPolicyTypes.NullIsTolerated)]
        Nullable<int> MSListID { get; set; }

        [DataPrimitif("keys_id", NullPolicyTypes.NullIsTolerated)]
        Nullable<int> FillKeyID { get; set; }

        [DataPrimitif("msl_type", NullPolicyTypes.NullIsTolerated)]
        Nullable<Byte> MSListType { get; set; }

        [DataPrimitif("fill_type", NullPolicyTypes.NullIsTolerated)]
        Nullable<Byte> FillKeyType { get; set; }

        [DataPrimitif("msl_position", NullPolicyTypes.NullIsTolerated)]
        Nullable<Byte> MSListPos { get; set; }

        [DataPrimitif("fill_position", NullPolicyTypes.NullIsTolerated)]
        Nullable<Byte> FillKeyPos { get; set; }

    }
}
