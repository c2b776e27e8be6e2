/*
 * Read-only contract for a channel data object: each stored field is a getter wrapped in
 * DataPrimitif, and three methods give camera and sync values, the camera both as a string and as
 * a byte. It extends IDADataObjectBase with itself as the type argument, so base members typed on
 * that parameter work with channels.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
    {
    internal interface IDAChannel : IDADataObjectBase<IDAChannel>
        {

        DataPrimitif<byte> ActiveState { get; }
        DataPrimitif<bool> CanBeControled { get; }
        byte ConvertCamera();
        DataPrimitif<bool> Expanded { get; }
        string GetCamera();
        string GetSync();
        DataPrimitif<bool> IsActiveNode { get; }
        DataPrimitif<bool> Lock { get; }
        DataPrimitif<int> LockRoutageMachineNum { get; }
        DataPrimitif<uint> LsmSerialNumber { get; }
        DataPrimitif<int> MSListID { get; }
        DataPrimitif<byte> MSListPos { get; }
        DataPrimitif<byte> MSListType { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<byte> Num { get; }
        DataPrimitif<byte> NumUser { get; }
        DataPrimitif<byte> PgmPrvMode { get; }
        DataPrimitif<string> PlayerLiveTrainCamera { get; }
        DataPrimitif<uint> PlayerLiveTrainLsmSN { get; }
        DataPrimitif<byte> RollGroup { get; }
        /// <summary>
        /// This is a uint while LockRoutageMachineNum is an int, so comparing the two needs a cast.
        /// </summary>
        DataPrimitif<uint> RoutageMachineNum { get; }
        DataPrimitif<bool> Selected { get; }
        DataPrimitif<byte> Type { get; }
        DataPrimitif<string> XTName { get; }
        }
    }
