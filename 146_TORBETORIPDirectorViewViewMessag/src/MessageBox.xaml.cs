/*
 * Shows a message box whose title and buttons come from a controller made by CtrlFactory. The
 * constructor creates the controller, subscribes to its eParameterChanged event, binds it as the
 * DataContext and copies its Caption and DialogButtons into the dialog. Each later event repeats
 * that copy through SetParameter. Dispose unsubscribes the handler first and then has the factory
 * destroy the controller.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.ControlerManagement;
using TORBETOR.IPDirector.Controler.CtrlMessageBox;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.View.ViewMessageBox
{
	internal partial class MessageBox : GfxDialogUserControl, IViewMessageBox
	{
		#region Constructor & Destructor
		public MessageBox()
		{
			this.InitializeComponent();
			this.ControllerTyped = CtrlFactory.Instance.CreateCtrlMessageBox(m_LogType,	base.ParentWindowGuid);
			// Subscribing before the first SetParameter call means any later change the controller
			// reports also refreshes the title and buttons.
			this.ControllerTyped.eParameterChanged += new IPEvent<ICtrlMessageBox, IEmpty>.IPEventEventHandler( ControllerTyped_eParameterChanged );
			this.DataContext = this.ControllerTyped;
			// Gives the dialog its initial title and buttons, since no event has fired yet.
			this.SetParameter();
		}
		protected override void Dispose( bool _explicit )
		{
			if( this.ControllerTyped != null)
			{
				// A new delegate instance still removes the handler, because delegates compare
				// equal by target and method. This happens before Destroy, so the controller no
				// longer holds a reference to this view.
				this.ControllerTyped.eParameterChanged -= new IPEvent<ICtrlMessageBox, IEmpty>.IPEventEventHandler( ControllerTyped_eParameterChanged );
				CtrlFactory.Instance.Destroy( this.ControllerTyped, ControlerManagementItemOrigin.FromGUI );
			}
		}
		#endregion Constructor & Destructor

		#region Properties
		public ICtrlMessageBox ControllerTyped
		{
			get;
			private set;
		}
		#endregion Properties

		#region Accessors


		#endregion Accessors

		#region Methods
		private void SetParameter()
		{
			// Copies the values into the base dialog's properties. It runs once at construction
			// and again on every eParameterChanged.
			this.WindowTitle = this.ControllerTyped.Caption;
			this.DialogButtons = this.ControllerTyped.DialogButtons;
		
		}

		#endregion Methods

		#region Event Handlers
		private void ControllerTyped_eParameterChanged( ICtrlMessageBox _sender, IEmpty _data )
		{
			 // The IEmpty payload carries no data, so the handler rereads both values from the
			 // controller.
			 this.SetParameter();
		}

		#endregion Event Handlers

		#region Data
		private string m_LogType = "MessageBoxWindow";
        #endregion Data

    }
}
