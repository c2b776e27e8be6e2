using System;
using System.Text;
using System.Windows.Controls;
using System.Windows;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Custom WPF Element, it's a WPFCalendar (a custom VS Calendar) with a Button "Go to Today" added to be able to set back to the today date
    /// </summary>
    internal class WPFCalendarEx : WPFCalendar
    {
        /// <summary>
        /// The button for going back to Today
        /// </summary>
        private Button goToTodayButton;

        /// <summary>
        /// The default is read once when the property is registered, so a control that stays open
        /// past midnight keeps the old day unless the property is set again.
        /// </summary>
        public static readonly DependencyProperty DateTodayForButtonProperty
            = DependencyProperty.Register("DateTodayForButton", typeof(DateTime), typeof(WPFCalendarEx),
          new PropertyMetadata(DateTime.Today, new PropertyChangedCallback(DateTodayForButtonChanged)));

        /// <summary>
        /// DateTodayForButton
        /// Allows to have the date of today on Go To The Day button
        /// </summary>
        public DateTime DateTodayForButton
        {
            get
            {
                return (DateTime)GetValue(DateTodayForButtonProperty);
            }
            set
            {
                SetValue(DateTodayForButtonProperty, value);
            }
        }

        /// <summary>
        /// Call when de DateTodayForButton is Setted
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        public static void DateTodayForButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback is static and shared, so it is forwarded only to WPFCalendarEx
            // instances.
            if (d is WPFCalendarEx)
            {
                (d as WPFCalendarEx).DateTodayForButtonChanged((DateTime)e.NewValue);
            }
        }

        /// <summary>
        /// Change the Content of the Button
        /// </summary>
        /// <param name="_NewDateToday"></param>
        private void DateTodayForButtonChanged(DateTime _NewDateToday)
        {
            // Before the template is applied the button does not exist yet; OnApplyTemplate sets
            // the label from the current value once it is found.
            if (goToTodayButton != null)
            {
                goToTodayButton.Content = InfraStaticPublic.Instance.RessourceStringManagement.GetString("CALENDAR_GO_TO_TODAY_LABEL", string.Format("{0:d-MMM-yyyy}", _NewDateToday));
            }
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        public WPFCalendarEx()
        {
            // The style is looked up in the constructor, so it must already be reachable from the
            // resources in scope at that point; if it is not found the calendar keeps its normal
            // template and has no button.
            object resource = TryFindResource("calendarWithGotToTodayStyle");
            if (resource != null)
            {
                AlternativeCalendarStyle = (Style)resource;
            }
        }

        /// <summary>
        /// To be sure we can have the information on this OnApplyTemplate call
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            //To be sure we can have the information on this OnApplyTemplate call
            if (AlternativeCalendarStyle != null)
            {
                if (goToTodayButton != null)
                {
                    // OnApplyTemplate can run more than once, so the old handler is removed first
                    // to avoid a second Click subscription and a duplicate date set.
                    goToTodayButton.Click -= GoToTodayButton_Click;
                }
                // Switching the style replaces the template, so the button can only be looked up
                // after ApplyTemplate has built the new visual tree.
                Style = AlternativeCalendarStyle;
                ApplyTemplate();
                // FindName returns null when the template has no part with this name; the button
                // is then left unwired without error.
                goToTodayButton = this.Template.FindName("PART_GoToTodayButton", this) as Button;
                if (goToTodayButton != null)
                {
                    goToTodayButton.Click -= GoToTodayButton_Click;
                    goToTodayButton.Click += GoToTodayButton_Click;
                    // The date is formatted like "5-Mar-2024" and passed to the resource lookup
                    // together with the label key.
                    goToTodayButton.Content =  InfraStaticPublic.Instance.RessourceStringManagement.GetString("CALENDAR_GO_TO_TODAY_LABEL", string.Format("{0:d-MMM-yyyy}", DateTodayForButton));
                }
            }
        }

        /// <summary>
        /// Used to set the Style of the Control
        /// </summary>
        public Style AlternativeCalendarStyle
        {
            get
            {
                return (Style)GetValue(AlternativeCalendarStyleProperty);
            }
            set
            {
                SetValue(AlternativeCalendarStyleProperty, value);
            }
        }

        /// <summary>
        /// Used to Identfy the AlternativeCalendarStyle
        /// </summary>
        public static readonly DependencyProperty AlternativeCalendarStyleProperty =
            DependencyProperty.Register("AlternativeCalendarStyle", typeof(Style), typeof(WPFCalendarEx),
            new FrameworkPropertyMetadata(null,OnAlternativeCalendarStyleChanged));

        /// <summary>
        /// When AlternativeCalendarStyle changed
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnAlternativeCalendarStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WPFCalendarEx myWPFCalendarEx = (WPFCalendarEx)d;
            // The style itself is switched in OnApplyTemplate; ApplyTemplate does nothing once the
            // template is applied, so OnApplyTemplate is then run directly.
            if (!myWPFCalendarEx.ApplyTemplate() && myWPFCalendarEx.Template != null)
            {
                myWPFCalendarEx.OnApplyTemplate();
            }
        }

        /// <summary>
        /// When Click on GoToTodayButton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoToTodayButton_Click(object sender, RoutedEventArgs e)
        {
            // Sets the selection to the stored date, not to the clock, so it follows whatever
            // DateTodayForButton holds.
            this.SelectedDate = DateTodayForButton;
        }

    }
}
