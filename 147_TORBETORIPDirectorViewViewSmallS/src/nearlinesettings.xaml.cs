/*
 * Code-behind for the nearline settings dialog. It gets its controller from the factory, adds OK
 * and Cancel dialog buttons bound to the controller's OK and Cancel commands, and uses the
 * controller as DataContext. Dispose hands the controller back to the factory once and clears the
 * field.
 */
namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    using TORBETOR.IPDirector.Controler.CtrlData;
    using System.Windows;
    using System.Windows.Controls;
    using TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;
    using TORBETOR.IPDirector.Controler;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
    using TORBETOR.IPDirector.Controler.ControlerManagement;

    internal partial class NearlineSettings : IViewNearlineSettings
    {
        #region Fields
        private ICtrlNearlineSettings m_ViewModel;

        #endregion Fields

        public ICtrlNearlineSettings ControllerTyped
        {
            get
            {
                return m_ViewModel;
            }
        }

        public NearlineSettings()
        {
            this.InitializeComponent();
            // The controller must exist before the buttons are built, because each button takes
            // one of its commands.
            this.m_ViewModel = CtrlFactory.Instance.CreateICtrlNearlineSettings("NearlineSettings", base.ParentWindowGuid);
            GfxDialogButton l_OK = new GfxDialogButton("OK###OK", this.m_ViewModel.OKCommand, true, false);
            this.DialogButtons.Add(l_OK);
            // The same local is reused for the Cancel button once the OK button has been added.
            l_OK = new GfxDialogButton("NOT_OK###Cancel", this.m_ViewModel.CancelCommand, true, false);
            this.DialogButtons.Add(l_OK);
            this.DataContext = this.m_ViewModel;
            base.WindowTitle = "Easy Setup Configurator";

        }

        protected override void Dispose(bool _explicit)
        {
            // The null check and the reset make a second Dispose call do nothing.
            if (this.m_ViewModel != null)
            {
                TORBETOR.IPDirector.Controler.CtrlFactory.Instance.Destroy(m_ViewModel, TORBETOR.IPDirector.Controler.ControlerManagement.ControlerManagementItemOrigin.FrameWork);
                this.m_ViewModel = null;
            }
        }

    }
}
