/*
 * Code-behind for the IP drive settings dialog. It asks the controller factory for a view model,
 * adds OK and Cancel buttons bound to that view model's commands, and sets the view model as
 * DataContext for the XAML. Dispose returns the view model to the factory and clears the field.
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
    /// Interaction logic for IPDriveSettings.xaml
    /// </summary>
    internal partial class IPDriveSettings : GfxDialogUserControl, IViewIPDriveSettings
    {
        private ICtrlIPDriveSettings m_ViewModel = null;
        public ICtrlIPDriveSettings ControllerTyped
        {
            get { return m_ViewModel; }
        }

        public IPDriveSettings()
        {
            InitializeComponent();
            // ParentWindowGuid is read from the base class at this point and passed with the name;
            // the buttons below need the view model this call returns.
            m_ViewModel = CtrlFactory.Instance.CreateICtrlIPDriveSettings("IPDriveSettings", ParentWindowGuid);

            GfxDialogButton gfxbutton = new GfxDialogButton("OK###OK", m_ViewModel.OKCommand, true);

            DialogButtons.Add(gfxbutton);

            gfxbutton = new GfxDialogButton("NOT_OK###Cancel", m_ViewModel.CancelCommand, true);

            DialogButtons.Add(gfxbutton);

            // DataContext is set last, so the XAML binds to the view model whose commands the
            // buttons already use.
            DataContext = m_ViewModel;
            WindowTitle = "Easy Setup Configurator";
        }

        #region IDisposable

        protected override void Dispose(Boolean _explicit)
        {
            if (m_ViewModel != null)
            {
                // Resetting the field after Destroy means only the first Dispose call releases the
                // view model.
                CtrlFactory.Instance.Destroy(m_ViewModel);
                m_ViewModel = null;
            }
        }

        #endregion
    }
}
