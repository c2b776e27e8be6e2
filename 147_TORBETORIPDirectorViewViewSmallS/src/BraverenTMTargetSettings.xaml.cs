/*
 * Backs the TM variant of the Braveren target settings dialog. It builds a view model through the
 * controller factory, adds OK and Cancel dialog buttons bound to that view model's commands, and
 * uses the view model as the DataContext for the XAML. Dispose returns the view model to the
 * factory's Destroy.
 */
using System;
using System.Windows;
using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.View.ViewSmallSetupConfigurator;
using TORBETOR.IPDirector.Controler.CtrlData;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Interaction logic for BraverenTMTargetSettings.xaml
    /// </summary>
    internal partial class BraverenTMTargetSettings : GfxDialogUserControl, IViewBraverenTMTargetSettings
    {
        private ICtrlBraverenTargetSettings m_ViewModel = null;
        /// <summary>
        /// Exposes the view model the factory created; it is null once Dispose has run.
        /// </summary>
        public ICtrlBraverenTargetSettings ControllerTyped
        {
            get { return m_ViewModel; }
        }

        public BraverenTMTargetSettings()
        {
            InitializeComponent();
            // InitializeComponent must run first, and the view model must be created before the
            // buttons, because each button takes one of its commands.
            m_ViewModel = CtrlFactory.Instance.CreateICtrlBraverenTargetSettings("BraverenTargetSettings", ParentWindowGuid);

            GfxDialogButton gfxbutton = new GfxDialogButton("OK###OK", m_ViewModel.OKCommand, true);

            DialogButtons.Add(gfxbutton);

            gfxbutton = new GfxDialogButton("NOT_OK###Cancel", m_ViewModel.CancelCommand, true);

            DialogButtons.Add(gfxbutton);

            DataContext = m_ViewModel;
            WindowTitle = "Easy Setup Configurator";
        }

        #region IDisposable

        protected override void Dispose(Boolean _explicit)
        {
            if (m_ViewModel != null)
            {
                CtrlFactory.Instance.Destroy(m_ViewModel);
                // Nulling the field stops a repeated Dispose call from destroying the same view
                // model twice.
                m_ViewModel = null;
            }
        }

        #endregion
    }
}
