/*
 * Describes an asset record that can be placed in a bin, since it extends ILogicBinElem, and can
 * be duplicated through ICloneable. Every member is get-only, so callers cannot replace a value
 * through this contract. All values are exposed through DataPrimitif or DataEnum wrappers, except
 * KWs, which is a plain List. The properties fall into groups: naming and thumbnail data, two
 * parallel sets of in, out and limit time codes, the values with the Virtual prefix, keywords, and
 * storage names.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicBin;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicAsset : ILogicBinElem, ICloneable
    {
        DataPrimitif<string> Name { get; }
        DataPrimitif<string> ThumbnailTCRefPath { get; }
        DataPrimitif<int> MSListID { get; }
        DataPrimitif<byte> MSListPos { get; }
        DataPrimitif<Guid> GangGuid { get; }
        DataPrimitif<DateTime> ThumbnailLastQuery { get; }
        /// <summary>
        /// Both enum-typed properties take byte as the second type argument of DataEnum.
        /// </summary>
        DataEnum<CIPRemoteConstants.FillAndKeyType, byte> FillAndKeyType { get; }
        DataPrimitif<byte> InterestLevel { get; }
        DataPrimitif<byte> VideoFormat { get; }
        DataPrimitif<int> Category { get; }

        DataPrimitif<string> TapeID { get; }

        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryType { get; }

        /// <summary>
        /// TCDuration and LimitDuration are separate int values beside their TimeCode bounds, so
        /// nothing in this contract keeps a duration in step with its In and Out.
        /// </summary>
        DataPrimitif<TimeCode> TCIn { get; }
        DataPrimitif<TimeCode> TCOut { get; }
        DataPrimitif<int> TCDuration { get; }
        DataPrimitif<TimeCode> LimitIn { get; }
        DataPrimitif<TimeCode> LimitOut { get; }
        DataPrimitif<int> LimitDuration { get; }

        DataPrimitif<byte> FromChannelExplorer { get; }

        DataPrimitif<int> ProfileID { get; }
        DataPrimitif<int> FillKeyID { get; }
        DataPrimitif<byte> FillKeyPos { get; }
        DataPrimitif<Guid> FillKeyGuid { get; }
        /// <summary>
        /// The Tod time codes mirror TCIn, TCOut, LimitIn and LimitOut as a second set; neither set
        /// is derived from the other here.
        /// </summary>
        DataPrimitif<TimeCode> TodTCIn { get; }
        DataPrimitif<TimeCode> TodTCOut { get; }
        DataPrimitif<TimeCode> TodLimitIn { get; }
        DataPrimitif<TimeCode> TodLimitOut { get; }

        /// <summary>
        /// The property shares its name with the System.Guid type; C# tells the type and the member
        /// apart by context, so implementations can still call static Guid members.
        /// </summary>
        DataPrimitif<Guid> Guid { get; }

        DataPrimitif<DateTime> CreationDate { get; }

        DataPrimitif<DateTime> InsertedDate { get; }

        DataPrimitif<uint> VirtualLsmSerialNum { get; }
        DataPrimitif<byte> VirtualLsmNum { get; }
        DataPrimitif<short> LsmID { get; }
        DataPrimitif<short> VirtualLsmID { get; }
        DataPrimitif<char> VirtualCamera { get; }
        DataPrimitif<string> VirtualDisplayLsmKey { get; }
        DataPrimitif<string> VirtualSortLsmKey1 { get; }
        DataPrimitif<string> VirtualSortLsmKey2 { get; }
        DataPrimitif<string> VirtualSortLsmKey3 { get; }
        DataPrimitif<string> VirtualSortLsmKey4 { get; }
        DataPrimitif<bool> AskForThumbnail { get; }
        DataPrimitif<string> VirtualVarID { get; }
        DataPrimitif<bool> VirtualIs3D { get; }
        DataPrimitif<string> VirtualSourceName { get; }
        DataPrimitif<string> VirtualUmid { get; }
        DataPrimitif<bool> VirtualCreatedForTimeLine { get; }
        /// <summary>
        /// Keywords are exposed as a mutable List rather than a wrapper; whether adding or removing
        /// entries changes the asset depends on the implementation. VirtualKeywords below holds a
        /// separate string form.
        /// </summary>
        List<ILogicKeyword> KWs { get; }
        DataPrimitif<string> VirtualKeywords { get; }
        DataPrimitif<string> VirtualParticipantKeywords { get; }
        DataPrimitif<int> AssetItemResume { get; }

        DataPrimitif<string> StorageNameOnline { get; }
        DataPrimitif<string> StorageNameOffline { get; }

        DataPrimitif<string> Owner { get; }
    }
}
