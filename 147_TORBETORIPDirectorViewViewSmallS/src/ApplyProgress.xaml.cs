/*
 * Backs the apply-progress dialog: the constructor gets a controller from the factory, binds the
 * dialog to it and adds a single Close button wired to the controller's CloseCommand. When the
 * window reports that it has closed, the handler detaches itself and notifies the controller
 * through RaiseClosed. Dispose returns the controller to the factory, so the controller lives from
 * construction until the first Dispose.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    internal partial class ApplyProgress : GfxDialogUserControl, IViewApplyProgress
    {
        #region Fields (2)

        private ICtrlApplyProgress m_ViewModel;
        /// <summary>
        /// Serves both as the name passed to the factory and as the log category for exceptions
        /// raised in the close handler.
        /// </summary>
        private string m_LogType = "ApplyProgress";

        #endregion Fields

        #region Constructors (1)

        public ApplyProgress()
        {
            InitializeComponent();
            // The controller must exist at this point, because the following lines read its
            // CloseCommand and make it the DataContext.
            m_ViewModel = CtrlFactory.Instance.CreateICtrlApplyProgress(m_LogType, ParentWindowGuid);

            //Binding
            eWindowClosed += new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<IGfxDialogUserControl, bool>.IPEventEventHandler(ApplyProgress_eWindowClosed);
            GfxDialogButton btnClose = new GfxDialogButton("Close###Close", m_ViewModel.CloseCommand, true, false);
            DialogButtons.Add(btnClose);
            DataContext = m_ViewModel;
            WindowTitle = "Apply Configuration";
        }

        void ApplyProgress_eWindowClosed(IGfxDialogUserControl _sender, bool _data)
        {
            try
            {
                // Removing a newly built delegate works because delegate equality compares target
                // and method, so each subscription notifies the controller at most once.
                eWindowClosed -= new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<IGfxDialogUserControl, bool>.IPEventEventHandler(ApplyProgress_eWindowClosed);
                m_ViewModel.RaiseClosed();
            }
            catch (Exception ex)
            {
                // A failure while detaching or notifying is only logged, so closing the window
                // never propagates an exception from here.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Constructors
        #region Properties (1)

        public TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator.ICtrlApplyProgress ControllerTyped
        {
            get { return m_ViewModel; }
        }

        #endregion Properties

        #region Methods (1)

        // Protected Methods (1) 

        protected override void Dispose(bool _explicit)
        {
            // The null check and the reset below make a repeated Dispose do nothing, instead of
            // destroying the controller twice; ControllerTyped returns null afterwards.
            if (m_ViewModel != null)
            {
                CtrlFactory.Instance.Destroy(m_ViewModel, TORBETOR.IPDirector.Controler.ControlerManagement.ControlerManagementItemOrigin.CreatedByView);
                m_ViewModel = null;
            }
        }

        #endregion Methods
    }
}
