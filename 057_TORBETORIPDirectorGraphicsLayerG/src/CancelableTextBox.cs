/*
 * Attaches two opt-in behaviours to a TextBox through boolean attached properties. With Cancelable
 * set to true, focus and key handlers are hooked: gaining keyboard focus records the current text,
 * and Escape writes that text back while the box still has focus. With SetOldValueOnExit set to
 * true, a lost-focus handler re-reads the Text binding from its source, dropping edits that never
 * reached it. Both properties detach their handlers when set back to false, or when the callback
 * handed to UICloseManager.CallOnParentWindowClose runs. The saved text and its flag are static,
 * so all cancelable boxes share one slot, filled by whichever box got focus last.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Class which allows to handle ESCAPE key on any TextBox (CancelableProperty).
    /// Interesting when a text is to be validated : if ESCAPE is pressed during the text's validation, 
    /// the original value is re-displaid in the TextBox.
    /// </summary>
    public class CancelableTextBox : DependencyObject
    {
        #region Private members
        static string m_LogType = "CancelableTextBox";
        /// <summary>
        /// Text captured on the last GotKeyboardFocus of any Cancelable box; it only matters while
        /// m_OriginalTextSaved is true.
        /// </summary>
        static string m_OriginalText = "";
        /// <summary>
        /// Set on focus gain and cleared on focus loss, so Escape restores only text captured
        /// during the current focus session.
        /// </summary>
        static bool m_OriginalTextSaved = false;
        #endregion

        #region Attaches Cancelable property
        /// <summary>
        /// Defaults to false; every change runs CancelableChanged, which wires or unwires the
        /// Escape handling.
        /// </summary>
        public static readonly DependencyProperty CancelableProperty =
            DependencyProperty.RegisterAttached("Cancelable", typeof(bool), typeof(CancelableTextBox), new FrameworkPropertyMetadata(false) { PropertyChangedCallback = CancelableChanged, BindsTwoWayByDefault = true });

        public static bool GetCancelable(DependencyObject obj)
        {
            return (bool)obj.GetValue(CancelableProperty);
        }

        public static void SetCancelable(DependencyObject obj, bool value)
        {
            obj.SetValue(CancelableProperty, value);
        }

        private static void CancelableChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            // The direct cast means the property may only be attached to a TextBox; on any other
            // target this line throws InvalidCastException.
            TextBox textBox = (TextBox)s;

            bool enabled = (bool)args.NewValue;
            if (enabled == false)
            {
                // Fresh delegates to the same static methods compare equal to the ones added
                // earlier, so these calls detach those registrations.
                textBox.RemoveHandler(TextBox.LostKeyboardFocusEvent, new RoutedEventHandler(LostKeyboardFocus));
                textBox.RemoveHandler(TextBox.GotKeyboardFocusEvent, new RoutedEventHandler(GotKeyboardFocus));
                textBox.RemoveHandler(TextBox.PreviewKeyDownEvent, new RoutedEventHandler(PreviewKeyDown));
            }
            else
            {
                // Passing true makes these handlers run even after another handler has marked the
                // event handled, so the text is still captured and Escape still restores it.
                textBox.AddHandler(TextBox.LostKeyboardFocusEvent, new RoutedEventHandler(LostKeyboardFocus), true);
                textBox.AddHandler(TextBox.GotKeyboardFocusEvent, new RoutedEventHandler(GotKeyboardFocus), true);
                textBox.AddHandler(TextBox.PreviewKeyDownEvent, new RoutedEventHandler(PreviewKeyDown), true);
                // Registers Unloaded with UICloseManager, which gives a second path that detaches
                // the same three handlers.
                UICloseManager.CallOnParentWindowClose(textBox, Unloaded);
            }
        }

        // Remove the focus (ENTER of cancel by ESCAPE).
        private static void LostKeyboardFocus(object sender, RoutedEventArgs e)
        {
            // Clearing the flag makes a later Escape do nothing until the next focus gain records
            // fresh text.
            m_OriginalTextSaved = false;
        }

        // Save the Text value when the TextBox gets the focus (needed in case of cancel operation (ESCAPE)).
        private static void GotKeyboardFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                // Captures the text at the moment of focus, e.g. "42"; if the user then types
                // "427" and presses Escape, PreviewKeyDown writes "42" back.
                m_OriginalText = tb.Text;
                m_OriginalTextSaved = true;
            }
            catch (System.Exception ex2)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
            }
        }

        // Allows to restore the original Text value if ESCAPE is pressed.
        private static void PreviewKeyDown(object sender, RoutedEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                KeyEventArgs args = (KeyEventArgs)e;
                // The key is not marked handled, so Escape still reaches the TextBox and later
                // handlers; any other key passes through untouched.
                if (args.Key == Key.Escape && m_OriginalTextSaved)
                {
                    tb.Text = m_OriginalText;
                }
            }
            catch (System.Exception ex2)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
            }

        }

        /// <summary>
        /// Same detach as the disable branch of CancelableChanged; a sender that is not a TextBox
        /// is ignored.
        /// </summary>
        private static void Unloaded(FrameworkElement sender)
        {
            try
            {
                TextBox tb = sender as TextBox;

                if (tb != null)
                {
                    tb.RemoveHandler(TextBox.LostKeyboardFocusEvent, new RoutedEventHandler(LostKeyboardFocus));
                    tb.RemoveHandler(TextBox.GotKeyboardFocusEvent, new RoutedEventHandler(GotKeyboardFocus));
                    tb.RemoveHandler(TextBox.PreviewKeyDownEvent, new RoutedEventHandler(PreviewKeyDown));
                }
            }
            catch (System.Exception ex2)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
            }
        }
        #endregion

        #region Attaches SetOldValueOnExit property
        public static readonly DependencyProperty SetOldValueOnExitProperty =
    DependencyProperty.RegisterAttached("SetOldValueOnExit", typeof(bool), typeof(CancelableTextBox), new FrameworkPropertyMetadata(false) { PropertyChangedCallback = SetOldValueOnExitChanged, BindsTwoWayByDefault = true });

        public static bool GetSetOldValueOnExit(DependencyObject obj)
        {
            return (bool)obj.GetValue(SetOldValueOnExitProperty);
        }

        public static void SetSetOldValueOnExit(DependencyObject obj, bool value)
        {
            obj.SetValue(SetOldValueOnExitProperty, value);
        }

        private static void SetOldValueOnExitChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            TextBox textBox = (TextBox)s;

            bool enabled = (bool)args.NewValue;
            if (enabled == false)
            {
                textBox.RemoveHandler(TextBox.LostKeyboardFocusEvent, new RoutedEventHandler(SetOldValueOnExit_LostKeyboardFocus));
                textBox.RemoveHandler(TextBox.GotKeyboardFocusEvent, new RoutedEventHandler(SetOldValueOnExit_GotKeyboardFocus));
                textBox.RemoveHandler(TextBox.PreviewKeyDownEvent, new RoutedEventHandler(SetOldValueOnExit_PreviewKeyDown));
            }
            else
            {
                // Only the lost-focus handler has a body; the got-focus and key handlers are added
                // and removed alongside it but do nothing.
                textBox.AddHandler(TextBox.LostKeyboardFocusEvent, new RoutedEventHandler(SetOldValueOnExit_LostKeyboardFocus), true);
                textBox.AddHandler(TextBox.GotKeyboardFocusEvent, new RoutedEventHandler(SetOldValueOnExit_GotKeyboardFocus), true);
                textBox.AddHandler(TextBox.PreviewKeyDownEvent, new RoutedEventHandler(SetOldValueOnExit_PreviewKeyDown), true);
                UICloseManager.CallOnParentWindowClose(textBox, SetOldValueOnExit_Unloaded);
            }
        }
        #region Events
        // Remove the focus (ENTER of cancel by ESCAPE).
        private static void SetOldValueOnExit_LostKeyboardFocus(object sender, RoutedEventArgs e)
        {
            try
            {

                TextBox tb = sender as TextBox;
                if (tb != null)
                {


                // UpdateTarget copies the source value back into Text, overwriting what the user
                // typed; a single Binding is tried first, then a MultiBinding, and a box with
                // neither keeps its text.
                BindingExpression expression = tb.GetBindingExpression(TextBox.TextProperty);
                if(expression != null)
                    expression.UpdateTarget();
                else
                {
                    MultiBindingExpression expression2 = BindingOperations.GetMultiBindingExpression(tb, TextBox.TextProperty);
                    if (expression2 != null)
                        expression2.UpdateTarget();
                }
                    
                }
                }
                
            catch (System.Exception ex2)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
            }
        }

        private static void SetOldValueOnExit_GotKeyboardFocus(object sender, RoutedEventArgs e)
        {
        }

        private static void SetOldValueOnExit_PreviewKeyDown(object sender, RoutedEventArgs e)
        {
        }
        #endregion End Events
        /// <summary>
        /// Mirrors the false branch of SetOldValueOnExitChanged for the window-close path.
        /// </summary>
        private static void SetOldValueOnExit_Unloaded(FrameworkElement sender)
        {
            try
            {
                TextBox tb = sender as TextBox;

                if (tb != null)
                {
                    tb.RemoveHandler(TextBox.LostKeyboardFocusEvent, new RoutedEventHandler(SetOldValueOnExit_LostKeyboardFocus));
                    tb.RemoveHandler(TextBox.GotKeyboardFocusEvent, new RoutedEventHandler(SetOldValueOnExit_GotKeyboardFocus));
                    tb.RemoveHandler(TextBox.PreviewKeyDownEvent, new RoutedEventHandler(SetOldValueOnExit_PreviewKeyDown));
                }
            }
            catch (System.Exception ex2)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
            }
        }
        #endregion
    }
}
