/*
 * Builds a settings dialog control whose view model comes from the shared controller factory. The
 * view model supplies OK and Cancel commands for the dialog buttons and serves as the binding
 * source for the XAML. The control returns the view model to the factory when disposed. Creating
 * the view model has to come before the buttons and the DataContext, which both depend on it.
 */
#region Using directives
using System.Windows;
using System.Windows.Controls;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler;
using CtrlSmallSetupConfigurator = TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;
#endregion

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    ///------------------------------------------------------------------------------
    /// <summary>
    /// XTTargetSettings user control</summary>
    ///------------------------------------------------------------------------------
    internal partial class XTTargetSettings : GfxDialogUserControl, IViewXTTargetSettings
    {
        #region Fields

        /// <summary>
        /// Non-null between construction and Dispose; after Dispose it stays null.
        /// </summary>
        private CtrlSmallSetupConfigurator.ICtrlXTTargetSettings m_ViewModel;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the typed view model
        /// </summary>
        public CtrlSmallSetupConfigurator.ICtrlXTTargetSettings ControllerTyped
        {
            // Gives callers the same instance the XAML binds to, or null once disposed.
            get { return m_ViewModel; }
        }

        #endregion

        #region Constructor

        ///------------------------------------------------------------------------------
        /// <summary>
        /// Initializes a new instance of the <see cref="XTTargetSettings"/> class.</summary>
        ///------------------------------------------------------------------------------
        public XTTargetSettings()
        {
            // The components load before the factory call; the factory receives this type's name
            // and the current ParentWindowGuid.
            this.InitializeComponent();

            // Create view model 
            this.m_ViewModel = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateICtrlXTTargetSettings(
                    typeof(XTTargetSettings).Name, this.ParentWindowGuid);

            //Create buttons
            GfxDialogButton okButton = new GfxDialogButton("OK###OK", this.m_ViewModel.OKCommand, true, false);
            // OKCommand is read here, so the view model must already exist; OK is added before
            // Cancel.
            base.DialogButtons.Add(okButton);
            // Both buttons pass the same flags, true and then false, unlike the two buttons of the
            // stand-alone choice dialog.
            GfxDialogButton notOkButton = new GfxDialogButton("NOT_OK###Cancel", this.m_ViewModel.CancelCommand, true, false);
            base.DialogButtons.Add(notOkButton);

            // Define DataContext of the view
            this.DataContext = m_ViewModel;

            base.WindowTitle = "Easy Setup Configurator";

        }

        #endregion

        #region Base class overrides

        ///------------------------------------------------------------------------------
        /// <summary>
        /// Destroys the view model of the control</summary>
        /// <param name="_explicit">true, if user initiated, false if garbage collected</param>
        ///------------------------------------------------------------------------------
        protected override void Dispose(bool _explicit)
        {
            // Destroy view model
            if (this.m_ViewModel != null)
            {
                // Runs only while the field is set, so calling Dispose again does nothing, and
                // _explicit is not consulted.
                TORBETOR.IPDirector.Controler.CtrlFactory.Instance.Destroy(this.m_ViewModel);
                // Setting null keeps the view model from being destroyed twice.
                this.m_ViewModel = null;
            }
        }

        #endregion
    }
}
