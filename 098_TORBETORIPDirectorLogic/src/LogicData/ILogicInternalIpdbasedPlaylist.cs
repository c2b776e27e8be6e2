/*
 * Describes a playlist through wrapped fields for its identity, list placement, gang and
 * fill-and-key links, five keyword ID fields, tape and profile. From, To and Clone move it to and
 * from the data-access form. Unlike its sibling interfaces it extends no other interface, and
 * every wrapped property here has a setter.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What IpdBasedPlaylist offers through this interface.
    /// </summary>
    internal interface ILogicInternalIpdbasedPlaylist
    {
        DataPrimitif<int> ID { get; set; }
        DataPrimitif<string> Name { get; set; }
        DataPrimitif<int> MSListID { get; set; }
        /// <summary>
        /// BinElemType is the only get-only member, so the element type cannot be changed through
        /// this interface.
        /// </summary>
        CIPRemoteConstants.BinElemType BinElemType { get; }
        DataPrimitif<Byte> MSListPos { get; set; }
        DataPrimitif<Byte> MSListType { get; set; }
        DataPrimitif<Guid> GangGuid { get; set; }
        DataPrimitif<Int32> FillKeyID { get; set; }
        DataPrimitif<Byte> FillKeyPos { get; set; }
        DataPrimitif<Byte> FillKeyType { get; set; }
        DataPrimitif<Guid> FillKeyGuid { get; set; }
        DataPrimitif<Int32> KWID1 { get; set; }
        DataPrimitif<Int32> KWID2 { get; set; }
        DataPrimitif<Int32> KWID3 { get; set; }
        DataPrimitif<Int32> KWID4 { get; set; }
        DataPrimitif<Int32> KWID5 { get; set; }
        /// <summary>
        /// The keyword objects sit beside the five KWID fields.
        /// </summary>
        ILogicKeyword[] Keywords { get; set; }
        DataPrimitif<String> TapeID { get; set; }
        DataPrimitif<Int32> ProfileID { get; set; }
        ILogicMetaDataProfile MetadataProf { get; set; }
        object Clone();
        void From(IDAIpdBasedPlaylist _obj);
        IDAIpdBasedPlaylist To();
    }
}
