using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF
{
    /// <summary>
    /// Controler Recorder
    /// </summary>
    public interface ICtrlLogicRecorderSF : ICtrlLogicActionSF, IGfxViewModelSF, IGfxViewModelSL
    {
        /// <summary>
        /// When Selecting a new Recorder, Automatically Lock the New one, Unlock the Current one
        /// </summary>
        bool AutoLockOnSelection { get; set; }
        /// <summary>
        /// List Of Sources and Ganged to ignore on Selecting new Recorder
        /// </summary>
        List<int> DataSourcesAndGangedToIgnoreOnRecorderSelection { get; set; }
        /// <summary>
        /// Channel Index (on Machine)
        /// </summary>
        Byte ChannelIndex { get; set; }
        /// <summary>
        /// Channel Info
        /// </summary>
        ICtrlChannelInfo ChannelInfo { get; set; }
        /// <summary>
        /// Channel Number
        /// </summary>
        Byte ChannelNum { get; set; }
        /// <summary>
        /// True if Linked to Rec
        /// </summary>
        bool IsLinkedToRec { get; set; }
        /// <summary>
        /// True if Locked by User, and True if By This User
        /// </summary>
        bool IsLockUserByMe { get; set; }
        /// <summary>
        /// True if Locked by User, and True if By User
        /// </summary>
        bool IsLockUserByOther { get; set; }
        /// <summary>
        /// Lock State
        /// </summary>
        CtrlLockState LockState { get; set; }
        /// <summary>
        /// Lock User Id
        /// </summary>
        Int32 LockUserID { get; set; }
        /// <summary>
        /// Machine ID
        /// </summary>
        UInt32 MachineID { get; set; }
        /// <summary>
        /// True If Capture in Progress
        /// </summary>
        bool ReadyState { get; set; }
        /// <summary>
        /// Rec  Capacity
        /// </summary>
        TimeCodeGlobalInfo RecCapacity { get; set; }
        /// <summary>
        /// Recorder Status
        /// </summary>
        CtrlStateRecorder RecState { get; set; }
        /// <summary>
        /// Calculated Rec TC
        /// </summary>
        TimeCodeGlobalInfo TCCalculated { get; set; }
        /// <summary>
        /// TimeCode In
        /// </summary>
        TimeCodeGlobalInfo TimeCodeIn { get; set; }
        /// <summary>
        /// TimeCode Out
        /// </summary>
        TimeCodeGlobalInfo TimeCodeOut { get; set; }
        /// <summary>
        /// Duration between In and Out
        /// </summary>
        TimeCodeGlobalInfo Duration { get; set; }
        /// <summary>
        /// Indicate if the Recorder is Locked
        /// </summary>
        bool IsLocked { get; }
        /// <summary>
        /// Recorder ViewModel Title
        /// </summary>
        string Title { get; }
        /// <summary>
        /// Event IsLockedChanged
        /// </summary>
        event IPEvent<ICtrlLogicRecorderSF, bool>.IPEventEventHandler eIsLockedChanged;
        /// <summary>
        /// Event TCCalculatedChanged
        /// </summary>
        event IPEvent<ICtrlLogicRecorderSF, TimeCodeGlobalInfo>.IPEventEventHandler eTCCalculatedChanged;
        /// <summary>
        /// Event LinkChanged
        /// </summary>
        event IPEvent<ICtrlLogicRecorderSF, ICtrlLinkChangedEventData>.IPEventEventHandler eLinkChanged;

        /// <summary>
        /// Commands bound from the recorder view; each matching Execute and CanExecute pair below
        /// carries the logic for link and unlink.
        /// </summary>
        ICommand StartRecCommand { get; }
        ICommand StopRecCommand { get; }
        ICommand LinkToRecCommand { get; }
        ICommand UnLinkCommand { get; }
        ICommand MarkInCommand { get; }
        ICommand MarkOutCommand { get; }
        ICommand SetInCommand { get; }
        ICommand SetOutCommand { get; }
        ICommand SaveClipCommand { get; }
        ICommand LockCommand { get; }
        ICommand ClearInCommand { get; }
        ICommand ClearOutCommand { get; }
        /// <summary>
        /// Link by machine and channel index without the check for another view model already
        /// opened on that channel.
        /// </summary>
        ReturnCode LinkToRec(uint _machineID, Byte _recorderChannelIndex);
        /// <summary>
        /// Link to a Recorder
        /// </summary>
        /// <param name="_machineID">Id of The Machine</param>
        /// <param name="_recorderChannelIndex">Channel on the Machine</param>
        /// <param name="_checkIfAlreadyOpenned">True if Check if another viewModel Already Opened</param>
        /// <returns>Result of the Operations.</returns>
        ReturnCode LinkToRec(uint _machineID, Byte _recorderChannelIndex, bool _checkIfAlreadyOpenned);
        /// <summary>
        /// Link to a Recoder
        /// </summary>
        /// <param name="_channelInfo">Channel Info of the Recorder Channel</param>
        void ExecuteLinkToRecCommand(ICtrlChannelInfo _channelInfo);
        /// <summary>
        /// Link to a Recoder
        /// </summary>
        /// <param name="_channelInfo">Channel Info of the Recorder Channel</param>
        /// <param name="_checkIfAlreadyOpenned">True if Check if another viewModel Already Opened</param>
        void ExecuteLinkToRecCommand(ICtrlChannelInfo _channelInfo, bool _checkIfAlreadyOpenned);
        /// <summary>
        /// Check Link to a Recorder
        /// </summary>
        /// <param name="_channelInfo">Channel Info of the Recorder Channel</param>
        /// <returns>True If Can Execute</returns>
        bool CanExecuteLinkToRecCommand(ICtrlChannelInfo _channelInfo);
        /// <summary>
        /// Check if the Instance is Linked to a Recorder
        /// </summary>
        /// <returns>True If Linked</returns>
        bool CanExecuteUnLinkCommand();
        /// <summary>
        /// Unlink from a Recorder
        /// </summary>
        void ExecuteUnLinkCommand();
        /// <summary>
        /// Runs the shortcut whose number is given; the number comes from the shortcut command
        /// list.
        /// </summary>
        void DoShortcut(int _ShortcutListCommand);
    }
}
