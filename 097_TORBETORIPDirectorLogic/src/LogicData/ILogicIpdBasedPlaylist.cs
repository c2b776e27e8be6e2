/*
 * Cloneable playlist record: its scalar values are get-only DataPrimitif wrappers, while Keywords
 * and MetadataProf are settable references.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicIpdBasedPlaylist : ICloneable
    {
        DataPrimitif<string> Name { get; }
        /// <summary>
        /// MSList and FillKey each come as an int ID, a byte position and a byte type, and FillKey
        /// also adds a Guid.
        /// </summary>
        DataPrimitif<int> MSListID { get; }
        DataPrimitif<byte> MSListPos { get; }
        DataPrimitif<byte> MSListType { get; }
        DataPrimitif<Guid> GangGuid { get; }
        DataPrimitif<int> FillKeyID { get; }
        DataPrimitif<byte> FillKeyPos { get; }
        DataPrimitif<byte> FillKeyType { get; }
        DataPrimitif<Guid> FillKeyGuid { get; }
        /// <summary>
        /// KWID1 to KWID5 are five int slots held apart from the Keywords array.
        /// </summary>
        DataPrimitif<int> KWID1 { get; }
        DataPrimitif<int> KWID2 { get; }
        DataPrimitif<int> KWID3 { get; }
        DataPrimitif<int> KWID4 { get; }
        DataPrimitif<int> KWID5 { get; }
        DataPrimitif<string> TapeID { get; }
        DataPrimitif<int> ProfileID { get; }
        ILogicKeyword[] Keywords { get; set; }
        ILogicMetaDataProfile MetadataProf { get; set;}
        DataPrimitif<int> ID { get; }
    }
}
