/*
 * Playlist header record: integer ID and name, MSList and FillKey groups with their IDs, positions
 * and types, two Guids, five keyword IDs, tape and profile.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDAIpdBasedPlaylist : IDADataObjectBase<IDAIpdBasedPlaylist>
    {
        DataPrimitif<int> ID { get;}
        DataPrimitif<string> Name { get; }
        /// <summary>
        /// MSList and FillKey use the same shape: an int ID, a byte position and a byte type.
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
        /// Five fixed keyword ID slots, separate members, with no shown link to the Keywords array.
        /// </summary>
        DataPrimitif<int> KWID1 { get; }
        DataPrimitif<int> KWID2 { get; }
        DataPrimitif<int> KWID3 { get; }
        DataPrimitif<int> KWID4 { get; }
        DataPrimitif<int> KWID5 { get; }
        DataPrimitif<string> TapeID { get; }
        DataPrimitif<int> ProfileID { get;}

        /// <summary>
        /// A plain array with no DataPrimitif wrapper.
        /// </summary>
        IDAKeyword[] Keywords { get;  }
    }
}
