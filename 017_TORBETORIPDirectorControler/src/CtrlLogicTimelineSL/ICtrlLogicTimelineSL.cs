/*
 * Declares the timeline logic contract for list-style views. It builds on the action and graphics
 * view-model interfaces, adds bindable commands, and adds methods that act on timelines by ID.
 * Every method takes a Guid window owner as its first argument.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORBETOR.IPDirector.Controler.CtrlLogicTimelineSL
{
    interface ICtrlLogicTimelineSL
        : ICtrlLogicActionSL
        , IGfxViewModelSL
    {
        #region ------------------------------ Properties ------------------------------
        bool SelectedDefaultBin { get; set; }
        #endregion

        #region ------------------------------ Commands ------------------------------
        /// <summary>
        /// These are exposed as ICommand so WPF views can bind buttons and menus to them.
        /// </summary>
        ICommand DeleteTimelineCommand { get; }
        ICommand DeleteTimelineAndClipsCommand { get; }
        ICommand CopyOnlineCommand { get; }
        ICommand ExportTimelineCommand { get; }
        ICommand CopyClipsShortCommand { get; }
        ICommand CopyClipsLongCommand { get; }
        ICommand PublishTimelineCommand { get; }
        ICommand EditTimelineCommand { get; }
        #endregion

        #region ------------------------------ Methods ------------------------------
        /// <summary>
        /// Takes a list of timeline IDs, so several timelines can be deleted in one call, and
        /// reports the outcome as a ReturnCode.
        /// </summary>
        ReturnCode DeleteTimeline(Guid _windowsOwner, List<Int32> _timelineIDs);
        /// <summary>
        /// The CopyTimeLine overloads differ in taking one ID or a list, and in adding a serial
        /// number, a bin ID, a copy/move type and a move flag. Unlike the other operations, they
        /// return only a bool.
        /// </summary>
        bool CopyTimeLine(Guid _windowsOwner, List<Int32> _ListID);
        bool CopyTimeLine(Guid _windowsOwner, Int32 _ID);
        bool CopyTimeLine(Guid _windowsOwner, Int32 _ID, UInt32 _serialNumber);
        bool CopyTimeLine(Guid _windowsOwner, Int32 _ID, UInt32 _serialNumber, CtrlTimelinecopyMoveType _typeCopyMove);
        bool CopyTimeLine(Guid _windowsOwner, List<Int32> _ListID, UInt32 _serialNumber, Int32 _binID);
        bool CopyTimeLine(Guid _windowsOwner, Int32 _ID, UInt32 _serialNumber, Int32 _binID);
        bool CopyTimeLine(Guid _windowsOwner, List<Int32> _ListID, UInt32 _serialNumber, Int32 _binID, CtrlTimelinecopyMoveType _typeCopyMove);
        bool CopyTimeLine(Guid _windowsOwner, List<Int32> _ListID, UInt32 _serialNumber, Int32 _binID, CtrlTimelinecopyMoveType _typeCopyMove, bool _move);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode ConvertPlaylist(Guid _windowsOwner, Int32 _playlistID, UInt32 _playlistLsmSerialNum, Boolean _lockList, Boolean _E2AMode, ICtrlDataTimelineConvertPlaylist _convertPlaylistArg);       
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode ConvertEdit(Guid _windowsOwner, Int32 _editID, UInt32 _lsmSerialNum);
        ReturnCode ExportTimeline(Guid _windowsOwner, Int32 _timelineID);
        /// <summary>
        /// One method covers both the short and long copy-clips variants, with _isShort choosing
        /// between them.
        /// </summary>
        ReturnCode CopyShortLong(Guid _windowsOwner, Int32 _timelineID, Boolean _isShort);
        ReturnCode CopyMoveTimeline(Guid _windowsOwner, Int32 _timelineID, UInt32 _LsmSerialNum); 
        /// <summary>
        /// Returns the status together with a list of ICtrlUser values.
        /// </summary>
        ReturnCodeGeneric<List<ICtrlUser>> PublishTimeline(Guid _windowsOwner, Int32 _timelineID);
        /// <summary>
        /// The same method serves creating and modifying a timeline, with _editMode choosing
        /// between them.
        /// </summary>
        ReturnCode CreateModifieTimeline(Guid _windowsOwner, Int32 _timelineID, Boolean _editMode);
        ReturnCode DeleteTimelineAndClips(Guid _windowsOwner, List<Int32> _timelineIDs);
        #endregion
    }
}
