/*
 * Internal batch item that carries its own ID and its BatchListID and converts with
 * IDAVtrBatchItem.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicInternalBatchItem : ILogicBatchItem, ICloneable, IConvertible<IDAVtrBatchItem>
    {
        Int32 ID { get; set; }
        Int32 BatchListID { get; set; }
    }
}
