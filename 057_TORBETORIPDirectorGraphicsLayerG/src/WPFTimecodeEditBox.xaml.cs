/*
 * A user control that wraps an inner text box, `txtTC`, and passes its dependency properties into
 * view models. Each property has a static change callback that checks the sender's type and calls
 * an instance handler. Most handlers write to the `WPFTimecodeEditBoxVM` found in
 * `txtTC.DataContext`. `IsEditable` is the exception: it goes through the control's own
 * `DataContext`, read as a `WPFTimecodeVM`. The `Timecode` handler fills in the displayed timecode
 * and date, but only while the view model is not in edit mode. When the control gets focus, it
 * passes focus to `txtTC`.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Automation.Peers;
using System.Windows.Automation;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Interaction logic for WPFTimecodeEditBox.xaml
    /// </summary>
    internal partial class WPFTimecodeEditBox : UserControl
    {
        #region DependencyProperty   ##########################################


        public TimeCode Timecode
        {
            get { return (TimeCode)GetValue(TimecodeProperty); }
            set { SetValue(TimecodeProperty, value); }
        }
        /// <summary>
        /// The default value is an empty `TimeCode`, and `TimecodeChanged` is the callback that
        /// runs on each change.
        /// </summary>
        public static readonly DependencyProperty TimecodeProperty = DependencyProperty.Register("Timecode", typeof(TimeCode), typeof(WPFTimecodeEditBox), new PropertyMetadata(new TimeCode(), TimecodeChanged));
        public static void TimecodeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecodeEditBox)
                ((WPFTimecodeEditBox)d).TimeCodeChanged((TimeCode)e.NewValue);
        }
        /// <summary>
        /// Reads the view model from the inner text box, not from this control, so nothing happens
        /// until `txtTC` has a `WPFTimecodeEditBoxVM` as its data context.
        /// </summary>
        private void TimeCodeChanged(TimeCode _NewTimecode)
        {
            WPFTimecodeEditBoxVM vm = this.txtTC.DataContext as WPFTimecodeEditBoxVM;
            // Updates are skipped while the user is editing, so typed text is not overwritten. A
            // null timecode is ignored entirely.
            if (vm != null && vm.IsInEditMode == false && _NewTimecode != null)
            {
                vm.DisplayedTC = _NewTimecode;
                // The date is worked out again only when the formatted date string differs from
                // the one already shown.
                if (vm.DisplayedDate != _NewTimecode.DateTimeString)
                {
                    // Because `&&` binds tighter than `||`, the three date tests form one group. A
                    // timecode dated Year 1970, Month 1, Day 1 is therefore handled like a null
                    // one and gets no real date.
                    if (_NewTimecode == null || _NewTimecode.IsNull || _NewTimecode.Year == 1970 && _NewTimecode.Month == 1 && _NewTimecode.Day == 1)
                    {
                        // With `ResetDateVisibility` set, the accepted date is shown in the app's
                        // date format. Otherwise the literal placeholder "dd-mmm-yyyy" is shown.
                        if (vm.ResetDateVisibility == true)
                        {
                            vm.DisplayedDate = vm.AcceptedDate.IPD_ToTORBETORDateString();
                        }
                        else
                        {
                            vm.DisplayedDate = "dd-mmm-yyyy";
                        }

                    }
                    else
                        vm.DisplayedDate = _NewTimecode.DateTimeString;
                }
            }

        }

        [System.ComponentModel.Description("Block the edit mode")]
        [System.ComponentModel.Category("TORBETOR")]
        public bool IsEditable
        {
            get { return (bool)GetValue(IsEditableProperty); }
            // WPF bindings and styles set the value without calling this CLR setter. That is why
            // `IsEditableChanged` also updates `Focusable`.
            set
            {
                SetValue(IsEditableProperty, value);
                this.Focusable = this.IsEditable;
            }
        }
        public static readonly DependencyProperty IsEditableProperty = DependencyProperty.Register("IsEditable", typeof(bool), typeof(WPFTimecodeEditBox), new PropertyMetadata(true, IsEditableChanged));
        public static void IsEditableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecodeEditBox)
                ((WPFTimecodeEditBox)d).IsEditableChanged((bool)e.NewValue);

        }
        /// <summary>
        /// `Focusable` follows `IsEditable`, so a control that cannot be edited cannot take focus
        /// either.
        /// </summary>
        private void IsEditableChanged(bool _IsEditable)
        {
            this.Focusable = _IsEditable;
            // Unlike the other handlers, this one reads the control's own `DataContext` as a
            // `WPFTimecodeVM`. It then reaches the edit-box view model through that object. If the
            // data context is any other type, the flag is not passed on.
            WPFTimecodeVM vm = this.DataContext as WPFTimecodeVM;
            if (vm != null)
                vm.IpdTimecodeEditBoxVM.IsEditable = _IsEditable;
        }

        [System.ComponentModel.Description("Fill in the timecode from the right if true")]
        [System.ComponentModel.Category("TORBETOR")]
        public bool IsDuration
        {
            get { return (bool)GetValue(IsDurationProperty); }
            set
            {
                SetValue(IsDurationProperty, value);
            }
        }
        public static readonly DependencyProperty IsDurationProperty = DependencyProperty.Register("IsDuration", typeof(bool), typeof(WPFTimecodeEditBox), new PropertyMetadata(false, IsDurationChanged));

        public static void IsDurationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecodeEditBox)
                ((WPFTimecodeEditBox)d).IsDurationChanged((bool)e.NewValue);
        }
        /// <summary>
        /// An exception while setting the view model flag is logged under `m_LogType` and is not
        /// rethrown.
        /// </summary>
        private void IsDurationChanged(bool _isDuration)
        {
            try
            {

                WPFTimecodeEditBoxVM vm = this.txtTC.DataContext as WPFTimecodeEditBoxVM;
                if (vm != null)
                    vm.IsDuration = _isDuration;
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }


        }


        [System.ComponentModel.Description("Is a capacity value")]
        [System.ComponentModel.Category("TORBETOR")]
        public bool IsCapacity
        {
            get { return (bool)GetValue(IsCapacityProperty); }
            set
            {
                SetValue(IsCapacityProperty, value);
            }
        }
        public static readonly DependencyProperty IsCapacityProperty = DependencyProperty.Register("IsCapacity", typeof(bool), typeof(WPFTimecodeEditBox), new PropertyMetadata(false, IsCapacityChanged));

        public static void IsCapacityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecodeEditBox)
                ((WPFTimecodeEditBox)d).IsCapacityChanged((bool)e.NewValue);
        }
        /// <summary>
        /// Works like `IsDurationChanged`: it copies the flag into the text box's view model and
        /// logs any exception instead of throwing it.
        /// </summary>
        private void IsCapacityChanged(bool _isCapacity)
        {
            try
            {

                WPFTimecodeEditBoxVM vm = this.txtTC.DataContext as WPFTimecodeEditBoxVM;
                if (vm != null)
                    vm.IsCapacity = _isCapacity;
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }


        }



        [System.ComponentModel.Category("TORBETOR")]
        [System.ComponentModel.Description("Keep focus when validating TC")]
        public FocusNavigationDirection MyTraversalRequest
        {
            get { return (FocusNavigationDirection)GetValue(MyTraversalRequestProperty); }
            set
            {
                SetValue(MyTraversalRequestProperty, value);
            }
        }
        /// <summary>
        /// Defaults to `FocusNavigationDirection.Next`.
        /// </summary>
        public static readonly DependencyProperty MyTraversalRequestProperty = DependencyProperty.Register("MyTraversalRequest", typeof(FocusNavigationDirection), typeof(WPFTimecodeEditBox), new PropertyMetadata(FocusNavigationDirection.Next, MyTraversalRequestChanged));

        public static void MyTraversalRequestChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecodeEditBox)
                ((WPFTimecodeEditBox)d).MyTraversalRequestChanged((FocusNavigationDirection)e.NewValue);
        }
        private void MyTraversalRequestChanged(FocusNavigationDirection _MyTraversalRequest)
        {
        }



        [System.ComponentModel.Description("Keep focus when validating TC")]
        [System.ComponentModel.Category("TORBETOR")]
        public bool KeepFocusWhenValidating
        {
            get { return (bool)GetValue(KeepFocusWhenValidatingProperty); }
            set
            {
                SetValue(KeepFocusWhenValidatingProperty, value);
            }
        }
        public static readonly DependencyProperty KeepFocusWhenValidatingProperty = DependencyProperty.Register("KeepFocusWhenValidating", typeof(bool), typeof(WPFTimecodeEditBox), new PropertyMetadata(false, KeepFocusWhenValidatingChanged));
        public static void KeepFocusWhenValidatingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecodeEditBox)
                ((WPFTimecodeEditBox)d).KeepFocusWhenValidatingChanged((bool)e.NewValue);
        }
        private void KeepFocusWhenValidatingChanged(bool _KeepFocusWhenValidating)
        {
        }




        public static readonly DependencyProperty ShowFrameProperty = DependencyProperty.Register("ShowFrame", typeof(bool), typeof(WPFTimecodeEditBox), new PropertyMetadata(true, ShowFramePropertyChanged));
        public bool ShowFrame
        {
            get { return (bool)GetValue(ShowFrameProperty); }
            set { SetValue(ShowFrameProperty, value); }
        }
        static public void ShowFramePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        [System.ComponentModel.Description("Allow a null timecode")]
        [System.ComponentModel.Category("TORBETOR")]
        public bool IsDisplayNull
        {
            get { return (bool)GetValue(IsDisplayNullProperty); }
            set
            {
                SetValue(IsDisplayNullProperty, value);
            }
        }
        public static readonly DependencyProperty IsDisplayNullProperty = DependencyProperty.Register("IsDisplayNull", typeof(bool), typeof(WPFTimecodeEditBox), new PropertyMetadata(false, IsDisplayNullChanged));

        public static void IsDisplayNullChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFTimecodeEditBox)
                ((WPFTimecodeEditBox)d).IsDisplayNullChanged((bool)e.NewValue);
        }
        /// <summary>
        /// Copies the flag into the text box's view model, with the same catch-and-log handling as
        /// the other handlers.
        /// </summary>
        private void IsDisplayNullChanged(bool _isDisplayNull)
        {
            try
            {

                WPFTimecodeEditBoxVM vm = this.txtTC.DataContext as WPFTimecodeEditBoxVM;
                if (vm != null)
                    vm.IsDisplayNull = _isDisplayNull;
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }


        }


        #endregion DependencyProperty   #######################################
        #region methods   #########################################
        /// <summary>
        /// The log category used by the catch blocks in the change handlers above.
        /// </summary>
        private string m_LogType = "WPFTimecodeEditBox";
        public WPFTimecodeEditBox()
        {
            // Loads the XAML and creates `txtTC`. The change handlers read their view model from
            // `txtTC`.
            this.InitializeComponent();
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
        }
        /// <summary>
        /// Focus given to the control itself, for example by tabbing, is moved to the inner text
        /// box, so typing goes straight to the editor.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            this.txtTC.Focus();
        }




        #endregion methods   ######################################
    }
}
