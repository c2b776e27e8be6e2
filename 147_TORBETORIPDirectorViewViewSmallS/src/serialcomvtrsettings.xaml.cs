/*
 * Code-behind for a dialog titled Serial Communication Settings. It takes its controller from the
 * factory, offers a single Close button bound to the controller's CloseCommand, binds to the
 * controller and hands it back to the factory on Dispose.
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

    internal partial class SerialComVTRSettings : IViewSerialComVTRSettings
    {
        #region Fields
        private ICtrlSerialComVTRSettings m_ViewModel;

        #endregion Fields
        #region Properties
        public ICtrlSerialComVTRSettings ControllerTyped
        {
            get { return m_ViewModel; }
        }
        #endregion Properties

        public SerialComVTRSettings()
        {
            this.InitializeComponent();

            // The controller is created before the button because the button needs its
            // CloseCommand.
            m_ViewModel = CtrlFactory.Instance.CreateICtrlSerialComVTRSettings("SerialComVTRSettings", base.ParentWindowGuid);
            GfxDialogButton l_OK = new GfxDialogButton("CLOSE###Close", m_ViewModel.CloseCommand, true, false);
            this.DialogButtons.Add(l_OK);

            // Set after the button is added, so the XAML bindings resolve against the controller.
            this.DataContext = m_ViewModel;
            base.WindowTitle = "Serial Communication Settings";
        }

        protected override void Dispose(bool _explicit)
        {
            // The null check and the reset keep a repeated Dispose from destroying the controller
            // twice.
            if (this.m_ViewModel != null)
            {
                TORBETOR.IPDirector.Controler.CtrlFactory.Instance.Destroy(m_ViewModel, TORBETOR.IPDirector.Controler.ControlerManagement.ControlerManagementItemOrigin.FrameWork);
                this.m_ViewModel = null;
            }
        }
    }
}
