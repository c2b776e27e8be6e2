using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Internal contract for one dragged item; which group of members carries data depends on Type,
    /// the rest stay unset.
    /// </summary>
    internal interface ICtrlExchangeObjectInternal : ICtrlDataBaseInternal <ILogicExchangeObject>
    {
        CtrlExchangeObjectType Type { get; set; }

        //SingleElem
        int PrimaryKey { get; set; }
        /// <summary>
        /// The single-element fields below describe one clip position: timecode, video format and a
        /// speed given as signed numerator over unsigned denominator.
        /// </summary>
        TimeCode TimeCode { get; set; }
        byte VideoFormat { get; set; }
        /// <summary>
        /// Only the numerator is signed, so a negative speed is carried by SpeedN alone while
        /// SpeedD stays positive.
        /// </summary>
        Int16 SpeedN { get; set; }
        UInt16 SpeedD { get; set; }
        bool PreloadAndPlay { get; set; }
        Boolean IsATrain { get; set; }
        bool DragDropFromPlaylistGrid { get; set; }

        /// <summary>
        /// Channel fields identify the target channel by serial number, channel number and routing
        /// machine number together.
        /// </summary>
        UInt32 Channel_SerialNumber { get; set; }
        byte Channel_Num { get; set; }
        UInt32 Channel_RoutageMachineNum { get; set; }
        string Channel_Name { get; set; }
        byte RollGroupID { get; set; }

        //Timeline
        int PlayListItem_Index { get; set; }
        int PlayListItem_ClipID { get; set; }
        ICtrlIpdBasedPlaylistElem PlayListItem_item { get; set; }
        ICtrlNestedSetTreeNode<ICtrlIpdBasedPlaylistElem> PlaylistElem { get; set; }
        ICtrlDataTimelineElem Timeline_item { get; set; }

        //Playlist
        ICtrlIpdBasedPlaylistItem PlaylistItem { get; set; }

        //Batch
        ICtrlBatchItem BatchItem { get; set; }

        //Player
        ICtrlDataPlayer Player { get; set; }

        //KeywordGridElem
        ILogicKeywordGridElemsDragDrop KeywordGridElems { get; set; }

        //KeywordTreeElem
        ICtrlNestedSetTreeNode<ICtrlDictionaryItem> KeywordTreeElem { get; set; }

        //Keyword
        ICtrlKeyword Keyword { get; set; }

        //PlayerLsmID
        ICtrlIDLSMEx PlayerLsmID { get; set; }
        /// <summary>
        /// Set together with PlayerLsmID when the drop targets the player cursor.
        /// </summary>
        bool IsCursor { get; set; }

        /// <summary>
        /// Untyped extra arguments; readers must agree on order and types with the writer.
        /// </summary>
        object[] Params { get; set; }

        string Text { get; set; }

        bool DragDropAskedFromSoftwarePlayer { get; set; }

        /// <summary>
        /// This field is used to store BinID.
        /// </summary>
        int BinID { get; set; }

        /// <summary>
        /// This field is used to store the asset GUID
        /// </summary>
        Guid ElemGuid { get; set; }
        
        /// <summary>
        /// This field is used to store the BinType.
        /// </summary>
        CIPRemoteConstants.BinType BinType { get; set; }

        /// <summary>
        /// This field is used to store the Log Sheet Type
        /// </summary>
        CIPRemoteConstants.EventType LogSheetType { get; set; }

        CtrlLogicPlaylistSL.ICtrlPlaylistColumn PlaylistColumn { get; set; }

        List<ICtrlColumnSelectionExtend> ClientDBColumns { get; set; }

        /// <summary>
        /// List of productions affecting asset items.
        /// </summary>
        ICtrlDCProduction[] Productions { get; set; }

        ICtrlMetaDataProfileUFs MetadataProfileUF { get; set; }

        ICtrlMetaDataUFComboFieldValue MetadataUFComboFieldValue { get; set; }

        bool DragDropFromLastCreatedClip { get; set; }
    }
}
