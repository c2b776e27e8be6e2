/*
 * DatePicker whose drop-down calendar can take another style that has a go-to-today button. When
 * the template is applied, the popup's Calendar gets AlternativeCalendarStyle, and the button
 * named PART_GoToTodayButton is wired to a click handler and labelled with a localized string
 * built from DateTodayForButton. Clicking the button selects that date and closes the popup. Later
 * changes to either property refresh the label or reapply the style.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    public class DatePickerEx : DatePicker
    {
        private DatePickerTextBox textBox;
        private Popup popup;
        private Button goToTodayButton;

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
        /// The default DateTime.Today is read once, when this static field is initialized. An
        /// instance that never sets the property therefore shows the date on which the type was
        /// loaded.
        /// </summary>
        public static readonly DependencyProperty DateTodayForButtonProperty = DependencyProperty.Register("DateTodayForButton", typeof(DateTime), typeof(DatePickerEx), new PropertyMetadata(DateTime.Today, DateTodayForButtonChanged));

        public static void DateTodayForButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is DatePickerEx)
            {
                ((DatePickerEx)d).DateTodayForButtonChanged((DateTime)e.NewValue);
            }
        }

        /// <summary>
        /// Until the template has supplied the button this does nothing; OnApplyTemplate sets the
        /// label from the current value once it finds the button.
        /// </summary>
        private void DateTodayForButtonChanged(DateTime _NewDateToday)
        {
            if (goToTodayButton != null)
            {
                goToTodayButton.Content = InfraStaticPublic.Instance.RessourceStringManagement.GetString("CALENDAR_GO_TO_TODAY_LABEL", string.Format("{0:d-MMM-yyyy}", _NewDateToday));
            }
        }

        public DatePickerEx()
        {
            // When the resource is found, setting the style here lets the first template
            // application already use the today-button calendar.
            object res = this.TryFindResource("calendarWithGotToTodayStyle");

            if (res != null)
                AlternativeCalendarStyle = (Style)res;
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            textBox = GetTemplateChild("PART_TextBox") as DatePickerTextBox;
            popup = GetTemplateChild("PART_Popup") as Popup;
            if (popup != null && AlternativeCalendarStyle != null)
            {
                Calendar alternativeCalendar = popup.Child as Calendar;
                if (goToTodayButton != null)
                {
                    goToTodayButton.Click -= GoToTodayButton_Click;
                }
                alternativeCalendar.Style = AlternativeCalendarStyle;
                alternativeCalendar.ApplyTemplate();
                goToTodayButton = alternativeCalendar.Template.FindName("PART_GoToTodayButton", alternativeCalendar) as Button;
                if (goToTodayButton != null)
                {
                    goToTodayButton.Click += GoToTodayButton_Click;
                    // The format gives the day without padding, the abbreviated month and a
                    // four-digit year, with month names from the current culture.
                    goToTodayButton.Content = InfraStaticPublic.Instance.RessourceStringManagement.GetString("CALENDAR_GO_TO_TODAY_LABEL", string.Format("{0:d-MMM-yyyy}", DateTodayForButton));
                }
            }
        }

        public Style AlternativeCalendarStyle
        {
            get { return (Style)GetValue(AlternativeCalendarStyleProperty); }
            set { SetValue(AlternativeCalendarStyleProperty, value); }
        }

        public static readonly DependencyProperty AlternativeCalendarStyleProperty =
            DependencyProperty.Register("AlternativeCalendarStyle", typeof(Style), typeof(DatePickerEx),
            new FrameworkPropertyMetadata(null, OnAlternativeCalendarStyleChanged));

        private static void OnAlternativeCalendarStyleChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            DatePickerEx elem     = (DatePickerEx)d;
            // ApplyTemplate returns false when the template is already in place and then skips
            // OnApplyTemplate, so it is called here to restyle the calendar once the popup part is
            // known.
            if (!elem.ApplyTemplate() && elem.popup != null)
            {
                elem.OnApplyTemplate();
            }
        }

        private void GoToTodayButton_Click(object sender, RoutedEventArgs e)
        {
            SelectedDate = DateTodayForButton;
            popup        = GetTemplateChild("PART_Popup") as Popup;
            if (popup != null)
            {
                popup.IsOpen = false;
            }
        }
    }
}
