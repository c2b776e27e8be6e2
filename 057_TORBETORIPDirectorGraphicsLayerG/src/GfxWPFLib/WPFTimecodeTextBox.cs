/*
 * Routes the typing in a timecode text box through its view model. Gaining focus starts edit mode
 * when the model allows editing, and losing focus ends it. While in edit mode, typed characters,
 * Backspace, Delete and the arrow keys go to the model, which computes the text and caret that
 * Apply writes back. Outside edit mode, or when DataContext is not that view model, each handler
 * does only the normal TextBox work.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Text box of WPFTimecodeEditBox. Typing goes through its WPFTimecodeEditBoxVM (DataContext),
    /// which keeps the text in timecode form; Enter validates the timecode, Escape and leaving the
    /// box end the edit. Dialogs leave Enter and Escape to this box.
    /// </summary>
    internal class WPFTimecodeTextBox : TextBox
    {
        private WPFTimecodeEditBoxVM ViewModel
        {
            get { return DataContext as WPFTimecodeEditBoxVM; }
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (ViewModel != null && ViewModel.IsEditable)
            {
                ViewModel.EnterEditModeCommand.Execute(null);
            }
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            if (ViewModel != null)
            {
                // Runs on every focus loss, whether or not the box was editable.
                ViewModel.LeaveEditModeCommand.Execute(null);
            }
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            WPFTimecodeEditBoxVM l_vm = ViewModel;
            if (l_vm != null && l_vm.IsInEditMode)
            {
                // The model receives the current text, caret and selection length and returns the
                // whole new text with its caret. Marking the event handled stops TextBox from
                // inserting the characters itself.
                Apply(l_vm.TextInput(Text, CaretIndex, SelectionLength, e.Text));
                e.Handled = true;
            }
            base.OnPreviewTextInput(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            WPFTimecodeEditBoxVM l_vm = ViewModel;
            if (l_vm != null && l_vm.IsInEditMode)
            {
                // Handled is set first and cleared only in the default case. The listed keys
                // therefore skip TextBox's own editing, while every other key, such as Home or
                // Tab, behaves normally.
                e.Handled = true;
                switch (e.Key)
                {
                    case Key.Back:
                        Apply(l_vm.Backspace(Text, CaretIndex, SelectionLength));
                        break;
                    case Key.Delete:
                        Apply(l_vm.RemoveSelection(Text, CaretIndex, SelectionLength));
                        break;
                    case Key.Left:
                        CaretIndex = l_vm.DecrementCaret(CaretIndex);
                        break;
                    case Key.Right:
                        CaretIndex = l_vm.IncrementCaret(CaretIndex);
                        break;
                    case Key.Enter:
                        l_vm.ValidateTc(Text);
                        break;
                    case Key.Escape:
                        l_vm.LeaveEditModeCommand.Execute(null);
                        break;
                    default:
                        e.Handled = false;
                        break;
                }
            }
            base.OnPreviewKeyDown(e);
        }

        private void Apply(WPFTimecodeEditBoxVM.TextAndCaretInfo _info)
        {
            // Text is set before CaretIndex so that the index lands in the new text.
            Text = _info.Text;
            CaretIndex = _info.CaretIndex;
        }
    }
}
