/*
 * Internal metadata profile view. Stored fields appear as get-only DataPrimitif and DataEnum
 * wrappers, and the name, ProfileUFs list and automatic-keyword flag are settable. From takes an
 * IDAProfile and To returns one.
 */
using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What MetaDataProfile offers through this interface.
    /// </summary>
    internal interface ILogicMetaDataProfileInternal : ILogicMetaDataProfile
    {
        DataPrimitif<Int32> ID { get; }
        DataPrimitif<DateTime> CreationDate { get; }
        DataPrimitif<String> Description { get; }
        DataPrimitif<Boolean> Default { get; }
        DataPrimitif<Guid> Guid { get; }
        /// <summary>
        /// ToBeDeleted pairs a CIPRemoteConstants enum with byte through DataEnum.
        /// </summary>
        DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> ToBeDeleted { get; }
        string Name { get; set; }
        List<ILogicMetaDataProfileUFs> ProfileUFs { get; set; }
        bool IsAutomaticKeyword { get; set; }
        /// <summary>
        /// Clone returns object, so callers must cast the copy back. Equals takes the public
        /// interface, so any implementation can be compared.
        /// </summary>
        object Clone();
        IDAProfile To();
        void From(IDAProfile _obj);
        bool Equals(ILogicMetaDataProfile other);
    }
}
