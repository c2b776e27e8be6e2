/*
 * Connects a dialog control to a view model that it gets from the shared controller factory. It
 * exposes that view model, binds two dialog buttons to its commands, and returns it to the factory
 * on dispose. The constructor gets the view model first, because the buttons and the data context
 * both read from it. Dispose releases the view model once and then clears the field.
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
    /// StandAloneChoice user control</summary>
    ///------------------------------------------------------------------------------
    internal partial class StandAloneChoice : GfxDialogUserControl, IViewStandAloneChoice
    {
        #region Fields

        /// <summary>
        /// Assigned in the constructor and cleared in Dispose, so it holds null once the control
        /// has been disposed.
        /// </summary>
        private CtrlSmallSetupConfigurator.ICtrlStandAloneChoice m_ViewModel;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the typed view model
        /// </summary>
        public CtrlSmallSetupConfigurator.ICtrlStandAloneChoice ControllerTyped
        {
            // Returns the field directly, so callers reading it after Dispose get null.
            get { return m_ViewModel; }
        }

        #endregion

        #region Constructor

        ///------------------------------------------------------------------------------
        /// <summary>
        /// Initializes a new instance of the <see cref="StandAloneChoice"/> class.</summary>
        ///------------------------------------------------------------------------------
        public StandAloneChoice()
        {
            // The XAML content loads first; the view model is then requested using this type's
            // name and whatever ParentWindowGuid holds at this point.
            this.InitializeComponent();

            // Create view model 
            this.m_ViewModel = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateICtrlStandAloneChoice(
                    typeof(StandAloneChoice).Name, this.ParentWindowGuid);

            //Create buttons
            GfxDialogButton okButton = new GfxDialogButton("Local", this.m_ViewModel.LocalCommand, false, false);
            // The button reads LocalCommand now, so m_ViewModel must already be assigned; the
            // buttons are added in the order Local, then Clean.
            base.DialogButtons.Add(okButton);
            // Unlike Local, this button passes true as its third argument; both pass false as the
            // fourth.
            GfxDialogButton notOkButton = new GfxDialogButton("Clean", this.m_ViewModel.CleanCommand, true, false);
            base.DialogButtons.Add(notOkButton);

            // Define DataContext of the view
            this.DataContext = m_ViewModel;

            base.WindowTitle = "StandAlone configuration";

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
                // The null check means a second Dispose call skips this step, so the view model
                // goes back to the factory at most once, whatever _explicit is.
                TORBETOR.IPDirector.Controler.CtrlFactory.Instance.Destroy(this.m_ViewModel);
                // Clearing the field is what makes the null check stop a repeat destroy.
                this.m_ViewModel = null;
            }
        }

        #endregion
    }
}
