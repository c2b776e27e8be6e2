/*
 * Lets a menu item that has child items also run its own Command when clicked, then closes the
 * context menu that holds it. Setting CanLaunchCommand to true subscribes Loaded and
 * ContextMenuClosing. Whichever of these fires first removes both, arms PreviewMouseUp, and hands
 * mi_Unloaded to UICloseManager.CallOnParentWindowClose; that callback removes PreviewMouseUp. The
 * mouse-up handler climbs from the clicked element to the nearest MenuItem and acts only when that
 * item has children.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
	public class ClickableParentMenuItem : DependencyObject
	{
		public static readonly DependencyProperty CanLaunchCommandProperty =
			DependencyProperty.RegisterAttached("CanLaunchCommand", typeof(bool), typeof(ClickableParentMenuItem),
										new FrameworkPropertyMetadata(false, CanLaunchCommandChanged)
										{
											BindsTwoWayByDefault = false
										});
		public static bool GetCanLaunchCommand(DependencyObject obj)
		{
			return (bool)obj.GetValue(CanLaunchCommandProperty);
		}

		public static void SetCanLaunchCommand(DependencyObject obj, bool value)
		{
			obj.SetValue(CanLaunchCommandProperty, value);
		}

		/// <summary>
		/// Turning the value off drops Loaded, ContextMenuClosing and PreviewMouseUp.
		/// </summary>
		static void CanLaunchCommandChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
		{
			// Only MenuItem targets are wired; on any other element the value is stored but has no
			// effect.
			MenuItem _Mi = s as MenuItem;
			if(_Mi != null)
			{
				bool _oldValue = (bool)args.OldValue;
				bool _newValue = (bool)args.NewValue;
				if(_oldValue)
				{
					// Removing all three handlers, including the PreviewMouseUp added later, means
					// a later true starts with no subscriptions.
					_Mi.Loaded -= mi_Loaded;
					_Mi.ContextMenuClosing -= mi_ContextMenuClosing;
					_Mi.PreviewMouseUp -= mi_PreviewMouseUp;
				}
				if (_newValue)
				{
					_Mi.Loaded += mi_Loaded;
					_Mi.ContextMenuClosing += mi_ContextMenuClosing;
				}
			}
		}

		static void mi_ContextMenuClosing(object sender, ContextMenuEventArgs e)
		{
			MenuItem _Mi = sender as MenuItem;
			if (_Mi != null)
			{
				// Dropping both one-shot triggers stops mi_Loaded from also running and arming
				// PreviewMouseUp a second time.
				_Mi.ContextMenuClosing -= mi_ContextMenuClosing;
				_Mi.Loaded -= mi_Loaded;
				_Mi.PreviewMouseUp += mi_PreviewMouseUp;
				UICloseManager.CallOnParentWindowClose(_Mi, mi_Unloaded);
			}
		}

		static void mi_Loaded(object sender, RoutedEventArgs e)
		{
			MenuItem _Mi = sender as MenuItem;
			if(_Mi != null)
			{
				_Mi.Loaded -= mi_Loaded;
				_Mi.ContextMenuClosing -= mi_ContextMenuClosing;
				// Removing before adding keeps a single PreviewMouseUp subscription even if one
				// already exists.
				_Mi.PreviewMouseUp -= mi_PreviewMouseUp;
				_Mi.PreviewMouseUp += mi_PreviewMouseUp;
				UICloseManager.CallOnParentWindowClose(_Mi, mi_Unloaded);
			}
		}

		static void mi_PreviewMouseUp(object sender, MouseButtonEventArgs e)
		{
			try
			{
				// Searches from OriginalSource rather than sender, so a click on a nested child
				// item resolves to that child, which is skipped below if it has no items of its
				// own.
				MenuItem _Mi = VisualUpwardSearch<MenuItem>(e.OriginalSource as DependencyObject);
				if (_Mi != null && _Mi.Items.Count > 0)
				{
					if (_Mi.Command != null && _Mi.Command.CanExecute(_Mi.CommandParameter))
					{
						_Mi.Command.Execute(_Mi.CommandParameter);
						ContextMenu _Cmi = GetContextMenuFromMI(_Mi);
						if (_Cmi != null)
						{
							_Cmi.IsOpen = false;
						}
					}
					// Marked handled for every parent item, even when no command ran.
					e.Handled = true;
				}
			}
			catch (System.Exception _ex)
			{
				InfraStaticPublic.Instance.Log.AddException("MenuItem", _ex);
			}
		}

		/// <summary>
		/// Moves from an item container to its owning ItemsControl, otherwise to the visual parent.
		/// The type test is exact, so subclasses of T are passed over. Returns null at the root.
		/// </summary>
		static T VisualUpwardSearch<T>(DependencyObject source) where T : class
		{
			while (source != null && source.GetType() != typeof(T))
			{
				ItemsControl itemsControl = ItemsControl.ItemsControlFromItemContainer(source);
				if (itemsControl == null)
				{
					source = System.Windows.Media.VisualTreeHelper.GetParent(source);
				}
				else
				{
					source = itemsControl;
				}
			}
			return source as T;
		}
		/// <summary>
		/// Makes the same climb as VisualUpwardSearch, but tests after each step, so the start
		/// element is never returned. The is test also matches ContextMenu subclasses.
		/// </summary>
		static ContextMenu GetContextMenuFromMI(DependencyObject _Mi)
		{
			ContextMenu _Res = null;
            while (_Mi != null)
            {
                ItemsControl itemsControl = ItemsControl.ItemsControlFromItemContainer(_Mi);
                if (itemsControl == null)
                {
                    _Mi = System.Windows.Media.VisualTreeHelper.GetParent(_Mi);
                }
                else
                {
                    _Mi = itemsControl;
                }

                if (_Mi is ContextMenu)
                {
					_Res = _Mi as ContextMenu;
                    break;
                }
            }
			return _Res;
		}

		static void mi_Unloaded(FrameworkElement sender)
		{
			try
			{
				MenuItem _Mi = sender as MenuItem;
				if(_Mi != null)
				{
					_Mi.PreviewMouseUp -= mi_PreviewMouseUp;
				}
			}
			catch (System.Exception _ex1)
			{
				InfraStaticPublic.Instance.Log.AddException("MenuItem", _ex1);
			}
		}
	}
}
