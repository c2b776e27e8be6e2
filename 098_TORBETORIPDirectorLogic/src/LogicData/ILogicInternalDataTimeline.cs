/*
 * Extends ILogicDataTimeline with read-only access to a timeline's fields: identity, LSM serial
 * and timeline numbers, name and description, variant ID, track count, time codes, effect
 * defaults, dates, status, profile and format values. It also adds settable keyword slots, track
 * and locator lists, selected bins, published group IDs and a metadata profile. Clone is the only
 * method; there is no From or To here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicBin;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What DataTimeline offers through this interface.
    /// </summary>
    internal interface ILogicInternalDataTimeline : ILogicDataTimeline
    {
        DataPrimitif<Int32> ID { get; }
        DataPrimitif<Guid> Guid { get; }
        DataPrimitif<UInt32> LsmSerialNum { get; }
        DataPrimitif<Int16> LsmTimeLineNum { get; }
        DataPrimitif<String> Name { get; }
        DataPrimitif<string> Description { get; }
        /// <summary>
        /// VarId_Size is a byte kept next to the VarID string.
        /// </summary>
        DataPrimitif<Byte> VarId_Size { get; }
        DataPrimitif<string> VarID { get; }
        DataPrimitif<Byte> ReadOnly { get; }
        DataPrimitif<Int16> NumberOfTracks { get; }
        /// <summary>
        /// InitialTC, EstimatedDuration and NowLinePosition wrap TimeCode in DataObject, while
        /// EffectiveDuration below is a plain UInt32 wrapper.
        /// </summary>
        DataObject<TimeCode> InitialTC { get; }
        DataObject<TimeCode> EstimatedDuration { get; }
        DataPrimitif<UInt32> EffectiveDuration { get; }
        DataPrimitif<Byte> NombreMono { get; }
        DataPrimitif<Byte> DefaultEffect { get; }
        DataPrimitif<UInt16> DefaultEffectDuration { get; }
        DataObject<TimeCode> NowLinePosition { get; }
        DataPrimitif<DateTime> CreationDate { get; }
        DataPrimitif<DateTime> LastUpdateDate { get; }
        DataPrimitif<Byte> TLVersion { get; }
        /// <summary>
        /// SQLStatus uses the same DataEnum over CIPRemoteConstants.SQLStatus as Status on
        /// ILogicInternalAssetItem.
        /// </summary>
        DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get; }
        DataPrimitif<Int32> ProfileID { get; }
        DataPrimitif<Byte> AudioConfiguration { get; }
        DataPrimitif<Byte> VideoFormat { get; }
        /// <summary>
        /// Five separate settable keyword slots, KWID1 to KWID5. The Keywords array further down
        /// has only a getter.
        /// </summary>
        ILogicKeyword KWID1 { get; set; }
        ILogicKeyword KWID2 { get; set; }
        ILogicKeyword KWID3 { get; set; }
        ILogicKeyword KWID4 { get; set; }
        ILogicKeyword KWID5 { get; set; }
        DataPrimitif<string> DisplayLsmTlNum { get; }
        DataPrimitif<string> SortLsmTlNum { get; }
        DataPrimitif<string> Owner { get; }
        /// <summary>
        /// Tracks and Locators are settable lists, so the whole collection can be replaced, not
        /// only its contents.
        /// </summary>
        List<ILogicDataTimelineTrack> Tracks { get; set; }
        List<ILogicDataLocatorsLocator> Locators { get; set; }
        /// <summary>
        /// BinElemType is a plain enum, as on ILogicInternalAsset and ILogicInternalEdit.
        /// </summary>
        CIPRemoteConstants.BinElemType BinElemType { get; }
        ILogicKeyword[] Keywords { get; }
        /// <summary>
        /// TimelineVideoFormat is a settable LSM_Video enum, distinct from the read-only
        /// VideoFormat byte wrapper above.
        /// </summary>
        CIPRemoteConstants.LSM_Video TimelineVideoFormat { get; set; }
        List<ILogicBin> SelectedBins { get; set; }
        /// <summary>
        /// PublishedGroupIds holds int group IDs, while ILogicInternalEdit keeps its published
        /// groups as strings.
        /// </summary>
        ObservableCollection<int> PublishedGroupIds { get; set; }
        ILogicMetaDataProfile MetadataProf { get; set; }
        /// <summary>
        /// Clone returns object, so callers cast the copy back to the timeline interface.
        /// </summary>
        object Clone();
    }
}
