/*
 * A list box that scrolls the newly selected item into view whenever the selection changes,
 * whether the change comes from a click, from code or from a binding; errors from scrolling go to
 * the log.
 */
using System;
using System.Windows.Controls;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Follow ListBox
    /// </summary>
    public class FollowListBox : ListBox
    {
        private static String m_LogType = "FollowListBox";
        
        /// <summary>
        /// OnSelctionChange Event
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);

            try
            {
                if (e.AddedItems != null && e.AddedItems.Count > 0)
                {
                    // When several items are selected at once, only the first added is brought
                    // into view; a change that only removes items leaves the scroll position
                    // alone.
                    ScrollIntoView(e.AddedItems[0]);
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }
    }
}
