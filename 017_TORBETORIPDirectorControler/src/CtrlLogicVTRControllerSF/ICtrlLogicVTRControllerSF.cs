/*
 * Declares the VTR controller view-model contract and two enums: the VTR lock state and the
 * operating modes. The interface joins action handling with keyword listening and activation from
 * the input dispatcher. It exposes transport commands, a custom speed, batch-item selection and
 * reordering, recorder state, and linking a VTR to a routing machine.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CtrlInputDispatcherNS = TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlVtrControler;

namespace TORBETOR.IPDirector.Controler.CtrlLogicVTRControllerSF
{
    /// <summary>
    /// Values are implicit, 0 to 4 in declaration order. Inserting or reordering a member shifts
    /// every value after it.
    /// </summary>
    public enum VtrLockType : int
    {
        // Don't change the values. It's linked to the status bar
        Unlocked,
        LockedByCurrentUser,
        LockedByOtherUser,
        LockedDuringDigitize,
        LockedDuringBatchDigitize,
    }
    internal interface ICtrlLogicVTRControllerSF : ICtrlLogicActionSF, CtrlInputDispatcherNS.ICtrlExchangeKeywordListener, CtrlInputDispatcherNS.ICtrlExchangeActivable
    {
		//Variables        
		event IPEvent<ICtrlLogicVTRControllerSF, object>.IPEventEventHandler eScrollBatchListToSelectedBatchItem; // Called when we want to scroll the list
		/// <summary>
		/// Carries the new lock state, which has the same type as LockState.
		/// </summary>
		event IPEvent<ICtrlLogicVTRControllerSF, VtrLockType>.IPEventEventHandler eLockChanged;
		event IPEvent<ICtrlLogicVTRControllerSF, ICtrlVTRControllerInfos>.IPEventEventHandler eSetDefaultRecorder;
		event IPEvent<ICtrlLogicVTRControllerSF, VtrUIElementToSelect>.IPEventEventHandler eSelectUIElement;

		ICtrlVTRControllerInfos VtrInfos { get; set; }
		ICtrlKeywordPanel CtrlKeywordPanel { get; set; }
		void DoShortcut(int _ShortcutListCommand);
		/// <summary>
		/// Takes only a bool, while ChangeRecorderState below names the machine, the routing
		/// machine number and the channel.
		/// </summary>
		void SetRecorderState(bool _recording);
		VtrLockType LockState { get; set; }
		void RefreshVtrList();
		void ChangeRecorderState(bool _unlinked, uint _machineID, uint _routageMachineNum, byte _channelNum);
		void LinkVtr(uint _routageMachineNum, byte _vtrNum);
		/// <summary>
		/// Moves _source so that it lands at _destIndex in the batch list.
		/// </summary>
		void DragDropBatchItem(ICtrlBatchItem _source, int _destIndex);
		int CustomSpeed { get; set; }
		ICommand FFCommand { get; }
		ICommand FRCommand { get; }
		ICtrlBatchItem SelectedBatchItem { get; set; }
	}
    /// <summary>
    /// Members have implicit values 0 to 6 in declaration order, so reordering them changes each
    /// stored or compared number.
    /// </summary>
    internal enum VtrModes
    {
        DisconnectedFromVtrEngine,
        DisconnectedFromVtr,
        Transport,
        AutoEdit,
        CompleteTapeIngest,
        BatchDigitize,
		TapeDerush
    }
}
