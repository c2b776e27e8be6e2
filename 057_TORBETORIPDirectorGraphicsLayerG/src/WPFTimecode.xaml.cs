/*
 * Wraps a timecode editor in a WPF user control. Dependency properties set or bound by the host
 * are forwarded to a private WPFTimecodeVM, which is the data context of the inner ipdTimeCode
 * element. Static change callbacks and matching instance methods do this forwarding. In the other
 * direction, the view model's events come back as a display mode change, as runs of the
 * DisplayTCTypeChanged and GotoTC commands, and as the DateChanged and eGotoTCDone events. A few
 * properties instead choose which named style the inner element uses. The view model is created in
 * the constructor and disposed and dropped when the hosting window closes.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Logique d'interaction pour WPFTimecode.xaml
    /// </summary>
    public partial class WPFTimecode : UserControl
    {
        #region WPF EVENTS / DELEGATE

        /// <summary>
        /// Signature of DateChanged; the handler in this class passes the edit-box view model as
        /// sender and EventArgs.Empty, so the new date itself is not carried in the event.
        /// </summary>
        public delegate void DateChangedHandler(object sender, EventArgs e);
        public delegate void EscapePressedHandler();
        public delegate void EnterPressedHandler();
        public event DateChangedHandler DateChanged;
        public event EscapePressedHandler EscapePressed;
        public event EnterPressedHandler EnterPressed;
        /// <summary>
        /// Raised with no data after a goto request has been handled, that is after the optional
        /// write-back and the GotoTC command; it is not raised if an earlier step throws, because
        /// the whole handler shares one catch.
        /// </summary>
        public event EventHandler eGotoTCDone;

        #endregion

        #region WPFPPROPERTIES

        /// <summary>
        /// Byte-backed display modes numbered 1 to 5; RefreshStyle maps the first four to named
        /// styles and has no case for None, so switching to None leaves the current style in place.
        /// </summary>
        public enum TCDisplayMode : byte
        {
            Timecode = 1,
            TimecodeAndDate = 2,
            TimecodeAndType = 3,
            TimecodeAndDateAndType = 4,
            None = 5
        }

        /// <summary>
        /// Command run when the view model reports a goto request; its parameter is the edited
        /// TimeCodeGlobalInfo, or GotoTCParameter once that has been changed, and it runs only if
        /// CanExecute returns true for that parameter.
        /// </summary>
        public static DependencyProperty GotoTCProperty = DependencyProperty.RegisterAttached("GotoTC", typeof(ICommand), typeof(WPFTimecode));
        [System.ComponentModel.Description("Command raised when a TC is entered")]
        [System.ComponentModel.Category("TORBETOR")]
        public ICommand GotoTC
        {
            get { return (ICommand) GetValue(GotoTCProperty); }
            set { SetValue(GotoTCProperty, value); }
        }

        /// <summary>
        /// Command that receives the new primary timecode type whenever the view model reports one;
        /// DisplayTCType itself is not updated by that path.
        /// </summary>
        public static DependencyProperty DisplayTCTypeChangedProperty = DependencyProperty.RegisterAttached("DisplayTCTypeChanged", typeof(ICommand), typeof(WPFTimecode));
        [System.ComponentModel.Category("TORBETOR")]
        [System.ComponentModel.Description("Command raised when changing the type to display")]
        public ICommand DisplayTCTypeChanged
        {
            get { return (ICommand) GetValue(DisplayTCTypeChangedProperty); }
            set { SetValue(DisplayTCTypeChangedProperty, value); }
        }

        /// <summary>
        /// Default false; each change is copied to the view model's property of the same name.
        /// </summary>
        public static DependencyProperty DefaultGotoTCDateWillBeNullProperty = DependencyProperty.RegisterAttached("DefaultGotoTCDateWillBeNull", typeof(bool), typeof(WPFTimecode), new PropertyMetadata(false, DefaultGotoTCDateWillBeNullChanged));
        [System.ComponentModel.Description("Si true alors par défaut, lors de l'édition du time code, la valeur de la date qui est envoyée est nulle (1/1/1970).  L'utilisateur est toujours libre de l'éditer.")]
        [System.ComponentModel.Category("TORBETOR")]
        public bool DefaultGotoTCDateWillBeNull
        {
            get { return (bool) GetValue(DefaultGotoTCDateWillBeNullProperty); }
            set { SetValue(DefaultGotoTCDateWillBeNullProperty, value); }
        }
        /// <summary>
        /// Like most static callbacks below, WPF calls it after the new value is stored; it checks
        /// that the target is a WPFTimecode and forwards to the instance method of the same name,
        /// which either pushes the value into the view model or restyles the inner element.
        /// </summary>
        public static void DefaultGotoTCDateWillBeNullChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode) d).DefaultGotoTCDateWillBeNullChanged((bool) e.NewValue);
        }
        void DefaultGotoTCDateWillBeNullChanged(bool _NewValue)
        {
            m_IpdTimecodeVM.DefaultGotoTCDateWillBeNull = _NewValue;
        }

        /// <summary>
        /// Besides being set by the host, this property is also set from the view model's
        /// TCDisplayModeChanged event.
        /// </summary>
        public static readonly DependencyProperty DisplayModeProperty = DependencyProperty.Register("DisplayMode", typeof(TCDisplayMode), typeof(WPFTimecode), new PropertyMetadata(TCDisplayMode.Timecode, DisplayModeChanged));
        [System.ComponentModel.Description("Current DisplayMode (Timecode,TimecodeAndDate,TimecodeAndType,TimecodeAndDateAndType)")]
        [System.ComponentModel.Category("TORBETOR")]
        public TCDisplayMode DisplayMode
        {
            get { return (TCDisplayMode) GetValue(DisplayModeProperty); }
            set { SetValue(DisplayModeProperty, value); }
        }
        public static void DisplayModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode)d).DisplayModeChanged();
        }
        /// <summary>
        /// Restyles first, then tells the view model; a round trip between the two stops at this
        /// property, because WPF raises no change callback when a property is set to the value it
        /// already holds.
        /// </summary>
        void DisplayModeChanged()
        {
            RefreshStyle();
            m_IpdTimecodeVM.DisplayMode = DisplayMode;
        }

        /// <summary>
        /// When true, the date-before-timecode style takes priority over every other style choice;
        /// this value is never sent to the view model.
        /// </summary>
        public static readonly DependencyProperty ShowDateBeforeTimeCodeProperty = DependencyProperty.Register("ShowDateBeforeTimeCode", typeof(bool), typeof(WPFTimecode), new PropertyMetadata(false, ShowDateBeforeTimeCodeChanged));
        public bool ShowDateBeforeTimeCode
        {
            get { return (bool) GetValue(ShowDateBeforeTimeCodeProperty); }
            set { SetValue(ShowDateBeforeTimeCodeProperty, value); }
        }
        public static void ShowDateBeforeTimeCodeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode) d).RefreshStyle();
        }

        /// <summary>
        /// Starts at the enum's default value, and WPF raises no callback for a default, so the
        /// view model receives a type only when this property actually changes.
        /// </summary>
        public static readonly DependencyProperty DisplayTCTypeProperty = DependencyProperty.Register("DisplayTCType", typeof(CIPRemoteConstants.TC_PRIMARY), typeof(WPFTimecode), new PropertyMetadata(default(CIPRemoteConstants.TC_PRIMARY), DisplayTCTypeHasChanged));
        [System.ComponentModel.Category("TORBETOR")]
        [System.ComponentModel.Description("Timecode which must be displayed (TOD, USR)")]
        public CIPRemoteConstants.TC_PRIMARY DisplayTCType
        {
            get { return (CIPRemoteConstants.TC_PRIMARY) GetValue(DisplayTCTypeProperty); }
            set { SetValue(DisplayTCTypeProperty, value); }
        }
        public static void DisplayTCTypeHasChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode && e.NewValue is CIPRemoteConstants.TC_PRIMARY)
                ((WPFTimecode) d).DisplayTCTypeHasChanged((CIPRemoteConstants.TC_PRIMARY)e.NewValue);
        }
        void DisplayTCTypeHasChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
            m_IpdTimecodeVM.DisplayTCType = _NewDisplayTCType;
        }

        /// <summary>
        /// A reference-type default in metadata is one instance shared by every control, so the
        /// constructor gives each control its own instance before GotoTC_eEvent starts mutating it
        /// in place.
        /// </summary>
        public static readonly DependencyProperty TimecodeProperty = DependencyProperty.Register("Timecode", typeof(TimeCodeGlobalInfo), typeof(WPFTimecode), new PropertyMetadata(new TimeCodeGlobalInfo(), TimecodeChanged));
        [System.ComponentModel.Description("TimecodeGlobalInfo Binded to your VM")]
        [System.ComponentModel.Category("TORBETOR")]
        public TimeCodeGlobalInfo Timecode
        {
            get { return (TimeCodeGlobalInfo) GetValue(TimecodeProperty); }
            set { SetValue(TimecodeProperty, value); }
        }
        public static void TimecodeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode)d).TimeCodeChanged((TimeCodeGlobalInfo)e.NewValue);
        }
        /// <summary>
        /// Hands the new instance to the view model; later in-place edits of the same instance
        /// raise no callback, which is why GotoTC_eEvent reassigns it explicitly.
        /// </summary>
        void TimeCodeChanged(TimeCodeGlobalInfo _NewTimecode)
        {
            m_IpdTimecodeVM.Timecode = _NewTimecode;
        }

        /// <summary>
        /// The default ORs the four non-None modes together; the value is forwarded as is to the
        /// view model's AllowedDisplayModes.
        /// </summary>
        public static readonly DependencyProperty AllowedDisplayModeProperty = DependencyProperty.Register("AllowedDisplayMode", typeof(TCDisplayMode), typeof(WPFTimecode), new PropertyMetadata(TCDisplayMode.Timecode | TCDisplayMode.TimecodeAndDate | TCDisplayMode.TimecodeAndType | TCDisplayMode.TimecodeAndDateAndType, AllowedDisplayModeChanged));
        [System.ComponentModel.Category("TORBETOR")]
        [System.ComponentModel.Description("DisplayMode accepted by the control (BitMask)")]
        public TCDisplayMode AllowedDisplayMode
        {
            get { return (TCDisplayMode) GetValue(AllowedDisplayModeProperty); }
            set { SetValue(AllowedDisplayModeProperty, value); }
        }
        public static void AllowedDisplayModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode)d).AllowedDisplayModeChanged((TCDisplayMode)e.NewValue);
        }
        /// <summary>
        /// A failing view-model setter is logged and not rethrown; the dependency property keeps
        /// the new value either way, since it was stored before this callback ran.
        /// </summary>
        void AllowedDisplayModeChanged(TCDisplayMode _newMode)
        {
            try
            {
                m_IpdTimecodeVM.AllowedDisplayModes = _newMode;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Forwarded to the view model; as with IsCapacity, IsDisplayNull and
        /// DontOverrideDefaultTraversalRequest, a failing setter is only logged.
        /// </summary>
        public static readonly DependencyProperty IsDurationProperty = DependencyProperty.Register("IsDuration", typeof(bool), typeof(WPFTimecode), new PropertyMetadata(false, IsDurationChanged));
        [System.ComponentModel.Description("Fill in the timecode from the right if true")]
        [System.ComponentModel.Category("TORBETOR")]
        public bool IsDuration
        {
            get { return (bool) GetValue(IsDurationProperty); }
            set { SetValue(IsDurationProperty, value); }
        }
        public static void IsDurationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode)d).IsDurationChanged((bool)e.NewValue);
        }
        void IsDurationChanged(bool _isDuration)
        {
            try
            {
                m_IpdTimecodeVM.IsDuration = _isDuration;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        public static readonly DependencyProperty IsCapacityProperty = DependencyProperty.Register("IsCapacity", typeof(bool), typeof(WPFTimecode), new PropertyMetadata(false, IsCapacityChanged));
        [System.ComponentModel.Description("Is a capacity value")]
        [System.ComponentModel.Category("TORBETOR")]
        public bool IsCapacity
        {
            get { return (bool) GetValue(IsCapacityProperty); }
            set { SetValue(IsCapacityProperty, value); }
        }
        public static void IsCapacityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode)d).IsCapacityChanged((bool)e.NewValue);
        }
        void IsCapacityChanged(bool _isCapacity)
        {
            try
            {
                m_IpdTimecodeVM.IsCapacity = _isCapacity;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Default true; WPF raises no callback for the default, so the view model receives this
        /// flag only after it changes.
        /// </summary>
        public static readonly DependencyProperty Only24HoursProperty = DependencyProperty.Register("Only24Hours",
                                                                                                    typeof(bool),
                                                                                                    typeof(WPFTimecode),
                                                                                                    new PropertyMetadata(
                                                                                                        true,
                                                                                                        Only24HoursChanged));
        [System.ComponentModel.Category("TORBETOR")]
        [System.ComponentModel.Description("Limit editing to 23:59")]
        public bool Only24Hours
        {
            get { return (bool)GetValue(Only24HoursProperty); }
            set { SetValue(Only24HoursProperty, value); }
        }
        public static void Only24HoursChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode)d).Only24HoursChanged((bool)e.NewValue);
        }
        void Only24HoursChanged(bool _Only24Hours)
        {
            m_IpdTimecodeVM.Only24Hours = _Only24Hours;
        }

        /// <summary>
        /// Has no change callback; it is read only when a goto request arrives, where true makes
        /// the edited value be copied into Timecode and written back to the binding source before
        /// the command runs.
        /// </summary>
        public static readonly DependencyProperty ShouldValidateValueOnExitProperty = DependencyProperty.Register("ShouldValidateValueOnExit", typeof(bool), typeof(WPFTimecode), new PropertyMetadata(true));
        [System.ComponentModel.Description("Auto Set Timecode value on exiting edit mode")]
        [System.ComponentModel.Category("TORBETOR")]
        public bool ShouldValidateValueOnExit
        {
            get { return (bool)GetValue(ShouldValidateValueOnExitProperty); }
            set { SetValue(ShouldValidateValueOnExitProperty, value); }
        }

        public static readonly DependencyProperty IsEditableProperty = DependencyProperty.Register("IsEditable",
                                                                                                   typeof(bool),
                                                                                                   typeof(WPFTimecode),
                                                                                                   new PropertyMetadata(
                                                                                                       true,
                                                                                                       IsEditableChanged));
        [System.ComponentModel.Category("TORBETOR")]
        [System.ComponentModel.Description("Block the edit mode")]
        public bool IsEditable
        {
            get { return (bool) GetValue(IsEditableProperty); }
            set { SetValue(IsEditableProperty, value); }
        }
        public static void IsEditableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode)d).IsEditableChanged((bool)e.NewValue);
        }
        /// <summary>
        /// Edit mode is blocked only through Focusable; nothing is sent to the view model.
        /// </summary>
        void IsEditableChanged(bool _IsEditable)
        {
            Focusable = _IsEditable;
        }

        /// <summary>
        /// Forwarded to the view model; OnGotFocus in this class does not read it and always moves
        /// focus in the Down direction.
        /// </summary>
        public static readonly DependencyProperty MyTraversalRequestProperty = DependencyProperty.Register("MyTraversalRequest", typeof(FocusNavigationDirection), typeof(WPFTimecode), new PropertyMetadata(FocusNavigationDirection.Next, MyTraversalRequestChanged));
        [System.ComponentModel.Category("TORBETOR")]
        [System.ComponentModel.Description("Keep focus when validating TC")]
        public FocusNavigationDirection MyTraversalRequest
        {
            get { return (FocusNavigationDirection) GetValue(MyTraversalRequestProperty); }
            set { SetValue(MyTraversalRequestProperty, value); }
        }
        public static void MyTraversalRequestChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode)d).MyTraversalRequestChanged((FocusNavigationDirection)e.NewValue);
        }
        void MyTraversalRequestChanged(FocusNavigationDirection _MyTraversalRequest)
        {
            m_IpdTimecodeVM.MyTraversalRequest = _MyTraversalRequest;
        }

        public static readonly DependencyProperty KeepFocusWhenValidatingProperty = DependencyProperty.Register("KeepFocusWhenValidating", typeof(bool), typeof(WPFTimecode), new PropertyMetadata(false, KeepFocusWhenValidatingChanged));
        [System.ComponentModel.Description("Keep focus when validating TC")]
        [System.ComponentModel.Category("TORBETOR")]
        public bool KeepFocusWhenValidating
        {
            get { return (bool)GetValue(KeepFocusWhenValidatingProperty); }
            set { SetValue(KeepFocusWhenValidatingProperty, value); }
        }
        public static void KeepFocusWhenValidatingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode)d).KeepFocusWhenValidatingChanged((bool)e.NewValue);
        }
        /// <summary>
        /// Forwarded unchanged to the view model.
        /// </summary>
        void KeepFocusWhenValidatingChanged(bool _KeepFocusWhenValidating)
        {
            m_IpdTimecodeVM.KeepFocusWhenValidating = _KeepFocusWhenValidating;
        }

        public static readonly DependencyProperty HideBackgroundProperty = DependencyProperty.Register("HideBackground", typeof(bool), typeof(WPFTimecode), new PropertyMetadata(false, HideBackgroundChanged));
        public bool HideBackground
        {
            get { return (bool)GetValue(HideBackgroundProperty); }
            set { SetValue(HideBackgroundProperty, value); }
        }
        public static void HideBackgroundChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode)d).HideBackgroundChanged((bool)e.NewValue);
        }
        /// <summary>
        /// The new value is unused here; RefreshStyle reads HideBackground itself.
        /// </summary>
        void HideBackgroundChanged(bool _NewHideBackground)
        {
            RefreshStyle();
        }

        public static readonly DependencyProperty ForcedForecolorProperty = DependencyProperty.Register("ForcedForecolor", typeof(Brush), typeof(WPFTimecode), new PropertyMetadata(null, ForcedForeBrushChanged));
        public Brush ForcedForecolor
        {
            get { return (Brush) GetValue(ForcedForecolorProperty); }
            set { SetValue(ForcedForecolorProperty, value); }
        }
        public static void ForcedForeBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode)d).ForcedForeBrushChanged((Brush)e.NewValue);
        }
        /// <summary>
        /// Restyles the inner element, then passes the brush to the edit-box view model; a null
        /// brush is passed through as well.
        /// </summary>
        void ForcedForeBrushChanged(Brush _NewForcedForecolor)
        {
            RefreshStyle();
            m_IpdTimecodeVM.IpdTimecodeEditBoxVM.ForcedForecolor = _NewForcedForecolor;
        }

        public static readonly DependencyProperty GotoTCParameterProperty = DependencyProperty.Register("GotoTCParameter", typeof(object), typeof(WPFTimecode), new PropertyMetadata(null, GotoTCParameterChanged));
        public object GotoTCParameter
        {
            get { return GetValue(GotoTCParameterProperty); }
            set { SetValue(GotoTCParameterProperty, value); }
        }
        public static void GotoTCParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode)d).GotoTCParameterChanged(e.NewValue);
        }
        /// <summary>
        /// Only raises a flag; the value is read later in GotoTC_eEvent. The flag is never cleared
        /// in this class, so after any change, even back to null, the command receives
        /// GotoTCParameter instead of the edited timecode.
        /// </summary>
        void GotoTCParameterChanged(object _NewGotoTCParameter)
        {
            m_GotoTCParamaterSet = true;
        }

        public static readonly DependencyProperty IsDisplayNullProperty = DependencyProperty.Register("IsDisplayNull", typeof(bool), typeof(WPFTimecode), new PropertyMetadata(false, IsDisplayNullChanged));
        [System.ComponentModel.Category("TORBETOR")]
        [System.ComponentModel.Description("Allow a null timecode")]
        public bool IsDisplayNull
        {
            get { return (bool)GetValue(IsDisplayNullProperty); }
            set { SetValue(IsDisplayNullProperty, value); }
        }
        public static void IsDisplayNullChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode)d).IsDisplayNullChanged((bool)e.NewValue);
        }
        void IsDisplayNullChanged(bool _isDisplayNull)
        {
            try
            {
                m_IpdTimecodeVM.IsDisplayNull = _isDisplayNull;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        public static readonly DependencyProperty DontOverrideDefaultTraversalRequestProperty = DependencyProperty.Register("DontOverrideDefaultTraversalRequest", typeof(bool), typeof(WPFTimecode), new PropertyMetadata(false, DontOverrideDefaultTraversalRequestChanged));
        [System.ComponentModel.Category("TORBETOR")]
        public bool DontOverrideDefaultTraversalRequest
        {
            get { return (bool)GetValue(DontOverrideDefaultTraversalRequestProperty); }
            set { SetValue(DontOverrideDefaultTraversalRequestProperty, value); }
        }
        public static void DontOverrideDefaultTraversalRequestChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecode)
                ((WPFTimecode)d).DontOverrideDefaultTraversalRequestChanged((bool)e.NewValue);
        }
        void DontOverrideDefaultTraversalRequestChanged(bool _dont)
        {
            try
            {
                m_IpdTimecodeVM.DontOverrideDefaultTraversalRequest = _dont;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }
        #endregion

        /// <summary>
        /// Category given to the logger with each exception caught in this class, except in
        /// OnGotFocus, which passes its own literal.
        /// </summary>
        static string m_LogType = "WPFTimecode";
        /// <summary>
        /// Created in the constructor and set to null by Dispose; it is the data context of
        /// ipdTimeCode, not of this control.
        /// </summary>
        WPFTimecodeVM m_IpdTimecodeVM;
        /// <summary>
        /// Set by GotoTCParameterChanged and never reset in this class.
        /// </summary>
        bool m_GotoTCParamaterSet;

        public WPFTimecode()
        {
            InitializeComponent();

            // The four handlers are attached before the view model becomes the data context, and
            // Dispose removes the same four.
            m_IpdTimecodeVM = new WPFTimecodeVM();
            m_IpdTimecodeVM.TCDisplayModeChanged.eEvent += TCDisplayModeChanged_eEvent;
            m_IpdTimecodeVM.PrimaryTypeChanged.eEvent += PrimaryTypeChanged_eEvent;
            m_IpdTimecodeVM.GotoTC.eEvent += GotoTC_eEvent;
            m_IpdTimecodeVM.DisplayedDateChanged.eEvent += DisplayedDateChanged_eEvent;
            // Only the inner element gets the view model as data context, so bindings the host
            // sets on this control still resolve against the data context inherited from the host.
            ipdTimeCode.DataContext = m_IpdTimecodeVM;
            // SetCurrentValue gives this control its own instance in place of the shared metadata
            // default, and the resulting change callback hands that instance to the view model.
            SetCurrentValue(TimecodeProperty, new TimeCodeGlobalInfo());

            // The Dispose hook is attached to the hosting window once the control is loaded.
            Loaded += WPFTimecode_Loaded;
        }

        /// <summary>
        /// Loaded can fire more than once, so the handler is removed before being added to keep a
        /// single subscription; with no hosting Window nothing is hooked, and Dispose is then never
        /// called.
        /// </summary>
        void WPFTimecode_Loaded(object sender, RoutedEventArgs e)
        {
            Window win = Window.GetWindow(this);
            if (win != null)
            {
                win.Closed -= Window_Closed;
                win.Closed += Window_Closed;
            }
        }

        /// <summary>
        /// Unsubscribes from the closing window before disposing, so the window keeps no reference
        /// back to this control.
        /// </summary>
        void Window_Closed(object sender, EventArgs e)
        {
            ((Window)sender).Closed -= Window_Closed;
            Dispose();
        }

        /// <summary>
        /// Chooses the inner element's style from three inputs in priority order:
        /// ShowDateBeforeTimeCode, then HideBackground, then DisplayMode. For example,
        /// ShowDateBeforeTimeCode false, HideBackground false and DisplayMode TimecodeAndDate give
        /// TimecodeStyleTCAndDate, while HideBackground true gives
        /// TimecodeStyleTCOnlyWithoutBackground whatever the mode. FindResource throws if a key
        /// cannot be found from ipdTimeCode.
        /// </summary>
        void RefreshStyle()
        {
            if (!ShowDateBeforeTimeCode)
            {
                if (!HideBackground)
                {
                    switch (DisplayMode)
                    {
                        case TCDisplayMode.TimecodeAndDateAndType:
                            ipdTimeCode.Style = (Style)ipdTimeCode.FindResource("TimecodeStyleTCAndDateAndType");
                        break;
                        case TCDisplayMode.TimecodeAndDate:
                            ipdTimeCode.Style = (Style)ipdTimeCode.FindResource("TimecodeStyleTCAndDate");
                        break;
                        case TCDisplayMode.TimecodeAndType:
                            ipdTimeCode.Style = (Style)ipdTimeCode.FindResource("TimecodeStyleTCAndType");
                        break;
                        case TCDisplayMode.Timecode:
                            ipdTimeCode.Style = (Style)ipdTimeCode.FindResource("TimecodeStyleTCOnly");
                        break;
                    }
                }
                else ipdTimeCode.Style = (Style)ipdTimeCode.FindResource("TimecodeStyleTCOnlyWithoutBackground");
            }
            else ipdTimeCode.Style = (Style)ipdTimeCode.FindResource("DateBeforeTimecodeStyle");
        }

        /// <summary>
        /// Clears the data context first so the inner element's bindings detach from the view
        /// model, then removes the four handlers added in the constructor, disposes the view model
        /// and drops the reference.
        /// </summary>
        void Dispose()
        {
            ipdTimeCode.DataContext = null;
            m_IpdTimecodeVM.PrimaryTypeChanged.eEvent -= PrimaryTypeChanged_eEvent;
            m_IpdTimecodeVM.TCDisplayModeChanged.eEvent -= TCDisplayModeChanged_eEvent;
            m_IpdTimecodeVM.GotoTC.eEvent -= GotoTC_eEvent;
            m_IpdTimecodeVM.DisplayedDateChanged.eEvent -= DisplayedDateChanged_eEvent;
            m_IpdTimecodeVM.Dispose();
            m_IpdTimecodeVM = null;
        }
        
        /// <summary>
        /// Setting DisplayMode runs DisplayModeChanged, so a mode chosen inside the view model
        /// restyles the control and is written back to the view model.
        /// </summary>
        void TCDisplayModeChanged_eEvent(WPFTimecodeVM _sender, TCDisplayMode _TCDisplayMode)
        {
            DisplayMode = _TCDisplayMode;
        }
        /// <summary>
        /// Passes the new primary type to the host's command if one is set and accepts it;
        /// otherwise the change goes no further than this handler.
        /// </summary>
        void PrimaryTypeChanged_eEvent(WPFTimecodeVM _sender, CIPRemoteConstants.TC_PRIMARY _data)
        {
            if (DisplayTCTypeChanged != null && DisplayTCTypeChanged.CanExecute(_data))
                DisplayTCTypeChanged.Execute(_data);
        }
        /// <summary>
        /// Handles a goto request from the edit box: an optional write-back into Timecode, then the
        /// GotoTC command, then eGotoTCDone. Any exception is logged and skips the remaining steps.
        /// </summary>
        void GotoTC_eEvent(WPFTimecodeEditBoxVM _sender, TimeCodeGlobalInfo _TimeCodeGlobalInfo)
        {
            try
            {
                if (ShouldValidateValueOnExit)
                {
                    // The edited values are copied into the existing Timecode instance instead of
                    // replacing it, so every holder of that instance sees the new TOD, USR and
                    // primary type.
                    Timecode.TOD.SetValue(_TimeCodeGlobalInfo.TOD);
                    Timecode.USR.SetValue(_TimeCodeGlobalInfo.USR);
                    Timecode.PrimaryTcType = _TimeCodeGlobalInfo.PrimaryTcType;

                    // In-place edits do not reach the binding source by themselves, so the change
                    // is pushed through the single binding or, if there is none, through a
                    // multi-binding; with neither, nothing is pushed.
                    var bindingExpression = GetBindingExpression(TimecodeProperty);
                    if (bindingExpression != null)
                    {
                        bindingExpression.UpdateSource();
                    }
                    else
                    {
                        var multiBindingExpression = BindingOperations.GetMultiBindingExpression(this, TimecodeProperty);
                        if (multiBindingExpression != null)
                            multiBindingExpression.UpdateSource();
                    }
                    // Reassigns the same instance, because the in-place edit above raised no
                    // TimecodeChanged callback.
                    m_IpdTimecodeVM.Timecode = Timecode;
                }
                ICommand cmd = GotoTC;
                Object tcObject = _TimeCodeGlobalInfo;
                // The command parameter is the edited value unless GotoTCParameter has ever
                // changed, in which case that value is used, even if it is null.
                if (m_GotoTCParamaterSet)
                    tcObject = GotoTCParameter;
                if (cmd != null && cmd.CanExecute(tcObject))
                    cmd.Execute(tcObject);
                if (eGotoTCDone != null)
                    eGotoTCDone(this, new EventArgs());
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }
        /// <summary>
        /// The new date is not passed on; DateChanged handlers get the edit-box view model as
        /// sender and EventArgs.Empty.
        /// </summary>
        void DisplayedDateChanged_eEvent(WPFTimecodeEditBoxVM _sender, DateTime _dateTime)
        {
            if (DateChanged != null)
                DateChanged(_sender, EventArgs.Empty);
        }

        /// <summary>
        /// GotFocus bubbles up from children, so only focus landing on the control itself is
        /// redirected by moving it in the Down direction; focus already on a child is left alone. A
        /// failure in MoveFocus is logged.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            if (e.OriginalSource != this)
                return;
            try
            {
                MoveFocus(new TraversalRequest(FocusNavigationDirection.Down));
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException("WPFTimeCode", exc);
            }
        }
    }
}
