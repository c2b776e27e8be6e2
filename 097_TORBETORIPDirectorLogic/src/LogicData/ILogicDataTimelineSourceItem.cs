/*
 * Describes a source item in which every property, wrappers included, has a setter. Callers can
 * therefore assign a whole new DataPrimitif or DataEnum, unlike with the get-only wrappers of the
 * storage and tag interfaces. Clone comes from ICloneable and returns object.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region Interface

    internal interface ILogicDataTimelineSourceItem : ICloneable
    {
        #region properties

        DataEnum<LsmRecorderType, byte> ChannelType { get; set; }

        DataPrimitif<string> Description { get; set; }

        DataPrimitif<int> ID { get; set; }

        DataPrimitif<uint> LsmSerialNum { get; set; }

        DataPrimitif<string> Name { get; set; }

        DataPrimitif<byte> Num { get; set; }

        DataEnum<OnlineStatus, byte> Online { get; set; }

        DataPrimitif<byte> RecorderNum { get; set; }

        DataPrimitif<uint> RecorderSerialNum { get; set; }

        DataEnum<SQLStatus, byte> Status { get; set; }

        DataEnum<SourceItemType, byte> Type { get; set; }

        #endregion
    }

    #endregion
}
