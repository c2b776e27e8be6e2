/*
 * Internal player contract that exposes the player state and the logic player, an autochain
 * capability test, drag start requests, and WPF commands for drag-over and drop.
 */
using System;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicLayout;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Logic.LogicPlayer;
using TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL;

namespace TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF
{
    internal interface ICtrlLogicPlayerSFInternal : ICtrlLogicPlayerSF, ICtrlLogicLayout
    {
        ILogicPlayerStateChangedData PlayerState { get; }

        ILogicPlayer LogicPlayer { get; }

        bool IsAutochainCapable(CIPRemoteConstants.GridElementType _Type, int _IPClipID);

        /// <summary>
        /// Both overloads default the component to Undefined; this one adds a flag for requests
        /// from the software player, while the other takes clip Guids.
        /// </summary>
        void DragDropAsked(DependencyObject _dragSource, CtrlDragDropComponent _componenent = CtrlDragDropComponent.Undefined, bool _DragDropAskedFromSoftwarePlayer = false);

        void DragDropAsked(DependencyObject _dragSource, Guid[] _IpClipIDs, CtrlDragDropComponent _componenent = CtrlDragDropComponent.Undefined);

        ICommand DragOverCommand { get; }

        ICommand DragDropCommand { get; }
    }
}
