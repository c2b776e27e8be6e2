/*
 * Declares a cloneable player record whose identifying, fill-key and MS-list members are get-only
 * wrappers, while PlayerItems is a plain settable list. ILogicChannelInfo carries members of the
 * same names as plain settable types.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicChannelManager;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicDataPlayer : ICloneable
    {
        DataPrimitif<Int32> FillKeyID { get; }
        DataPrimitif<Byte> FillKeyPos { get; }
        DataPrimitif<Byte> FillKeyType { get; }
        DataPrimitif<Int32> ID { get; }
        DataPrimitif<Int32> MSListID { get; }
        DataPrimitif<Byte> MSListPos { get; }
        DataPrimitif<Byte> MSListType { get; }
        DataPrimitif<Byte> MSUnsync { get; }
        DataPrimitif<String> Name { get; }
        List<ILogicPlayerItem> PlayerItems { get; set; }
    }
}
