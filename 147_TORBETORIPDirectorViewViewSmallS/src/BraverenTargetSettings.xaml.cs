/*
 * Code-behind for a settings dialog that creates its controller through the factory and exposes it
 * both as DataContext and through ControllerTyped. It adds OK and then Cancel, each bound to the
 * matching controller command. Dispose hands the controller back to the factory and clears the
 * field.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;
using TORBETOR.IPDirector.Controler;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    internal partial class BraverenTargetSettings : GfxDialogUserControl, IViewBraverenTargetSettings
    {
        #region Fields (1)

        private ICtrlBraverenTargetSettings m_ViewModel;

        #endregion Fields

        #region Constructors (1)

        public BraverenTargetSettings()
        {
            InitializeComponent();
            // The controller has to be created before the buttons, since they read OKCommand and
            // CancelCommand from it.
            m_ViewModel = CtrlFactory.Instance.CreateICtrlBraverenTargetSettings("BraverenTargetSettings", ParentWindowGuid);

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

        public ICtrlBraverenTargetSettings ControllerTyped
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
                // The CreatedByView origin is passed so the factory knows that this view is the
                // one releasing the controller it asked for.
                CtrlFactory.Instance.Destroy(m_ViewModel, TORBETOR.IPDirector.Controler.ControlerManagement.ControlerManagementItemOrigin.CreatedByView);
                // Clearing the field makes later Dispose calls skip the Destroy, and
                // ControllerTyped then returns null.
                m_ViewModel = null;
            }
        }

        #endregion Methods
    }
}
