/*
 * Binds a two-choice dialog view to a controller from the shared CtrlFactory. The constructor
 * creates the controller, tagged with a log type and the parent window's Guid, and makes it the
 * DataContext for the XAML bindings. Dispose returns the controller to the factory to be
 * destroyed.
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
	internal partial class FormTwoChoice : GfxDialogUserControl, IViewFormTwoChoice
	{
		#region Constructor & Destructor
		public FormTwoChoice()
		{
			this.InitializeComponent();
			// Field initializers run before this body, so m_LogType is already "MessageBoxWindow"
			// when passed to the factory.
			this.ControllerTyped = CtrlFactory.Instance.CreateCtrlFormTwoChoice(m_LogType, base.ParentWindowGuid);
			this.DataContext = this.ControllerTyped;
		}
		protected override void Dispose( bool _explicit )
		{
			// The null check skips Destroy when no controller was stored.
			if( this.ControllerTyped != null )
				CtrlFactory.Instance.Destroy( this.ControllerTyped, ControlerManagementItemOrigin.FromGUI );
		}
		#endregion Constructor & Destructor

		#region Properties
		public ICtrlFormTwoChoice ControllerTyped
		{
			get;
			// Assigned only in the constructor, so it stays the controller that Dispose later
			// destroys.
			private set;
		}
		#endregion Properties

		#region Accessors


		#endregion Accessors

		#region Methods


		#endregion Methods

		#region Event Handlers


		#endregion Event Handlers

		#region Data
		private string m_LogType = "MessageBoxWindow";

		#endregion Data
	}
}
