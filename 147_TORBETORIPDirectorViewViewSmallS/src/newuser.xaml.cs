/*
 * Code-behind for the new-user dialog. It creates its controller through the factory, offers Add
 * and Cancel buttons wired to the controller's AddCommand and CancelCommand, binds the view to the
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

    internal partial class NewUser : IViewNewUser
    {

        /// <summary>
        /// Created in the constructor and cleared in Dispose, so ControllerTyped returns null after
        /// disposal.
        /// </summary>
        private ICtrlNewUser m_ViewModel;

        #region Properties
        public ICtrlNewUser ControllerTyped
        {
            get { return m_ViewModel; }
        }
        #endregion Properties

        #region constructor
        public NewUser()
        {
            this.InitializeComponent();

            m_ViewModel = CtrlFactory.Instance.CreateICtrlNewUser("NewUser", base.ParentWindowGuid);
            GfxDialogButton l_OK = new GfxDialogButton("Add###Add", m_ViewModel.AddCommand, true, false);
            this.DialogButtons.Add(l_OK);
            // Unlike Add, this button passes false as its third constructor argument.
            GfxDialogButton l_cancel = new GfxDialogButton("NOT_OK###Cancel", m_ViewModel.CancelCommand, false, false);
            this.DialogButtons.Add(l_cancel);


            this.DataContext = m_ViewModel;
            base.WindowTitle = "Easy Setup Configurator";
        }
        #endregion constructor
        protected override void Dispose(bool _explicit)
        {
            // Destroys the controller once, and later calls find the field null.
            if (this.m_ViewModel != null)
            {
                TORBETOR.IPDirector.Controler.CtrlFactory.Instance.Destroy(m_ViewModel, TORBETOR.IPDirector.Controler.ControlerManagement.ControlerManagementItemOrigin.FrameWork);
                this.m_ViewModel = null;
            }
        }
    }
}
