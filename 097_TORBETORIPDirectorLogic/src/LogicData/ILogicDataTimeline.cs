using System;
using System.Collections.Generic;

using ExtensionMethods;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicKeyword;
using TORBETOR.IPDirector.Logic.LogicManager;
using TORBETOR.IPDirector.Logic.LogicMetaDataProfile;
using TORBETOR.IPDirector.Logic.LogicPlayList;
using TORBETOR.IPDirector.Logic.LogicPlayer;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicStorage;
using TORBETOR.IPDirector.Logic.LogicBin;
using System.Windows.Forms;

using System.Data.SqlClient;
using TORBETOR.IPDirector.Logic.LogicEncodingManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Timeline stored as a bin element, so it can be held and listed in bins alongside other bin
    /// items.
    /// </summary>
    internal interface ILogicDataTimeline : ILogicBinElem
    {
        #region methods

        /// <summary>
        /// Redeclares Clone on the interface, so callers need no separate ICloneable cast.
        /// </summary>
        object Clone();

        #endregion

        #region properties

        DataPrimitif<byte> AudioConfiguration { get; }

        /// <summary>
        /// Settable list of bins the timeline is assigned to, separate from the read-only data
        /// fields.
        /// </summary>
        List<ILogicBin> SelectedBins { get; set; }

        DataPrimitif<DateTime> CreationDate { get; }

        DataPrimitif<byte> DefaultEffect { get; }

        DataPrimitif<ushort> DefaultEffectDuration { get; }

        DataPrimitif<string> Description { get; }

        DataPrimitif<string> DisplayLsmTlNum { get; }

        DataPrimitif<uint> EffectiveDuration { get; }

        DataObject<TimeCode> EstimatedDuration { get; }

        DataPrimitif<Guid> Guid { get; }

        DataObject<TimeCode> InitialTC { get; }

        /// <summary>
        /// The five keyword slots are settable one by one; Keywords exposes them together as an
        /// array.
        /// </summary>
        ILogicKeyword KWID1 { get; set; }

        ILogicKeyword KWID2 { get; set; }

        ILogicKeyword KWID3 { get; set; }

        ILogicKeyword KWID4 { get; set; }

        ILogicKeyword KWID5 { get; set; }

        DataPrimitif<DateTime> LastUpdateDate { get; }

        List<ILogicDataLocatorsLocator> Locators { get; set; }

        DataPrimitif<uint> LsmSerialNum { get; }

        DataPrimitif<short> LsmTimeLineNum { get; }

        ILogicMetaDataProfile MetadataProf { get; set; }

        DataPrimitif<string> Name { get; }

        DataPrimitif<byte> NombreMono { get; }

        DataObject<TimeCode> NowLinePosition { get; }

        DataPrimitif<short> NumberOfTracks { get; }

        DataPrimitif<string> Owner { get; }

        DataPrimitif<int> ProfileID { get; }

        /// <summary>
        /// Observable collection, so listeners can react when published group ids are added or
        /// removed.
        /// </summary>
        ObservableCollection<int> PublishedGroupIds { get; set; }

        DataPrimitif<byte> ReadOnly { get; }

        DataPrimitif<string> SortLsmTlNum { get; }

        DataEnum<SQLStatus, byte> SQLStatus { get; }

        LSM_Video TimelineVideoFormat { get; set; }

        DataPrimitif<byte> TLVersion { get; }

        /// <summary>
        /// Settable track list; each track refers back to its timeline through
        /// ILogicDataTimelineTrack.TimeLine.
        /// </summary>
        List<ILogicDataTimelineTrack> Tracks { get; set; }

        DataPrimitif<string> VarID { get; }

        DataPrimitif<byte> VarId_Size { get; }

        DataPrimitif<byte> VideoFormat { get; }

        /// <summary>
        /// Read-only array view of the keywords, with no setter.
        /// </summary>
        ILogicKeyword[] Keywords { get; }

        #endregion

    }
}
