using System;
using System.Windows;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlKeywordGrid;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Controler.CtrlLogicKeywordListSF;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL
{
    /// <summary>
    /// Drives drag and drop between panels. DoDragDrop starts the drag from the source, and
    /// DragOver and DragDrop run on the destination.
    /// </summary>
    internal interface ICtrlLogicDragDropManagementSL
    {
        /// <summary>
        /// Returns the effect that was actually applied, chosen from _AllowedEffects. This overload
        /// has no source controller.
        /// </summary>
        DragDropEffects DoDragDrop(DependencyObject _dragSource, Guid _Sender, CtrlDragDropComponent _SourceComponent, ICtrlExchangeObjectsInternal _ExchangeObject, DragDropEffects _AllowedEffects);

        DragDropEffects DoDragDrop(DependencyObject _dragSource, Guid _Sender, CtrlDragDropComponent _SourceComponent, ICtrlDragDropProvider _SourceController, ICtrlExchangeObjectsInternal _ExchangeObject, DragDropEffects _AllowedEffects);


        /// <summary>
        /// _ParentForm is the Guid of the window that holds the destination.
        /// </summary>
        void DragOver(CtrlDragDropComponent _DestinationComponent, ICtrlDragDropProvider _DestinationController, ExtendedDragEventArgs _Arg, Guid _ParentForm);

        /// <summary>
        /// This overload also gives the element under the cursor, so the handler can decide by ID
        /// and type.
        /// </summary>
        void DragOver(CtrlDragDropComponent _DestinationComponent, ICtrlDragDropProvider _DestinationController, ExtendedDragEventArgs _Arg, Guid _ParentForm, int DestinationElemID, CtrlElementType DestinationElemType);


        void DragDrop(CtrlDragDropComponent _DestinationComponent, ICtrlDragDropProvider _DestinationController, ExtendedDragEventArgs _Arg, Guid _ParentForm);

        void DragDrop(CtrlDragDropComponent _DestinationComponent, ICtrlDragDropProvider _DestinationController, ExtendedDragEventArgs _Arg, Guid _ParentForm, int DestinationElemID, CtrlElementType DestinationElemType);

        /// <summary>
        /// Get The Source IData From a DragEvent
        /// </summary>
        ReturnCodeGeneric<ICtrlExchangeObjectsInternal> GetCtrlData(DragEventArgs _Arg);

        /// <summary>
        /// Return a collection of IDragDropObject.[Media, Dictionnary, Clip, Group, SlowMotion]
        /// The dropped item of clip grouping and timeline player generate additionnal data [IDragDropObject for CTG and CTL]
        /// The Audio Export generate additionnal data [IDragDropObject for CTLE]
        /// The keyword query generates  specific datas			
        /// </summary>
        ReturnCodeGeneric<ILogicExchangeObjects> GetLogicData(DragEventArgs _Arg);
    }
}
