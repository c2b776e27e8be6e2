using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineEditSF;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Controler.CtrlTimelineEdit
{
	/// <summary>
	/// Controller contract of the timeline edit view. It exposes lock state, insert mode and the
	/// logic controller behind the view.
	/// </summary>
	internal interface ICtrlTimelineEdit : IGfxWPFModuleController
	{
        #region Events

		/// <summary>
		/// Event, send when lock is modified
		/// </summary>
		event IPEvent<ICtrlTimelineEdit, bool>.IPEventEventHandler eLockChanged;
		
		/// <summary>
		/// Event, send when setFocus is performed
		/// </summary>
		event IPEvent<ICtrlTimelineEdit, Empty>.IPEventEventHandler eSetFocus;
        #endregion

		#region Methods
       
		/// <summary>
		/// Raises the control click to listeners.
		/// </summary>
		void RaiseControlClick();

		/// <summary>
		/// Variant of RaiseControlClick whose name says it also makes the player active.
		/// </summary>
		void RaiseControlClickSetPlayerActive();

		/// <summary>
		/// Moves keyboard focus to the timeline name field.
		/// </summary>
		void setFocusToTimelineName();

		/// <summary>
		/// Shaped as a key event handler, so the view can wire it directly to a text box KeyDown
		/// event.
		/// </summary>
		void txtLsmID_KeyDown(object sender, KeyEventArgs e);

        #endregion

		#region Properties

		/// <summary>
		/// Gets or sets a value indicating whether this instance is in a locked state.
		/// </summary>
		bool Locked
		{
			get;
			set;
		}
		
		/// <summary>
		/// Whether the view draws its border.
		/// </summary>
		bool WithBorder
		{
			get;
			set;
		}
		
		/// <summary>
		/// Whether mouse input on the timeline is locked. This is a separate flag from Locked.
		/// </summary>
		bool LockMouse
		{
			get;
			set;
		}

		/// <summary>
		/// Whether edits overwrite or insert. See CtrlModes for the two values.
		/// </summary>
		CtrlModes InsertMode
		{
			get;
			set;
		}

/// <summary>
/// Gets Lock Command.
/// </summary>
ICommand LockCommand 
{ 
// Toggles Locked. Listeners are told through eLockChanged.
get; 
}
        

        /// <summary>
        /// Gets the logic controller of this view.
        /// </summary>
        ICtrlLogicTimelineEditSF ControlerLogicTimelineEdit 
        { 
            get; 
        }
		#endregion
	}
}
