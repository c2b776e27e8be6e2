/*
 * Attached properties for DataGrid column headers. The ContextMenu property opens its menu on a
 * right-button press. HeaderBinding, IsOnScreen, IsWrapTextColumn and CanHide are only stored
 * here, with no change callbacks. Assigning a menu to a DataGridColumnHeader subscribes
 * PreviewMouseRightButtonDown and hands columnHeader_Unloaded to
 * UICloseManager.CallOnParentWindowClose; both that callback and clearing the menu remove the
 * subscription. Exceptions in every handler are logged, not rethrown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
	public class ColumnHeader : DependencyObject
	{
		public static DependencyProperty ContextMenuProperty = DependencyProperty.RegisterAttached("ContextMenu", typeof(ContextMenu), typeof(ColumnHeader),
			new FrameworkPropertyMetadata(null, ContextMenuChanged) { BindsTwoWayByDefault = false });
		public static System.Windows.DependencyProperty HeaderBindingProperty =
			System.Windows.DependencyProperty.RegisterAttached("HeaderBinding", typeof(object), typeof(ColumnHeader),
										new FrameworkPropertyMetadata(null) { BindsTwoWayByDefault = false });

		public static System.Windows.DependencyProperty IsOnScreenProperty =
			System.Windows.DependencyProperty.RegisterAttached("IsOnScreen", typeof(bool), typeof(ColumnHeader),
										new FrameworkPropertyMetadata(false) { BindsTwoWayByDefault = false });

		public static System.Windows.DependencyProperty IsWrapTextColumnProperty =
			System.Windows.DependencyProperty.RegisterAttached("IsWrapTextColumn", typeof(bool), typeof(ColumnHeader),
										new FrameworkPropertyMetadata(false) { BindsTwoWayByDefault = false });

		/// <summary>
		/// Defaults to true, unlike the other flags here, so a column counts as hideable unless it
		/// is set to false.
		/// </summary>
		public static System.Windows.DependencyProperty CanHideProperty =
			System.Windows.DependencyProperty.RegisterAttached("CanHide", typeof(bool), typeof(ColumnHeader),
										new FrameworkPropertyMetadata(true) { BindsTwoWayByDefault = false });

		/// <summary>
		/// Tag passed to the log for every exception caught in this class.
		/// </summary>
		private static string m_LogType = "RowHeader";
		public static ContextMenu GetContextMenu(DependencyObject obj)
		{
			return (ContextMenu)obj.GetValue(ContextMenuProperty);
		}
		public static void SetContextMenu(DependencyObject obj, ContextMenu value)
		{
			obj.SetValue(ContextMenuProperty, value);
		}
		public static object GetHeaderBinding(System.Windows.DependencyObject obj)
		{
			return obj.GetValue(HeaderBindingProperty);
		}

		public static void SetHeaderBinding(System.Windows.DependencyObject obj, object value)
		{
			obj.SetValue(HeaderBindingProperty, value);
		}
		/// <summary>
		/// Typed as object, though the property is registered as bool, so the result is a boxed
		/// bool.
		/// </summary>
		public static object GetIsOnScreen(System.Windows.DependencyObject obj)
		{
			return obj.GetValue(IsOnScreenProperty);
		}

		/// <summary>
		/// value must be a bool, since SetValue rejects a value of another type for a bool
		/// property.
		/// </summary>
		public static void SetIsOnScreen(System.Windows.DependencyObject obj, object value)
		{
			obj.SetValue(IsOnScreenProperty, value);
		}
		public static object GetIsWrapTextColumn(System.Windows.DependencyObject obj)
		{
			return obj.GetValue(IsWrapTextColumnProperty);
		}

		public static void SetIsWrapTextColumn(System.Windows.DependencyObject obj, object value)
		{
			obj.SetValue(IsWrapTextColumnProperty, value);
		}
		public static bool GetCanHide(DependencyObject obj)
		{
			return (bool)obj.GetValue(CanHideProperty);
		}
		public static void SetCanHide(DependencyObject obj, bool value)
		{
			obj.SetValue(CanHideProperty, value);
		}
		/// <summary>
		/// The handler is added when a menu is first assigned; replacing one menu with another
		/// keeps the existing subscription.
		/// </summary>
		static void ContextMenuChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
		{
			try
			{
				// Only DataGridColumnHeader targets are wired; on other elements the menu is
				// stored but never opened by this class.
				DataGridColumnHeader _ColHeader = s as DataGridColumnHeader;
				if (_ColHeader != null)
				{
					if (args.NewValue != null)
					{
						// The handler reads the current menu at click time, so after a replacement
						// it opens the new menu without resubscribing.
						if (args.OldValue == null)
						{
							_ColHeader.PreviewMouseRightButtonDown += columnHeader_PreviewMouseRightButtonDown;
							UICloseManager.CallOnParentWindowClose(_ColHeader, columnHeader_Unloaded);
						}
					}
					else if (args.OldValue != null)
					{
						// Setting the menu back to null is the only path here that unsubscribes; a
						// later non-null value subscribes again.
						_ColHeader.PreviewMouseRightButtonDown -= columnHeader_PreviewMouseRightButtonDown;
					}
				}
			}
			catch (System.Exception _ex1)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex1);
			}
		}

		static void columnHeader_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
		{
			try
			{
				DataGridColumnHeader _ColHeader = sender as DataGridColumnHeader;
				if (_ColHeader != null)
				{
					ContextMenu _ColMenu = GetContextMenu(_ColHeader);
					if (_ColMenu != null)
					{
						// Opens on the tunnelling press without marking the event handled, so
						// later handlers still receive the press.
						_ColMenu.IsOpen = true;
					}
				}
			}
			catch (System.Exception _ex1)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex1);
			}
		}
		/// <summary>
		/// Reached through UICloseManager for headers registered in ContextMenuChanged; it removes
		/// the right-button handler.
		/// </summary>
		static void columnHeader_Unloaded(FrameworkElement sender)
		{
			try
			{
				DataGridColumnHeader _ColHeader = sender as DataGridColumnHeader;
				if (_ColHeader != null)
				{
					_ColHeader.PreviewMouseRightButtonDown -= columnHeader_PreviewMouseRightButtonDown;
				}
			}
			catch (System.Exception _ex1)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex1);
			}
		}
	}
}
