using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Applies CalendarStyleBase at run time and releases the mouse capture that an inner
    /// CalendarItem keeps after a click.
    /// </summary>
    public class WPFCalendar : Calendar
    {
        public WPFCalendar()
        {
            try
            {
                // Skipped at design time. A missing resource leaves the default style, and errors
                // are logged rather than thrown, so construction does not fail.
                if (!IPDebug.IsDesignMode())
                {
                    object obj = TryFindResource("CalendarStyleBase");
                    if (obj != null)
                    {
                        Style = (Style)obj;
                    }
                }
            }
            catch (Exception ex)
            {
                Instance.Log.AddException("GfxWPFControls", ex);
            }
        }

        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            // The base handler runs first, so the click is processed before the capture is
            // released.
            base.OnPreviewMouseUp(e);
            CalendarItem calItem = Mouse.Captured as CalendarItem;

            if (calItem != null)
            {
                //This is a patch for WPF BUG related to DatePicker that is Not working two times in a row when you open it
                //With this patch, we remove the mouse capture from the Calendar's internal areas and let it be handled by the parents
                Mouse.Capture(null);
            }
        }
    }
}
