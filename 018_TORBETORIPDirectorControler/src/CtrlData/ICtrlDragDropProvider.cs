/*
 * Holds, as settable properties, what a drag-drop provider carries. These are references to the
 * clip grouping, player, timeline, timeline edit, playlist, remote channel config, VTR controller,
 * recorder, logging, keyword, filter and metadata controllers. Alongside them are numeric targets,
 * a node type, a destination playlist element, a profile and a panel Guid. The interface converts
 * to and from ILogicDragDropProvider through the From and To inherited from ICtrlDataBaseInternal.
 */
using System;

using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlKeywordGrid;
using TORBETOR.IPDirector.Controler.CtrlLogicDirectorsCutSL;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using TORBETOR.IPDirector.Controler.CtrlLogicKeywordDictionarySF;
using TORBETOR.IPDirector.Controler.CtrlLogicLoggingSF;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSF;
using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineEditSF;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF;
using TORBETOR.IPDirector.Controler.CtrlLogicVTRControllerSF;
using TORBETOR.IPDirector.Controler.CtrlMetaData;
using TORBETOR.IPDirector.Controler.CtrlRemote;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDragDropProvider : ICtrlDataBaseInternal<ILogicDragDropProvider>
    {
        #region real datas
        /// <summary>
        /// The members from here through CtrlNewProfile are whole controller objects, not IDs.
        /// </summary>
        TORBETOR.IPDirector.Controler.CtrlClipManager.ICtrlClipGrouping CtrlClipGrouping { get; set; }
        TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF.ICtrlLogicPlayerSF Player { get; set; }
        TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF.ICtrlLogicTimelineSF CtrlLogicTimelineSF { get; set; }
        TORBETOR.IPDirector.Controler.CtrlLogicTimelineEditSF.ICtrlLogicTimelineEditSF CtrlLogicTimelineEditSF { get; set; }
        TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSF.ICtrlLogicPlaylistSF CtrlLogicPlaylistSF { get; set; }
        TORBETOR.IPDirector.Controler.CtrlRemote.ICtrlRemoteBChannelConfig CtrlRemoteBChannelConfig { get; set; }
        TORBETOR.IPDirector.Controler.CtrlRemote.ICtrlRemotePChannelConfig CtrlRemotePChannelConfig { get; set; }
        TORBETOR.IPDirector.Controler.CtrlLogicVTRControllerSF.ICtrlLogicVTRControllerSF CtrlLogicVTRControllerSF { get; set; }
        TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF.ICtrlLogicRecorderSF CtrlLogicRecorderSF { get; set; }
        TORBETOR.IPDirector.Controler.CtrlLogicLoggingSF.ICtrlLogicLoggingSF CtrlLogicLoggingSF { get; set; }
        TORBETOR.IPDirector.Controler.CtrlLogicKeywordListSF.ICtrlLogicKeywordListSF CtrlLogicKeywordListSF { get; set; }
        TORBETOR.IPDirector.Controler.CtrlKeywordGrid.ICtrlKeywordGrid CtrlKeywordGrid { get; set; }
        TORBETOR.IPDirector.Controler.CtrlLogicKeywordDictionarySF.ICtrlLogicKeywordDictionarySF CtrlLogicKeywordDictionarySF { get; set; }
        TORBETOR.IPDirector.Controler.CtrlLogicFilterSF.ICtrlLogicFilterSF CtrlLogicFilterSF { get; set; }
        TORBETOR.IPDirector.Controler.CtrlMetaData.ICtrlNewUF CtrlNewUF { get; set; }
        TORBETOR.IPDirector.Controler.CtrlMetaData.ICtrlNewProfile CtrlNewProfile { get; set; }
        /// <summary>
        /// Most members from here are Int32 IDs or indexes, but ProductionDirectory, DestPlElem,
        /// TypePL, Profile and PlaylistPanelGuid are objects, an enum or a Guid.
        /// </summary>
        int NearlineDirectoryID { get; set; }
        /// <summary>
        /// XTID is unsigned 32-bit (0 to 4294967295), while XTPage, XTBank and XTNetwork are signed
        /// Int32.
        /// </summary>
        UInt32 XTID { get; set; }
        Int32 XTPage { get; set; }
        Int32 XTBank { get; set; }
        Int32 XTNetwork { get; set; }
        CIPRemoteConstants.ClientDBTreeNodeType NodeType { get; set; }
        Int32 BinDirectoryID { get; set; }
        Int32 BinID { get; set; }
        Int32 LogsheetDirectoryID { get; set; }
        Int32 LogsheetID { get; set; }
        /// <summary>
        /// ProductionDirectory holds an ICtrlDCProduction object, unlike NearlineDirectoryID,
        /// BinDirectoryID, LogsheetDirectoryID and MediaDirectoryID, which are Int32 values.
        /// </summary>
        ICtrlDCProduction ProductionDirectory { get; set; }
        Int32 MediaDirectoryID { get; set; }
        Int32 VtrTargetBatchItemIndex { get; set; }
        /// <summary>
        /// Destination playlist element, typed as a nested-set tree node over
        /// ICtrlIpdBasedPlaylistElem; TypePL, on the next line, carries the playlist type as a
        /// separate enum.
        /// </summary>
        ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> DestPlElem { get; set; }
        Controler.CtrlLogicDragDropManagementSL.CtrlPlaylistType TypePL { get; set; }
        ICtrlMetaDataProfile Profile { get; set; }
        /// <summary>
        /// Two separate index targets for metadata, MetadataTargetUFIndex and
        /// MetaDataTargetComboValueIndex; keep their exact casing when using them.
        /// </summary>
        Int32 MetadataTargetUFIndex { get; set; }
        int MetaDataTargetComboValueIndex { get; set; }
        Guid PlaylistPanelGuid { get; set; }
        #endregion
    }
}
