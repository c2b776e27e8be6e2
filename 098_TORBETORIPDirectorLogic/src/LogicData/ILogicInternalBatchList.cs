/*
 * Internal batch list with a settable ID that converts with IDAVtrBatchList.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicInternalBatchList : ILogicBatchList, ICloneable, IConvertible<IDAVtrBatchList>
    {
        Int32 ID { get; set; }
    }
}
