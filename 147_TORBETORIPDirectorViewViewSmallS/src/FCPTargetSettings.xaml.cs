/*
 * Code-behind for the FCP target settings dialog. It creates its view model through the controller
 * factory under the name passed here, binds the dialog's OK and Cancel buttons to that view
 * model's commands, and sets the view model as DataContext. Dispose releases the view model
 * through the same factory.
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
    /// Interaction logic for FCPTargetSettings.xaml
    /// </summary>
    internal partial class FCPTargetSettings : GfxDialogUserControl, IViewFCPTargetSettings
    {
        private ICtrlFCPTargetSettings m_ViewModel = null;
        public ICtrlFCPTargetSettings ControllerTyped
        {
            get { return m_ViewModel; }
        }

        public FCPTargetSettings()
        {
            InitializeComponent();
            // The factory call needs ParentWindowGuid, which is read here after
            // InitializeComponent; the buttons below depend on the view model it returns.
            m_ViewModel = CtrlFactory.Instance.CreateICtrlFCPTargetSettings("FCPTargetSettings", ParentWindowGuid);

            GfxDialogButton gfxbutton = new GfxDialogButton("OK###OK", m_ViewModel.OKCommand, true);

            DialogButtons.Add(gfxbutton);

            gfxbutton = new GfxDialogButton("NOT_OK###Cancel", m_ViewModel.CancelCommand, true);

            DialogButtons.Add(gfxbutton);

            // DataContext is assigned after the buttons are wired, so the XAML binds to the view
            // model that owns those commands.
            DataContext = m_ViewModel;
            WindowTitle = "Easy Setup Configurator";
        }

        #region IDisposable

        protected override void Dispose(Boolean _explicit)
        {
            if (m_ViewModel != null)
            {
                // The factory that created the view model also releases it; the null check and
                // reset keep repeated Dispose calls from reaching Destroy again.
                CtrlFactory.Instance.Destroy(m_ViewModel);
                m_ViewModel = null;
            }
        }

        #endregion
    }
}
