/*
 * Enums naming input devices, wheel kinds, device keys and function keys, plus a contract pairing
 * a serial number and channel number with an SF logic filter as master.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Controls;

namespace TORBETOR.IPDirector.Controler.CtrlInputDispatcher
{
    public enum DeviceType
    {
		ShuttlePro,
		RemoteB,
		RemoteP,
    }

    /// <summary>
    /// Values by declaration order: Jog 0, Shuttle 1, Var 2, Data 3, Speed 4.
    /// </summary>
    public enum DeviceWheelType
    {
		Jog,
		Shuttle,
		Var,
		Data,
		Speed, // named by RemoteArgsWheel (016): a wheel move given as a speed ratio
    }

    /// <summary>
    /// 71 members numbered 0 to 70 by declaration order: ShuttleForwardStep1 to Step7 are 3 to 9
    /// and ShuttleRewardStep1 to Step7 are 10 to 16. Add new keys at the end so numeric values keep
    /// their meaning.
    /// </summary>
    public enum DeviceKey
    {
        JogForward,
        JogReward,
        ShuttleCenter,
        ShuttleForwardStep1,
        ShuttleForwardStep2,
        ShuttleForwardStep3,
        ShuttleForwardStep4,
        ShuttleForwardStep5,
        ShuttleForwardStep6,
        ShuttleForwardStep7,
        ShuttleRewardStep1,
        ShuttleRewardStep2,
        ShuttleRewardStep3,
        ShuttleRewardStep4,
        ShuttleRewardStep5,
        ShuttleRewardStep6,
        ShuttleRewardStep7,
        SelectChannel,
        PreviousClip,
        NextClip,
        SelectTrain,
        Play100,
        Still,
        FastReward,
        FastForward,
        Live,
        MarkIn,
        MarkOut,
        ToggleGangUngang, // To Gang Selected = Ungang All
        ToggleFastJog,// To Fast = Medium
        ResyncGang,
		MakeClipWithoutView,
		PreviousGangChannel,
		NextGangChannel,
        PlayVar,
		GotoIn,
		GotoOut,
		Return,
		Snap,
		MakeClipWithView,
		PreviousChannel,
		NextChannel,
		ClearIn,
		ClearOut,
		UpdateClipWithoutView,
		Menu,
		Clear,
		Enter,
		ActivateModeVar,
		ActivateModeShuttle,
		ActivateModeJog,
		Recue,
		Browse,
		SearchTC,
		SendTo,
		Grab,
		Prev,
		Next,
		Take,
        InsertToPlaylist,
        ActivateModeShiftVar,
		LoopElem,
        LastClips,
        PrevTrans,
        Skip,
        Loop,
        Toogle,
        SelectXT,
		Split,
        SetOSDMode,
        SelectTrainDone,
    }
	
	/// <summary>
	/// FKey1 has value 0, so each name's number is one more than its numeric value.
	/// </summary>
	public enum DeviceFKey
	{
		FKey1,
		FKey2,
		FKey3,
		FKey4,
		FKey5,
		FKey6,
	}

	internal interface IAutoChainMasterElement
	{
		int LsmSerialNum				{ get; set;}
		byte ChannelNum					{ get; set;}
		/// <summary>
		/// Fully qualified because no using directive brings in CtrlLogicFilterSF.
		/// </summary>
		TORBETOR.IPDirector.Controler.CtrlLogicFilterSF.ICtrlLogicFilterSF Master { get; set;}
	}
}
