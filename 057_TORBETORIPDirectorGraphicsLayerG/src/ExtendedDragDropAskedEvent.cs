using System;
using System.Collections;
using System.Windows;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using System.Windows.Controls;
using System.Reflection;
using System.Windows.Data;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
	/// <summary>
	/// Describes what lies under the pointer when a drag or drop is requested: the item, its
	/// container, its collection and the panel orientation.
	/// </summary>
	public class ExtendedDragDropAskedEvent
	{
		public ExtendedDragDropAskedEvent(object sender, MouseEventArgs e)
		{
			try
			{
				Sender = sender;
				MouseEventArgs = e;

				VisualTarget = sender as UIElement;
				// if dragging not from visual element directly (e.g. DataGrid.Name instead of first column contents)
				var target = sender as ItemsControl;
				if (target == null)
				{
					var originalSource = e.OriginalSource as DependencyObject;
					if (originalSource != null)
						target = originalSource.GetVisualAncestor<ItemsControl>();
				}
				if (target != null)
				{
					var point = (Point)VisualTarget.GetValue(DragDrop.DragDropRelativeStartPointProperty);
					// try to find dragging over on item container (e.g. ListBoxItem)
					var targetItemContainer = target.GetItemContainerAt(point);
					VisualTargetOrientation = target.GetItemsPanelOrientation();
					if (targetItemContainer == null)
						targetItemContainer = target.GetItemContainerAt(point, VisualTargetOrientation);
					if (targetItemContainer != null)
					{
						var owner = ItemsControl.ItemsControlFromItemContainer(targetItemContainer);
						// ItemsSource comes first so callers get the bound collection rather than
						// the view.
						TargetCollection = owner.ItemsSource ?? owner.Items;
						TargetItem = owner.ItemContainerGenerator.ItemFromContainer(targetItemContainer);
						VisualTargetItem = targetItemContainer;
					}
					else
					{
						// special case for empty DataGrid
						var dataGrid = target as DataGrid;
						TargetCollection = target.ItemsSource ?? target.Items;
						if (dataGrid != null)
						{
							// dragging over header
							var ch = dataGrid.ColumnHeaderHeight;
							// A NaN header height means auto, so the Height setter of the header
							// style is used instead: a literal double, or a Binding whose path
							// names a property on the enclosing UserControl. If the height stays
							// NaN, the later Y test is false and no item is chosen. With a height
							// of 25, a pointer Y up to 27 counts as the first row.
							if (Double.IsNaN(ch) && dataGrid.ColumnHeaderStyle != null)
							{
								foreach (Setter setter in dataGrid.ColumnHeaderStyle.Setters)
								{
									if (setter.Property.Name == "Height")
									{
										if (setter.Value is double)
										{
											ch = (double)setter.Value;
											break;
										}
										var binding = setter.Value as Binding;
										if (binding != null)
										{
											var userControl = dataGrid.GetVisualAncestor<UserControl>();
											if (userControl != null)
											{
												var type = userControl.GetType();
												var propInfo = type.GetProperty(binding.Path.Path);
												if (propInfo != null)
												{
													var val = propInfo.GetValue(userControl, null);
													if (val != null)
													{
														if (val is double)
														{
															ch = (double)val;
															break;
														}
													}
												}
											}
										}
									}
								}
							}
							// dragging over header, but without target
							if (e.GetPosition(target).Y <= ch + 2)
								if (target.Items.Count > 0)
									TargetItem = target.Items[0];
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are logged and not thrown, so any property may be left unset or only
				// partly set.
				InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
			}
		}

		/// <summary>
		/// Event arguments
		/// </summary>
		public MouseEventArgs MouseEventArgs { get; private set; }
		/// <summary>
		/// Sender of the event
		/// </summary>
		public Object Sender { get; private set; }
		/// <summary>
		/// Mouse target (if any)
		/// </summary>
		public object TargetItem { get; private set; }
		/// <summary>
		/// Visual mouse target (if any)
		/// </summary>
		internal UIElement VisualTarget { get; private set; }
		/// <summary>
		/// Visual mouse target item container (if any)
		/// </summary>
		internal UIElement VisualTargetItem { get; private set; }
		/// <summary>
		/// Orientation of the target's items panel.
		/// </summary>
		internal Orientation VisualTargetOrientation { get; private set; }
		/// <summary>
		/// Items collection of the drag and drop target (if any)
		/// </summary>
		internal IEnumerable TargetCollection { get; private set; }

		private static string s_LogType = "DragDrop";
	}
}
