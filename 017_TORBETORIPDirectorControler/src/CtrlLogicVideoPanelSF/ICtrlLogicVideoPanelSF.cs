/*
 * Declares the video panel view-model contract: display ratio, a native handle, the list of
 * selectable video modes, switching modes by Guid, stopping video, and the player controller
 * behind the panel.
 */
using System;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlLogicVideoPanelSF
{
    /// <summary>
    /// The Video Panel can be in different mode : Video Panel, Avh ..<br/>
    /// </summary>
    internal interface ICtrlLogicVideoPanelSF : ICtrlLogicActionSF
    {
		// Variables
		ICommand DoDragDropCommand { get; }
		double Ratio { get; set; }

		bool IsAvhPresent { get; }
		bool IsAvh { get; }
		Guid AVH_GUID { get; }
		ObservableCollection<ICtrlGuidName> VideoModes { get; }
		IntPtr UcHandle { get; set; }
		/// <summary>
		/// Takes a Guid of the same type as AVH_GUID and the ICtrlGuidName entries of VideoModes.
		/// </summary>
		void ChangeMode(Guid _guid);
		ICommand OpenAudioConfigCommand { get; }
		/// <summary>
		/// _UserRequest is passed in by the caller alongside the stop request.
		/// </summary>
		void StopVideo(bool _UserRequest);

        ICtrlLogicPlayerSF PlayerControler { get; }

        CIPRemoteConstants.VideoDisplayMode CurrentVideoMode { get; }
    }
}
