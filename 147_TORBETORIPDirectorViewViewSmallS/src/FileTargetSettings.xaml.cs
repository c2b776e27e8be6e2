/*
 * Code-behind for the file target settings dialog. The constructor gets a view model from the
 * controller factory, adds OK and Cancel buttons that run its commands, and uses it as the XAML's
 * DataContext. Dispose gives the view model back to the factory and clears the reference.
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
    /// Interaction logic for FileTargetSettings.xaml
    /// </summary>
    internal partial class FileTargetSettings : GfxDialogUserControl, IViewFileTargetSettings
    {
        private ICtrlFileTargetSettings m_ViewModel = null;
        public ICtrlFileTargetSettings ControllerTyped
        {
            get { return m_ViewModel; }
        }

        public FileTargetSettings()
        {
            InitializeComponent();
            // The view model is created right after InitializeComponent because both dialog
            // buttons below read their commands from it.
            m_ViewModel = CtrlFactory.Instance.CreateICtrlFileTargetSettings("FileTargetSettings", ParentWindowGuid);

            GfxDialogButton gfxbutton = new GfxDialogButton("OK###OK", m_ViewModel.OKCommand, true);

            DialogButtons.Add(gfxbutton);

            gfxbutton = new GfxDialogButton("NOT_OK###Cancel", m_ViewModel.CancelCommand, true);

            DialogButtons.Add(gfxbutton);

            // Bindings in the XAML resolve against this view model, the same one whose commands
            // the buttons run.
            DataContext = m_ViewModel;
            WindowTitle = "Easy Setup Configurator";
        }

        #region IDisposable

        protected override void Dispose(Boolean _explicit)
        {
            if (m_ViewModel != null)
            {
                // Destroy is called at most once per view model: the field is cleared straight
                // afterwards, and later calls skip the block.
                CtrlFactory.Instance.Destroy(m_ViewModel);
                m_ViewModel = null;
            }
        }

        #endregion
    }
}
