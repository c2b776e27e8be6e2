/*
 * Turns a WPF TextBox into a fixed-layout masked input, or separately into a regex-filtered input,
 * through attached properties. Setting Mask parses it into one PositionInfo per character slot,
 * holding the allowed characters, the placeholder and an editable flag, and stores that list on
 * the box. It also hooks focus, text-input and key handlers that overwrite characters in place,
 * skip literal slots, and rebuild the list after each accepted keystroke, because some slots allow
 * digits that depend on the digit before them. Setting RegExpMask hooks typing and pasting and
 * cancels input whose resulting text does not match. Return pushes the text to its binding and
 * runs TextValidated.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Text.RegularExpressions;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// All members are static. Every piece of per-box state (mask, slot list, old value, options)
    /// lives in attached properties on the TextBox itself, so one set of handlers serves every
    /// masked box.
    /// </summary>
    public class MaskedTextBox : DependencyObject
    {
        // TimeCode : $hour$:$minute$:$seconde$:$frame$
        private const string TC_HOUR_TAG = "hour";
        private const string TC_MINUTE_TAG = "minute";
        private const string TC_SECONDE_TAG = "seconde";
        private const string TC_FRAME_TAG = "frame";
        private const string BYTE_TAG = "byte";
        /// <summary>
        /// GetPositionInfos accepts this tag as known, but its switch has no case for it, so
        /// $maxSecond$ consumes its mask characters and adds no slot at all.
        /// </summary>
        private const string MAX_SECOND_TAG = "maxSecond";

        /// <summary>
        /// Log category used by the regex handlers and the RegExpMask callback; PreviewTextInput
        /// logs under the literal "MaskedTextBox" instead.
        /// </summary>
        private const string m_LogType = "GfxWPFControls";

        /// <summary>
        /// Command run when Return is pressed, with the box's text as parameter. It only runs when
        /// CanExecute(text) is true; with the default null, Return gets no special handling.
        /// </summary>
        public static ICommand GetTextValidated(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(TextValidatedProperty);
        }

        public static void SetTextValidated(DependencyObject obj, ICommand value)
        {
            obj.SetValue(TextValidatedProperty, value);
        }

        public static DependencyProperty TextValidatedProperty =
            DependencyProperty.RegisterAttached(
            "TextValidated",
            typeof(ICommand),
            typeof(MaskedTextBox));

        /// <summary>
        /// When true, MaskChanged does not clear a box whose current text fails the mask and
        /// instead rebuilds the slots from that text. It is read only at the moment Mask changes,
        /// so it must already be set by then.
        /// </summary>
        public static bool GetWillBeBoundWithGoodValue(DependencyObject obj)
        {
            return (bool)obj.GetValue(WillBeBoundWithGoodValueProperty);
        }

        public static void SetWillBeBoundWithGoodValue(DependencyObject obj, bool value)
        {
            obj.SetValue(WillBeBoundWithGoodValueProperty, value);
        }

        // Using a DependencyProperty as the backing store for WillBeBoundWithGoodValue.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty WillBeBoundWithGoodValueProperty =
            DependencyProperty.RegisterAttached(
            "WillBeBoundWithGoodValue",
            typeof(bool),
            typeof(MaskedTextBox),
            new PropertyMetadata(false));

        /// <summary>
        /// Zero (the default) disables the limit. A positive value narrows the $seconde$ slots in
        /// GetPositionInfos and makes PreviewTextInput clamp the first two characters of the text.
        /// </summary>
        public static int GetMaxDuration(DependencyObject obj)
        {
            return (int)obj.GetValue(MaxDurationProperty);
        }

        public static void SetMaxDuration(DependencyObject obj, int value)
        {
            obj.SetValue(MaxDurationProperty, value);
        }

        public static readonly DependencyProperty MaxDurationProperty =
            DependencyProperty.RegisterAttached(
            "MaxDuration",
            typeof(int),
            typeof(MaskedTextBox),
            new FrameworkPropertyMetadata(0));


        //----------------------------------------------------------------------

        // utilise les caractères
        // 0 : decimal
        // 9 : decimal ou espace
        // [a-z|_] : caractères autorisés
        // $tag$ : hour, minute, seconde, frame, byte
        public static string GetMask(DependencyObject obj)
        {
            // The mask string is parsed only by GetPositionInfos. The result is cached in
            // PositionInfos, so reading Mask alone says nothing about the current slot
            // constraints.
            return (string)obj.GetValue(MaskProperty);
        }

        public static void SetMask(DependencyObject obj, string value)
        {
            obj.SetValue(MaskProperty, value);
        }

        /// <summary>
        /// An empty string (the default) means no masking. Any change goes through MaskChanged,
        /// which attaches or detaches the handlers.
        /// </summary>
        public static readonly DependencyProperty MaskProperty =
            DependencyProperty.RegisterAttached(
            "Mask",
            typeof(string),
            typeof(MaskedTextBox),
            new FrameworkPropertyMetadata(string.Empty,
                new PropertyChangedCallback(MaskChanged))
            { BindsTwoWayByDefault = true });

        /// <summary>
        /// Handlers are removed before being added, so switching from one non-empty mask to another
        /// does not leave duplicate handlers. The focus, text and key handlers are added with
        /// handledEventsToo true, so they still run if another handler has already marked the event
        /// handled. MaxDuration and WillBeBoundWithGoodValue are read here, so set them before
        /// Mask.
        /// </summary>
        private static void MaskChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            // An explicit cast: attaching Mask to anything other than a TextBox throws here.
            // Nothing in this callback catches it.
            TextBox tb = (TextBox)s;
            // Emptiness is a comparison with string.Empty, so a null mask value counts as
            // non-empty in these flags.
            bool bOld = (string)args.OldValue != string.Empty;
            bool bNew = (string)args.NewValue != string.Empty;
            string newMask = (string)args.NewValue;

            if (bOld)
            {
                tb.RemoveHandler(UIElement.GotFocusEvent, new RoutedEventHandler(GotFocus));
                tb.RemoveHandler(UIElement.PreviewTextInputEvent, new TextCompositionEventHandler(PreviewTextInput));
                tb.RemoveHandler(UIElement.PreviewKeyDownEvent, new KeyEventHandler(PreviewKeyDown));
                tb.RemoveHandler(UIElement.PreviewLostKeyboardFocusEvent, new RoutedEventHandler(LostFocus));
            }

            if (bNew)
            {
                tb.AddHandler(UIElement.GotFocusEvent, new RoutedEventHandler(GotFocus), true);
                tb.AddHandler(UIElement.PreviewTextInputEvent, new TextCompositionEventHandler(PreviewTextInput), true);
                tb.AddHandler(UIElement.PreviewKeyDownEvent, new KeyEventHandler(PreviewKeyDown), true);
                tb.AddHandler(UIElement.PreviewLostKeyboardFocusEvent, new RoutedEventHandler(LostFocus));

                // Unloaded is registered with UICloseManager.CallOnParentWindowClose, and Unloaded
                // is what later removes these handlers.
                UICloseManager.CallOnParentWindowClose(tb, Unloaded);

                // This first list is built from the mask alone, with no text. Context-dependent
                // slots therefore take their text-independent form, for example 0-9 for the second
                // hour digit, and isStringValid below checks against that form.
                SetPositionInfos(tb, GetPositionInfos(newMask, GetMaxDuration(tb)));

                // Text that does not fit is replaced by the placeholders of every slot. For
                // example, mask "$hour$:$minute$" yields "00:00", since the tag slots use '0' and
                // ':' is a literal. Otherwise the list is rebuilt from the existing text so that
                // dependent slots match it.
                if (!GetWillBeBoundWithGoodValue(tb) && !isStringValid(tb, tb.Text))
                {
                    // Effacement du champs
                    string atrString = GetEmptyString(tb);
                    RefreshText(tb, atrString);
                }
                else
                {
                    // Le mask a été appliqué avec le binding
                    SetPositionInfos(tb, GetPositionInfos(newMask, tb.Text, GetMaxDuration(tb)));
                }
            }
        }

        /// <summary>
        /// Reports a routed command as unavailable and marks the query handled so it is not routed
        /// further. It is not attached anywhere in this class.
        /// </summary>
        private static void CancelCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
            e.Handled = true;
        }


        //---------------------------------------------------

        public static string GetRegExpMask(DependencyObject obj)
        {
            return (string)obj.GetValue(RegExpMaskProperty);
        }

        public static void SetRegExpMask(DependencyObject obj, string value)
        {
            obj.SetValue(RegExpMaskProperty, value);
        }

        /// <summary>
        /// Independent of Mask, and an empty default means off. The pattern is read again at every
        /// check, so a change takes effect on the next keystroke or paste.
        /// </summary>
        public static readonly DependencyProperty RegExpMaskProperty =
            DependencyProperty.RegisterAttached(
            "RegExpMask",
            typeof(string),
            typeof(MaskedTextBox),
            new FrameworkPropertyMetadata(string.Empty,
                new PropertyChangedCallback(RegExpMaskChanged))
            { BindsTwoWayByDefault = true });

        /// <summary>
        /// Like MaskChanged, it removes the old handlers before adding new ones. Unlike
        /// MaskChanged, any exception (a non-TextBox target, for instance) is logged rather than
        /// thrown.
        /// </summary>
        private static void RegExpMaskChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                TextBox tb = (TextBox)s;
                bool bOld = (string)args.OldValue != string.Empty;
                bool bNew = (string)args.NewValue != string.Empty;
                string newMask = (string)args.NewValue;

                if (bOld)
                {
                    DataObject.RemovePastingHandler(tb, OnPasteRegExpMask);
                    // Despite its name, PreviewKeyDownForRegExpMask is attached to
                    // PreviewTextInputEvent, which is why it is removed with a
                    // TextCompositionEventHandler.
                    tb.RemoveHandler(UIElement.PreviewTextInputEvent, new TextCompositionEventHandler(PreviewKeyDownForRegExpMask));
                }

                if (bNew)
                {
                    DataObject.AddPastingHandler(tb, OnPasteRegExpMask);
                    tb.AddHandler(UIElement.PreviewTextInputEvent, new TextCompositionEventHandler(PreviewKeyDownForRegExpMask), true);

                    UICloseManager.CallOnParentWindowClose(tb, Unloaded);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }


        //---------------------------------------------------

        public static bool GetUpperCase(DependencyObject obj)
        {
            return (bool)obj.GetValue(UpperCaseProperty);
        }

        public static void SetUpperCase(DependencyObject obj, bool value)
        {
            obj.SetValue(UpperCaseProperty, value);
        }

        /// <summary>
        /// When true, typed text is upper-cased before it is checked against the slot's allowed
        /// characters. Only the Mask path (PreviewTextInput) reads it; the regex path does not.
        /// </summary>
        public static readonly DependencyProperty UpperCaseProperty =
            DependencyProperty.RegisterAttached(
            "UpperCase",
            typeof(bool),
            typeof(MaskedTextBox),
            new FrameworkPropertyMetadata(false));


        //----------------------------------------------------------------------

        public static List<PositionInfo> GetPositionInfos(DependencyObject obj)
        {
            return (List<PositionInfo>)obj.GetValue(PositionInfosProperty);
        }
        public static void SetPositionInfos(DependencyObject obj, List<PositionInfo> value)
        {
            obj.SetValue(PositionInfosProperty, value);
        }
        /// <summary>
        /// The per-box list with one entry per character of the formatted text. MaskChanged and
        /// each accepted PreviewTextInput replace it, and the validity checks, GetEmptyString and
        /// the Delete/Back logic all read it.
        /// </summary>
        public static readonly DependencyProperty PositionInfosProperty =
            DependencyProperty.RegisterAttached(
            "PositionInfos",
            typeof(List<PositionInfo>),
            typeof(MaskedTextBox),
            new FrameworkPropertyMetadata(new List<PositionInfo>())
            {
                BindsTwoWayByDefault = true
            });

        /// <summary>
        /// Describes one character slot. Editable slots accept any member of AllowedChars.
        /// Non-editable slots are literals whose EmptyChar must appear exactly at that index.
        /// </summary>
        public class PositionInfo
        {
            /// <summary>
            /// Holds one-character strings compared with Contains. A text composition longer than
            /// one character therefore never matches a slot.
            /// </summary>
            public List<string> AllowedChars { get; private set; }

            /// <summary>
            /// The placeholder written when the slot is cleared or the box is reset. For a literal
            /// slot it is the literal itself.
            /// </summary>
            public char EmptyChar { get; set; }

            /// <summary>
            /// False marks a literal. Caret movement after typing or Delete skips such slots, and
            /// Backspace steps over them.
            /// </summary>
            public bool EditableChar { get; set; }

            /// <summary>
            /// The defaults are an editable slot with '_' as placeholder and no allowed characters,
            /// so a slot left in this state accepts nothing typed.
            /// </summary>
            public PositionInfo()
            {
                AllowedChars = new List<string>();
                EmptyChar = '_';
                EditableChar = true;
            }
        }


        //---------------------------------

        public static bool GetSetOldValueOnLeaveIfEmpty(DependencyObject obj)
        {
            // When true, leaving a box whose editable slots contain no allowed character restores
            // the text captured by GotFocus.
            return (bool)obj.GetValue(SetOldValueOnLeaveIfEmptyProperty);
        }

        public static void SetSetOldValueOnLeaveIfEmpty(DependencyObject obj, bool value)
        {
            obj.SetValue(SetOldValueOnLeaveIfEmptyProperty, value);
        }

        public static readonly DependencyProperty SetOldValueOnLeaveIfEmptyProperty =
            DependencyProperty.RegisterAttached(
            "SetOldValueOnLeaveIfEmpty",
            typeof(bool),
            typeof(MaskedTextBox),
            new FrameworkPropertyMetadata(false));


        //---------------------------------

        public static string GetOldValue(DependencyObject obj)
        {
            // Written by GotFocus on every focus entry and read only by LostFocus.
            return (string)obj.GetValue(OldValueProperty);
        }

        public static void SetOldValue(DependencyObject obj, string value)
        {
            obj.SetValue(OldValueProperty, value);
        }

        public static readonly DependencyProperty OldValueProperty =
            DependencyProperty.RegisterAttached(
            "OldValue",
            typeof(string),
            typeof(MaskedTextBox),
            new FrameworkPropertyMetadata(""));

        /// <summary>
        /// Runs on PreviewLostKeyboardFocus. Emptiness follows isStringEmpty: placeholders such as
        /// '0' in the time tags are themselves allowed digits, so "00:00" does not count as empty
        /// there, while a byte field of spaces does.
        /// </summary>
        private static void LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txb = sender as TextBox;
            if (txb != null && GetSetOldValueOnLeaveIfEmpty(txb) && isStringEmpty(txb, txb.Text))
            {
                txb.Text = GetOldValue(txb);
            }
        }

        /// <summary>
        /// Captures the text on entry so LostFocus can restore it. When there is text, it also
        /// requests a full selection so that typing replaces it.
        /// </summary>
        private static void GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox txb = sender as TextBox;
            if (txb != null)
            {
                SetOldValue(txb, txb.Text);
                if (txb.Text.Length > 0)
                {
                    SelectAll(txb);
                }
            }
        }


        //---------------------------------

        private static void Unloaded(FrameworkElement sender)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                tb.RemoveHandler(UIElement.GotFocusEvent, new RoutedEventHandler(GotFocus));
                tb.RemoveHandler(UIElement.PreviewTextInputEvent, new TextCompositionEventHandler(PreviewTextInput));
                tb.RemoveHandler(UIElement.PreviewKeyDownEvent, new KeyEventHandler(PreviewKeyDown));
                tb.RemoveHandler(UIElement.PreviewTextInputEvent, new TextCompositionEventHandler(PreviewKeyDownForRegExpMask));
                DataObject.RemovePastingHandler(tb, OnPasteRegExpMask);
            }
        }


        /// <summary>
        /// Handles typing in Mask mode. It validates the character against the slot under the
        /// caret, overwrites that slot instead of inserting, moves the caret to the next editable
        /// slot, and rebuilds the slot list from the new text. Exceptions are logged, and the event
        /// is then left unhandled.
        /// </summary>
        private static void PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                string newChar = e.Text;

                if (tb != null)
                {
                    // Up Case
                    if (GetUpperCase(tb))
                    {
                        newChar = newChar.ToUpper();
                    }

                    // Check valid
                    if (!isCharValid(tb, newChar, tb.SelectionStart))
                    {
                        e.Handled = true;
                        return;
                    }

                    string currentText = tb.Text;
                    // With empty text the event is neither handled nor rebuilt, so the TextBox
                    // inserts the character itself.
                    if (currentText != "")
                    {
                        List<PositionInfo> listInfos = GetPositionInfos(tb);

                        // The caret target is computed before editing. For example, in "12:34"
                        // with the caret at 1, the next offset is 2, which is the ':' literal, so
                        // the loop below moves it to 3.
                        int nextPositionOffset = tb.SelectionStart + 1;
                        // on reset un eventuelle selection
                        if (tb.SelectionLength > 0)
                        {
                            // A selection is first blanked slot by slot with each slot's
                            // placeholder, so the text length never changes.
                            for (int i = tb.SelectionStart; i < tb.SelectionStart + tb.SelectionLength && i < listInfos.Count; i++)
                            {
                                currentText = currentText.Remove(i, 1).Insert(i, listInfos[i].EmptyChar.ToString());
                            }
                        }

                        while (nextPositionOffset < listInfos.Count && !listInfos[nextPositionOffset].EditableChar)
                        {
                            nextPositionOffset++;
                        }

                        // Overwrites the character at the caret, or appends when the caret is at
                        // the end.
                        currentText = (tb.SelectionStart < currentText.Length ? currentText.Remove(tb.SelectionStart, 1) : currentText).Insert(tb.SelectionStart, newChar);

                        // Limitation à la durée maximale
                        int maxDuration = GetMaxDuration(tb);
                        // Clamp to the maximum duration. Example: with MaxDuration 15, typing "1"
                        // in front of "09s00" gives "19", which is 15 or more, so the whole text
                        // becomes "15s00". The fixed "s00" suffix assumes the "$seconde$s00"-style
                        // layout.
                        if (maxDuration > 0)
                        {
                            // Assumes the first two characters are digits. Otherwise Convert
                            // throws, the catch logs it, and the keystroke falls through
                            // unhandled.
                            short currentDuration = Convert.ToInt16(currentText.Substring(0, 2));
                            if (currentDuration >= maxDuration)
                            {
                                currentText = maxDuration.ToString() + "s00";
                            }
                        }

                        // The text and caret are set first. The slots are then rebuilt from
                        // tb.Text because a digit just typed can change what the next slot allows.
                        // For example, typing '2' as the first hour digit narrows the second slot
                        // to 0-4.
                        RefreshText(tb, currentText, nextPositionOffset);

                        SetPositionInfos(tb, GetPositionInfos(GetMask(tb), tb.Text, maxDuration));
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("MaskedTextBox", ex);
            }
        }

        /// <summary>
        /// The candidate text is always current text plus new input appended, whatever the caret or
        /// selection. Regex.Match succeeds on a match anywhere, so the whole text is only
        /// constrained when the pattern itself is anchored. An invalid pattern throws, is logged,
        /// and the input goes through.
        /// </summary>
        private static void CheckTextWithRegExp(string _text, TextBox _sender, RoutedEventArgs e)
        {
            try
            {
                string strRegExp = GetRegExpMask(_sender);
                Regex regExp = new Regex(strRegExp);
                Match match = regExp.Match(_text);
                if (!match.Success)
                {
                    e.Handled = true;
                    // A paste is also cancelled through CancelCommand on the pasting arguments,
                    // not just marked handled.
                    DataObjectPastingEventArgs pastingArgs = e as DataObjectPastingEventArgs;
                    if (pastingArgs != null)
                    {
                        pastingArgs.CancelCommand();
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// A paste with no text format, even after conversion (the true argument), returns early
        /// and is not checked.
        /// </summary>
        static void OnPasteRegExpMask(object sender, DataObjectPastingEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                // get the text that is being pasted
                bool isText = e.SourceDataObject.GetDataPresent(DataFormats.Text, true);
                if (!isText) return;

                string newText = tb.Text + e.SourceDataObject.GetData(DataFormats.Text);

                CheckTextWithRegExp(newText, tb, e);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Checks each text composition against RegExpMask before the TextBox applies it.
        /// </summary>
        private static void PreviewKeyDownForRegExpMask(object sender, TextCompositionEventArgs e)
        {
            try
            {
                TextBox tb = sender as TextBox;
                CheckTextWithRegExp(tb.Text + e.Text, tb, e);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// In Mask mode, Delete and Backspace never shorten the text; they write placeholders.
        /// Return validates, and Space is written in place only if the whole result stays valid.
        /// Other keys pass through to the normal text input path.
        /// </summary>
        private static void PreviewKeyDown(object sender, KeyEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                if (e.Key == Key.Delete || e.Key == Key.Back)
                {
                    e.Handled = true;
                    string currentText = tb.Text;

                    // With a selection, this stays 0, so after blanking a selection the caret
                    // returns to the start of the text.
                    int nextPositionOffset = 0;

                    List<PositionInfo> listInfos = GetPositionInfos(tb);
                    bool updateRequired = false;

                    if (tb.SelectionLength > 0)
                    {
                        for (int i = tb.SelectionStart; i < tb.SelectionStart + tb.SelectionLength && i < listInfos.Count; i++)
                        {
                            currentText = currentText.Remove(i, 1).Insert(i, listInfos[i].EmptyChar.ToString());
                        }
                        updateRequired = true;
                    }
                    else if (e.Key == Key.Delete)
                    {
                        // Delete blanks the slot at the caret, then moves the caret forward past
                        // literals, just as typing does.
                        if (tb.SelectionStart < listInfos.Count && tb.SelectionStart < currentText.Length)
                        {
                            currentText = currentText.Remove(tb.SelectionStart, 1).Insert(tb.SelectionStart, listInfos[tb.SelectionStart].EmptyChar.ToString());

                            nextPositionOffset = tb.SelectionStart + 1;

                            while (nextPositionOffset < listInfos.Count && !listInfos[nextPositionOffset].EditableChar)
                            {
                                nextPositionOffset++;
                            }

                            updateRequired = true;
                        }
                    }
                    else if (e.Key == Key.Back && tb.SelectionStart > 0)
                    {
                        nextPositionOffset = tb.SelectionStart - 1;
                        // Backspace steps left past literal slots (and past indices beyond the
                        // list) but stops at 0. For example, "12:34" with the caret at 3 skips ':'
                        // at 2 and blanks index 1, giving "10:34" with the caret at 1.
                        while (nextPositionOffset > 0 && (listInfos.Count < nextPositionOffset + 1 || !listInfos[nextPositionOffset].EditableChar))
                        {
                            nextPositionOffset--;
                        }

                        // At index 0 this may be a literal, but its EmptyChar is the literal
                        // itself, so the text is unchanged there.
                        currentText = currentText.Remove(nextPositionOffset, 1).Insert(nextPositionOffset, listInfos[nextPositionOffset].EmptyChar.ToString());

                        updateRequired = true;
                    }

                    if (updateRequired)
                    {
                        RefreshText(tb, currentText, nextPositionOffset);
                    }
                }
                else if (e.Key == Key.Return || e.Key == Key.Return)
                {
                    ICommand cmdValidated = GetTextValidated(tb);
                    if (cmdValidated != null && cmdValidated.CanExecute(tb.Text))
                    {
                        BindingExpression be = tb.GetBindingExpression(TextBox.TextProperty);
                        if (be != null)
                            be.UpdateSource();
                        else
                        {
                            MultiBindingExpression mbe2 = BindingOperations.GetMultiBindingExpression(tb, TextBox.TextProperty);
                            if (mbe2 != null)
                                mbe2.UpdateSource();
                        }

                        cmdValidated.Execute(tb.Text);
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Space)
                {
                    e.Handled = true;
                    int positionOffset = tb.SelectionStart;
                    string newText = positionOffset < tb.Text.Length ? tb.Text.Remove(positionOffset, 1).Insert(positionOffset, " ") : tb.Text + " ";
                    if (isStringValid(tb, newText))
                    {
                        tb.Text = newText;
                        positionOffset++;
                    }
                    tb.SelectionStart = positionOffset;
                }
            }
        }

        /// <summary>
        /// Positions outside the slot list are never valid.
        /// </summary>
        private static bool isCharValid(TextBox _textBox, string _char, int _position)
        {
            bool ret = false;
            List<PositionInfo> listInfos = GetPositionInfos(_textBox);
            if (_position < listInfos.Count)
            {
                ret = listInfos[_position].AllowedChars.Contains(_char);
            }
            return ret;
        }

        /// <summary>
        /// Null or empty text is invalid. Text longer than the slot list is invalid, but shorter
        /// text passes if every character it has fits its slot. Editable slots check AllowedChars,
        /// and literal slots require their EmptyChar exactly. For example, with "$hour$:$minute$",
        /// "12:34" and "12" pass, while "12-34" fails at the literal.
        /// </summary>
        private static bool isStringValid(TextBox _textBox, string _string)
        {
            bool ret = false;
            List<PositionInfo> listInfos = GetPositionInfos(_textBox);
            if (!string.IsNullOrEmpty(_string))
            {
                ret = true;
                for (int i = 0; i < _string.Length && ret != false; i++)
                {
                    if (i < listInfos.Count)
                    {
                        if (listInfos[i].EditableChar)
                        {
                            ret = listInfos[i].AllowedChars.Contains(_string[i].ToString());
                        }
                        else
                        {
                            ret = _string[i] == listInfos[i].EmptyChar;
                        }
                    }
                    else
                    {
                        ret = false;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Null or empty text counts as empty. Otherwise the text is empty only if no editable slot
        /// holds one of its allowed characters and the text is no longer than the slot list.
        /// Literal slots are ignored.
        /// </summary>
        private static bool isStringEmpty(TextBox _textBox, string _string)
        {
            bool ret = true;
            List<PositionInfo> listInfos = GetPositionInfos(_textBox);
            if (!string.IsNullOrEmpty(_string))
            {
                ret = true;
                for (int i = 0; i < _string.Length && ret != false; i++)
                {
                    if (i < listInfos.Count)
                    {
                        if (listInfos[i].EditableChar)
                        {
                            ret = !listInfos[i].AllowedChars.Contains(_string[i].ToString());
                        }
                    }
                    else
                    {
                        ret = false;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Concatenates every slot's placeholder. For example, "$byte$.$byte$.$byte$.$byte$" gives
        /// 15 characters: spaces for the byte slots and dots between them.
        /// </summary>
        private static string GetEmptyString(TextBox _textBox)
        {
            string ret = "";
            List<PositionInfo> listInfos = GetPositionInfos(_textBox);

            for (int i = 0; i < listInfos.Count; i++)
            {
                ret = ret + listInfos[i].EmptyChar;
            }

            return ret;
        }

        /// <summary>
        /// Builds slots without reference to current text, so every context-dependent slot takes
        /// its default form.
        /// </summary>
        private static List<PositionInfo> GetPositionInfos(string _mask, int _maxDuration)
        {
            return GetPositionInfos(_mask, null, _maxDuration);
        }

        /// <summary>
        /// Walks the mask once. A '[...]' group adds one slot, a known $tag$ adds one or more
        /// slots, and any other character adds one slot through the switch below. changeState
        /// records that the character or characters were already consumed. The tag branches look at
        /// _currentText[ret.Count - 1], the text index of the slot just added, rather than at the
        /// mask index i, because a tag spans several mask characters but fewer slots.
        /// </summary>
        private static List<PositionInfo> GetPositionInfos(string _mask, string _currentText, int _maxDuration)
        {
            List<PositionInfo> ret = new List<PositionInfo>();
            PositionInfo pInfo;
            bool changeState = false;

            for (int i = 0; i < _mask.Length; i++)
            {
                pInfo = new PositionInfo();
                changeState = false;

                // Group contents are split on '|'. Each piece is either a range "x-y" over
                // character codes or a single character, and only the first character of each side
                // is used. For example, "[a-c|_]" allows a, b, c and _. A group with no closing
                // ']' consumes the rest of the mask.
                if (_mask[i] == '[')
                {
                    // [ ... ]
                    changeState = true;
                    string currentChars = "";
                    i++;
                    while (i < _mask.Length && _mask[i] != ']')
                    {
                        currentChars = currentChars + _mask[i];
                        i++;
                    }
                    string[] sTab = currentChars.Split('|');  // split possibility
                    foreach (string s in sTab)
                    {
                        // (.-.)|(.)
                        string[] sItemTab = s.Split('-');
                        if (sItemTab.Length > 1)
                        {// (.-.)
                            for (byte j = (byte)sItemTab[0][0]; j <= (byte)sItemTab[1][0]; j++)
                            {
                                pInfo.AllowedChars.Add(((char)j).ToString());
                            }
                        }
                        else if (sItemTab.Length == 1)
                        {// (.)
                            pInfo.AllowedChars.Add(sItemTab[0][0].ToString());
                        }
                    }
                    ret.Add(pInfo);
                }
                else if (_mask[i] == '$')
                {
                    // Tag
                    int closeTag = _mask.IndexOf('$', i + 1);
                    if (closeTag >= 0)
                    {
                        string sTag = _mask.Substring(i + 1, closeTag - i - 1);

                        if (sTag == TC_HOUR_TAG
                        || sTag == TC_MINUTE_TAG
                        || sTag == TC_SECONDE_TAG
                        || sTag == TC_FRAME_TAG
                        || sTag == BYTE_TAG
                        || sTag == MAX_SECOND_TAG)
                        {
                            changeState = true;
                            i = closeTag;

                            switch (sTag)
                            {
                                // Two slots: the first allows 0-2. The second allows 0-4 when the
                                // text is long enough and has '2' in the first slot, and 0-9
                                // otherwise.
                                case TC_HOUR_TAG:
                                    pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 2));
                                    pInfo.EmptyChar = '0';
                                    pInfo.EditableChar = true;
                                    ret.Add(pInfo);

                                    pInfo = new PositionInfo();
                                    if (!string.IsNullOrEmpty(_currentText) && _currentText.Length > ret.Count && _currentText[ret.Count - 1] == '2')
                                    {
                                        // Premier chiffre = 2
                                        pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 4));
                                        pInfo.EmptyChar = '0';
                                        pInfo.EditableChar = true;
                                        ret.Add(pInfo);
                                    }
                                    else
                                    {
                                        // Premier chiffre < 2
                                        pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 9));
                                        pInfo.EmptyChar = '0';
                                        pInfo.EditableChar = true;
                                        ret.Add(pInfo);
                                    }

                                    break;
                                // Two slots with no dependency: 0-5 then 0-9.
                                case TC_MINUTE_TAG:
                                    pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 5));
                                    pInfo.EmptyChar = '0';
                                    pInfo.EditableChar = true;
                                    ret.Add(pInfo);

                                    pInfo = new PositionInfo();
                                    pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 9));
                                    pInfo.EmptyChar = '0';
                                    pInfo.EditableChar = true;
                                    ret.Add(pInfo);
                                    break;
                                case TC_SECONDE_TAG:
                                    // With MaxDuration 15, the first slot allows 0-1. If the text
                                    // has '1' there, four more slots follow: only '5', a literal
                                    // 's', and two slots that only allow '0'. This is the "15s00"
                                    // shape the clamp in PreviewTextInput writes. Otherwise the
                                    // tag gives just two slots, the second allowing 0-9.
                                    if (_maxDuration > 0)
                                    {
                                        // e.g. 15
                                        int maxSecondFirstDigit = _maxDuration / 10;
                                        string maxSecondFirstDigitStr = maxSecondFirstDigit.ToString();
                                        string maxSecondSecondDigitStr = (_maxDuration % 10).ToString();
                                        pInfo.AllowedChars.AddRange(GetCharsFromTo(0, maxSecondFirstDigitStr[0] - '0'));
                                        pInfo.EmptyChar = '0';
                                        pInfo.EditableChar = true;
                                        ret.Add(pInfo);

                                        pInfo = new PositionInfo();
                                        if (string.IsNullOrEmpty(_currentText) == false && _currentText.Length > ret.Count && _currentText[ret.Count - 1] == maxSecondFirstDigitStr[0])
                                        {
                                            // Premier digit = celui du max duration : la durée est fixée au max
                                            string zeroDigitStr = 0.ToString();

                                            pInfo.AllowedChars.Add(maxSecondSecondDigitStr);
                                            pInfo.EmptyChar = '0';
                                            pInfo.EditableChar = true;
                                            ret.Add(pInfo);

                                            pInfo = new PositionInfo();
                                            pInfo.AllowedChars.Add(maxSecondSecondDigitStr);
                                            pInfo.EmptyChar = 's';
                                            pInfo.EditableChar = false;
                                            ret.Add(pInfo);

                                            pInfo = new PositionInfo();
                                            pInfo.AllowedChars.Add(zeroDigitStr);
                                            pInfo.EmptyChar = '0';
                                            pInfo.EditableChar = true;
                                            ret.Add(pInfo);

                                            pInfo = new PositionInfo();
                                            pInfo.AllowedChars.Add(zeroDigitStr);
                                            pInfo.EmptyChar = '0';
                                            pInfo.EditableChar = true;
                                            ret.Add(pInfo);
                                        }
                                        else
                                        {
                                            pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 9));
                                            pInfo.EmptyChar = '0';
                                            pInfo.EditableChar = true;
                                            ret.Add(pInfo);
                                        }
                                    }
                                    else
                                    {
                                        // Without MaxDuration, the slots are 0-5 then 0-9, like
                                        // minutes.
                                        pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 5));
                                        pInfo.EmptyChar = '0';
                                        pInfo.EditableChar = true;
                                        ret.Add(pInfo);

                                        pInfo = new PositionInfo();
                                        pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 9));
                                        pInfo.EmptyChar = '0';
                                        pInfo.EditableChar = true;
                                        ret.Add(pInfo);
                                    }
                                    break;
                                // The first slot allows 0-2. The second narrows to 0-4 only when
                                // the text has '2' in the first slot and
                                // TimeCode.Empty.VideoFormat equals
                                // CIPRemoteConstants.LSM_Video.HD_Video; it allows 0-9 otherwise.
                                case TC_FRAME_TAG:
                                    pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 2));
                                    pInfo.EmptyChar = '0';
                                    pInfo.EditableChar = true;
                                    ret.Add(pInfo);


                                    pInfo = new PositionInfo();
                                    if (!string.IsNullOrEmpty(_currentText) && _currentText.Length > ret.Count && _currentText[ret.Count - 1] == '2')
                                    {
                                        // Premier chiffre = 2
                                        if (TimeCode.Empty.VideoFormat == CIPRemoteConstants.LSM_Video.HD_Video)
                                        {
                                            pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 4));
                                            pInfo.EmptyChar = '0';
                                            pInfo.EditableChar = true;
                                            ret.Add(pInfo);
                                        }
                                        else
                                        {
                                            pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 9));
                                            pInfo.EmptyChar = '0';
                                            pInfo.EditableChar = true;
                                            ret.Add(pInfo);
                                        }
                                    }
                                    else
                                    {
                                        // Premier chiffre < 2
                                        pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 9));
                                        pInfo.EmptyChar = '0';
                                        pInfo.EditableChar = true;
                                        ret.Add(pInfo);
                                    }


                                    break;
                                // Three slots with a space placeholder. The first allows 0-2. If
                                // the text has '2' there, the other two allow 0-5; otherwise they
                                // allow 0-9. So "255" is accepted and "260" is rejected at its
                                // second digit.
                                case BYTE_TAG:
                                    pInfo = new PositionInfo();
                                    pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 2));
                                    pInfo.EmptyChar = ' ';
                                    pInfo.EditableChar = true;
                                    ret.Add(pInfo);

                                    if (!string.IsNullOrEmpty(_currentText) && _currentText.Length > ret.Count && _currentText[ret.Count - 1] == '2')
                                    {
                                        pInfo = new PositionInfo();
                                        pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 5));
                                        pInfo.EmptyChar = ' ';
                                        pInfo.EditableChar = true;
                                        ret.Add(pInfo);

                                        pInfo = new PositionInfo();
                                        pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 5));
                                        pInfo.EmptyChar = ' ';
                                        pInfo.EditableChar = true;
                                        ret.Add(pInfo);
                                    }
                                    else
                                    {
                                        pInfo = new PositionInfo();
                                        pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 9));
                                        pInfo.EmptyChar = ' ';
                                        pInfo.EditableChar = true;
                                        ret.Add(pInfo);

                                        pInfo = new PositionInfo();
                                        pInfo.AllowedChars.AddRange(GetCharsFromTo(0, 9));
                                        pInfo.EmptyChar = ' ';
                                        pInfo.EditableChar = true;
                                        ret.Add(pInfo);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                // '0' allows one digit and '9' allows a digit or a space. Any character not listed
                // becomes a non-editable literal slot.
                if (!changeState)
                {
                    switch (_mask[i])
                    {
                        case '0':
                            for (int j = 0; j < 10; j++)
                            {
                                pInfo.AllowedChars.Add(j.ToString());
                            }
                            break;
                        case '9':
                            for (int j = 0; j < 10; j++)
                            {
                                pInfo.AllowedChars.Add(j.ToString());
                            }
                            pInfo.AllowedChars.Add(" ");
                            break;
                        // These codes leave the constructor defaults: an editable slot with '_'
                        // and no allowed characters, so nothing can be typed there.
                        case '#':
                            break;
                        case '&':
                            break;
                        case '?':
                            break;
                        case 'A':
                            break;
                        case 'C':
                            break;
                        case 'L':
                            break;
                        case 'a':
                            break;
                        default:
                            pInfo.EmptyChar = _mask[i];
                            pInfo.EditableChar = false;
                            break;
                    }
                    ret.Add(pInfo);
                }
            }

            return ret;
        }

        /// <summary>
        /// The caret is placed only after the text has been replaced. By default it goes to the
        /// start with no selection.
        /// </summary>
        private static void RefreshText(TextBox _textBox, string _text, int _selectionStart = 0, int _selectionLength = 0)
        {
            _textBox.Text = _text;
            _textBox.SelectionStart = _selectionStart;
            _textBox.SelectionLength = _selectionLength;
        }

        /// <summary>
        /// Selection is requested from a new IPThread, which queues tb.SelectAll on the box's
        /// Dispatcher, so it runs after the current focus handling returns.
        /// </summary>
        private static void SelectAll(TextBox _textBox)
        {
            if (_textBox != null && _textBox.Text.Length > 0)
            {
                IPThread th = new IPThread(new ParameterizedThreadStart(thSelectAll));
                th.Start(_textBox);
            }
        }

        /// <summary>
        /// Runs off the UI thread and touches the box only by queuing work on its Dispatcher.
        /// </summary>
        private static void thSelectAll(object oTextBox)
        {
            TextBox tb = oTextBox as TextBox;

            if (tb != null)
            {
                tb.Dispatcher.BeginInvoke(new IPDelegate.DelegateDo(tb.SelectAll));
            }
        }

        /// <summary>
        /// Returns the decimal strings for every integer from _from to _to inclusive. For example,
        /// (0, 2) gives "0", "1", "2".
        /// </summary>
        private static string[] GetCharsFromTo(int _from, int _to)
        {
            string[] ret = new string[_to - _from + 1];

            for (int i = _from; i <= _to; i++)
            {
                ret[i - _from] = i.ToString();
            }
            return ret;
        }
    }
}
