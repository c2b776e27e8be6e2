/*
 * Describes a timeline record as the controller sees it. Scalar fields are wrapped in
 * DataPrimitif, DataObject and DataEnum objects and expose only getters. Related collections
 * (tracks, locators, selected bins, published group ids), keyword slots and the metadata profile
 * can be replaced through setters. The timeline is the root of a hierarchy: each
 * ICtrlDataTimelineTrack in Tracks holds elements and refers back to a timeline through its
 * TimeLine property.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDataTimeline
    {
// ReSharper disable InconsistentNaming
        DataPrimitif<byte> AudioConfiguration { get; }
        ICtrlObservableCollection<ICtrlBin> SelectedBins { get; set; }
        DataPrimitif<System.DateTime> CreationDate { get; }
        DataPrimitif<byte> DefaultEffect { get; }
        DataPrimitif<ushort> DefaultEffectDuration { get; }
        DataPrimitif<string> Description { get; }
        DataPrimitif<string> DisplayLsmTlNum { get; }
        DataPrimitif<uint> EffectiveDuration { get; }
        DataObject<TimeCodeGlobalInfo> EstimatedDuration { get; }
        DataPrimitif<System.Guid> Guid { get; }
        DataObject<TimeCodeGlobalInfo> InitialTC { get; }
        /// <summary>
        /// Five fixed keyword slots, each replaced on its own through its own setter.
        /// </summary>
        ICtrlKeyword KWID1 { get; set; }
        ICtrlKeyword KWID2 { get; set; }
        ICtrlKeyword KWID3 { get; set; }
        ICtrlKeyword KWID4 { get; set; }
        ICtrlKeyword KWID5 { get; set; }
        DataPrimitif<System.DateTime> LastUpdateDate { get; }
        List<ICtrlDataLocatorsLocator> Locators { get; set; }
        DataPrimitif<uint> LsmSerialNum { get; }
        /// <summary>
        /// Unlike the other wrapped fields here, this one declares a setter, so the wrapper
        /// instance itself can be swapped.
        /// </summary>
        DataPrimitif<short> LsmTimeLineNum { get; set; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<byte> NombreMono { get; }
        DataObject<TimeCodeGlobalInfo> NowLinePosition { get; }
        DataPrimitif<short> NumberOfTracks { get; }
        DataPrimitif<string> Owner { get; }
        DataPrimitif<int> ProfileID { get; }
        ObservableCollection<int> PublishedGroupIds { get; set; }
        DataPrimitif<byte> ReadOnly { get; }
        DataPrimitif<string> SortLsmTlNum { get; }
        DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get; }
        /// <summary>
        /// Typed directly as the LSM_Video enum and settable, whereas VideoFormat below is a byte
        /// inside a wrapper.
        /// </summary>
        CIPRemoteConstants.LSM_Video TimelineVideoFormat { get; set; }
        DataPrimitif<byte> TLVersion { get; }
        List<ICtrlDataTimelineTrack> Tracks { get; set; }
        DataPrimitif<string> VarID { get; }
        DataPrimitif<byte> VarId_Size { get; }
        DataPrimitif<byte> VideoFormat { get; }
        DataPrimitif<byte> NumUser { get; }
        ICtrlMetaDataProfile MetaDataProfile { get; set; }

// ReSharper restore InconsistentNaming
    }
}
