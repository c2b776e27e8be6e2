/*
 * Attached behaviours for any Selector. AlwaysHasASelectedItem falls back to the first item
 * whenever the selection becomes empty. AutoScrollToSelectedItem scrolls a ListBox to its selected
 * item. Each flag's change callback acts once at once, then subscribes a shared static
 * SelectionChanged handler, and removes it when the flag turns false. Each step catches and logs
 * exceptions instead of passing them to the caller.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
	public class SelectorExtension : Selector
	{
		//AlwaysHasASelectedItemAttachedProperty
		private static string m_LogType = "SelectorExtension";

		public static DependencyProperty AlwaysHasASelectedItemProperty =  DependencyProperty.RegisterAttached("AlwaysHasASelectedItem", typeof(bool), 
			typeof(SelectorExtension), new FrameworkPropertyMetadata(false, AlwaysHasASelectedItemChanged) { BindsTwoWayByDefault = false });
		public static void AlwaysHasASelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			try
			{
				Selector _selector = d as Selector;
				if (_selector != null)
				{
					// WPF calls this only when the value actually changes, so setting true twice
					// does not add a second subscription.
					if ((bool)e.NewValue)
					{
						EnsureASelectedItem(_selector);
						_selector.SelectionChanged += AlwaysHasASelectedItemChanged_SelectionChanged;
						// Set after subscribing, so it replaces any existing selection with the
						// first item, and the handler sees the resulting SelectionChanged.
						_selector.SelectedIndex = 0;
					}
					else
					{
						_selector.SelectionChanged -= AlwaysHasASelectedItemChanged_SelectionChanged;
					}
				}
			}
			catch (System.Exception _ex1)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex1);
			}
		}
		private static void AlwaysHasASelectedItemChanged_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				// Setting SelectedItem inside this handler raises SelectionChanged again; that
				// second pass finds a selection and stops.
				EnsureASelectedItem(sender as Selector);
			}
			catch (System.Exception _ex1)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex1);
			}
		}
		private static void EnsureASelectedItem(Selector _this)
		{
			try
			{
				// An empty list is left with no selection and raises no error; for items A, B, C
				// with the selection cleared, A is selected.
				if (_this != null && _this.SelectedItem == null && _this.Items.Count > 0)
				{
					_this.SelectedItem = _this.Items[0];
				}
			}
			catch (System.Exception _ex1)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex1);
			}
		}
		public static bool GetAlwaysHasASelectedItem(DependencyObject obj)
		{
			return (bool)obj.GetValue(AlwaysHasASelectedItemProperty);
		}

		public static void SetAlwaysHasASelectedItem(DependencyObject obj, bool value)
		{
			obj.SetValue(AlwaysHasASelectedItemProperty, value);
		}

		//AutoScrollToSelectedItemAttachedProperty
		public static DependencyProperty AutoScrollToSelectedItemProperty = DependencyProperty.RegisterAttached("AutoScrollToSelectedItem", typeof(bool),
			typeof(SelectorExtension), new FrameworkPropertyMetadata(false, AutoScrollToSelectedItemChanged) { BindsTwoWayByDefault = false });
		public static void AutoScrollToSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			try
			{
				Selector _selector = d as Selector;
				if (_selector != null)
				{
					if ((bool)e.NewValue)
					{
						// Scrolls to any selection already present before waiting for changes.
						EnsureSelectedItemVisible(_selector);
						_selector.SelectionChanged += AutoScrollToSelectedItem_SelectionChanged;
					}
					else
					{
						_selector.SelectionChanged -= AutoScrollToSelectedItem_SelectionChanged;
					}
				}
			}
			catch (System.Exception _ex1)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex1);
			}
		}
		private static void AutoScrollToSelectedItem_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				EnsureSelectedItemVisible(sender as Selector);
			}
			catch (System.Exception _ex1)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex1);
			}
		}
		private static void EnsureSelectedItemVisible(Selector _this)
		{
			try
			{
				// A SelectedIndex of -1 means no selection, so nothing is scrolled.
				if (_this != null && _this.Items != null && _this.SelectedIndex >= 0 )
				{
					ListBox _lb = _this as ListBox;
					// Only a ListBox or a subclass scrolls, and only with at most one selected
					// item, so a multi-selection does not jump. With SelectedIndex 3 and one item
					// selected, it scrolls to Items[3].
					if( _lb != null && _lb.SelectedItems.Count < 2 )
					{
						_lb.ScrollIntoView(_this.Items[_this.SelectedIndex]);
					}
				}
			}
			catch (System.Exception _ex1)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex1);
			}
		}
		public static bool GetAutoScrollToSelectedItem(DependencyObject obj)
		{
			return (bool)obj.GetValue(AutoScrollToSelectedItemProperty);
		}

		public static void SetAutoScrollToSelectedItem(DependencyObject obj, bool value)
		{
			obj.SetValue(AutoScrollToSelectedItemProperty, value);
		}
	}
}
