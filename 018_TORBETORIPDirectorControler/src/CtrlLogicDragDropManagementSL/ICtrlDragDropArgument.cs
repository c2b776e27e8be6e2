/*
 * Carries everything known about one drag-drop operation: the WPF event arguments, the dropped
 * item that applies, the source and destination components, windows and controllers, the exchanged
 * objects, and the mouse-button and modifier-key state.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Controler.CtrlClipManager;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineEditSF;
using TORBETOR.IPDirector.Controler.CtrlLogicKeywordListSF;
using TORBETOR.IPDirector.Controler.CtrlKeywordGrid;
using TORBETOR.IPDirector.Controler.CtrlLogicKeywordDictionarySF;
using TORBETOR.IPDirector.Controler.CtrlRemote;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL
{
    internal interface ICtrlDragDropArgument
    {
        //////////////////////////////////////
        // GETTER SETTER PUBLIC
        //////////////////////////////////////

        //Dropping Event Args
        ExtendedDragEventArgs Arg { get; set; }

        //Dropped Item - Clip Grouping
        ICtrlClipGrouping CtrlClipGrouping { get; set; }

        //Dropped Item - Timeline Player
        ICtrlLogicTimelineSF CtrlLogicTimelineSF { get; set; }

        //Dropped Item - B.Channel Configuration
        ICtrlRemoteBChannelConfig CtrlRemoteBChannelConfig { get; set; }
        
        //Dropped Item - Timeline Edit
        ICtrlLogicTimelineEditSF CtrlLogicTimelineEditSF { get; set; }

        //Dropped Item - One of the CtrlAssetItem [media, species, xt, bin, ...]
        ICtrlAssetItem AssetItem { get; set; }

        //Dropped Item - Keyword List
        ICtrlLogicKeywordListSF CtrlLogicKeywordListSF { get; set; }

        //Dropped Item - Keyword Grid
        TORBETOR.IPDirector.Controler.CtrlKeywordGrid.ICtrlKeywordGrid CtrlKeywordGrid { get; set; }

        //Dropped Item - Keyword Tree
        ICtrlLogicKeywordDictionarySF CtrlLogicKeywordDictionarySF { get; set; }


        //Source
        CtrlDragDropComponent SourceComponent { get; set; }

        /// <summary>
        /// The dragged data, in the same internal exchange form that the management service's
        /// DoDragDrop overloads take and its GetCtrlData returns.
        /// </summary>
        ICtrlExchangeObjectsInternal ExchangeObjects { get; set; }

        Guid SourceWindowGuid { get; set; }

        /// <summary>
        /// One DoDragDrop overload takes a source controller and the other does not.
        /// </summary>
        ICtrlDragDropProvider SourceController { get; set; }


        //Destination
        CtrlDragDropComponent DestinationComponent { get; set; }

        /// <summary>
        /// Corresponds to the element id and type parameters of the longer DragOver and DragDrop
        /// overloads; the shorter overloads take no target element.
        /// </summary>
        int DestinationElemID { get; set; }

        CtrlElementType DestinationElemType { get; set; }

        Guid DestinationWindowGuid { get; set; }

        ICtrlDragDropProvider DestinationController { get; set; }

        /// <summary>
        /// The six input-state flags are get-only, unlike every other member, so callers can read
        /// them but cannot assign them through this interface.
        /// </summary>
        bool IsLeftMouseButtonPressed { get; }

        bool IsRightMouseButtonPressed { get; }

        bool IsShiftKeyPressed { get; }

        bool IsCtrlKeyPressed { get; }

        bool IsCenterMouseButtonPressed { get; }

        bool IsAltKeyPressed { get; }
    }
}
