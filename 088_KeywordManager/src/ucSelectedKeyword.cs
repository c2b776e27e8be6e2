/*
 * A user control that paints the selected keywords as one vertical list, 15 pixels per row: plain
 * Keyword entries first, then KeywordTreeElem entries, so one combined row index spans both lists.
 * Add, Remove and Clear methods edit the two lists, then call CheckScroll to size the vertical
 * scroll bar and Invalidate to repaint. Scroll bar moves set a row offset that painting subtracts
 * from, and hit testing adds to, each row index. Left clicks build a highlight set in
 * m_clickedKeywords, with Ctrl toggling and Shift adding ranges, and OnPaint shades those rows.
 * Double click, the Delete key and the context menu pass items to PerformKeywordRemoved or
 * PerformKeywordTreeElemRemoved instead of editing the lists here, and every handler logs
 * exceptions to CLog instead of rethrowing.
 */
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System;
using System.Drawing;

using RenlaNix;
using IpdDataObject;
using CLog = Log.CLog;
using LorviDor;
using JallaDex;

namespace KeywordManager{
    /// <summary>
    /// Holds the selection list on top of KeywordDataBase; only the typed public methods below
    /// change what is shown.
    /// </summary>
    public class ucSelectedKeyword : KeywordDataBase{
        #region Member
        /// <summary>
        /// Index of the first visible row in the combined list, set by the scroll bar handlers and
        /// reset to 0 by CheckScroll when every row fits.
        /// </summary>
        private int m_KeywordOffset = 0;
        private SolidBrush m_SelectedSolidBrush = new SolidBrush(Color.FromArgb(128, Color.PaleGreen));
        /// <summary>
        /// Log category passed to CLog.Log.AddException in every catch block of this class.
        /// </summary>
        private int m_LogType = 121;
        /// <summary>
        /// Keywords shown first; row i of the combined list is this list's item i when i is below
        /// its Count.
        /// </summary>
        private List<Keyword> m_selectedKeyword;
        /// <summary>
        /// Tree elements shown after all keywords; combined row i maps to item i minus the keyword
        /// count.
        /// </summary>
        private List<KeywordTreeElem> m_selectedKeywordTreeElem;
        /// <summary>
        /// The height of 15 sets row height for painting, hit testing and scroll sizing; the width
        /// of 150 is read only by GetRelativeRectangle.
        /// </summary>
        private Size m_KeywordSize = new Size(150, 15);
        /// <summary>
        /// Number of rows that fit in the control, computed once in the constructor.
        /// </summary>
        private int m_NbRows = 0;
        /// <summary>
        /// Recomputed on every paint as the widest measured text plus 10 pixels, plus one row
        /// height when that row carries the Char4D icon.
        /// </summary>
        private int m_maxWidth = 0;
        /// <summary>
        /// Current highlight set, holding Keyword and KeywordTreeElem objects together; items are
        /// matched through the DataObjectBase == operator, not by list position.
        /// </summary>
        private ArrayList m_clickedKeywords = new ArrayList();
        /// <summary>
        /// Anchor for Shift range selection, updated on each click made without Shift or Control
        /// when the click lands on a row.
        /// </summary>
        private object m_LastClickedKW = null;
        #endregion

        #region Constructor

        public ucSelectedKeyword(){
            try{
              // Must run first because it creates the scroll bars and context menu that the next
              // lines use.
              InitializeComponent();
                m_selectedKeyword = new List<Keyword>();
                m_selectedKeywordTreeElem = new List<KeywordTreeElem>();

                // Right-clicking opens ctxtMenu, whose Opening handler sets the delete item text
                // and enabled state.
                ContextMenuStrip = ctxtMenu;

                // Uses the designer height, so with 423 pixels this gives 423 / 15 = 28 rows.
                m_NbRows = Height / m_KeywordSize.Height;
                // Both scroll bars feed the same offset, so either one scrolls the list by rows.
                this.ipdHScrollBar.TrackPositionChanged +=new LorviDor.IpdScrollBar.IpdHScrollBar.TrackPositionChangedHandler(ipdHScrollBar_TrackPositionChanged);
                this.ipdVScrollBar.TrackPositionChanged +=new LorviDor.IpdScrollBar.IpdVScrollBar.TrackPositionChangedHandler(ipdVScrollBar_TrackPositionChanged);

                // With both lists still empty this hides both scroll bars.
                CheckScroll();
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        #endregion

        #region Override

        /// <summary>
        /// Draws every row of both lists, not just the visible ones; rows above the offset get
        /// negative Y values and fall outside the painted area. Each row gets a gray band when
        /// highlighted, an optional Char4D icon, and its text, and the row's text width feeds
        /// m_maxWidth.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e){
            base.OnPaint(e);

            try{
                // Reset so the width reflects only the rows drawn in this pass.
                m_maxWidth = 0;

                using (SolidBrush backBrush = new SolidBrush(IpdColors.ListViewBackColor))
                    e.Graphics.FillRectangle(backBrush, Bounds);

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;

                SizeF textSize = new SizeF();
                bool IsFor4D = false;

                // Keyword i sits at screen row i minus the offset, e.g. offset 2 puts keyword 5 at
                // row 3, Y = 45.
                for (int i = 0; i < m_selectedKeyword.Count; i++){
                    // The highlight band is widened from 150 pixels to the full control width so
                    // the whole row is shaded.
                    if (CheckListContainsItem(m_selectedKeyword[i])){
                        Rectangle YellowRectangle = this.GetRelativeRectangle(i - this.m_KeywordOffset);
                        YellowRectangle.Width = this.Width;
                        using (SolidBrush grayBrush = new SolidBrush(Color.LightGray))
                            e.Graphics.FillRectangle(grayBrush, YellowRectangle);
                    }

                    IsFor4D = false;
                    // Char4D keywords get the 16x16 icon at the row's left edge, and their text is
                    // shifted right by one row height so it clears the icon.
                    if ((CIPRemoteConstants.KeywordType)m_selectedKeyword[i].Type.Value == CIPRemoteConstants.KeywordType.Char4D){
                        e.Graphics.DrawImageUnscaled(IpdImages.ipdImage.ImageList16x16.Images[(int)IpdImages.Image16x16Index.DuNonIndexe], GetRelativeRectangle(i - this.m_KeywordOffset));
                        IsFor4D = true;
                    }
                    string text = m_selectedKeyword[i].Value.Value;
                    using (SolidBrush foreBrush = new SolidBrush(IpdColors.ListViewForeColor))
                        e.Graphics.DrawString(text, Font, foreBrush, GetRelativeRectangleF(i - this.m_KeywordOffset,IsFor4D), format);
                    // Example: text 80 pixels wide gives m_maxWidth 90, or 105 when the row has
                    // the icon.
                    textSize = e.Graphics.MeasureString(text, this.Font);
                    if (textSize.Width + 10 > m_maxWidth){
                        m_maxWidth = (int)textSize.Width + 10;
                        if (IsFor4D)
                            m_maxWidth +=m_KeywordSize.Height;
                    }
                }

                // Tree elements continue below the keywords: with 3 keywords and offset 1, tree
                // element 0 is drawn at row 0 - 1 + 3 = 2, Y = 30.
                for (int i = 0; i < m_selectedKeywordTreeElem.Count; i++){
                    if (CheckListContainsItem(m_selectedKeywordTreeElem[i])){
                        Rectangle YellowRectangle = this.GetRelativeRectangle(i - this.m_KeywordOffset + m_selectedKeyword.Count);
                        YellowRectangle.Width = this.Width;
                        using (SolidBrush grayBrush = new SolidBrush(Color.LightGray))
                            e.Graphics.FillRectangle(grayBrush, YellowRectangle);
                    }
                    IsFor4D = false;
                    // Same icon rule as above, reading the type through the element's Keyword.
                    if ((CIPRemoteConstants.KeywordType)m_selectedKeywordTreeElem[i].Keyword.Value.Type.Value == CIPRemoteConstants.KeywordType.Char4D){
                        e.Graphics.DrawImageUnscaled(IpdImages.ipdImage.ImageList16x16.Images[(int)IpdImages.Image16x16Index.DuNonIndexe],
                        GetRelativeRectangle(i - this.m_KeywordOffset + m_selectedKeyword.Count));
                        IsFor4D = true;
                    }

                    // The display text is the Keyword's Value, one level deeper than for plain
                    // keywords.
                    string text = m_selectedKeywordTreeElem[i].Keyword.Value.Value.Value;
                    using (SolidBrush foreBrush = new SolidBrush(IpdColors.ListViewForeColor))
                        e.Graphics.DrawString(text, Font, foreBrush, GetRelativeRectangleF(i - this.m_KeywordOffset + m_selectedKeyword.Count, IsFor4D), format);
                    textSize = e.Graphics.MeasureString(text, this.Font);
                    if (textSize.Width + 10 > m_maxWidth){
                        m_maxWidth = (int)textSize.Width + 10;
                        if (IsFor4D)
                            m_maxWidth += m_KeywordSize.Height;
                    }
                }
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// Returns true when any entry of m_clickedKeywords has the same type as _item and equals
        /// it under the DataObjectBase == operator. The scan does not stop at the first match, an
        /// empty set yields false, and a Keyword never matches a KeywordTreeElem.
        /// </summary>
        private bool CheckListContainsItem(object _item){
            bool aIsClicked = false;
            try{
                for (int i = 0; i < m_clickedKeywords.Count; i++){
                    if ((m_clickedKeywords[i] is Keyword) && (_item is Keyword)){
                        if ((DataObjectBase)(Keyword)_item == (DataObjectBase)(Keyword)m_clickedKeywords[i]){
                            aIsClicked = true;
                        }
                    }
                    else if ((m_clickedKeywords[i] is KeywordTreeElem) && (_item is KeywordTreeElem)){
                        if ((DataObjectBase)(KeywordTreeElem)_item == (DataObjectBase)(KeywordTreeElem)m_clickedKeywords[i]){
                            aIsClicked = true;
                        }
                    }
                }
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
            return aIsClicked;
        }

        /// <summary>
        /// Text rectangle for a row with no icon shift.
        /// </summary>
        private RectangleF GetRelativeRectangleF(int _RelativePosition){
            return GetRelativeRectangleF(_RelativePosition, false);
        }
            
        /// <summary>
        /// Builds the text rectangle for a screen row: X is 10, or 25 with the icon shift, Y is row
        /// times 15, width is the control width and height 15. Example: row 2 with the shift gives
        /// (25, 30, Width, 15). The 10,10,10,10 default is returned only if building fails.
        /// </summary>
        private RectangleF GetRelativeRectangleF(int _RelativePosition, bool _DecalForParticipant){
            RectangleF rec = new RectangleF(10,10,10,10);
            try{
                int aPaddingLeft = 10;
                int aXDecal = 0;

                if (_DecalForParticipant)
                    aXDecal = m_KeywordSize.Height;

                rec = new RectangleF(  aPaddingLeft + aXDecal, _RelativePosition * m_KeywordSize.Height, Width, m_KeywordSize.Height);
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
            return rec;
        }

        /// <summary>
        /// Cell rectangle used for the icon and highlight band. NbColumn stays 0, so RelativeLine
        /// equals the position and the result is (0, position times 15, 150, 15); row 3 gives (0,
        /// 45, 150, 15).
        /// </summary>
        private Rectangle GetRelativeRectangle(int _RelativePosition){
            Rectangle rec = new Rectangle(10,10,10,10);
            try{
                int RelativeLine = 0;
                int NbColumn = 0;

                RelativeLine = _RelativePosition - (NbColumn * m_NbRows);

                rec = new Rectangle(NbColumn * m_KeywordSize.Width, RelativeLine * m_KeywordSize.Height, m_KeywordSize.Width, m_KeywordSize.Height);
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
            return rec;
        }

        /// <summary>
        /// Keywords whose ID is null are ignored; an existing entry is not checked for, so the same
        /// keyword can appear twice.
        /// </summary>
        public void AddKeyword(Keyword _keyword){
            try{
                if (!_keyword.ID.IsNull){
                    m_selectedKeyword.Add(_keyword);
                    CheckScroll();
                    Invalidate();
                }
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Appends every given keyword as it is, without the null ID check of the single-item
        /// overload.
        /// </summary>
        public void AddKeywords(List<Keyword> _keywords){
            try{
                m_selectedKeyword.AddRange(_keywords);
                CheckScroll();
                Invalidate();
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// Appends to the tree element rows, which are always drawn below the keywords.
        /// </summary>
        public void AddKeywordTreeElem(KeywordTreeElem _KeywordTreeElem){
            try{
                m_selectedKeywordTreeElem.Add(_KeywordTreeElem);
                CheckScroll();
                Invalidate();
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// Overload taking tree elements despite the name; appends them all to the tree element
        /// list.
        /// </summary>
        public void AddKeywords(List<KeywordTreeElem> _KeywordTreeElems){
            try{
                m_selectedKeywordTreeElem.AddRange(_KeywordTreeElems);
                CheckScroll();
                Invalidate();
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// List.Remove drops only the first equal entry and does nothing when absent; the highlight
        /// set is left as it is.
        /// </summary>
        public void RemoveKeyword(Keyword _keyword){
            try{
                m_selectedKeyword.Remove(_keyword);
                CheckScroll();
                Invalidate();
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
        /// <summary>
        /// Same as the keyword overload but for the tree element list.
        /// </summary>
        public void RemoveKeyword(KeywordTreeElem _KeywordTreeElem){
            try{
                m_selectedKeywordTreeElem.Remove(_KeywordTreeElem);
                CheckScroll();
                Invalidate();
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Empties the highlight set as well as both lists, so no shaded row or stale Delete target
        /// survives. The row offset is not reset on this path, because CheckScroll resets it only
        /// when at least one item remains.
        /// </summary>
        public void ClearSelection(){
            try{
                m_clickedKeywords.Clear();
                m_selectedKeyword.Clear();
                m_selectedKeywordTreeElem.Clear();
                CheckScroll();
                Invalidate();
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Sizes the vertical scroll bar from the item count plus one spare row. Example with
        /// height 423 (28 rows): 27 items give 28, which fits, so the bar is hidden and the offset
        /// reset to 0; 28 items give 29, so the bar shows 28 tracks out of 29. The horizontal bar
        /// is always hidden.
        /// </summary>
        private void CheckScroll(){
            try{
                int NbElem = m_selectedKeyword.Count + m_selectedKeywordTreeElem.Count;
                if (NbElem > 0){
                    NbElem += 1;
                    if (NbElem > Height / m_KeywordSize.Height){
                        ipdVScrollBar.NbTrackToDisplay = this.Height / m_KeywordSize.Height;
                        ipdVScrollBar.NbTrackMax = NbElem;

                        ipdVScrollBar.Visible = true;
                        // Docked 7 pixels in from the right edge and 7 pixels shorter than the
                        // control.
                        ipdVScrollBar.Location = new Point(Width - ipdVScrollBar.Width - 7, 0);
                        ipdVScrollBar.Size = new Size(ipdVScrollBar.Width, Height - 7);
                    }
                    else{
                        m_KeywordOffset = 0;
                        ipdVScrollBar.Visible = false;
                    }
                    ipdHScrollBar.Visible = false;
                }
                else{
                    ipdVScrollBar.Visible = false;
                    ipdHScrollBar.Visible = false;
                }
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Horizontal and vertical positions are both treated as the first visible row.
        /// </summary>
        private void ipdHScrollBar_TrackPositionChanged(int _Position){
            try{
                m_KeywordOffset = _Position;
                Invalidate();
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// The scroll position becomes the first visible row, and the repaint shifts every row by
        /// it.
        /// </summary>
        private void ipdVScrollBar_TrackPositionChanged(int _Position){
            try{
                m_KeywordOffset = _Position;
                Invalidate();
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Maps a Y coordinate to a combined row index, ignoring X; Y = 37 with offset 2 gives 37 /
        /// 15 + 2 = 4. Returns null when the index is past the keyword rows.
        /// </summary>
        private Keyword GetKeywordAtPoint(int _X, int _Y){
            Keyword aKeyword = null;
            try{
                int NbElemOnAColumn = _Y / m_KeywordSize.Height;
                int aIndex = NbElemOnAColumn + m_KeywordOffset;

                if (aIndex < m_selectedKeyword.Count){
                    aKeyword = m_selectedKeyword[aIndex];
                }
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
            return aKeyword;
        }

        /// <summary>
        /// Returns the tree element whose combined row index falls after the keywords; with 3
        /// keywords, index 4 gives element 1. Returns null when the row is a keyword or past both
        /// lists, so at most one of the two lookups returns an item for any point.
        /// </summary>
        private KeywordTreeElem GetKeywordTreeElemAtPoint(int _X, int _Y){
            KeywordTreeElem aKeyword = null;
            try{
                int NbElemOnAColumn = _Y / m_KeywordSize.Height;
                int aIndex = NbElemOnAColumn + m_KeywordOffset;

                if (aIndex >= m_selectedKeyword.Count && aIndex - m_selectedKeyword.Count < m_selectedKeywordTreeElem.Count){
                    aKeyword = m_selectedKeywordTreeElem[aIndex - m_selectedKeyword.Count];
                }
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
            return aKeyword;
        }

        /// <summary>
        /// Left double click requests removal of the row under the mouse; since the two lookups
        /// cover disjoint rows, at most one request is sent.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e){
            base.OnMouseDoubleClick(e);
            try{
                if (e.Button == MouseButtons.Left){
                    Keyword aItemUnderMouse = GetKeywordAtPoint(e.X, e.Y);
                    KeywordTreeElem aNodeUnderMouse = GetKeywordTreeElemAtPoint(e.X, e.Y);

                    if (aItemUnderMouse != null){
                        PerformKeywordRemoved(aItemUnderMouse);
                    }
                    if (aNodeUnderMouse != null){
                        PerformKeywordTreeElemRemoved(aNodeUnderMouse);
                    }
                }
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Delete sends a removal request for every highlighted item, then always falls through to
        /// the base so the key is still processed normally.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData){
            try{
                if (keyData == Keys.Delete){

                    for (int i = 0; i < m_clickedKeywords.Count; i++){
                        if (m_clickedKeywords[i] is Keyword){
                            PerformKeywordRemoved(((Keyword)m_clickedKeywords[i]));
                        }
                        else if (m_clickedKeywords[i] is KeywordTreeElem){
                            PerformKeywordTreeElemRemoved(((KeywordTreeElem)m_clickedKeywords[i]));
                        }
                    }
                }
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Updates the highlight set for a left click. At most one of the two lookups finds an
        /// item, so only one of the two branches below acts.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e){
            base.OnMouseClick(e);
            try{
                if (e.Button == MouseButtons.Left){
                    Keyword aItemClicked = GetKeywordAtPoint(e.X, e.Y);
                    KeywordTreeElem aNodeClicked = GetKeywordTreeElemAtPoint(e.X, e.Y);

                    // Only an exact Shift or Control counts as a modifier; no modifier or a
                    // combination such as Ctrl+Shift clears the set and moves the anchor to the
                    // clicked row. A click below the last row clears the set and keeps the old
                    // anchor.
                    if (ModifierKeys != Keys.Shift && ModifierKeys != Keys.Control){
                        m_clickedKeywords.Clear();
                        if (aItemClicked != null){
                            m_LastClickedKW = aItemClicked;
                        }
                        if (aNodeClicked != null){
                            m_LastClickedKW = aNodeClicked;
                        }
                    }
                    if (aItemClicked != null){
                        // Ctrl toggles the keyword in or out of the set.
                        if (ModifierKeys == Keys.Control){
                            if (CheckListContainsItem(aItemClicked)){
                                m_clickedKeywords.Remove(aItemClicked);
                            }
                            else{
                                m_clickedKeywords.Add(aItemClicked);
                            }
                        }
                        else if (ModifierKeys == Keys.Shift){
                            ArrayList aSelectedItems = new ArrayList();
                            bool aFindClickedItem = false;
                            bool aFindLastClickedKW = false;

                            // Forward scan: collecting starts at the clicked keyword and stops at
                            // the anchor. Keywords A B C D E with anchor D and click B add B and
                            // C.
                            if (m_LastClickedKW is Keyword){
                                for (int i = 0; i < m_selectedKeyword.Count; i++){
                                    if ((DataObjectBase)m_selectedKeyword[i] == (DataObjectBase)((Keyword)m_LastClickedKW)){
                                        aFindLastClickedKW = true;
                                        break;
                                    }
                                    else if (!aFindClickedItem && (DataObjectBase)m_selectedKeyword[i] == (DataObjectBase)aItemClicked){
                                        aFindClickedItem = true;
                                    }
                                    if (aFindClickedItem){
                                        aSelectedItems.Add(m_selectedKeyword[i]);
                                    }
                                }
                                // If the anchor came first, the forward pass collected nothing, so
                                // the scan is redone from the end. With anchor B and click D it
                                // adds D and C. Clicking the anchor itself adds nothing.
                                if (!aFindLastClickedKW || !aFindClickedItem){
                                    aSelectedItems.Clear();
                                    for (int i = m_selectedKeyword.Count - 1; i >= 0; i--){
                                        if ((DataObjectBase)m_selectedKeyword[i] == (DataObjectBase)((Keyword)m_LastClickedKW)){
                                            aFindLastClickedKW = true;
                                            break;
                                        }
                                        else if (!aFindClickedItem && (DataObjectBase)m_selectedKeyword[i] == (DataObjectBase)aItemClicked){
                                            aFindClickedItem = true;
                                        }
                                        if (aFindClickedItem){
                                            aSelectedItems.Add(m_selectedKeyword[i]);
                                        }
                                    }
                                }
                                if (aSelectedItems.Count > 0){
                                    m_clickedKeywords.AddRange(aSelectedItems);
                                }

                            }
                            else if (m_LastClickedKW is KeywordTreeElem){

                                for (int i = 0; i < m_selectedKeyword.Count; i++){
                                    if (!aFindClickedItem && (DataObjectBase)m_selectedKeyword[i] == (DataObjectBase)aItemClicked){
                                        aFindClickedItem = true;
                                    }
                                    if (aFindClickedItem){
                                        aSelectedItems.Add(m_selectedKeyword[i]);
                                    }
                                }
                                for (int i = 0; i < m_selectedKeywordTreeElem.Count; i++){
                                    if ((DataObjectBase)m_selectedKeywordTreeElem[i] == (DataObjectBase)((KeywordTreeElem)m_LastClickedKW)){
                                        break;
                                    }
                                    aSelectedItems.Add(m_selectedKeywordTreeElem[i]);
                                }
                                if (aSelectedItems.Count > 0){
                                    m_clickedKeywords.AddRange(aSelectedItems);
                                }
                            }
                        }
                        else{
                            // A plain click selects just this keyword, since the set was cleared
                            // above.
                            m_clickedKeywords.Add(aItemClicked);
                        }
                    }
                    if (aNodeClicked != null){
                        // Ctrl toggles the tree element in or out of the set.
                        if (ModifierKeys == Keys.Control){
                            if (CheckListContainsItem(aNodeClicked)){
                                m_clickedKeywords.Remove(aNodeClicked);
                            }
                            else{
                                m_clickedKeywords.Add(aNodeClicked);
                            }
                        }
                        else if (ModifierKeys == Keys.Shift){
                            ArrayList aSelectedItems = new ArrayList();
                            bool aFindClickedItem = false;
                            bool aFindLastClickedKW = false;

                            // Mirrors the keyword range logic within the tree element list: a
                            // forward pass, then a backward pass when the anchor is met first,
                            // with the anchor excluded.
                            if (m_LastClickedKW is KeywordTreeElem){
                                for (int i = 0; i < m_selectedKeywordTreeElem.Count; i++){
                                    if ((DataObjectBase)m_selectedKeywordTreeElem[i] == (DataObjectBase)((KeywordTreeElem)m_LastClickedKW)){
                                        aFindLastClickedKW = true;
                                        break;
                                    }
                                    else if (!aFindClickedItem && (DataObjectBase)m_selectedKeywordTreeElem[i] == (DataObjectBase)aNodeClicked){
                                        aFindClickedItem = true;
                                    }
                                    if (aFindClickedItem){
                                        aSelectedItems.Add(m_selectedKeywordTreeElem[i]);
                                    }
                                }
                                if (!aFindLastClickedKW || !aFindClickedItem){
                                    aSelectedItems.Clear();
                                    for (int i = m_selectedKeywordTreeElem.Count - 1; i >= 0; i--){
                                        if ((DataObjectBase)m_selectedKeywordTreeElem[i] == (DataObjectBase)((KeywordTreeElem)m_LastClickedKW)){
                                            aFindLastClickedKW = true;
                                            break;
                                        }
                                        else if (!aFindClickedItem && (DataObjectBase)m_selectedKeywordTreeElem[i] == (DataObjectBase)aNodeClicked){
                                            aFindClickedItem = true;
                                        }
                                        if (aFindClickedItem){
                                            aSelectedItems.Add(m_selectedKeywordTreeElem[i]);
                                        }
                                    }
                                }
                                if (aSelectedItems.Count > 0){
                                    m_clickedKeywords.AddRange(aSelectedItems);
                                }

                            }
                            else if (m_LastClickedKW is Keyword){
                                for (int i = 0; i < m_selectedKeyword.Count; i++){
                                    if ((DataObjectBase)m_selectedKeyword[i] == (DataObjectBase)((Keyword)m_LastClickedKW)){
                                        aFindLastClickedKW = true;
                                    }
                                    if (aFindLastClickedKW){
                                        aSelectedItems.Add(m_selectedKeyword[i]);
                                    }
                                }
                                for (int i = 0; i < m_selectedKeywordTreeElem.Count; i++){
                                    aSelectedItems.Add(m_selectedKeywordTreeElem[i]);
                                    if ((DataObjectBase)m_selectedKeywordTreeElem[i] == (DataObjectBase)aNodeClicked){
                                        break;
                                    }
                                }
                                if (aSelectedItems.Count > 0){
                                    m_clickedKeywords.AddRange(aSelectedItems);
                                }
                            }
                        }
                        else{
                            m_clickedKeywords.Add(aNodeClicked);
                        }
                    }


                    // Repaints so the gray bands follow the new highlight set.
                    Invalidate();
                }
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        #endregion

        /// <summary>
        /// These base overrides have empty bodies, so ID-based calls and
        /// AddKeyword(KeywordTreeElem) leave the lists as they are; a tree element is shown only
        /// through AddKeywordTreeElem.
        /// </summary>
        public override void Clear(){
        }

        public override void AddKeyword(int _KeywordID){
        }

        public override void RemoveKeyword(int _KeywordID){
        }

        public override void AddKeyword(KeywordTreeElem _TreeNode){
        }

        public override void RemoveKeywordTreeNode(int _TreeNodeID){
        }

        public override void AddKeywordTreeNode(int _TreeNodeID){
        }

        /// <summary>
        /// Picks the singular or plural resource text from the highlight count and disables the
        /// delete item when nothing is highlighted; the menu still opens either way.
        /// </summary>
        private void ctxtMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e){
            try{
                if (m_clickedKeywords.Count > 0){
                    if (m_clickedKeywords.Count == 1){
                        tmiDeleteItem.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORD_DELETE_SELECTED_ONE");
                    }
                    else{
                        tmiDeleteItem.Text = JallaDex.JallaDex.RsxMgr.GetString("KEYWORD_DELETE_SELECTED_TWOANDMORE");
                    }
                    
                    tmiDeleteItem.Enabled = true;
                }
                else
                    tmiDeleteItem.Enabled = false;
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Same effect as the Delete key: one removal request per highlighted item, by type.
        /// </summary>
        private void tmiDeleteItem_Click(object sender, EventArgs e){
            try{
                for (int i = 0; i < m_clickedKeywords.Count; i++){
                    if (m_clickedKeywords[i] is Keyword){
                        PerformKeywordRemoved(((Keyword)m_clickedKeywords[i]));
                    }
                    else if (m_clickedKeywords[i] is KeywordTreeElem){
                        PerformKeywordTreeElemRemoved(((KeywordTreeElem)m_clickedKeywords[i]));
                    }
                }
            }
            catch (Exception ex){
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Vertical bar whose track count and position CheckScroll sets from the item count.
        /// </summary>
        private LorviDor.IpdScrollBar.IpdVScrollBar ipdVScrollBar;
        /// <summary>
        /// Horizontal bar; CheckScroll always hides it.
        /// </summary>
        private LorviDor.IpdScrollBar.IpdHScrollBar ipdHScrollBar;
        /// <summary>
        /// Context menu assigned to the control in the constructor.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctxtMenu;
        /// <summary>
        /// Its text and enabled state are set in ctxtMenu_Opening before each display.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tmiDeleteItem;

        /// <summary>
        /// Creates the scroll bars and context menu and sets the control to 260 by 423 pixels; the
        /// scroll bar track counts set here are replaced by CheckScroll. DoubleBuffered is turned
        /// on so the full repaint in OnPaint does not flicker.
        /// </summary>
        private void InitializeComponent(){
            this.ipdVScrollBar = new LorviDor.IpdScrollBar.IpdVScrollBar();
            this.ipdHScrollBar = new LorviDor.IpdScrollBar.IpdHScrollBar();
            this.ctxtMenu = new System.Windows.Forms.ContextMenuStrip();
            this.tmiDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxtMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ipdVScrollBar
            // 
            this.ipdVScrollBar.BackColor = System.Drawing.Color.Transparent;
            this.ipdVScrollBar.BackColorFromScrollBar = System.Drawing.Color.DimGray;
            this.ipdVScrollBar.BackColorToScrollBar = System.Drawing.Color.DimGray;
            this.ipdVScrollBar.Location = new System.Drawing.Point(253, 0);
            this.ipdVScrollBar.Name = "ipdVScrollBar";
            this.ipdVScrollBar.NbPixelsToStep = 20;
            this.ipdVScrollBar.NbTrackMax = 20;
            this.ipdVScrollBar.NbTracksToStep = 1;
            this.ipdVScrollBar.NbTrackToDisplay = 3;
            this.ipdVScrollBar.SendEventOnRelease = false;
            this.ipdVScrollBar.Size = new System.Drawing.Size(16, 472);
            this.ipdVScrollBar.TabIndex = 0;
            this.ipdVScrollBar.TimerInterval = 50;
            this.ipdVScrollBar.TrackerColor = System.Drawing.Color.DimGray;
            // 
            // ipdHScrollBar
            // 
            this.ipdHScrollBar.BackColor = System.Drawing.Color.Transparent;
            this.ipdHScrollBar.BackColorFromScrollBar = System.Drawing.Color.DimGray;
            this.ipdHScrollBar.BackColorToScrollBar = System.Drawing.Color.DimGray;
            this.ipdHScrollBar.Location = new System.Drawing.Point(0, 418);
            this.ipdHScrollBar.Name = "ipdHScrollBar";
            this.ipdHScrollBar.NbPixelsToStep = 20;
            this.ipdHScrollBar.NbTrackMax = 20;
            this.ipdHScrollBar.NbTracksToStep = 1;
            this.ipdHScrollBar.NbTrackToDisplay = 3;
            this.ipdHScrollBar.Size = new System.Drawing.Size(251, 16);
            this.ipdHScrollBar.TabIndex = 0;
            this.ipdHScrollBar.TimerInterval = 50;
            this.ipdHScrollBar.TrackerColor = System.Drawing.Color.DimGray;
            // 
            // tmiDeleteItem
            // 
            this.tmiDeleteItem.Name = "barItemRename";
            this.tmiDeleteItem.Size = new System.Drawing.Size(170, 22);
            this.tmiDeleteItem.Text = "Delete selected keyword(s)";
            this.tmiDeleteItem.Click += new System.EventHandler(this.tmiDeleteItem_Click);
            // 
            // ctxtMenu
            // 
            this.ctxtMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                            this.tmiDeleteItem});
            this.ctxtMenu.Name = "ctxtMenuTree";
            this.ctxtMenu.Size = new System.Drawing.Size(171, 82);
            this.ctxtMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtMenu_Opening);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // 
            // ucSelectedKeyword
            // 
            this.Controls.Add(this.ipdHScrollBar);
            this.Controls.Add(this.ipdVScrollBar);
            this.DoubleBuffered = true;
            this.Name = "ucSelectedKeyword";
            this.Size = new System.Drawing.Size(260, 423);
            this.ctxtMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
