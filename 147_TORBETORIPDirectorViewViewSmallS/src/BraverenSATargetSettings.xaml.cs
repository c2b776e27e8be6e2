/*
 * Hosts a WPF dialog for Braveren target settings. The constructor loads the XAML, gets a view
 * model from the shared controller factory, wires the OK and Cancel buttons to that view model's
 * commands, and makes the view model the binding source. Dispose hands the view model back to the
 * same factory, so each construction is paired with one Destroy call.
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
    /// Interaction logic for BraverenSATargetSettings.xaml
    /// </summary>
    internal partial class BraverenSATargetSettings : GfxDialogUserControl, IViewBraverenSATargetSettings
    {
        private ICtrlBraverenTargetSettings m_ViewModel = null;
        public ICtrlBraverenTargetSettings ControllerTyped
        {
            get { return m_ViewModel; }
        }

        /// <summary>
        /// It uses the same Braveren target settings view model type and name as the TM dialog. Only
        /// the view interface and the XAML differ.
        /// </summary>
        public BraverenSATargetSettings()
        {
            InitializeComponent();
            // The name and the ParentWindowGuid from the base class are passed to the factory, and
            // the returned view model must exist before the buttons below read its commands.
            m_ViewModel = CtrlFactory.Instance.CreateICtrlBraverenTargetSettings("BraverenTargetSettings", ParentWindowGuid);

            GfxDialogButton gfxbutton = new GfxDialogButton("OK###OK", m_ViewModel.OKCommand, true);

            DialogButtons.Add(gfxbutton);

            gfxbutton = new GfxDialogButton("NOT_OK###Cancel", m_ViewModel.CancelCommand, true);

            DialogButtons.Add(gfxbutton);

            // DataContext is set after the buttons exist, so the XAML bindings resolve against the
            // same view model whose commands the buttons run.
            DataContext = m_ViewModel;
            WindowTitle = "Easy Setup Configurator";
        }

        #region IDisposable

        protected override void Dispose(Boolean _explicit)
        {
            if (m_ViewModel != null)
            {
                CtrlFactory.Instance.Destroy(m_ViewModel);
                // Clearing the field turns a second Dispose call into a no-op, and ControllerTyped
                // returns null afterwards.
                m_ViewModel = null;
            }
        }

        #endregion
    }
}
