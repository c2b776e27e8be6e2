/*
 * Code-behind for another settings dialog built the same way: the factory supplies the controller,
 * which becomes the DataContext and is also exposed through ControllerTyped. OK and Cancel buttons
 * are added in that order, bound to the controller's commands. Dispose releases the controller
 * back to the factory exactly once.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;
using TORBETOR.IPDirector.Controler;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    internal partial class CETargetSettings : GfxDialogUserControl, IViewCETargetSettings
    {
        #region Fields (1)

        private ICtrlCETargetSettings m_ViewModel;

        #endregion Fields

        #region Constructors (1)

        public CETargetSettings()
        {
            InitializeComponent();
            // Created right after InitializeComponent and before the buttons, which read their
            // commands from this controller.
            m_ViewModel = CtrlFactory.Instance.CreateICtrlCETargetSettings("CETargetSettings", ParentWindowGuid);

            //Binding

            GfxDialogButton btnOK = new GfxDialogButton("OK###OK", m_ViewModel.OKCommand, true, false);
            DialogButtons.Add(btnOK);
            GfxDialogButton btnCancel = new GfxDialogButton("NOT_OK###Cancel", m_ViewModel.CancelCommand, true, false);
            DialogButtons.Add(btnCancel);

            DataContext = m_ViewModel;

            WindowTitle = "Easy Setup Configurator";
        }

        #endregion Constructors
        #region Properties (1)

        public ICtrlCETargetSettings ControllerTyped
        {
            get { return m_ViewModel; }
        }

        #endregion Properties
        #region Methods (1)

        // Protected Methods (1) 

        protected override void Dispose(bool _explicit)
        {
            if (m_ViewModel != null)
            {
                CtrlFactory.Instance.Destroy(m_ViewModel, TORBETOR.IPDirector.Controler.ControlerManagement.ControlerManagementItemOrigin.CreatedByView);
                // With the field cleared, a second Dispose does nothing and ControllerTyped
                // returns null.
                m_ViewModel = null;
            }
        }

        #endregion Methods
    }
}
