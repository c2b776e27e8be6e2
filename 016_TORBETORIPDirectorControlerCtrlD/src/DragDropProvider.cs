/*
 * Carries the context of one drag-and-drop operation in the controller layer. This context holds
 * directory, XT, bin, logsheet, media directory and batch item identifiers, a metadata profile, a
 * playlist panel GUID and references to panel controllers. Only part of this state travels to and
 * from the logic-layer object: From and To copy the ID and index fields, NodeType, Profile and
 * PlaylistPanelGuid. The panel references, CtrlClipGrouping, ProductionDirectory, the current
 * element, DestPlElem, TypePL, the new-profile and new-UF objects and the two metadata indexes
 * stay on this side only. The logic object is cached, so From followed by To writes back into the
 * clone From took.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using TORBETOR.IPDirector.Controler.CtrlClipManager;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineEditSF;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF;
using TORBETOR.IPDirector.Controler.CtrlRemote;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSF;
using TORBETOR.IPDirector.Controler.CtrlLogicVTRControllerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;
using TORBETOR.IPDirector.Controler.CtrlLogicLoggingSF;
using CtrlFactory = TORBETOR.IPDirector.Controler.CtrlFactory;
using TORBETOR.IPDirector.Controler.CtrlLogicKeywordListSF;
using TORBETOR.IPDirector.Controler.CtrlKeywordGrid;
using TORBETOR.IPDirector.Controler.CtrlLogicKeywordDictionarySF;
using TORBETOR.IPDirector.Controler.CtrlMetaData;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using static RenlaNix.CIPRemoteConstants;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    [Serializable]
    internal class DragDropProvider : DataBase<ILogicDragDropProvider>,
                    ICtrlDragDropProvider
    {
        /// <summary>
        /// Cached logic object shared by From and To: From sets it to a clone of its argument, To
        /// creates it only when it is null, and Reset clears it.
        /// </summary>
        Logic.LogicData.ILogicDragDropProvider m_DragDropProvider;

        public int NearlineDirectoryID { get; set; }
        public uint XTID { get; set; }
        public int XTPage { get; set; }
        public int XTBank { get; set; }
        public int XTNetwork { get; set; }
        public ClientDBTreeNodeType NodeType { get; set; }
        public ICtrlClipGrouping CtrlClipGrouping { get; set; }
 
        public ICtrlLogicPlayerSF Player { get; set; }
        public ICtrlLogicTimelineEditSF CtrlLogicTimelineEditSF { get; set; }
        public ICtrlLogicTimelineSF CtrlLogicTimelineSF { get; set; }
        public ICtrlRemoteBChannelConfig CtrlRemoteBChannelConfig { get; set; }
        public ICtrlRemotePChannelConfig CtrlRemotePChannelConfig { get; set; }
        public ICtrlLogicPlaylistSF CtrlLogicPlaylistSF { get; set; }
        public ICtrlLogicVTRControllerSF CtrlLogicVTRControllerSF { get; set; }
        public ICtrlLogicRecorderSF CtrlLogicRecorderSF { get; set; }
        public ICtrlLogicLoggingSF CtrlLogicLoggingSF { get; set; }
        public ICtrlLogicKeywordListSF CtrlLogicKeywordListSF { get; set; }
        public TORBETOR.IPDirector.Controler.CtrlKeywordGrid.ICtrlKeywordGrid CtrlKeywordGrid { get; set; }
        public ICtrlLogicKeywordDictionarySF CtrlLogicKeywordDictionarySF { get; set; }
        public ICtrlLogicFilterSF CtrlLogicFilterSF { get; set; }
        public ICtrlDCProduction ProductionDirectory { get; set; }
        public int BinDirectoryID { get; set; }
        public int BinID { get; set; }
        public int CurrentElemID { get; set; }
        public CtrlElementType CurrentElemType { get; set; }
        public int LogsheetDirectoryID { get; set; }
        public int LogsheetID { get; set; }
        public int MediaDirectoryID { get; set; }
        public int VtrTargetBatchItemIndex { get; set; }
        public ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> DestPlElem { get; set; }
        public CtrlPlaylistType TypePL { get; set; }
        public ICtrlMetaDataProfile Profile 
        { 
            get;
            set;
        }
        public ICtrlNewProfile CtrlNewProfile
        {
            get;
            set;
        }
        public ICtrlNewUF CtrlNewUF
        {
            get;
            set;
        }
        public int MetaDataTargetComboValueIndex { get; set; }
        public int MetadataTargetUFIndex { get; set; }
        public Guid PlaylistPanelGuid { get; set; }

        protected string m_LogType = "CtrlDragDropProvider";

        /// <summary>
        /// Calling Reset means a new provider reads as empty (-1, uint.MaxValue, null) rather than
        /// with the type defaults, such as 0 for the IDs.
        /// </summary>
        public DragDropProvider()
        {
            Reset();
        }

        /// <summary>
        /// Resets to the empty markers: -1 for IDs and indexes, uint.MaxValue for XTID, INVALID,
        /// KUnknown or the default value for enum types, null for references, and Guid.Empty for the panel. Drops the
        /// cached logic object as well. The panel references from Player onward, CtrlClipGrouping
        /// aside, are not cleared here.
        /// </summary>
        private void Reset()
        {
            NearlineDirectoryID = -1;
            XTID = uint.MaxValue;
            XTPage = -1;
            XTBank = -1;
            XTNetwork = -1;
            NodeType = ClientDBTreeNodeType.Undefined;
            m_DragDropProvider = null;
            CtrlClipGrouping = null;
            BinDirectoryID = -1;
            BinID = -1;
            CurrentElemID = -1;
            CurrentElemType = default(CtrlElementType);
            LogsheetDirectoryID = -1;
            LogsheetID = -1;
            MediaDirectoryID = -1;
            VtrTargetBatchItemIndex = -1;
            TypePL = CtrlPlaylistType.NONE;
            Profile = null;
            CtrlNewProfile = null;
            CtrlNewUF = null;
            MetaDataTargetComboValueIndex = -1;
            MetadataTargetUFIndex = -1;
            PlaylistPanelGuid = Guid.Empty;
            ProductionDirectory = null;
        }

        /// <summary>
        /// A null input resets every field Reset covers, so From(null) and a fresh instance read
        /// alike. With a non-null input, fields outside the copied set keep their current values.
        /// </summary>
        public override void From(ILogicDragDropProvider _obj)
        {
            try
            {
                if (_obj != null)
                {
                    // The clone becomes the cached object, so a later To writes into it rather
                    // than into the caller's argument.
                    m_DragDropProvider = (Logic.LogicData.ILogicDragDropProvider)_obj.Clone();
                    NearlineDirectoryID = m_DragDropProvider.NearlineDirectoryID;
                    XTID = m_DragDropProvider.XTID;
                    XTPage = m_DragDropProvider.XTPage;
                    XTBank = m_DragDropProvider.XTBank;
                    XTNetwork = m_DragDropProvider.XTNetwork;
                    NodeType = m_DragDropProvider.NodeType;
                    BinDirectoryID = m_DragDropProvider.BinDirectoryID;
                    BinID = m_DragDropProvider.BinID;
                    LogsheetDirectoryID = m_DragDropProvider.LogsheetDirectoryID;
                    LogsheetID = m_DragDropProvider.LogsheetID;
                    MediaDirectoryID = m_DragDropProvider.MediaDirectoryID;
                    VtrTargetBatchItemIndex = m_DragDropProvider.VtrTargetBatchItemIndex;
                    // An existing Profile object is reused and reloaded, and a new one is created
                    // only when none is held. A null logic profile clears Profile, so both sides
                    // agree on whether a profile exists.
                    if (m_DragDropProvider.Profile != null)
                    {
                        if (Profile == null)
                        {
                            Profile = CtrlFactory.Instance.CreateCtrlMetaDataProfile(m_LogType);
                        }
                        (Profile as ICtrlMetaDataProfileInternal).From(m_DragDropProvider.Profile);
                    }
                    else
                    {
                        Profile = null;
                    }
                    
                    PlaylistPanelGuid = m_DragDropProvider.PlaylistPanelGuid;
                }
                else
                {
                    // Reset also drops the cached logic object, so the next To starts from a new
                    // factory object.
                    Reset();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public override Logic.LogicData.ILogicDragDropProvider To()
        {
            try
            {
                // Created on first use only. Every later call updates and returns this same
                // instance, so a caller holding an earlier result sees the values written by later
                // To calls.
                if (m_DragDropProvider == null)
                {
                    m_DragDropProvider = LogicFactory.Instance.CreateILogicDragDropProvider("To");
                }

                m_DragDropProvider.NearlineDirectoryID = NearlineDirectoryID;
                m_DragDropProvider.XTID = XTID;
                m_DragDropProvider.XTPage = XTPage;
                m_DragDropProvider.XTBank = XTBank;
                m_DragDropProvider.XTNetwork = XTNetwork;
                m_DragDropProvider.NodeType = NodeType;
                m_DragDropProvider.BinDirectoryID = BinDirectoryID;
                m_DragDropProvider.BinID = BinID;
                m_DragDropProvider.LogsheetDirectoryID = LogsheetDirectoryID;
                m_DragDropProvider.LogsheetID = LogsheetID;
                m_DragDropProvider.MediaDirectoryID = MediaDirectoryID;
                m_DragDropProvider.VtrTargetBatchItemIndex = VtrTargetBatchItemIndex;
                m_DragDropProvider.PlaylistPanelGuid = PlaylistPanelGuid;
                if (Profile != null)
                {
                    // The profile is converted anew on every call, replacing whatever profile the
                    // cached object held.
                    m_DragDropProvider.Profile = (Profile as ICtrlMetaDataProfileInternal).To();
                }
                else
                {
                    m_DragDropProvider.Profile = null;
                }
                
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // Returned even when an exception was caught: fields written before the failure are
            // already updated and the rest keep their old values. It is null only if the factory
            // call itself failed.
            return m_DragDropProvider;
        }
    }
}
