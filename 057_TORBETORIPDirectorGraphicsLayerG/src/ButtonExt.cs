/*
 * Attached properties that extend WPF elements in two ways. The first opens an element's
 * ContextMenu on any mouse press. The second overlays a small text label, the ButtonInfo, on a
 * button's template part named "grid". The context-menu behavior adds a PreviewMouseDown handler
 * when it is switched on and removes it when it is switched off or when the parent-window callback
 * runs. The ButtonInfo flow creates the label once the button is loaded and places it by two
 * alignment properties. On later changes it finds the label by the name PART_ButtonInfo to update
 * its text or remove it. Every handler logs exceptions instead of letting them propagate.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Static owner of the attached properties. Per-button state lives in the property values and
    /// event subscriptions on each element, not in this class.
    /// </summary>
    public class ButtonExt
    {
        /// <summary>
        /// Category string passed to the log with every caught exception in this class.
        /// </summary>
        private static string m_LogType = "ToggleButtonExt";
        // Enable or Disable styled behavior
        public static readonly DependencyProperty OpenContextMenuOnLeftClickProperty = DependencyProperty.RegisterAttached("OpenContextMenuOnLeftClick", typeof(bool), typeof(ButtonExt), new FrameworkPropertyMetadata(false, OpenContextMenuOnLeftClickChanged));
        public static bool GetOpenContextMenuOnLeftClick(DependencyObject obj)
        {
            return (bool)obj.GetValue(OpenContextMenuOnLeftClickProperty);
        }

        public static void SetOpenContextMenuOnLeftClick(DependencyObject obj, bool value)
        {
            obj.SetValue(OpenContextMenuOnLeftClickProperty, value);
        }
        /// <summary>
        /// Change callback for OpenContextMenuOnLeftClick. It works on any FrameworkElement, not
        /// only buttons. Elements of other types are ignored.
        /// </summary>
        private static void OpenContextMenuOnLeftClickChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                FrameworkElement button = s as FrameworkElement;

                if (button != null)
                {
                    // Convert.ToBoolean turns the boxed bool into a bool. It would also accept
                    // other convertible values.
                    if (Convert.ToBoolean(args.NewValue))
                    {
                        // WPF calls this callback only when the value really changes, so setting
                        // true twice does not subscribe the handler twice.
                        button.PreviewMouseDown += new MouseButtonEventHandler(button_PreviewMouseDown);
                        // Hands button_Unloaded to UICloseManager.CallOnParentWindowClose. When
                        // that callback is invoked, the handler is detached again.
                        UICloseManager.CallOnParentWindowClose(button, button_Unloaded);
                    }
                    else
                    {
                        // A new delegate instance removes the earlier subscription because
                        // delegates compare equal by target and method.
                        button.PreviewMouseDown -= new MouseButtonEventHandler(button_PreviewMouseDown);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Tunneling handler, so it runs before the element's own mouse-down handling. It reacts to
        /// any mouse button, not only the left one.
        /// </summary>
        private static void button_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                FrameworkElement button = sender as FrameworkElement;
                if (button != null )
                {
                    if (button.ContextMenu != null)
                    {
                        // Setting PlacementTarget positions the menu relative to this element
                        // before it is shown.
                        button.ContextMenu.PlacementTarget = button;
                        button.ContextMenu.IsOpen = true;
                        // Marking the event handled keeps the press from going on to later
                        // handlers that skip handled events. If no ContextMenu is set, the press
                        // passes through untouched.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Callback given to UICloseManager. It only detaches the mouse handler when the element is
        /// a ButtonBase.
        /// </summary>
        private static void button_Unloaded(FrameworkElement sender)
        {
            try
            {
                ButtonBase button = sender as ButtonBase;
                if (button != null)
                {
                    button.PreviewMouseDown -= new MouseButtonEventHandler(button_PreviewMouseDown);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Alignment of the ButtonInfo label, with a default of Left. It is read only when the
        /// label is created, so changing it later does not move an existing label.
        /// </summary>
        public static readonly DependencyProperty ButtonInfoHorizontalAlignmentProperty = DependencyProperty.RegisterAttached("HorizontalAlignment", typeof(HorizontalAlignment), typeof(ButtonExt), new FrameworkPropertyMetadata(HorizontalAlignment.Left));
        public static HorizontalAlignment GetButtonInfoHorizontalAlignment(DependencyObject obj)
        {
            return (HorizontalAlignment)obj.GetValue(ButtonInfoHorizontalAlignmentProperty);
        }

        public static void SetButtonInfoHorizontalAlignment(DependencyObject obj, HorizontalAlignment value)
        {
            obj.SetValue(ButtonInfoHorizontalAlignmentProperty, value);
        }

        /// <summary>
        /// Vertical counterpart of the property above, with a default of Top. It is also read only
        /// when the label is created.
        /// </summary>
        public static readonly DependencyProperty ButtonInfoVerticalAlignmentProperty = DependencyProperty.RegisterAttached("VerticalAlignment", typeof(VerticalAlignment), typeof(ButtonExt), new FrameworkPropertyMetadata(VerticalAlignment.Top));
        public static VerticalAlignment GetButtonInfoVerticalAlignment(DependencyObject obj)
        {
            return (VerticalAlignment)obj.GetValue(ButtonInfoVerticalAlignmentProperty);
        }

        public static void SetButtonInfoVerticalAlignment(DependencyObject obj, VerticalAlignment value)
        {
            obj.SetValue(ButtonInfoVerticalAlignmentProperty, value);
        }

        /// <summary>
        /// Text shown in the overlay label. The default "" means no label.
        /// </summary>
        public static readonly DependencyProperty ButtonInfoProperty = DependencyProperty.RegisterAttached("ButtonInfo", typeof(string), typeof(ButtonExt), new FrameworkPropertyMetadata("", ButtonInfoChanged));
        public static string GetButtonInfo(DependencyObject obj)
        {
            return (string)obj.GetValue(ButtonInfoProperty);
        }

        public static void SetButtonInfo(DependencyObject obj, string value)
        {
            obj.SetValue(ButtonInfoProperty, value);
        }

        /// <summary>
        /// Decides from the old value whether the label still has to be created or already exists.
        /// The text "" acts as the "no label" marker in both directions.
        /// </summary>
        private static void ButtonInfoChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                ButtonBase button = s as ButtonBase;
                string oldText = args.OldValue as string;
                string newText = args.NewValue as string;

                if (button != null)
                {
                    // An old value of "" means no label exists yet. If the button is not loaded,
                    // its template may not be applied, so creation is deferred to the Loaded
                    // event.
                    if (oldText == "")
                    {
                        if (!button.IsLoaded)
                        {
                            // Removing before adding keeps repeated changes made before Loaded
                            // from stacking several Loaded handlers. AddButtonInfo reads the
                            // current value, so the latest text wins.
                            button.Loaded -= new RoutedEventHandler(button_Loaded);
                            button.Loaded += new RoutedEventHandler(button_Loaded);
                        }
                        else
                        {
                            AddButtonInfo(button);
                        }
                    }
                    else
                    {
                        // The label was created earlier, so it is looked up among the children of
                        // the template's "grid" panel. If the panel or label is not found, the
                        // change is dropped.
                        Grid gridButtonInfo = GetTemplateChild(button, "grid") as Grid;
                        Label labelButtonInfo = null;
                        if (gridButtonInfo != null)
                        {
                            for (int i = 0; i < gridButtonInfo.Children.Count; i++)
                            {
                                labelButtonInfo = gridButtonInfo.Children[i] as Label;
                                if (labelButtonInfo != null
                                    && labelButtonInfo.Name == "PART_ButtonInfo")
                                {
                                    break;
                                }
                                // Reset on every non-matching child, so after the loop the
                                // variable is non-null only when PART_ButtonInfo was found.
                                labelButtonInfo = null;
                            }
                            if (labelButtonInfo != null)
                            {
                                // A null new value also passes this test and sets null content.
                                // Only "" removes the label.
                                if (newText != "")
                                {
                                    labelButtonInfo.Content = newText;
                                }
                                else
                                {
                                    if (gridButtonInfo != null)
                                    {
                                        gridButtonInfo.Children.Remove(labelButtonInfo);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Runs once per button, because it unsubscribes itself before building the label.
        /// </summary>
        private static void button_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as ButtonBase;
                button.Loaded -= new RoutedEventHandler(button_Loaded);
                AddButtonInfo(button);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds the label, positions it by the two alignment properties and adds it to the
        /// template's "grid" panel. Nothing is added when the panel is missing or the text is "".
        /// </summary>
        private static void AddButtonInfo(ButtonBase _button)
        {
            try
            {
                Grid gridButtonInfo = GetTemplateChild(_button, "grid") as Grid;
                string buttonInfo = GetButtonInfo(_button);
                if (gridButtonInfo != null && buttonInfo != "")
                {
                    Label labelButtonInfo = new Label();
                    labelButtonInfo.HorizontalAlignment = GetButtonInfoHorizontalAlignment(_button);
                    labelButtonInfo.VerticalAlignment = GetButtonInfoVerticalAlignment(_button);
                    labelButtonInfo.Name = "PART_ButtonInfo";
                    labelButtonInfo.Content = buttonInfo;
                    // A margin of -5 on each aligned edge pushes the label 5 units past that edge.
                    // For example, Right and Top give Thickness(0, -5, -5, 0). Center and Stretch
                    // leave both margins on that axis at 0.
                    double left = 0, right = 0, top = 0, bottom = 0;
                    if (labelButtonInfo.HorizontalAlignment == HorizontalAlignment.Left)
                    {
                        left = -5;
                    }
                    else if (labelButtonInfo.HorizontalAlignment == HorizontalAlignment.Right)
                    {
                        right = -5;
                    }
                    if (labelButtonInfo.VerticalAlignment == VerticalAlignment.Top)
                    {
                        top = -5;
                    }
                    else if (labelButtonInfo.VerticalAlignment == VerticalAlignment.Bottom)
                    {
                        bottom = -5;
                    }
                    labelButtonInfo.Margin = new Thickness(left, top, right, bottom);

                    // The shared style is looked up only at run time. In design mode the label
                    // keeps its default look.
                    if (!IPDebug.IsDesignMode())
                    {
                        var style = _button.TryFindResource("ButtonInfoStyleBase");
                        if (style != null)
                        {
                            labelButtonInfo.Style = (Style)style;
                        }
                    }
                    gridButtonInfo.Children.Add(labelButtonInfo);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// GetTemplateChild is a protected FrameworkElement method, so it is reached through
        /// reflection with NonPublic | Instance. Any failure is logged and null is returned.
        /// </summary>
        private static object GetTemplateChild(ButtonBase _button, string _name)
        {
            object result = null;
            try
            {
                System.Reflection.MethodInfo mi = _button.GetType().GetMethod("GetTemplateChild", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                result = mi.Invoke(_button, new object[] { _name });
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return result;
        }
    }
}
