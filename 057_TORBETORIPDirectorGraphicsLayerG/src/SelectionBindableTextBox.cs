/*
 * A TextBox subclass mirrors its selection into two bindable dependency properties, and a static
 * class adds attached properties that give elements extra keyboard, mouse and focus behaviours.
 * Setting BindableSelectionStart or BindableSelectionLength moves the real selection. A user
 * selection change writes back into them. Equality checks on both paths stop the two from feeding
 * each other endlessly. Each attached property's changed callback removes its handler when the old
 * value was set and adds it when the new value is set, so switching a flag off and on never stacks
 * handlers. Handlers that can fail log the exception through InfraStaticPublic instead of
 * rethrowing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Interop;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// TextBox.SelectionStart and SelectionLength are plain CLR properties and cannot be binding
    /// targets. This subclass exposes them as dependency properties that a view model can bind to.
    /// </summary>
    public class SelectionBindableTextBox : System.Windows.Controls.TextBox
    {
        /// <summary>
        /// Category string passed to the shared exception log by each catch block in this class.
        /// </summary>
        protected static readonly string m_LogType = "SelectionBindableTextBox";

        public SelectionBindableTextBox()
            : base()
        {
            // Every instance starts with AllowDrop off, so the box is not a drop target.
            AllowDrop = false;
        }

         /// <summary>
         /// Default is 0. BindsTwoWayByDefault lets a plain {Binding} both push into the control
         /// and receive user changes without stating Mode=TwoWay.
         /// </summary>
         public static readonly DependencyProperty BindableSelectionStartProperty = DependencyProperty.Register("BindableSelectionStart",
            typeof(int), typeof(SelectionBindableTextBox),
            new FrameworkPropertyMetadata(0, new PropertyChangedCallback(BindableSelectionStartChanged)) { BindsTwoWayByDefault = true });


        public int BindableSelectionStart
        {
            get { return (int)GetValue(BindableSelectionStartProperty); }
            set { SetValue(BindableSelectionStartProperty, value); }
        }

        /// <summary>
        /// Runs when BindableSelectionStart changes, whether the change comes from a binding or
        /// from OnSelectionChanged below. It copies the new value into SelectionStart only when the
        /// two differ. Any exception raised while setting the selection is logged, not rethrown.
        /// </summary>
        public static void BindableSelectionStartChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            
            try
            {
                System.Windows.Controls.TextBox oTextBox = d as System.Windows.Controls.TextBox;
            
                if (d != null)
                {
                    // The type test guards the unboxing cast on the next line.
                    if (e.NewValue is int)
                    {
                        int iSelectionStart = (int)e.NewValue;

                        // Example: a binding sets 5 while SelectionStart is 2, so SelectionStart
                        // becomes 5. The TextBox then calls OnSelectionChanged, which finds
                        // BindableSelectionStart already 5 and writes nothing, which ends the
                        // round trip.
                        if (oTextBox.SelectionStart != iSelectionStart)
                            oTextBox.SelectionStart = iSelectionStart;
                    }
                }
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, oException);
            }
        }

        /// <summary>
        /// Same shape as the start property: default 0, two-way by default, with its own changed
        /// callback.
        /// </summary>
        public static readonly DependencyProperty BindableSelectionLengthProperty = DependencyProperty.Register("BindableSelectionLength", 
            typeof(int), typeof(SelectionBindableTextBox),
            new FrameworkPropertyMetadata(0, new PropertyChangedCallback(BindableSelectionLengthChanged)) { BindsTwoWayByDefault = true });

        public int BindableSelectionLength
        {
            get { return (int)GetValue(BindableSelectionLengthProperty); }
            set { SetValue(BindableSelectionLengthProperty, value); }
        }

        /// <summary>
        /// Counterpart of BindableSelectionStartChanged for the selection length, with the same
        /// inequality guard that breaks the feedback loop.
        /// </summary>
        public static void BindableSelectionLengthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                System.Windows.Controls.TextBox oTextBox = d as System.Windows.Controls.TextBox;

                if (d != null)
                {
                    if (e.NewValue is int)
                    {
                        int iSelectionLength = (int)e.NewValue;

                        // Example: a bound length of 3 on a box whose selection length is 0
                        // selects three characters from the current SelectionStart. The resulting
                        // OnSelectionChanged then sees equal values and stops.
                        if (oTextBox.SelectionLength != iSelectionLength)
                            oTextBox.SelectionLength = iSelectionLength;
                    }
                }
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, oException);
            }
        }

        #region Overrides

        /// <summary>
        /// Copies the control's current selection into the two bindable properties after the base
        /// class has handled the change, so bound sources follow the user's selection. Start is
        /// written before length. Each write fires its changed callback, which finds the TextBox
        /// already holding that value and does nothing.
        /// </summary>
        protected override void OnSelectionChanged(RoutedEventArgs e)
        {
            base.OnSelectionChanged(e);

            try
            {
                if (BindableSelectionStart != SelectionStart)
                    BindableSelectionStart = SelectionStart;

                if (BindableSelectionLength != SelectionLength)
                    BindableSelectionLength = SelectionLength;
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, oException);
            }
        }
       

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
        }

        #endregion
    }

    /// <summary>
    /// Holds one attached property per behaviour. Each region repeats the same pattern: a
    /// registration, a Set/Get accessor pair, a changed callback that manages the event
    /// subscription, and the handlers that read the property back from the sender.
    /// </summary>
    public static class TextBoxExtension
    {
        /// <summary>
        /// Category string for exceptions logged by the handlers in this class.
        /// </summary>
        private const string m_sLogType = "TextBoxExtension";

        #region First Extension - UpdatePropertySourceWhenEnterPressed

        /// <summary>Define an attached dependency property to specify TextBox update behavior.</summary>
        public static readonly DependencyProperty UpdatePropertySourceWhenEnterPressedProperty =
            DependencyProperty.RegisterAttached(
                "UpdatePropertySourceWhenEnterPressed",
                typeof(DependencyProperty),
                typeof(TextBoxExtension),
                new PropertyMetadata(null, new PropertyChangedCallback(OnUpdatePropertySourceWhenEnterPressedPropertyChanged))
            );

        /// <summary>
        /// The stored value is the dependency property whose binding is pushed to its source on
        /// Enter, for example TextBox.TextProperty. Storing null detaches the key handler.
        /// </summary>
        public static void SetUpdatePropertySourceWhenEnterPressed(DependencyObject dp, DependencyProperty value)
        {
            dp.SetValue(UpdatePropertySourceWhenEnterPressedProperty, value);
        }

        public static DependencyProperty GetUpdatePropertySourceWhenEnterPressed(DependencyObject dp)
        {
            return (DependencyProperty)dp.GetValue(UpdatePropertySourceWhenEnterPressedProperty);
        }

        /// <summary>
        /// Any non-null new value subscribes and any non-null old value unsubscribes. Replacing one
        /// property with another therefore removes and re-adds the same handler, leaving one
        /// subscription. Elements that are not UIElements are ignored.
        /// </summary>
        private static void OnUpdatePropertySourceWhenEnterPressedPropertyChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dp as UIElement;

            if (element == null) return;
            if (e.OldValue != null) element.PreviewKeyDown -= HandlePreviewKeyDown;
            if (e.NewValue != null) element.PreviewKeyDown += HandlePreviewKeyDown;
        }

        /// <summary>
        /// The key is not marked handled, so Enter still reaches the element and any later
        /// handlers.
        /// </summary>
        private static void HandlePreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Return) DoUpdateSource(e.Source);
        }

        /// <summary>
        /// Reads the stored property back from the event source, takes that property's binding on
        /// the element and calls UpdateSource, which writes the current target value to the source
        /// at once. If there is no property, the source is not a UIElement, or there is no binding,
        /// the method returns without doing anything.
        /// </summary>
        private static void DoUpdateSource(object source)
        {
            DependencyProperty property = GetUpdatePropertySourceWhenEnterPressed(source as DependencyObject);
            if (property == null) return;

            UIElement elt = source as UIElement;
            if (elt == null) return;

            BindingExpression binding = BindingOperations.GetBindingExpression(elt, property);
            if (binding != null) binding.UpdateSource();
        }

        #endregion


        #region Second Extension - OpenParentComboOnKeyDown

        /// <summary>Define an attached dependency property to specify TextBox update behavior.</summary>
        public static readonly DependencyProperty OpenParentComboOnKeyDownProperty =
            DependencyProperty.RegisterAttached(
                "OpenParentComboOnKeyDown",
                typeof(bool),
                typeof(TextBoxExtension),
                new PropertyMetadata(false, new PropertyChangedCallback(OnOpenParentComboOnKeyDownPropertyChanged))
            );

        public static void SetOpenParentComboOnKeyDown(DependencyObject dp, bool value)
        {
            dp.SetValue(OpenParentComboOnKeyDownProperty, value);
        }

        public static bool GetOpenParentComboOnKeyDown(DependencyObject dp)
        {
            return (bool)dp.GetValue(OpenParentComboOnKeyDownProperty);
        }

        /// <summary>
        /// The values are always bool here because the property is registered as bool with default
        /// false. True adds the handler and false removes it.
        /// </summary>
        private static void OnOpenParentComboOnKeyDownPropertyChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dp as UIElement;

            if (element == null)
                return;

            if ((bool)e.OldValue)
                element.PreviewKeyDown -= HandlePreviewKeyDownForOpenParentComboOnKeyDown;

            if ((bool)e.NewValue)
                element.PreviewKeyDown += HandlePreviewKeyDownForOpenParentComboOnKeyDown;
        }

        /// <summary>
        /// Up or Down on a TextBox whose direct logical Parent is a ComboBox opens the drop-down.
        /// The key is marked handled, so the TextBox does not also act on it. Any other sender or
        /// parent leaves the key unhandled.
        /// </summary>
        private static void HandlePreviewKeyDownForOpenParentComboOnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
                System.Windows.Controls.TextBox oTextBox = sender as System.Windows.Controls.TextBox;
                if (oTextBox != null)
                {
                    ComboBox oCombo = oTextBox.Parent as ComboBox;
                    if (oCombo != null)
                    {
                        oCombo.IsDropDownOpen = true;
                        e.Handled = true;
                    }
                }
            }
        }

        #endregion


        #region Third Extension - ClearOnEscapePressed

        /// <summary>Define an attached dependency property to specify TextBox update behavior.</summary>
        public static readonly DependencyProperty ClearOnEscapePressedProperty =
            DependencyProperty.RegisterAttached(
                "ClearOnEscapePressed",
                typeof(bool),
                typeof(TextBoxExtension),
                new PropertyMetadata(false, new PropertyChangedCallback(ClearOnEscapePressedPropertyChanged))
            );

        public static void SetClearOnEscapePressed(DependencyObject dp, bool value)
        {
            dp.SetValue(ClearOnEscapePressedProperty, value);
        }

        public static bool GetClearOnEscapePressed(DependencyObject dp)
        {
            return (bool)dp.GetValue(ClearOnEscapePressedProperty);
        }

        /// <summary>
        /// Same subscription pattern as the other bool flags, using the preview key event so Escape
        /// is seen before the element handles it.
        /// </summary>
        private static void ClearOnEscapePressedPropertyChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dp as UIElement;

            if (element == null) return;
            if ((bool)e.OldValue) element.PreviewKeyDown -= HandlePreviewKeyDownClearOnEscapePressed;
            if ((bool)e.NewValue) element.PreviewKeyDown += HandlePreviewKeyDownClearOnEscapePressed;
        }

        /// <summary>
        /// Escape clears the text but is not marked handled, so other Escape handlers still receive
        /// it.
        /// </summary>
        private static void HandlePreviewKeyDownClearOnEscapePressed(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                ClearTextBox(sender);

        }

        /// <summary>
        /// Senders that are not TextBoxes are ignored. An exception thrown by Clear is logged, not
        /// propagated.
        /// </summary>
        private static void ClearTextBox(object oTextBox)
        {
            try
            {
                System.Windows.Controls.TextBox oTextBoxControl = oTextBox as System.Windows.Controls.TextBox;

                if (oTextBoxControl != null)
                    oTextBoxControl.Clear();
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_sLogType, oException);
            }
        }
        #endregion

        #region Fourth Extension - AutoScrollTotheEnd
        /// <summary>Define an attached dependency property to specify TextBox update behavior.</summary>
        public static readonly DependencyProperty AutoScrollToTheEndProperty =
            DependencyProperty.RegisterAttached(
                "AutoScrollToTheEnd",
                typeof(bool),
                typeof(TextBoxExtension),
                new PropertyMetadata(false, new PropertyChangedCallback(OnAutoScrollToTheEndPropertyChanged))
            );

        public static void SetAutoScrollToTheEnd(DependencyObject dp, bool value)
        {
            dp.SetValue(AutoScrollToTheEndProperty, value);
        }

        public static bool GetAutoScrollToTheEnd(DependencyObject dp)
        {
            return (bool)dp.GetValue(AutoScrollToTheEndProperty);
        }

        /// <summary>
        /// This callback requires an actual TextBox, unlike the UIElement-based ones, because it
        /// hooks TextChanged.
        /// </summary>
        private static void OnAutoScrollToTheEndPropertyChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            System.Windows.Controls.TextBox oTextBox = dp as System.Windows.Controls.TextBox;

            if (oTextBox == null)
                return;

            if ((bool)e.OldValue)
                oTextBox.TextChanged -= AutoScrollToEnd;

            if ((bool)e.NewValue)
                oTextBox.TextChanged += AutoScrollToEnd;
        }

        /// <summary>
        /// After each text change the caret is moved past the last character, and the box is
        /// scrolled horizontally to the larger of the caret rectangle's right edge and the current
        /// offset. Example: with HorizontalOffset 40, a caret right edge of 120 scrolls to 120,
        /// while a right edge of 30 keeps 40. The view is never scrolled back left here.
        /// </summary>
        private static void AutoScrollToEnd(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.TextBox oTextBox = e.OriginalSource as System.Windows.Controls.TextBox;

            oTextBox.CaretIndex = oTextBox.Text.Length;
            Rect oCaretIndexRectangle = oTextBox.GetRectFromCharacterIndex(oTextBox.CaretIndex);
            oTextBox.ScrollToHorizontalOffset(Math.Max(oCaretIndexRectangle.Right, oTextBox.HorizontalOffset));
        }
        #endregion

        #region Fifth Extension - AutoSelectOnGotFocus
        /// <summary>
        /// Bool flag, default false. Turning it on for a TextBox attaches the mouse-down and
        /// keyboard-focus handlers below together.
        /// </summary>
        public static readonly DependencyProperty AutoSelectOnGotFocusProperty =
         DependencyProperty.RegisterAttached(
             "AutoSelectOnGotFocus",
             typeof(bool),
             typeof(TextBoxExtension),
             new PropertyMetadata(false, new PropertyChangedCallback(OnAutoSelectOnGotFocusPropertyChanged))
         );

        public static void SetAutoSelectOnGotFocus(DependencyObject dp, bool value)
        {
            dp.SetValue(AutoSelectOnGotFocusProperty, value);
        }

        public static bool GetAutoSelectOnGotFocus(DependencyObject dp)
        {
            return (bool)dp.GetValue(AutoSelectOnGotFocusProperty);
        }

        /// <summary>
        /// Both handlers are added or removed as a pair. The mouse handler steers the first click
        /// into a focus change, and the focus handler then selects everything.
        /// </summary>
        private static void OnAutoSelectOnGotFocusPropertyChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            System.Windows.Controls.TextBox oTextBox = dp as System.Windows.Controls.TextBox;

            if (oTextBox == null)
                return;

            if ((bool)e.OldValue)
            {
                oTextBox.PreviewMouseLeftButtonDown -= SelectivelyIgnoreMouseButton;
                oTextBox.GotKeyboardFocus -= SelectAllText;
            }

            if ((bool)e.NewValue)
            {
                oTextBox.PreviewMouseLeftButtonDown += SelectivelyIgnoreMouseButton;
                oTextBox.GotKeyboardFocus += SelectAllText;
            }
        }

        /// <summary>
        /// Climbs the visual tree from the clicked element to the enclosing TextBox. If that box
        /// does not yet hold keyboard focus, the handler focuses it and marks the click handled.
        /// The click then cannot place the caret and undo the select-all done in SelectAllText.
        /// Once the box has focus, later clicks pass through and position the caret normally.
        /// </summary>
        private static void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            // Find the TextBox
            DependencyObject parent = e.OriginalSource as UIElement;

            while (parent != null && !(parent is System.Windows.Controls.TextBox))
                parent = VisualTreeHelper.GetParent(parent);

            if (parent != null)
            {
                System.Windows.Controls.TextBox oTextBox = (System.Windows.Controls.TextBox)parent;

                if (!oTextBox.IsKeyboardFocusWithin)
                {
                    oTextBox.Focus();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Selects the whole text when keyboard focus arrives, then scrolls back to the start so a
        /// long value shows its beginning. An exception from ScrollToHome is swallowed, so the
        /// selection still stands.
        /// </summary>
        private static void SelectAllText(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.TextBox oTextBox = e.OriginalSource as System.Windows.Controls.TextBox;
            if (oTextBox != null)
            {
                oTextBox.SelectAll();
                try
                {
                    oTextBox.ScrollToHome();
                }
                catch (Exception)
                {

                }
            }
        }

        #endregion

        #region Sixth Extension - AutoSelectCellOnGotFocus
        /// <summary>Define an attached dependency property to specify TextBox update behavior.</summary>
        public static readonly DependencyProperty AutoSelectCellOnGotFocusProperty =
            DependencyProperty.RegisterAttached(
                "AutoSelectCellOnGotFocus",
                typeof(bool),
                typeof(TextBoxExtension),
                new PropertyMetadata(false, new PropertyChangedCallback(OnAutoSelectCellOnGotFocusPropertyChanged))
            );

        public static void SetAutoSelectCellOnGotFocus(DependencyObject dp, bool value)
        {
            dp.SetValue(AutoSelectCellOnGotFocusProperty, value);
        }

        public static bool GetAutoSelectCellOnGotFocus(DependencyObject dp)
        {
            return (bool)dp.GetValue(AutoSelectCellOnGotFocusProperty);
        }

        /// <summary>
        /// The cell-selection helper runs both when the element gains keyboard focus and when it
        /// gets a right-button press.
        /// </summary>
        private static void OnAutoSelectCellOnGotFocusPropertyChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dp as UIElement;

            if (element == null)
                return;

            if ((bool)e.OldValue)
            {
                element.GotKeyboardFocus -= SetFocusToCell;
                element.MouseRightButtonDown -= SetFocusToCell;
            }
            if ((bool)e.NewValue)
            {
                element.GotKeyboardFocus += SetFocusToCell;
                element.MouseRightButtonDown += SetFocusToCell;
            }
        }

        /// <summary>
        /// Uses OriginalSource, the element that actually got focus or was clicked. This may be a
        /// child of the element that carries the property.
        /// </summary>
        private static void SetFocusToCell(object sender, RoutedEventArgs e)
        {
            FrameworkElement oFramework = e.OriginalSource as FrameworkElement;
            if (oFramework != null)
            {
                SetFocusToParentCell(oFramework);
            }
        }

        /// <summary>
        /// Looks up, through UIChildFinder.FindAncestor, the enclosing DataGridCell, then that
        /// cell's DataGridRow, then the DataGrid. It sets the grid's SelectedItem to the row's
        /// DataContext, so focusing or right-clicking an editor inside a cell also selects its row.
        /// If any ancestor is not found, the selection is left unchanged.
        /// </summary>
        private static void SetFocusToParentCell(FrameworkElement element)
        {
            DataGridCell oParentCell = GfxWPFLib.UIChildFinder.FindAncestor<DataGridCell>(element);
            if (oParentCell != null)
            {
                DataGridRow oParentRow = GfxWPFLib.UIChildFinder.FindAncestor<DataGridRow>(oParentCell);

                if (oParentRow != null)
                {
                    System.Windows.Controls.DataGrid oParentDataGrid = GfxWPFLib.UIChildFinder.FindAncestor<System.Windows.Controls.DataGrid>(oParentRow);                    
                    if (oParentDataGrid != null)
                    {
                        oParentDataGrid.SelectedItem = oParentRow.DataContext;                                               
                    }
                }
            }
        }
        #endregion

        #region Seventh Extension - SelectAllWhenEnterPressed
        /// <summary>Define an attached dependency property to specify TextBox update behavior.</summary>
        public static readonly DependencyProperty SelectAllWhenEnterPressedProperty =
            DependencyProperty.RegisterAttached(
                "SelectAllWhenEnterPressed",
                typeof(bool),
                typeof(TextBoxExtension),
                new PropertyMetadata(false, new PropertyChangedCallback(SelectAllWhenEnterPressedPropertyChanged))
            );

        /// <summary>
        /// Storing true attaches the Enter handler below and storing false detaches it.
        /// </summary>
        public static void SetSelectAllWhenEnterPressed(DependencyObject dp, bool value)
        {
            dp.SetValue(SelectAllWhenEnterPressedProperty, value);
        }

        public static bool GetSelectAllWhenEnterPressed(DependencyObject dp)
        {
            return (bool)dp.GetValue(SelectAllWhenEnterPressedProperty);
        }

        private static void SelectAllWhenEnterPressedPropertyChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dp as UIElement;

            if (element == null) return;
            if ((bool)e.OldValue) element.PreviewKeyDown -= HandlePreviewKeyDownSelectAll;
            if ((bool)e.NewValue) element.PreviewKeyDown += HandlePreviewKeyDownSelectAll;
        }

        /// <summary>
        /// On Enter, an IPThread is created with DoSelectAll and started with the sender as its
        /// argument. The key itself is not marked handled.
        /// </summary>
        private static void HandlePreviewKeyDownSelectAll(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var oThread = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPThread(DoSelectAll);
                oThread.Start(sender);
            }
        }

        /// <summary>
        /// Can run on a thread other than the control's, so it does not touch the TextBox directly.
        /// Dispatcher.BeginInvoke queues SelectAll on the control's own dispatcher, where it runs
        /// after the current work there finishes. Non-TextBox arguments are ignored.
        /// </summary>
        private static void DoSelectAll(object oTextBox)
        {
            try
            {
                System.Windows.Controls.TextBox oTextBoxControl = oTextBox as System.Windows.Controls.TextBox;

                if (oTextBoxControl != null)
                { 
                    oTextBoxControl.Dispatcher.BeginInvoke(new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPDelegate.DelegateDo(oTextBoxControl.SelectAll));  
                }
             }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_sLogType, oException);
            }
        }
        #endregion

        #region Eighth Extension - CallCommandWhenEnterPressed

        /// <summary>
        /// Holds the command to run on Enter. It is typed ICommand with default null, so storing
        /// any command attaches the key handler and storing null removes it.
        /// </summary>
        public static readonly DependencyProperty CallCommandWhenEnterPressedProperty =
            DependencyProperty.RegisterAttached(
                "CallCommandWhenEnterPressed",
                typeof(ICommand),
                typeof(TextBoxExtension),
                new PropertyMetadata(null, new PropertyChangedCallback(CallCommandWhenEnterPressedPropertyChanged))
            );

        public static void SetCallCommandWhenEnterPressed(DependencyObject dp, ICommand value)
        {
            dp.SetValue(CallCommandWhenEnterPressedProperty, value);
        }

        public static ICommand GetCallCommandWhenEnterPressed(DependencyObject dp)
        {
            return (ICommand)dp.GetValue(CallCommandWhenEnterPressedProperty);
        }

        /// <summary>
        /// Subscription follows the null and non-null old and new values, like the binding-update
        /// extension above.
        /// </summary>
        private static void CallCommandWhenEnterPressedPropertyChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dp as UIElement;

            if (element == null) return;
            if (e.OldValue != null) element.PreviewKeyDown -= HandlePreviewKeyDownCallCommandWhenEnterPressed;
            if (e.NewValue != null) element.PreviewKeyDown += HandlePreviewKeyDownCallCommandWhenEnterPressed;
        }

        /// <summary>
        /// Reads the command back from the sender. A DelegateCommand&lt;string&gt; on a TextBox is
        /// checked and run with the box's current Text; for example, text "abc" leads to
        /// CanExecute("abc") and then Execute("abc"). A non-generic DelegateCommand is checked and
        /// run with null. Other ICommand types are not invoked. Enter is marked handled whether or
        /// not a command ran, so the TextBox and later handlers never see it.
        /// </summary>
        private static void HandlePreviewKeyDownCallCommandWhenEnterPressed(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                try
                {
                    DependencyObject oUpdateObject = sender as DependencyObject;
                    if (oUpdateObject != null)
                    {
                        ICommand oCommand = GetCallCommandWhenEnterPressed(oUpdateObject);
                        if (oCommand != null)
                        {
                            if (oCommand is GfxWPFLib.DelegateCommand<string>
                                && sender is System.Windows.Controls.TextBox)
                            {
                                if (oCommand.CanExecute(((System.Windows.Controls.TextBox)sender).Text))
                                    oCommand.Execute(((System.Windows.Controls.TextBox)sender).Text);
                            }
                            else if (oCommand is GfxWPFLib.DelegateCommand && oCommand.CanExecute(null))
                                oCommand.Execute(null);
                        }
                    }

                    e.Handled = true;
                }
                catch (Exception oException)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_sLogType, oException);
                }
            }
        }
        #endregion

        #region Ninth Extension - CallCommandWhenFocusLost
        /// <summary>
        /// Same contract as the Enter command property, triggered instead by the element losing
        /// keyboard focus.
        /// </summary>
        public static readonly DependencyProperty CallCommandWhenFocusLostProperty =
            DependencyProperty.RegisterAttached(
                "CallCommandWhenFocusLost",
                typeof(ICommand),
                typeof(TextBoxExtension),
                new PropertyMetadata(null, new PropertyChangedCallback(CallCommandWhenFocusLostPropertyChanged))
            );

        public static void SetCallCommandWhenFocusLost(DependencyObject dp, ICommand value)
        {
            dp.SetValue(CallCommandWhenFocusLostProperty, value);
        }

        public static ICommand GetCallCommandWhenFocusLost(DependencyObject dp)
        {
            return (ICommand)dp.GetValue(CallCommandWhenFocusLostProperty);
        }

        /// <summary>
        /// Attaches to LostKeyboardFocus, which bubbles, and uses the same null-based add and
        /// remove as the other command property.
        /// </summary>
        private static void CallCommandWhenFocusLostPropertyChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dp as UIElement;

            if (element == null) return;
            if (e.OldValue != null) element.LostKeyboardFocus -= HandleLostKeyboardFocusCallCommanddWhenFocusLost;
            if (e.NewValue != null) element.LostKeyboardFocus += HandleLostKeyboardFocusCallCommanddWhenFocusLost;
        }

        /// <summary>
        /// Chooses the command argument the same way as the Enter handler: Text for
        /// DelegateCommand&lt;string&gt; on a TextBox, null for DelegateCommand. The focus-change
        /// event is then marked handled so it stops bubbling to ancestors. Exceptions from
        /// CanExecute or Execute are logged.
        /// </summary>
        private static void HandleLostKeyboardFocusCallCommanddWhenFocusLost(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                DependencyObject oUpdateObject = sender as DependencyObject;
                if (oUpdateObject != null)
                {
                    ICommand oCommand = GetCallCommandWhenFocusLost(oUpdateObject);
                    if (oCommand != null)
                    {
                        if (oCommand is GfxWPFLib.DelegateCommand<string>
                            && sender is System.Windows.Controls.TextBox)
                        {
                            if (oCommand.CanExecute(((System.Windows.Controls.TextBox)sender).Text))
                                oCommand.Execute(((System.Windows.Controls.TextBox)sender).Text);
                        }
                        else if (oCommand is GfxWPFLib.DelegateCommand && oCommand.CanExecute(null))
                            oCommand.Execute(null);
                    }
                }

                e.Handled = true;
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_sLogType, oException);
            }
        }
        #endregion

        #region Tenth Extension - DisableRightClick
        /// <summary>
        /// Bool flag, default false. When true, both right-button preview events on the element are
        /// intercepted.
        /// </summary>
        public static readonly DependencyProperty DisableRightClickProperty =
            DependencyProperty.RegisterAttached(
                "DisableRightClick",
                typeof(bool),
                typeof(TextBoxExtension),
                new PropertyMetadata(false, new PropertyChangedCallback(DisableRightClickPropertyChanged))
            );

        public static void SetDisableRightClick(DependencyObject dp, bool value)
        {
            dp.SetValue(DisableRightClickProperty, value);
        }

        public static bool GetDisableRightClick(DependencyObject dp)
        {
            return (bool)dp.GetValue(DisableRightClickProperty);
        }

        /// <summary>
        /// The button-down and button-up handlers are added and removed together, so the two halves
        /// of a right click are always treated alike.
        /// </summary>
        private static void DisableRightClickPropertyChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = dp as UIElement;

            if (element == null)
                return;

            if ((bool)e.OldValue)
            {
                element.PreviewMouseRightButtonDown -= element_PreviewMouseRightButtonDown;
                element.PreviewMouseRightButtonUp -= element_PreviewMouseRightButtonUp;
            }
            if ((bool)e.NewValue)
            {
                element.PreviewMouseRightButtonDown += element_PreviewMouseRightButtonDown;
                element.PreviewMouseRightButtonUp += element_PreviewMouseRightButtonUp;
            }
        }

        /// <summary>
        /// The button-up is marked handled first, so the element's own right-click processing does
        /// not run. The search then starts at the element's logical Parent and walks the visual
        /// tree to the first FrameworkElement that has a ContextMenu, and opens that menu placed on
        /// that ancestor. A ContextMenu set on the element itself is never used, and if the walk
        /// reaches a non-FrameworkElement or the root, no menu opens.
        /// </summary>
        private static void element_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                e.Handled = true;
                FrameworkElement sendingElement = sender as FrameworkElement;
                if (sendingElement != null && sendingElement.Parent != null)
                {
                    FrameworkElement sendingElementParent = sendingElement.Parent as FrameworkElement;
                    while (sendingElementParent != null && sendingElementParent.ContextMenu == null)
                        sendingElementParent = VisualTreeHelper.GetParent(sendingElementParent) as FrameworkElement;

                    if (sendingElementParent != null && sendingElementParent.ContextMenu != null)
                    {
                        sendingElementParent.ContextMenu.PlacementTarget = sendingElementParent;
                        sendingElementParent.ContextMenu.IsOpen = true;
                    }
                }
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_sLogType, oException);
            }
        }

        /// <summary>
        /// The button-down is swallowed so the element does not react to it. Because the preview is
        /// handled, the MouseRightButtonDown subscription made by AutoSelectCellOnGotFocus does not
        /// receive this click. When that flag is also set, the row selection is therefore done here
        /// directly.
        /// </summary>
        private static void element_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                e.Handled = true;
                FrameworkElement sendingElement = sender as FrameworkElement;
                if (sendingElement != null && GetAutoSelectCellOnGotFocus(sendingElement))
                    SetFocusToParentCell(sendingElement);
            } 
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_sLogType, oException);
            }
        }
        #endregion
    }
}
