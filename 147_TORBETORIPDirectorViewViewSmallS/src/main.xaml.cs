/*
 * Code-behind for the setup configurator's main view: it creates its controller from the factory
 * and answers the controller's events by swapping styles and scrolling lists. The constructor
 * subscribes to four controller events, makes the controller both the base Controller and the
 * DataContext, and then sets the first tab and main-view style names. Style events look the name
 * up as a resource and apply it. Scroll events go from ucMainView's template into the ucConfigTab
 * template to reach the list to scroll. Each handler logs exceptions under one source name instead
 * of rethrowing them.
 */
namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    using System;
    using TORBETOR.IPDirector.Controler;
    using TORBETOR.IPDirector.Controler.ControlerManagement;
    using TORBETOR.IPDirector.Controler.CtrlData;
    using TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
    using TORBETOR.IPDirector.Infrastructure;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;

    internal partial class Main : IViewMain
    {
        /// <summary>
        /// Source name passed to each log entry this view writes.
        /// </summary>
        string m_LogType = "ViewSmallSetupConfigurator";

        public Main()
        {
            try
            {
                this.InitializeComponent();
                this.ControllerTyped = CtrlFactory.Instance.CreateCtrlSmallSetupConfigurator("ViewSmallSetupConfigurator", base.ParentWindowGuid);
                // Handlers are attached before the first style names are set below, so any change
                // notification raised by those assignments reaches this view.
                this.ControllerTyped.eCurrentConfigTabStyleChanged += this.ControllerTyped_eCurrentConfigTabStyleChanged;
                this.ControllerTyped.eCurrentMainViewStyleChanged += this.ControllerTyped_eCurrentMainViewStyleChanged;
                this.ControllerTyped.eListViewScrollToLastItem += this.ControllerTyped_eListViewScrollToLastItem;
                this.ControllerTyped.eClientListBoxScrollInView += this.ControllerTyped_eClientListBoxScrollInView;
                // One controller serves as the base Controller and as the binding source for the
                // XAML.
                base.Controller = this.ControllerTyped;
                base.DataContext = this.ControllerTyped;
                this.ControllerTyped.CurrentConfigTabStyle = "DatabaseStyle";
                this.ControllerTyped.CurrentMainViewStyle = "WelcomeScreenStyle";
            }
            catch (Exception ex)
            {
                // A failure anywhere in construction is logged, and the view is left partly set up
                // instead of throwing to the caller.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #region Properties
        /// <summary>
        /// Set once in the constructor and cleared in Dispose, so it is null after disposal and
        /// also when the factory call threw.
        /// </summary>
        public ICtrlSmallSetupConfigurator ControllerTyped { get; private set; }
        #endregion Properties

        #region Events
        private void ControllerTyped_eCurrentMainViewStyleChanged(ICtrlSmallSetupConfigurator _sender, string _Style)
        {
            try
            {
                // TryFindResource gives null for an unknown name, so an unknown style leaves the
                // main view as it was.
                object l_Style = this.TryFindResource(_Style.ToString());
                if (l_Style != null)
                    this.ucMainView.Style = (Style)l_Style;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private void ControllerTyped_eCurrentConfigTabStyleChanged(ICtrlSmallSetupConfigurator _sender, string _Style)
        {
            try
            {
                object l_Style = this.TryFindResource(_Style.ToString());
                if (l_Style != null)
                {
                    // The style is also stored on the controller. It is applied to ucConfigTab
                    // directly only when that name resolves in this view's namescope.
                    ControllerTyped.ConfigTabStyle = (Style)l_Style;
                    FrameworkElement l_ElementConfigTab = (FindName("ucConfigTab") as FrameworkElement);
                    if (l_ElementConfigTab != null)
                        l_ElementConfigTab.Style = (Style)l_Style;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

        }

        private void ControllerTyped_eListViewScrollToLastItem(ICtrlSmallSetupConfigurator _sender, object _object)
        {
            try
            {
                // The item's runtime type picks the list, each paired with its selected index on
                // SmallConfig: storage gives lsNearlines, target gives lsTargets, remote client
                // gives lsIPDrive and XML unit gives lsBackupDevices. Other types are ignored.
                if (_object is ICtrlStorage)
                {
                    // The lists live inside the ucConfigTab template, which lives inside the
                    // ucMainView template, so both templates must be applied for the lookup to
                    // work. Failures are caught and logged below.
                    UserControl l_ucConfigTab = (UserControl)this.ucMainView.Template.FindName("ucConfigTab", this.ucMainView);
                    ListView l_lsNearlines = (ListView)l_ucConfigTab.Template.FindName("lsNearlines", l_ucConfigTab);
                    if (l_lsNearlines != null)
                    {
                        // Only an index above zero scrolls: index 0 is already at the top and a
                        // negative index means nothing is selected. Scrolling to the first item
                        // first puts the view at the top, so the second call scrolls down from
                        // there to the selection.
                        if (this.ControllerTyped.SmallConfig.SelectedNearlineIndex > 0)
                        {
                            l_lsNearlines.ScrollIntoView(l_lsNearlines.Items[0]);
                            l_lsNearlines.ScrollIntoView(l_lsNearlines.SelectedItem);
                        }
                    }
                }
                else if (_object is ICtrlTarget)
                {
                    UserControl l_ucConfigTab = (UserControl)this.ucMainView.Template.FindName("ucConfigTab", this.ucMainView);
                    ListView l_lsTargets = (ListView)l_ucConfigTab.Template.FindName("lsTargets", l_ucConfigTab);
                    if (l_lsTargets != null)
                    {
                        if (this.ControllerTyped.SmallConfig.SelectedTargetIndex > 0)
                        {
                            l_lsTargets.ScrollIntoView(l_lsTargets.Items[0]);
                            l_lsTargets.ScrollIntoView(l_lsTargets.SelectedItem);
                        }
                    }
                }
                else if (_object is ICtrlRemoteClient)
                {
                    UserControl l_ucConfigTab = (UserControl)this.ucMainView.Template.FindName("ucConfigTab", this.ucMainView);
                    ListView l_lsIPDrive = (ListView)l_ucConfigTab.Template.FindName("lsIPDrive", l_ucConfigTab);
                    if (l_lsIPDrive != null)
                    {
                        if (this.ControllerTyped.SmallConfig.SelectedIPDriveIndex > 0)
                        {
                            l_lsIPDrive.ScrollIntoView(l_lsIPDrive.Items[0]);
                            l_lsIPDrive.ScrollIntoView(l_lsIPDrive.SelectedItem);
                        }
                    }
                }
                else if (_object is ICtrlXMLUnit)
                {
                    UserControl l_ucConfigTab = (UserControl)this.ucMainView.Template.FindName("ucConfigTab", this.ucMainView);
                    ListView l_lsBackupDevices = (ListView)l_ucConfigTab.Template.FindName("lsBackupDevices", l_ucConfigTab);
                    if (l_lsBackupDevices != null)
                    {
                        if (this.ControllerTyped.SmallConfig.SelectedXMLUnitIndex > 0)
                        {
                            l_lsBackupDevices.ScrollIntoView(l_lsBackupDevices.Items[0]);
                            l_lsBackupDevices.ScrollIntoView(l_lsBackupDevices.SelectedItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

        }

        private void ControllerTyped_eClientListBoxScrollInView(ICtrlSmallSetupConfigurator _sender, object _object)
        {
            try
            {
                // Only remote clients are brought into view in lsClients; other items are ignored.
                if (_object is ICtrlRemoteClient)
                {
                    UserControl l_ucConfigTab = (UserControl)this.ucMainView.Template.FindName("ucConfigTab", this.ucMainView);
                    ListBox l_lsClients = (ListBox)l_ucConfigTab.Template.FindName("lsClients", l_ucConfigTab);
                    l_lsClients.ScrollIntoView(l_lsClients.SelectedItem);
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// The password box of the welcome screen hands its text to the controller's Password.
        /// </summary>
        private void Password_Changed(object sender, RoutedEventArgs e)
        {
            ControllerTyped.Password = ((PasswordBox)sender).Password;
        }
        #endregion
#region IDisposable Members

        protected override void Dispose(bool _explicit)
        {
            // The base class disposes first. The controller is then disposed, handed back to the
            // factory and cleared, so a second Dispose skips this block.
            base.Dispose(_explicit);
            if (ControllerTyped != null)
            {
                ControllerTyped.Dispose();
                CtrlFactory.Instance.Destroy(ControllerTyped, ControlerManagementItemOrigin.FrameWork);
                ControllerTyped = null;
            }
        }
        #endregion

    }
}
