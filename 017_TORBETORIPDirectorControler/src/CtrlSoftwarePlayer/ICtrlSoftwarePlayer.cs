using System;
using System.Drawing;
using System.Windows.Forms;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSoftwarePlayer
{
    /// <summary>
    /// View model of an embedded software player drawn into Windows Forms handles for video and VU
    /// meters.
    /// </summary>
    interface ICtrlSoftwarePlayer : IGfxViewModelSL
    {
        /// <summary>
        /// Raised when the player is disposed.
        /// </summary>
        event IPEvent<ICtrlSoftwarePlayer, Boolean>.IPEventEventHandler eSoftwarePlayerDisposed;

        event IPEvent<ICtrlSoftwarePlayer, MouseEventArgs>.IPEventEventHandler eMouseMove;
        event IPEvent<ICtrlSoftwarePlayer, MouseEventArgs>.IPEventEventHandler eMouseClick;
        /// <summary>
        /// Raised when the number of shown VU meters changes, or when they are shown or hidden.
        /// </summary>
        event IPEvent<ICtrlSoftwarePlayer, int>.IPEventEventHandler eVuMetersShowedChanged;
        event IPEvent<ICtrlSoftwarePlayer, bool>.IPEventEventHandler eVuMetersVisibleChanged;

        /// <summary>
        /// An unique identifier for a software player instance
        /// </summary>
        Guid Guid { get; }

        /// <summary>
        /// You can use this guid to request an AssignChannel on logic.
        /// Just fill a new CtrlLogicPlayerSFEvent with Source=Guid,RequestedChannel=0,
        /// RequestedPlayerHandle=CtrlLogicPlayerSFGuid , and Target = 0xFFFFFFFFFFFFFFFF
        /// </summary>
        Guid CtrlLogicPlayerSFGuid { get; set; }
        
        /// <summary>
        /// Hands over the video window and the VU meter windows, with the on-screen display flag
        /// and the initial video size.
        /// </summary>
        void SetHandles(IntPtr _videoHandle, IntPtr[] _vuMetersHandles, Boolean _showOsd, Size _initialSize);

        Boolean IsVuMetersSWPVisible { get; set; }

        /// <summary>
        /// Number of VU meters shown.
        /// </summary>
        Int32 VuMetersShowed { get; set; }

        /// <summary>
        /// Invalidates the drawing so the player repaints.
        /// </summary>
        void DoInvalidate();

        /// <summary>
        /// To be called whenever the host window position changes.
        /// </summary>
        void DoWindowsPosChanged();

        /// <summary>
        /// Gives the new video size plus one size for each VU meter handle given to SetHandles.
        /// </summary>
        void SizeChanged(Size _videoSize, Size[] _vuMetersSizes);

        void MouseMove(object sender, MouseEventArgs e);
        /// <summary>
        /// Handles a click on the player; the Keys argument carries the modifier keys held.
        /// </summary>
        void ClickOnSoftwarePlayer(MouseEventArgs e, System.Windows.Forms.Keys _modifier);
    }
}
