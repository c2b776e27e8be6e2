/*
 * Draws and edits the one-line text field of a column filter header, doing its own painting,
 * caret, selection, scrolling and clipboard work instead of hosting a Windows Forms TextBox. The
 * owning header forwards paint, key and mouse events to Paint, KeyPress, TreatSpecialKey and the
 * mouse methods, and each change ends in Invalidate, which repaints through the header. Text is
 * laid out in fixed-width cells of FilterHeader.LetterWidth, so caret, selection and hit testing
 * are plain index arithmetic against m_TextOffset, the first visible character. EnterEditMode must
 * run before editing so the original text is saved for Escape and the caret timer starts, and
 * LeaveEditMode stops the timer and drops the selection. Return runs ValidateString, which turns
 * the text into a token and hands it to the header.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using System.Drawing.Drawing2D;
using System.Drawing.Text;
using LanlaVo;
using TORVOLINMessageBox;
using System.Collections.Generic;
using CLog = Log.CLog;
using JallaDex;
using RenlaNix;

namespace IpdDataGridControl.Filters
{
    // -----------------------------------------------------------
    // Classe qui représente un objet TextBox dans les filtres
    // -----------------------------------------------------------
    internal class FilterTextBox : ICloneable
    {
        // log internal
        private int m_LogType = 129;
        /// <summary>
        /// Area of the box in the header's coordinates; it is set only through SetRectangle, which
        /// also recomputes how many letters fit.
        /// </summary>
        private Rectangle m_Rectangle;
        private FilterHeader m_ParentHeader;
        private String m_Text = "";
        private SolidBrush m_BackGroundBrush;
        private SolidBrush m_SelectionBrush = new SolidBrush(Color.FromArgb(128, Color.LightBlue));
        private Color m_BackColor = Color.White;
        private Color m_ForeColor = Color.Black;
        private bool m_ReadOnly;
        private bool m_ShowCharret = false;
        /// <summary>
        /// Copy of the text taken by EnterEditMode; Escape restores it.
        /// </summary>
        private string m_TextBeforeEditing;
        /// <summary>
        /// Index of the first character shown, with everything before it scrolled out to the left.
        /// TextToDraw keeps it inside the text, and the caret, End, Home and drag code move it.
        /// </summary>
        private int m_TextOffset = 0;
        /// <summary>
        /// The selection is the half-open range from m_SelectionStart up to m_SelectionEnd in
        /// m_Text; equal values mean no selection, and clearing resets both to 0. Copy, cut and
        /// delete expect the start not to exceed the end.
        /// </summary>
        private int m_SelectionStart = 0;
        private int m_SelectionEnd = 0;
        /// <summary>
        /// Number of letter cells that fit in the box; the default of 5 holds until SetRectangle is
        /// called.
        /// </summary>
        private int m_MaxVisibleLetters = 5;
        /// <summary>
        /// Insertion point as an index from 0 to m_Text.Length; it is kept as one end of the
        /// current selection.
        /// </summary>
        private int m_CharretPosition = 0;
        /// <summary>
        /// Toggles m_ShowCharret every 500 ms while editing, which makes the caret blink.
        /// </summary>
        private Timer m_TimerCharret;
        private bool m_MouseDown;
        private DetectFormatType m_FilterDetectFormatType;
        private TokenOperator m_AcceptedTokenOperator;
        /// <summary>
        /// True right after EnterEditMode so the click that started editing keeps the select-all
        /// instead of moving the caret.
        /// </summary>
        private bool m_FirstMouseDown = true;
        private Column m_AssociatedColumn;

        //propriété qui retourne le rectangle associé.
        public Rectangle Rectangle
        {
            get
            {
                return m_Rectangle;
            }
        }

        public String Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                // Assigning the same text does not trigger a repaint. The caret, selection and
                // offset are left as they are.
                if (m_Text != value)
                {
                    m_Text = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Reports whether a button press that started in this box is still held, as tracked by
        /// MouseDown, MouseUp and LeaveEditMode.
        /// </summary>
        public bool MouseDownPressed
        {
            get
            {
                return m_MouseDown;
            }
        }

        // Partie du texte à dessiner à partir de l'offset courant
        private String TextToDraw
        {
            get
            {
                // This getter changes state: an out-of-range offset is pulled back to the last
                // character, or to 0 for empty text, so Substring cannot throw. For example, text
                // "abc" with offset 5 becomes offset 2 and only "c" is drawn.
                if (m_TextOffset >= m_Text.Length)
                {
                    m_TextOffset = m_Text.Length - 1;
                    if (m_TextOffset < 0)
                    {
                        m_TextOffset = 0;
                    }
                }
                return m_Text.Substring(m_TextOffset, m_Text.Length - m_TextOffset);
            }
        }

        /// <summary>
        /// Pixel heights shared by all boxes; FilterTextBoxHeight sets the height of the selection
        /// highlight and of the caret line.
        /// </summary>
        public static int FullFilterTextBoxHeight = 20;
        public static int FilterTextBoxHeight = 16;
        /// <summary>
        /// Mouse-button flag shared by every instance, set and cleared together with the
        /// per-instance m_MouseDown.
        /// </summary>
        public static bool s_MouseDown = false;

        // Constructeur de l'objet
        public FilterTextBox(FilterHeader _ParentHeader, Column _AssociatedColumn)
        {
            try
            {
                m_AssociatedColumn = _AssociatedColumn;

                // Format type, accepted operators and the read-only flag are read from the column
                // once here; ValidateString reads format type and operators from the column again,
                // but the read-only flag is not refreshed.
                m_FilterDetectFormatType = _AssociatedColumn.FilterDetectFormatType;

                m_AcceptedTokenOperator = _AssociatedColumn.AcceptedTokenOperator;
                m_ReadOnly = _AssociatedColumn.IsFilterHeaderReadOnly;
                m_ParentHeader = _ParentHeader;
                m_BackGroundBrush = new SolidBrush(m_BackColor);
                // Initialisation des propriétés du timer pour le charret
                m_TimerCharret = new Timer();
                // The blink interval; each tick flips caret visibility, so a full on-off cycle
                // takes two intervals.
                m_TimerCharret.Interval = 500;
                m_TimerCharret.Tick += new EventHandler(m_TimerCharret_Tick);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #region Public methods

        // Méthode qui donne sa position à la case de texte via un rectangle.
        public void SetRectangle(Rectangle _Rectangle)
        {
            try
            {
                m_Rectangle = _Rectangle;
                // One cell is held back from the width. For example, a 60-pixel box with a letter
                // width of 7 gives 60 / 7 - 1 = 7 visible letters.
                m_MaxVisibleLetters = (m_Rectangle.Width / FilterHeader.LetterWidth) - 1;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        // Méthode qui se charge du dessin de la case de texte
        public void Paint(PaintEventArgs e, bool m_Moving)
        {
            try
            {
                // affiche le fond de la case de texte
                if (m_Moving == true)
                {
                    // While the header is being dragged the background, text and selection are all
                    // drawn at half alpha.
                    using (SolidBrush _BackBrush = new SolidBrush(Color.FromArgb(128, m_BackColor)))
                        e.Graphics.FillRectangle(_BackBrush, m_Rectangle);
                }
                else
                {
                    e.Graphics.FillRectangle(m_BackGroundBrush, m_Rectangle);
                }
                //Utilisé pour adapter la manière de dessiner le texte sur les filtres
                e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                // NoClip lets a glyph wider than its cell spill over instead of being cut, and
                // each letter is centred vertically in its cell.
                StringFormat format = new StringFormat(StringFormatFlags.NoClip);
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                // Dessin du texte, pour chaque lettre
                String OutTextOffset = TextToDraw;
                // Each character is drawn alone in its own fixed-width cell so its position
                // matches GetLetterRectangle, which hit testing and the caret also use; drawing
                // stops after m_MaxVisibleLetters even if more text remains.
                int i = 0;
                for (i = 0; i < OutTextOffset.Length && i < m_MaxVisibleLetters; i++)
                { 
                    if (m_Moving == true)
                    {
                        using (SolidBrush _MovingTextBrush = new SolidBrush(Color.FromArgb(128, m_ForeColor)))
                            e.Graphics.DrawString(OutTextOffset[i].ToString(), FilterHeader.FilterFont, _MovingTextBrush, GetLetterRectangle(i), format);
                    }
                    else
                    { 
                        using (SolidBrush _TextBrush = new SolidBrush(m_ForeColor))
                            e.Graphics.DrawString(OutTextOffset[i].ToString(), FilterHeader.FilterFont, _TextBrush, GetLetterRectangle(i), format);
                    }
                }
                format.Dispose();

                // Dessin de la partie sélectionnée
                if (m_SelectionStart != m_SelectionEnd)
                {
                    Point startRect;
                    Point endRect;

                    // On dessine un rectangle qui recouvre la partie du texte
                    // allant de l'index stocké dans m_SelectionStart à l'index
                    // stocké dans m_SelectionEnd
                    int StartIndex = m_SelectionStart - m_TextOffset;
                    // Selection bounds are turned into visible cell indexes and clamped: a start
                    // scrolled out on the left becomes cell 0 and an end past the last visible
                    // cell is capped. For example, selection 3 to 10 with offset 2 and 5 visible
                    // letters gives cells 1 to 6, a highlight (6 - 1) * LetterWidth + 1 pixels
                    // wide.
                    if (StartIndex < 0)
                    {
                        StartIndex = 0;
                    }

                    int EndIndex = m_SelectionEnd - m_TextOffset;
                    if (EndIndex > m_MaxVisibleLetters)
                    {
                        EndIndex = m_MaxVisibleLetters + 1;
                    }

                    if (m_Moving == true)
                    {
                        using (SolidBrush _MovingSelectionBrush = new SolidBrush(Color.FromArgb(m_SelectionBrush.Color.A / 2, m_SelectionBrush.Color)))
                            e.Graphics.FillRectangle(_MovingSelectionBrush, new Rectangle(m_Rectangle.X + StartIndex * FilterHeader.LetterWidth, m_Rectangle.Y, (EndIndex - StartIndex) * FilterHeader.LetterWidth + 1, FilterTextBoxHeight));
                    }
                    else
                    {
                        e.Graphics.FillRectangle(m_SelectionBrush, new Rectangle(m_Rectangle.X + StartIndex * FilterHeader.LetterWidth, m_Rectangle.Y, (EndIndex - StartIndex) * FilterHeader.LetterWidth + 1, FilterTextBoxHeight));
                    }
                }

                // The caret is drawn only during the visible half of the blink and never for
                // read-only boxes; its line sits on the left edge of the cell at caret minus
                // offset.
                if (m_ShowCharret == true && m_ReadOnly == false)
                {
                    // Dessin du charret
                    Rectangle LetterRect = GetLetterRectangle(m_CharretPosition - m_TextOffset);
                    using (Pen _CharretPen = new Pen(m_ForeColor))
                        e.Graphics.DrawLine(_CharretPen, new Point(LetterRect.X, m_Rectangle.Y), new Point(LetterRect.X, m_Rectangle.Y + FilterTextBoxHeight));
                }
                //Dessin du rectangle de la case de texte en bordure noire
                e.Graphics.DrawRectangle(Pens.Black, m_Rectangle);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private Rectangle GetLetterRectangle(int _Index)
        {
            // The extra pixel keeps the first letter off the border. Cell i starts at X + i *
            // LetterWidth + 1, so with X = 100 and a letter width of 7, cell 2 starts at 115.
            return new Rectangle(m_Rectangle.X + (_Index * FilterHeader.LetterWidth) + 1, m_Rectangle.Y, FilterHeader.LetterWidth, m_Rectangle.Height);
        }

        public void KeyPress(KeyPressEventArgs e, Keys _ModifierKeys)
        {
            try
            {

                // Holding Ctrl turns V, X, C and A into the control characters 22, 24, 3 and 1,
                // which is how these shortcuts are recognised from a key press.
                if ((_ModifierKeys & Keys.Control) == Keys.Control && (e.KeyChar == 22 || e.KeyChar == 24 || e.KeyChar == 3 || e.KeyChar == 1))
                {
                    // CTRL-V
                    if (e.KeyChar == 22)
                    {
                        DoPaste();
                    }
                    // CTRL-X
                    else if (e.KeyChar == 24)
                    {
                        DoCut();
                    }
                    // CTRL-C
                    else if (e.KeyChar == 3)
                    {
                        DoCopy();
                    }
                    // CTRL-A
                    else if (e.KeyChar == 1)
                    {
                        SelectAll();
                    }
                }
                else if ((_ModifierKeys & Keys.Control) != Keys.Control || ((_ModifierKeys & Keys.Control) == Keys.Control && (_ModifierKeys & Keys.Alt) == Keys.Alt))
                {

                    // Characters are typed when Ctrl is not held, or when Ctrl and Alt are both
                    // held as AltGr produces on Windows keyboards; any other Ctrl character is
                    // dropped.
                    AddStringInString(e.KeyChar.ToString());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void AddStringInString(String _StringToAdd)
        {

            try
            {
                // Read-only boxes ignore typing and pasting. Any selection is removed first so the
                // new text replaces it.
                if (m_ReadOnly == false)
                {
                    // delete selection if there is one

                    ClearSelection();

                    // add the char related to the key pressed
                    m_Text = m_Text.Insert(m_CharretPosition, _StringToAdd);
                    // increment charret position
                    for (int i = 0; i < _StringToAdd.Length; i++)
                    {
                        // The caret moves one step per inserted character so
                        // IncrementCharretPosition scrolls the view as it goes; pasting five
                        // letters advances it by five.
                        IncrementCharretPosition();
                    }
                    Invalidate();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        // Méthode qui détermine si la dernière lettre en cous est bien visible dans le rectangle.
        private void EnsureLastCharVisibility()
        {
            try
            {
                // Scrolls so the text ends on the last visible cell. For example, 12 characters
                // with 7 visible letters give offset 5, and shorter text gives 0.
                m_TextOffset = m_Text.Length - m_MaxVisibleLetters;
                if (m_TextOffset < 0)
                {
                    m_TextOffset = 0;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        // Méthode qui permet d'invalider un header et ces enfants
        public void Invalidate()
        {
            try
            {
                // Repainting goes through the parent header, which draws this box as part of
                // itself.
                m_ParentHeader.Invalidate();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        internal void SelectAll()
        {
            try
            {
                // The caret goes to the end as the moving end of the selection; nothing is
                // repainted or scrolled here, so callers invalidate on their own.
                m_SelectionStart = 0;
                m_SelectionEnd = m_Text.Length;
                m_CharretPosition = m_SelectionEnd;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        // Méthode qui enlève tout type de sélection du texte.
        internal void UnSelectAll()
        {
            try
            {
                m_SelectionStart = 0;
                m_SelectionEnd = 0;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Edit Mode
        // méthode qui initialise les propriétés d'édition des cases de texte
        public void EnterEditMode()
        {
            try
            {
                // Saved through the property before anything changes so Escape can put it back.
                m_TextBeforeEditing = Text;
                // select All if is un edit mode
                SelectAll();
                m_FirstMouseDown = true;
                m_ShowCharret = true;
                Invalidate();
                // The caret timer is started through Invoke on the grid, so the call runs on the
                // thread that owns the grid's handle; without a header or grid the caret stays
                // still.
                if (this.m_ParentHeader != null && this.m_ParentHeader.ParentGrid != null)
                    this.m_ParentHeader.ParentGrid.Invoke(new RenlaNix.CCShowDelegate.DelegateDo(m_TimerCharret.Start));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        public void LeaveEditMode()
        {
            try
            {
                // Clears both mouse flags so a drag in progress stops extending the selection. The
                // text is kept as typed; only Escape restores the saved copy.
                s_MouseDown = false;
                m_MouseDown = false;
                if (this.m_ParentHeader != null && this.m_ParentHeader.ParentGrid != null)
                    this.m_ParentHeader.ParentGrid.Invoke(new RenlaNix.CCShowDelegate.DelegateDo(m_TimerCharret.Stop));
                m_ShowCharret = false;
                this.UnSelectAll();
                Invalidate();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void m_TimerCharret_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick flips visibility and repaints, producing the blink.
                m_ShowCharret = !m_ShowCharret;
                Invalidate();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private bool IncrementCharretPosition()
        {
            bool retVal = false;
            try
            {
                // Returns false when the caret is already at the end. When the caret passes the
                // last visible cell the view scrolls one letter: with 7 visible letters and offset
                // 0, moving from 7 to 8 sets the offset to 1.
                if (m_CharretPosition < this.m_Text.Length)
                {
                    m_CharretPosition++;
                    retVal = true;
                    if (m_CharretPosition > (m_MaxVisibleLetters + m_TextOffset))
                    {
                        m_TextOffset++;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return retVal;
        }

        private bool DecrementCharretPosition()
        {
            bool retVal = false;
            try
            {
                // Returns false at position 0; moving left of the first visible character scrolls
                // the view back one letter.
                if (m_CharretPosition > 0)
                {
                    m_CharretPosition--;
                    retVal = true;
                    if (m_CharretPosition < m_TextOffset)
                    {
                        m_TextOffset--;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Handles editing and navigation keys; any key not listed in the switch is ignored.
        /// </summary>
        public void TreatSpecialKey(Keys _Keys, Keys _ModifierKeys)
        {
            try
            {
                switch (_Keys)
                {
                    case Keys.Back:
                        // Backspace removes the selection if there is one; otherwise it moves the
                        // caret left and deletes the character it passed. At position 0 nothing is
                        // deleted because DecrementCharretPosition returns false.
                        if (m_ReadOnly == false)
                        {
                            if (m_SelectionStart != m_SelectionEnd)
                            {
                                ClearSelection();
                            }
                            else if (DecrementCharretPosition() == true && m_CharretPosition >= 0 && (m_CharretPosition + 1) <= m_Text.Length)
                            {
                                m_Text = m_Text.Remove(m_CharretPosition, 1);
                            }
                        }
                        Invalidate();
                        break;
                    case Keys.Return:
                        // Return only validates; the box stays in edit mode afterwards.
                        if (m_ReadOnly == false)
                        {
                            ValidateString();
                        }
                        break;
                    case Keys.Delete:
                        // Delete removes the selection or the character right of the caret,
                        // leaving the caret where it is.
                        if (m_ReadOnly == false)
                        {
                            if (m_SelectionStart != m_SelectionEnd)
                            {
                                ClearSelection();
                            }
                            else if (m_CharretPosition < (m_Text.Length))
                            {
                                m_Text = m_Text.Remove(m_CharretPosition, 1);
                            }
                        }
                        Invalidate();
                        break;
                    case Keys.Right:
                        // The selection is updated before the caret moves because the selection
                        // helpers compare against the caret's old position. Without Shift the
                        // selection collapses by making its start equal its end.
                        if ((_ModifierKeys & Keys.Shift) == Keys.Shift)
                        {
                            IncrementSelection();
                        }
                        else
                        {
                            m_SelectionStart = m_SelectionEnd;
                        }
                        IncrementCharretPosition();
                        Invalidate();
                        break;
                    case Keys.Left:
                        // Same ordering as Right: the selection changes first, then the caret
                        // steps left.
                        if ((_ModifierKeys & Keys.Shift) == Keys.Shift)
                        {
                            DecrementSelection();
                        }
                        else
                        {
                            m_SelectionStart = m_SelectionEnd;
                        }
                        DecrementCharretPosition();
                        Invalidate();
                        break;
                    case Keys.End:
                        // Shift+End stretches the selection from the caret to the end of the text.
                        if ((_ModifierKeys & Keys.Shift) == Keys.Shift)
                        {
                            UpdateSelectionToIndex(m_Text.Length);
                        }
                        else
                        {
                            m_SelectionStart = m_SelectionEnd;
                        }
                        PutCharretEnd();
                        Invalidate();
                        break;
                    case Keys.Space:
                        // Space is inserted here through the same path as typed characters, so it
                        // also replaces any selection.
                        AddStringInString(" ");
                        break;
                    case Keys.Escape:
                        // Escape restores the text saved by EnterEditMode without validating it,
                        // then clears the grid's focused filter.
                        if (m_TextBeforeEditing != null)
                        {
                            this.Text = m_TextBeforeEditing;
                        }
                        m_ParentHeader.m_ParentGrid.SetFocusedFilter(null);

                        break;
                    case Keys.Home:
                        if ((_ModifierKeys & Keys.Shift) == Keys.Shift)
                        {
                            UpdateSelectionToIndex(0);
                        }
                        else
                        {
                            m_SelectionStart = m_SelectionEnd;
                        }
                        PutCharretHome();
                        Invalidate();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void PutCharretHome()
        {
            try
            {
                // Home also resets scrolling so the text shows from its first letter.
                m_CharretPosition = 0;
                m_TextOffset = 0;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void PutCharretEnd()
        {
            try
            {
                // End places the caret after the last letter and scrolls so it is visible.
                m_CharretPosition = m_Text.Length;
                EnsureLastCharVisibility();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void IncrementSelection()
        {
            try
            {
                // if the two are equal it means that there is no selection
                if (m_SelectionStart == m_SelectionEnd)
                {
                    // With no selection the caret becomes the anchor. The selection then grows at
                    // its end when the caret is there, or shrinks from its start otherwise. For
                    // example, with "abcd" and caret 1, Shift+Right gives selection 1 to 2 and the
                    // caret then moves to 2.
                    m_SelectionStart = m_CharretPosition;
                    m_SelectionEnd = m_CharretPosition;
                }

                // if the charret is at the end of the selection
                if (m_CharretPosition == m_SelectionEnd)
                {
                    // if the end of the selection is not at the end of the string
                    // we can increment the end of the selection
                    if (m_SelectionEnd < m_Text.Length)
                    {
                        m_SelectionEnd++;
                    }
                }
                else if (m_CharretPosition == m_SelectionStart && m_SelectionStart < m_SelectionEnd)
                {
                    m_SelectionStart++;
                    return;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void DecrementSelection()
        {
            try
            {
                // if the two are equal it means that there is no selection
                if (m_SelectionStart == m_SelectionEnd)
                {
                    // Mirror of IncrementSelection: with the caret at the start the selection
                    // grows left, stopping at 0; otherwise its end shrinks by one.
                    m_SelectionStart = m_CharretPosition;
                    m_SelectionEnd = m_CharretPosition;
                }

                if (m_CharretPosition == m_SelectionStart)
                {
                    if (m_SelectionStart > 0)
                    {
                        m_SelectionStart--;
                    }
                }
                else
                {
                    m_SelectionEnd--;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void ClearSelection()
        {
            // Removes the selected characters and moves the caret to where they began. For
            // example, "abcdef" with selection 1 to 4 becomes "aef" with the caret at 1. The
            // scroll offset is not changed here.
            try
            {
                // if there is a selection
                if (m_SelectionStart != m_SelectionEnd)
                {
                    // clear text
                    m_Text = m_Text.Substring(0, m_SelectionStart) + m_Text.Substring(m_SelectionEnd, m_Text.Length - m_SelectionEnd);
                    m_CharretPosition = m_SelectionStart;
                    // clear selection
                    m_SelectionStart = 0;
                    m_SelectionEnd = 0;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void UpdateSelectionToIndex(int _Index)
        {

            try
            {
                // _Index only gives the direction; the selection is stretched to the end of the
                // text or to 0, the values End and Home pass. If the caret was at the start of a
                // leftward selection, its old end becomes the anchor: selection 2 to 5 with caret
                // 2 and text length 8 becomes 5 to 8.
                if (_Index > m_CharretPosition)
                {
                    // if the two are equal it means that there is no selection
                    if (m_SelectionStart == m_SelectionEnd)
                    {
                        m_SelectionStart = m_CharretPosition;
                        m_SelectionEnd = m_CharretPosition;
                    }

                    if (m_SelectionStart == m_CharretPosition)
                    {
                        m_SelectionStart = m_SelectionEnd;
                        m_SelectionEnd = m_Text.Length;
                    }
                    else
                    {
                        m_SelectionEnd = m_Text.Length;
                    }
                }
                else if (_Index < m_CharretPosition)
                {
                    if (m_SelectionStart == m_SelectionEnd)
                    {
                        m_SelectionStart = m_CharretPosition;
                        m_SelectionEnd = m_CharretPosition;
                    }

                    // Moving toward the start: with the caret at the end of the selection, the old
                    // start becomes the anchor and the selection runs from 0 up to it.
                    if (m_SelectionEnd == m_CharretPosition)
                    {
                        m_SelectionEnd = m_SelectionStart;
                        m_SelectionStart = 0;
                    }
                    else
                    {
                        m_SelectionStart = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Does nothing; caret placement and selection are handled in MouseDown and MouseMove.
        /// </summary>
        public void Click(MouseEventArgs e, Keys _ModifierKeys)
        {
        }

        public void MouseDown(MouseEventArgs e, Keys _ModifierKeys)
        {
            try
            {
                m_MouseDown = true;
                s_MouseDown = true;
                // The first press after EnterEditMode only clears the flag, keeping the
                // select-all. Later presses anchor any selection at the caret, then either extend
                // it to the clicked letter with Shift or move the caret there.
                if (m_FirstMouseDown == false)
                {
                    if (m_SelectionStart == m_SelectionEnd)
                    {
                        m_SelectionStart = m_CharretPosition;
                        m_SelectionEnd = m_CharretPosition;
                    }
                    int index = GetClickIndex(e.Location);

                    if ((_ModifierKeys & Keys.Shift) == Keys.Shift)
                    {
                        this.ChangeSelectionDependingOfIndex(index);
                    }
                    else
                    {
                        // Without Shift the selection collapses and the caret jumps to the clicked
                        // position.
                        m_SelectionStart = m_SelectionEnd;
                        m_CharretPosition = index;
                    }
                    Invalidate();
                }
                else
                {
                    m_FirstMouseDown = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void MouseUp(MouseEventArgs e)
        {
            try
            {
                // Ends a drag: MouseMove stops changing the selection once these are false.
                m_MouseDown = false;
                s_MouseDown = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void MouseMove(MouseEventArgs e)
        {
            try
            {
                // Dragging scrolls by at most one letter per move event: left while the pointer is
                // over the first visible cell and text is hidden on the left, right while it is
                // past the last visible cell and text remains hidden on the right.
                if (m_MouseDown == true)
                {
                    int index = GetClickIndex(e.Location);

                    if (index == m_TextOffset && m_TextOffset > 0)
                    {
                        m_TextOffset--;
                    }
                    else if (index - m_TextOffset >= m_MaxVisibleLetters && m_TextOffset + m_MaxVisibleLetters < m_Text.Length)
                    {
                        m_TextOffset++;
                    }

                    // The selection follows the pointer, anchored at the caret if none existed
                    // yet.
                    if (index != m_CharretPosition)
                    {
                        if (m_SelectionStart == m_SelectionEnd)
                        {
                            m_SelectionStart = m_CharretPosition;
                            m_SelectionEnd = m_CharretPosition;
                        }
                        this.ChangeSelectionDependingOfIndex(index);
                        Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void ChangeSelectionDependingOfIndex(int _Index)
        {

            try
            {
                // The caret is the moving end of the selection; this moves that end to _Index and
                // swaps the ends when it crosses the anchor. For example, selection 2 to 5 with
                // caret 5 and index 1 becomes 1 to 2, keeping anchor 2, with the caret at 1.
                if (m_CharretPosition != _Index)
                {

                    // si l'index du click est plus grand que la position de la cade de texte
                    if (_Index > m_CharretPosition)
                    {

                        // si la position de la case de texte est egale au point de départ de la sélection
                        if (m_CharretPosition == m_SelectionEnd)
                        {
                            m_SelectionEnd = _Index;
                        }
                        // sinon si l'index du click est plus petit que la fin de selection
                        else if (_Index <= m_SelectionEnd)
                        {
                            m_SelectionStart = _Index;
                        }
                        else
                        {
                            // retourne la sélection ( le début devient la de fin et la fin le dévient de début )
                            m_SelectionStart = m_SelectionEnd;
                            m_SelectionEnd = _Index;
                        }
                    }
                    // sinon
                    else
                    {

                        // si la position est le point de départ de la sélection
                        if (m_CharretPosition == m_SelectionStart)
                        {
                            m_SelectionStart = _Index;
                        }
                        // sinon si l'index du click est plus grand que le point de départ de la sélection
                        else if (_Index >= m_SelectionStart)
                        {
                            m_SelectionEnd = _Index;
                        }
                        else
                        {
                            m_SelectionEnd = m_SelectionStart;
                            m_SelectionStart = _Index;
                        }
                    }

                    // The caret is updated last because the branches above compare against its old
                    // value.
                    m_CharretPosition = _Index;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private int GetClickIndex(Point _CursorPosition)
        {
            int index = -1;

            try
            {
                // Scans letters from the first visible one; the first whose midpoint lies right of
                // the pointer gives the index, so a click on the left half of a letter lands
                // before it. With X 100, letter width 7 and offset 0, pointer X 110 misses letter
                // 0 (midpoint 104) and hits letter 1 (midpoint 111), giving index 1.
                for (int i = 0; i < m_Text.Length - m_TextOffset; i++)
                {
                    // si le curseur est dans la première moitier de la lettre, on place la position 
                    // du charret devant cette lettre
                    if (FilterUtils.IsPointBeforeMidRectangleWidth(_CursorPosition, GetLetterRectangle(i)))
                    {
                        index = i + m_TextOffset;
                        break;
                    }
                }

                // si l'index est pas trouver c'est que le click n'était pas dans le texte, il
                // place la position du charet à la fin du texte
                if (index == -1)
                {
                    // No midpoint lies right of the pointer, so it is past the text and the caret
                    // goes after the last letter.
                    index = m_Text.Length;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return index;
        }

        private void DoPaste()
        {
            try
            {
                // Only text content is pasted; it goes through AddStringInString so it replaces
                // any selection and advances the caret.
                if (m_ReadOnly == false && Clipboard.ContainsText() == true)
                {
                    this.AddStringInString(System.Windows.Forms.Clipboard.GetText());
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void DoCopy()
        {
            try
            {
                // Copy and cut do nothing without a selection; cut then removes the copied range
                // through ClearSelection.
                if (m_SelectionStart != m_SelectionEnd)
                {
                    System.Windows.Forms.Clipboard.SetText(m_Text.Substring(m_SelectionStart, m_SelectionEnd - m_SelectionStart));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void DoCut()
        {
            try
            {
                if (m_SelectionStart != m_SelectionEnd)
                {
                    System.Windows.Forms.Clipboard.SetText(m_Text.Substring(m_SelectionStart, m_SelectionEnd - m_SelectionStart));
                    ClearSelection();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void ValidateString()
        {
            try
            {
                DetectFormat m_Detector = new DetectFormat(DetectFormatMode.QuickTextSearch);

                // Blank or whitespace-only text clears the filter instead of being parsed.
                if (m_Text.Trim() != "")
                {
                    string _sanitized = m_Detector.SanitizeQuickTextSearchSyntaxe(m_Text);

                    // A null result from SanitizeQuickTextSearchSyntaxe rejects the text;
                    // otherwise the sanitized form replaces what was typed and is parsed with the
                    // column's current format type and accepted operators.
                    if (_sanitized != null)
                    {
                        Text = _sanitized;
                        Token _my_token = m_Detector.Parse(_sanitized, m_AssociatedColumn.FilterDetectFormatType, m_AssociatedColumn.AcceptedTokenOperator, false);

                        if (_my_token != null)
                        {
                            // Only a successful parse reaches the header; a null token is logged
                            // and the filter is left as it was.
                            m_ParentHeader.RaiseFilterTextChanged(m_Text, _my_token);
                        }
                        else
                        {
                            CLog.Log.AddError(m_LogType, "DetectFormat.Parse returns null for string : " + m_Text);
                        }
                    }
                    else
                    {
                        // Rejected text shows a message built from resource strings, keeps the
                        // header focused and leaves the typed text with the caret at its end for
                        // correction.
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(m_ParentHeader.ParentGrid.ParentForm, JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SEARCH_DEL_CONTE"), JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SEARCH_DEL_CONTE_TITLE"),
           System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                   
                        // The shortcut deactivation runs only when the shared matrix object
                        // exists.
                        if (RenlaNix.StaticMatrixFunction.matrix != null)
                        {
                            RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
                        }
                        
                        m_ParentHeader.Focused = true;
                        this.UnSelectAll();
                        this.PutCharretEnd();
                    }
                }
                else
                {
                    m_ParentHeader.ClearFilter();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public object Clone()
        {
            FilterTextBox _MyClone = null;

            try
            {
                // The constructor supplies the column-derived settings, then the state is copied;
                // brushes, header and caret timer are references, so the clone shares this box's
                // instances, and m_FirstMouseDown keeps its initial true. Returns null if an
                // exception is logged.
                _MyClone = new FilterTextBox(this.m_ParentHeader, this.m_AssociatedColumn);
                _MyClone.m_Rectangle = new Rectangle(this.m_Rectangle.X, m_Rectangle.Y, m_Rectangle.Width, m_Rectangle.Height);
                _MyClone.m_ParentHeader = this.m_ParentHeader;
                _MyClone.m_BackGroundBrush = this.m_BackGroundBrush;
                _MyClone.m_SelectionBrush = this.m_SelectionBrush;
                _MyClone.m_BackColor = this.m_BackColor;
                _MyClone.m_ForeColor = this.m_ForeColor;
                _MyClone.m_ShowCharret = this.m_ShowCharret;
                _MyClone.m_Text = this.m_Text;
                _MyClone.m_TextBeforeEditing = this.m_TextBeforeEditing;
                _MyClone.m_TextOffset = this.m_TextOffset;
                _MyClone.m_SelectionStart = this.m_SelectionStart;
                _MyClone.m_SelectionEnd = this.m_SelectionEnd;
                _MyClone.m_MaxVisibleLetters = this.m_MaxVisibleLetters;
                _MyClone.m_CharretPosition = this.m_CharretPosition;
                _MyClone.m_TimerCharret = this.m_TimerCharret;
                _MyClone.m_MouseDown = this.m_MouseDown;
                _MyClone.m_MouseDown = this.m_MouseDown;
                _MyClone.m_ReadOnly = this.m_ReadOnly;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return _MyClone;
        }
        #endregion
    }
}
