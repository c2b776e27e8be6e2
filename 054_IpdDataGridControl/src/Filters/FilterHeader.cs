/*
 * Draws and drives the filter area above one grid column: the column title, a sort triangle, a
 * clear button, a browse button, a recursive-search checkbox and an editable filter text box. All
 * geometry comes from m_Rectangle; Init rebuilds the sub-rectangles, brushes and clear-button
 * placement whenever size, location, back color or ShowFilter change, and Paint later draws in
 * that layout. The parent grid forwards mouse and keyboard events. MouseDown focuses the filter
 * and starts editing, and Click dispatches on the zone hit: clear, toggle recursive, forward to
 * the text box, or open the browse popup asynchronously. CallBackFilterUpdated then writes the
 * chosen FilterData into the column (and its sister column) and raises FilterChanged on the grid.
 * Fonts, sizes and the clear-button image list are static and shared by every header.
 */
using System;
using System.Text;
using Lanlavo = LanlaVo;
using System.Drawing;
using LorviDor;
using Log.CLog;
using System.Windows.Forms;
using VisualStyles = System.Windows.Forms.VisualStyles;
using LanlaVo.GUI;
using LanlaVo;
using static LorviDor.IpdImages;
using IpdDataGridControl;
using RenlaNix;

namespace IpdDataGridControl.Filters
{
    /// <summary>
    /// Description du filtre situé au-dessus d'une colonne du DataGridView
    /// </summary>
    internal class FilterHeader:ICloneable
    {
        /// <summary>
        /// Police pour le filtre
        /// </summary>
        public static Font FilterFont = new Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        /// <summary>
        /// Police pour le titre de la colonne
        /// </summary>
        public static Font HeaderFont = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        /// <summary>
        /// Font of the recursive-search label, which Paint draws beside the checkbox only when the
        /// filter is wider than 180 pixels.
        /// </summary>
        public static Font RecursiveFont = new Font("Microsoft Sans Serif", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        /// <summary>
        /// Largeur d'une lettre affichée dans le filtre
        /// </summary>
        public static int LetterWidth = 9;
        /// <summary>
        /// Hauteur d'une zone réservée au filtre
        /// </summary>
        public static int HeaderTextHeight = 20;
        /// <summary>
        /// Taille du bouton pour effacer le filtre
        /// </summary>
        public static Size ClearFilterSize = new Size(18, 12);
        /// <summary>
        /// Taille du bouton parcourir
        /// </summary>
        public static Size BrowseSize = new Size(20, FilterTextBox.FilterTextBoxHeight);
        /// <summary>
        /// Taille minimum du filtre. Hauteur d'un bouton de filtre pour une hauteur de caractère de 10
        /// </summary>
        public static readonly int MinimumWidth = 53;
        /// <summary>
        /// Imagelist des images pour le ClearFilter
        /// </summary>
        public static ImageList m_ClearFilterImageList = null;
        /// <summary>
        /// Enumération des index d'images
        /// </summary>
        private enum ClearFilterImageListIndexes
        {
            /// <summary>
            /// Index of the first image that the static constructor adds to m_ClearFilterImageList;
            /// the enum values must follow the order in which the images are added.
            /// </summary>
            ClearFilter_Enabled = 0,
            /// <summary>
            /// Index of the second image added by the static constructor, shown when the button is
            /// disabled.
            /// </summary>
            ClearFilter_Disabled = 1
        }

        /// <summary>
        /// Locker pour l'accès concurrentiel
        /// </summary>
        private object m_Lock = new object();

        /// <summary>
        /// Code d'erreur donné par la console
        /// </summary>
        private static int m_LogType = 129;

        /// <summary>
        /// Bouton permettant d'effacer le filtre
        /// </summary>
        private IpdButton m_ClearFilterButton;

        /// <summary>
        /// Datagridview auquel ce filtre appartient
        /// </summary>
        internal IpdDataGridView m_ParentGrid;

        /// <summary>Ends the editing of the filter text, as losing the focus does.</summary>
        internal void LeaveEditMode()
        {
            // Only the text box is told to stop editing: m_Focused keeps its value and keyboard
            // shortcuts are not reactivated, unlike the Focused setter.
            m_FilterTextBox.LeaveEditMode();
        }

        /// <summary>
        /// Rectangle délimitant le filtre
        /// </summary>
        private Rectangle m_Rectangle = new Rectangle(0, 0, 100, HeaderTextHeight);
        /// <summary>
        /// Rectangle délimitant le nom de la colonne
        /// </summary>
        private Rectangle m_HeaderRectangle = new Rectangle(0, 0, 100, HeaderTextHeight);
        /// <summary>
        /// Rectangle délimitant le bouton permettant de parcourir le filtre
        /// </summary>
        private Rectangle m_BrowseRectangle = new Rectangle(0, 0, 100, HeaderTextHeight);
        /// <summary>
        /// Rectangle délimitant la case à cocher de recherche récursive
        /// </summary>
        private Rectangle m_RecursiveRectangle = new Rectangle(500, 500, 10, 10);
        /// <summary>
        /// Descriptif du filtre pour la colonne
        /// </summary>
        private Lanlavo.Column m_AssociatedColumn;
        /// <summary>
        /// Le filtre a-t-il le focus
        /// </summary>
        private bool m_Focused;
        /// <summary>
        /// Le bouton pour effacer le filtre est-il activé
        /// </summary>
        private bool m_ShowClearFilter = true;
        /// <summary>
        /// Champs de texte du filtre
        /// </summary>
        private FilterTextBox m_FilterTextBox;

        /// <summary>
        /// Couleur de fond du filtre
        /// </summary>
        private Color m_BackColor = System.Drawing.Color.White;
        /// <summary>
        /// Couleur de fond du bouton parcourir
        /// </summary>
        private Color m_BrowseBackColor = System.Drawing.Color.LightGray;
        /// <summary>
        /// Couleur d'écriture du filtre
        /// </summary>
        private Color m_ForeColor = System.Drawing.Color.Black;
        /// <summary>
        /// Pinceau permettant d'afficher le fond du filtre
        /// </summary>
        private SolidBrush m_BackGroundBrush;
        /// <summary>
        /// Brush for the browse button background, rebuilt from m_BrowseBackColor on every Init.
        /// </summary>
        private SolidBrush m_BrowseBackGroundBrush;
        /// <summary>
        /// Afficher le filtre?
        /// </summary>
        private bool m_ShowFilter;
        /// <summary>
        /// Decides whether the browse button is drawn and reacts to clicks; the constructor clears
        /// it for Count, VirtualColumn, VirtualSearchColumn and Icon columns.
        /// </summary>
        private bool m_ShowBrowse = true;
        /// <summary>
        /// Set by the constructor only for KeyWord and KeyWordUsage columns; it enables the
        /// recursive checkbox in Paint, Click and MouseMove.
        /// </summary>
        private bool m_ShowRecursiveCheckBox = false;
        /// <summary>
        /// Texte que contient le filtre
        /// </summary>
        private string m_Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_HEADER");
        /// <summary>
        /// Etat du CheckBox Recursif
        /// </summary>
        private System.Windows.Forms.VisualStyles.CheckBoxState m_RecursiveCheckBoxState = VisualStyles.CheckBoxState.UncheckedNormal;

        /// <summary>
        /// True for Date columns, whose browse button shows "V" instead of "···".
        /// </summary>
        private bool m_IsBrowseACombo = false;
        /// <summary>
        /// True for HistoricalColumn columns: Paint then omits the clear button, browse button and
        /// filter text, and MouseDown never focuses the filter.
        /// </summary>
        private bool m_NotAFilter = false;

        #region Propriété
        /// <summary>
        /// Hauteur de la zone de filtre
        /// </summary>
        public int Height
        {
            get
            {
                // When ShowFilter is true this includes the filter text strip of
                // FullFilterTextBoxHeight under the 20-pixel title row.
                return m_Rectangle.Height;
            }
        }
        /// <summary>
        /// Largeur de la zone de filtre
        /// </summary>
        public int Width
        {
            get
            {
                return m_Rectangle.Width;
            }
        }

        /// <summary>
        /// Taille de la zone de filtre
        /// </summary>
        public Size Size
        {
            get
            {
                // Both dimensions come from m_Rectangle, so the value includes the filter strip
                // whenever ShowFilter is true.
                return m_Rectangle.Size;
            }
            set
            {
                // Layout is rebuilt only on a real change, because Init allocates new brushes and
                // invalidates the area each time it runs.
                if (m_Rectangle.Width != value.Width || m_Rectangle.Height != value.Height)
                {
                    m_Rectangle = new Rectangle(m_Rectangle.Location, value);
                    // The title rectangle always keeps the fixed HeaderTextHeight (20) at the top,
                    // and the rest of the height is left for the filter strip.
                    m_HeaderRectangle = new Rectangle(m_Rectangle.Location, new Size(value.Width, HeaderTextHeight));
                    // Init places the text box, browse rectangle and clear button again from the
                    // new size.
                    Init();
                }
            }
        }

        /// <summary>
        /// Localisation de la zone de filtre
        /// </summary>
        public Point Location
        {
            get
            {
                return m_Rectangle.Location;
            }
            set
            {
                // Layout is rebuilt only when the position actually moves.
                if (m_Rectangle.X != value.X || m_Rectangle.Y != value.Y)
                {
                    m_Rectangle = new Rectangle(value, m_Rectangle.Size);
                    // The title rectangle is only moved; its size stays unchanged.
                    m_HeaderRectangle = new Rectangle(value, m_HeaderRectangle.Size);
                    Init();
                }
            }
        }
        /// <summary>
        /// Couleur de fond
        /// </summary>
        public Color BackColor
        {
            get
            {
                return m_BackColor;
            }
            set
            {
                // The background brush is built inside Init, so a new color needs Init to take
                // effect.
                if (m_BackColor != value)
                {
                    m_BackColor = value;
                    Init();
                }
            }
        }
        /// <summary>
        /// Afficher le contenu du filtre ou seulement l'en-tête de la colonne
        /// </summary>
        public bool ShowFilter
        {
            get
            {
                return m_ShowFilter;
            }
            set
            {
                // m_ShowFilter starts false, so a new header is only the title row until this
                // property is first set true.
                if (m_ShowFilter != value)
                {
                    m_ShowFilter = value;
                    if (m_ShowFilter)
                    {
                        m_ShowClearFilter = true;
                        // The height grows directly rather than through Size, so m_HeaderRectangle
                        // keeps its 20 pixels; for example a height of 20 becomes 20 +
                        // FullFilterTextBoxHeight.
                        m_Rectangle = new Rectangle(m_Rectangle.X, m_Rectangle.Y, m_Rectangle.Width, m_Rectangle.Height + FilterTextBox.FullFilterTextBoxHeight);
                    }
                    else
                    {
                        m_ShowClearFilter = false;
                        // Hiding the strip of a focused filter first tells the parent grid that no
                        // filter is focused.
                        if (Focused)
                        {
                            m_ParentGrid.SetFocusedFilter(null);
                        }
                        // The exact reverse of the growth above, so toggling ShowFilter on and off
                        // returns the original height.
                        m_Rectangle = new Rectangle(m_Rectangle.X, m_Rectangle.Y, m_Rectangle.Width, m_Rectangle.Height - FilterTextBox.FullFilterTextBoxHeight);
                    }
                    // Init must run after the height change because the text box and browse
                    // rectangle are placed against the bottom of m_Rectangle.
                    Init();
                }
            }
        }


        /// <summary>
        /// Accès sur l'état du focus
        /// </summary>
        public bool Focused
        {
            get
            {
                return m_Focused;
            }
            set
            {
                // Side effects happen only on a transition, so setting the same value twice does
                // nothing.
                if (m_Focused != value)
                {
                    m_Focused = value;
                    if (m_Focused)
                    {
                        // While a filter edits its text, the global shortcuts reached through
                        // StaticMatrixFunction.matrix are off; they are switched back on when
                        // focus is lost.
                        DeactivateShortcut();
                        m_FilterTextBox.EnterEditMode();
                    }
                    else
                    {
                        ActivateShortcut();
                        m_FilterTextBox.LeaveEditMode();
                    }
                }
            }
        }

        /// <summary>
        /// The column object is shared with the grid; this class writes its FilterData and, during
        /// Paint, its Position.
        /// </summary>
        public Lanlavo.Column AssociatedColumn
        {
            get
            {
                return m_AssociatedColumn;
            }
        }

        public bool MouseDownPressed
        {
            get
            {
                // True while a mouse press that began in this filter's text box is still held.
                // Click, MouseUp, MouseMove and IsMouseOnAClickZone use it to keep routing the
                // pointer here even after it leaves the filter.
                return m_FilterTextBox.MouseDownPressed;
            }
        }

        /// <summary>
        /// Accès à la grille mère
        /// </summary>
        internal IpdDataGridView ParentGrid
        {
            get { return m_ParentGrid; }
        }
        #endregion




        /// <summary>
        /// Constructeur du filtre
        /// </summary>
        /// <param name="_ParentGrid">Datagridview père</param>
        /// <param name="_AssociatedColumn">Information sur la colonne </param>
        public FilterHeader(IpdDataGridView _ParentGrid, Lanlavo.Column _AssociatedColumn)
        {
            // The text box is created before Init because Init positions it, and the column type
            // decides which parts are shown. A failure at any step is logged, and the header stays
            // as far as it got.
            try
            {
                lock (m_Lock)
                {
                    m_ParentGrid = _ParentGrid;
                    m_AssociatedColumn = _AssociatedColumn;
                    m_FilterTextBox = new FilterTextBox(this, _AssociatedColumn);
                    // Count, VirtualColumn, VirtualSearchColumn and Icon columns get no browse
                    // button. HistoricalColumn becomes a non-filter and keeps the default browse
                    // flag. Every other type gets a browse button, shown as a combo for Date.
                    if (_AssociatedColumn.ColumnType == ColumnType.Count || _AssociatedColumn.ColumnType == ColumnType.VirtualColumn ||
                        _AssociatedColumn.ColumnType == ColumnType.VirtualSearchColumn || _AssociatedColumn.ColumnType == ColumnType.Icon)
                    {
                        m_ShowBrowse = false;
                    }
                    else if (_AssociatedColumn.ColumnType == ColumnType.HistoricalColumn)
                    {
                        m_NotAFilter = true;
                    }
                    else
                    {
                        m_ShowBrowse = true;
                        if (_AssociatedColumn.ColumnType == ColumnType.Date)
                        {
                            m_IsBrowseACombo = true;
                        }
                        else
                        {
                            m_IsBrowseACombo = false;
                        }
                    }

                    // Only keyword columns offer recursive search.
                    if (_AssociatedColumn.ColumnType == ColumnType.KeyWord ||
                        _AssociatedColumn.ColumnType == ColumnType.KeyWordUsage)
                    {
                        m_ShowRecursiveCheckBox = true;
                    }
                    else
                    {
                        m_ShowRecursiveCheckBox = false;
                    }


                    // Init must come before SetClearFilterButtonStatus, because Init creates
                    // m_ClearFilterButton; in the other order setting Enabled would throw and be
                    // logged.
                    Init();
                    // Any filter already stored on the column is shown again in the new text box.
                    if (_AssociatedColumn.FilterData != null && _AssociatedColumn.FilterData.FilterDisplayStringFilter != "")
                    {
                        m_FilterTextBox.Text = _AssociatedColumn.FilterData.FilterDisplayStringFilter;
                    }

                    // The checkbox starts checked only for a keyword column whose existing
                    // FilterData has Recursive set.
                    if (_AssociatedColumn.FilterData != null && _AssociatedColumn.FilterData.Recursive && m_ShowRecursiveCheckBox)
                    {
                        m_RecursiveCheckBoxState = VisualStyles.CheckBoxState.CheckedNormal;
                    }
                    else
                    {
                        m_RecursiveCheckBoxState = VisualStyles.CheckBoxState.UncheckedNormal;
                    }
                    // The clear button is enabled only if the restored filter has a non-empty
                    // display string.
                    SetClearFilterButtonStatus();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Constructeur statique
        /// </summary>
        static FilterHeader()
        {
            // Runs once for all headers, so every clear button shares the same image list.
            try
            {
                m_ClearFilterImageList = new ImageList();
                // Images are square, with a side equal to the smaller dimension of ClearFilterSize
                // minus 2; with 18x12 the else branch gives 10x10.
                if (ClearFilterSize.Width < ClearFilterSize.Height)
                {
                    m_ClearFilterImageList.ImageSize = new Size(ClearFilterSize.Width - 2, ClearFilterSize.Width - 2);
                }
                else
                {
                    m_ClearFilterImageList.ImageSize = new Size(ClearFilterSize.Height - 2, ClearFilterSize.Height - 2);
                }
                // 32-bit depth keeps the alpha channel of the copied images.
                m_ClearFilterImageList.ColorDepth = ColorDepth.Depth32Bit;
                // The order of these two Add calls fixes the indexes that
                // ClearFilterImageListIndexes relies on. If the shared image list lacks these
                // entries, the exception is logged and the list stays incomplete.
                m_ClearFilterImageList.Images.Add(ipdImage.ImageList16x16.Images[61]);// Clear_Filter_Enabled
                m_ClearFilterImageList.Images.Add(ipdImage.ImageList16x16.Images[60]);// Clear_Filter_Disabled 
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Destruction de la zone de filtre
        /// </summary>
        public void Destroy()
        {
            // Only the focus is released, through the Focused setter, so shortcuts come back and
            // the text box leaves edit mode.
            try
            {
                lock (m_Lock)
                {
                    if (Focused)
                    {
                        Focused = false;
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Initialiser la zone de filtre
        /// </summary>
        private void Init()
        {
            // With ShowFilter true, the text box sits 4 pixels in from the left in the bottom
            // strip. For X=0, width 100 and a 20-pixel browse button, the text box starts at X 4
            // with width 100-8-20 = 72 and ends at 76, where the browse rectangle begins
            // (100-4-20).
            try
            {

                // The resource text given at field initialization is replaced on every Init by the
                // column's DisplayedName, and the constructor always calls Init.
                m_Text = m_AssociatedColumn.DisplayedName;
                // New brushes are created on every call, so brushes held by a clone made earlier
                // are not the ones replaced here.
                m_BackGroundBrush = new SolidBrush(m_BackColor);
                m_BrowseBackGroundBrush = new SolidBrush(m_BrowseBackColor);
                if (m_ShowFilter)
                {
                    if (m_ShowBrowse)
                    {
                        m_FilterTextBox.SetRectangle(new Rectangle(m_Rectangle.X + 4, m_Rectangle.Y + m_Rectangle.Height - FilterTextBox.FullFilterTextBoxHeight,
                        Width - 8 - BrowseSize.Width, FilterTextBox.FilterTextBoxHeight));
                    }
                    else
                    {
                        m_FilterTextBox.SetRectangle(new Rectangle(m_Rectangle.X + 4, m_Rectangle.Y + m_Rectangle.Height - FilterTextBox.FullFilterTextBoxHeight,
                        Width - 8, FilterTextBox.FilterTextBoxHeight));
                    }
                }
                else
                {
                    // When the strip is hidden, the text box is parked just below m_Rectangle (at
                    // Y + Height), and Paint does not draw it in that case.
                    m_FilterTextBox.SetRectangle(new Rectangle(m_Rectangle.X + 2, m_Rectangle.Y + m_Rectangle.Height,
                    m_Rectangle.Width - BrowseSize.Width, FilterTextBox.FullFilterTextBoxHeight));

                }
                // The browse rectangle is computed even when browse is hidden; the flags in Paint
                // and Click decide whether it is used.
                m_BrowseRectangle = new Rectangle(m_Rectangle.X + m_Rectangle.Width - 4 - BrowseSize.Width,
                    m_Rectangle.Y + m_Rectangle.Height - FilterTextBox.FullFilterTextBoxHeight, BrowseSize.Width, FilterTextBox.FilterTextBoxHeight);

                // The button is built once and reused; later Init calls only resize and move it.
                // AutoPaintButton is off because Paint draws it through DoPaint.
                if (m_ClearFilterButton == null)
                {
                    m_ClearFilterButton = new IpdButton();
                    m_ClearFilterButton.MyImageList = m_ClearFilterImageList;
                    m_ClearFilterButton.IndexImageEnable = (int)ClearFilterImageListIndexes.ClearFilter_Enabled;
                    m_ClearFilterButton.IndexImageDisable = (int)ClearFilterImageListIndexes.ClearFilter_Disabled;
                    m_ClearFilterButton.AutoPaintButton = false;
                }
                m_ClearFilterButton.Size = ClearFilterSize;
                // The button sits at the top right: for X=0 and width 100 with an 18-pixel button
                // it is placed at (100-18-2, 5) = (80, 5).
                m_ClearFilterButton.Location = new Point(
                m_Rectangle.Location.X + m_Rectangle.Width - ClearFilterSize.Width - 2
                , m_Rectangle.Location.Y + 5);

                
                // Only this filter's rectangle on the parent grid is repainted.
                Invalidate();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Déssiner le filtre
        /// </summary>
        /// <param name="e">Contexte graphique</param>
        public void Paint(PaintEventArgs e)
        {
            // Normal painting, without the translucent colors used while the column is being
            // moved.
            Paint(e, false);
        }

        /// <summary>
        /// Déssiner le filtre
        /// </summary>
        /// <param name="e">Contexte graphique</param>
        /// <param name="m_Moving">Est-il entrain de se déplacer</param>
        public void Paint(PaintEventArgs e, bool m_Moving)
        {
            // Drawing order: background, title, clear button, browse button, filter text, border,
            // sort triangle, recursive checkbox. _RightMargin counts the pixels already used at
            // the right of the title row, so the triangle and checkbox stay clear of the button:
            // 10, plus 18+2 when the clear button is shown, then plus 6.
            try
            {
                
                int _RightMargin = 10;

                // Painting also writes the filter's current X into the column's Position.
                m_AssociatedColumn.Position = m_Rectangle.X;
                //Afficher la zone de fond du filtre;
                if (!m_Moving)
                {
                    // A column whose Order is 0 is filled with the configured back color; any
                    // other Order is filled light blue.
                    if (m_AssociatedColumn.Order == 0)
                    {
                        e.Graphics.FillRectangle(m_BackGroundBrush, m_Rectangle);
                    }
                    else
                    {
                        using (SolidBrush _Brush = new SolidBrush(System.Drawing.Color.LightBlue))
                        e.Graphics.FillRectangle(_Brush, m_Rectangle);
                    }
                }
                else
                {
                    // While moving, the same colors are used at alpha 128, so the column is half
                    // transparent.
                    if (m_AssociatedColumn.Order == 0)
                    {
                        using (SolidBrush _Brush = new SolidBrush(Color.FromArgb(128, m_BackColor)))
                        e.Graphics.FillRectangle(_Brush, m_Rectangle);
                    }
                    else
                    {
                        using (SolidBrush _Brush = new SolidBrush(Color.FromArgb(128, System.Drawing.Color.LightBlue)))
                        e.Graphics.FillRectangle(_Brush, m_Rectangle);
                    }
                }

                //Afficher le nom de la colonne centré
                System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoClip);

                // The title is left aligned when the filter strip is shown and centered otherwise.
                // It is always drawn inside m_HeaderRectangle, the top 20 pixels.
                if (m_ShowFilter)
                {
                    stringFormat.Alignment = System.Drawing.StringAlignment.Near;
                }
                else
                {
                    stringFormat.Alignment = System.Drawing.StringAlignment.Center;
                }
                stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                using (SolidBrush _Brush = new SolidBrush(m_ForeColor))
                e.Graphics.DrawString(m_Text, HeaderFont, _Brush, m_HeaderRectangle, stringFormat);

                // The clear button is drawn only when the strip is visible and the column is a
                // filter, and only then does it take room from the right margin.
                if (m_ShowClearFilter && m_ShowFilter && !m_NotAFilter)
                {
                    //Afficher le bouton pour effacer le filtre
                    m_ClearFilterButton.DoPaint(e);
                    _RightMargin += m_ClearFilterButton.Width + 2;
                    // The transform is set back to identity, so the drawing that follows uses
                    // plain grid coordinates.
                    e.Graphics.Transform = new System.Drawing.Drawing2D.Matrix();
                }

                //Afficher les boutons pour le parcours du filtre

                if (m_ShowBrowse && m_ShowFilter && !m_NotAFilter)
                {
                    // While moving, the browse background alpha is halved and the border drawn
                    // half transparent.
                    if (m_Moving)
                    {
                        using (SolidBrush _Brush = new SolidBrush(Color.FromArgb(m_BrowseBackGroundBrush.Color.A / 2, m_BrowseBackGroundBrush.Color)))
                        e.Graphics.FillRectangle(_Brush, m_BrowseRectangle);
                        using (Pen _Pen = new Pen(Color.FromArgb(128, System.Drawing.Color.Black)))
                        e.Graphics.DrawRectangle(_Pen, m_BrowseRectangle);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(m_BrowseBackGroundBrush, m_BrowseRectangle);
                        using (Pen _Pen = new Pen(System.Drawing.Color.Black))
                        e.Graphics.DrawRectangle(_Pen, m_BrowseRectangle);
                    }
                    stringFormat.Alignment = System.Drawing.StringAlignment.Center;
                    stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    // Date columns show "V" on the browse button, and all others show an ellipsis.
                    if (m_IsBrowseACombo)
                    {
                        using (SolidBrush _Brush = new SolidBrush(m_ForeColor))
                        e.Graphics.DrawString("V", HeaderFont, _Brush, m_BrowseRectangle, stringFormat);
                    }
                    else
                    {
                        using (SolidBrush _Brush = new SolidBrush(m_ForeColor))
                        e.Graphics.DrawString("···", HeaderFont, _Brush, m_BrowseRectangle, stringFormat);
                    }
                }


                // The filter text box is drawn only when visible and the column is a filter.
                if (m_ShowFilter && !m_NotAFilter)
                {
                    //Afficher le texte du filtre
                    m_FilterTextBox.Paint(e, m_Moving);
                }
                //Déssiner le rectangle
                using (Pen _Pen = new Pen(System.Drawing.Color.Black))
                e.Graphics.DrawRectangle(_Pen, m_Rectangle);

                // A red 5x5 triangle is drawn at the right of the title, pointing one way for
                // Ascending and the other for Descending; other Order values draw none.
                switch (m_AssociatedColumn.Order)
                {
                    case CIPRemoteConstants.ColumnOrder.Ascending:
                        {
                            using (Pen _Pen = new Pen(System.Drawing.Color.Red))
                            IpdDataGridView.DrawTriangleInRectangle(e.Graphics, _Pen, new Rectangle(
                                m_HeaderRectangle.X + m_HeaderRectangle.Width - _RightMargin, m_HeaderRectangle.Y + 7, 5, 5), true);
                            break;
                        }
                    case CIPRemoteConstants.ColumnOrder.Descending:
                        {

                            using (Pen _Pen = new Pen(System.Drawing.Color.Red))
                            IpdDataGridView.DrawTriangleInRectangle(e.Graphics, _Pen, new Rectangle(
                                m_HeaderRectangle.X + m_HeaderRectangle.Width - _RightMargin, m_HeaderRectangle.Y + 7, 5, 5), false);
                            break;
                        }
                }


                // Extra gap between the triangle and the checkbox.
                _RightMargin += 6;

                //Afficher le bouton pour chercher les mots clés associés uniquement
                if (m_ShowFilter && m_ShowRecursiveCheckBox)
                {
                    bool IsShown = false;
                    // Above 180 pixels the checkbox gets a 75x10 rectangle with its label.
                    // Example: width 200 at X 0 with the clear button shown gives margin 36, so
                    // the rectangle starts at 200-36-70 = 94 and ends at 169. Narrower filters get
                    // only a 10x10 box.
                    if (Width > 180)
                    {
                        m_RecursiveRectangle = new Rectangle(
                            m_HeaderRectangle.X + m_HeaderRectangle.Width - _RightMargin - 70, m_HeaderRectangle.Y + 5, 75, 10);
                        IsShown = true;
                    }
                    else
                    {
                        m_RecursiveRectangle = new Rectangle(
                            m_HeaderRectangle.X + m_HeaderRectangle.Width - _RightMargin, m_HeaderRectangle.Y + 5, 10, 10);
                        IsShown = false;
                    }
                    // The glyph is drawn at the top left of m_RecursiveRectangle. The same
                    // rectangle is the hit zone for Click, MouseMove and IsMouseOnAClickZone, so
                    // the checkbox is clickable where it was last painted (500,500 before the
                    // first paint).
                    CheckBoxRenderer.DrawCheckBox(e.Graphics,
                        new Point(m_RecursiveRectangle.X, m_RecursiveRectangle.Y), m_RecursiveCheckBoxState);

                    //Afficher le texte
                    if (IsShown)
                    {
                        //Afficher le nom de la colonne centré
                        StringFormat sftx = new StringFormat(StringFormatFlags.NoClip);

                        // The label is right aligned, so it ends at the right edge of the wide
                        // rectangle, to the right of the glyph.
                        sftx.Alignment = StringAlignment.Far;
                        sftx.LineAlignment = StringAlignment.Center;
                        using (SolidBrush _Brush = new SolidBrush(m_ForeColor))
                        e.Graphics.DrawString(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RECURSIVESEARCH"), RecursiveFont, _Brush, m_RecursiveRectangle, sftx);
                    }


                }
            }
            catch (Exception e1)
            {
                Log.CLog.Log.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Le filtre a t'il été cliqué.
        /// S'il a été cliqué cela signifie qu'il faut effacer le fitre et mettre à jour les filtres des mots clés associés
        /// </summary>
        /// <param name="e">Message souris</param>
        /// <returns>Vrai si le filtre a été touché</returns>
        public bool Click(MouseEventArgs e, Keys _ModifierKeys)
        {
            // && binds before ||, so the filter is hit when the point is inside m_Rectangle and
            // either no text box holds a press (the static s_MouseDown) or this one does, or in
            // any case when this text box holds a press. A hit returns true even if no zone below
            // reacts.
            bool Result = false;
            try
            {
                lock (m_Lock)
                {
                    if (FilterUtils.IsPointInRectangle(e.Location, m_Rectangle)
                        && (!FilterTextBox.s_MouseDown || m_FilterTextBox.MouseDownPressed) || m_FilterTextBox.MouseDownPressed)
                    {
                        Result = true;
                        // Zones are tested in order (clear button, checkbox, text, browse) and
                        // only the first match acts.
                        if (m_ShowFilter)
                        {
                            //Si le point se trouve sur la gomme et qu'on est pas entraint de déplacer le textbox avec la souris
                            if (FilterUtils.IsPointInRectangle(e.Location, m_ClearFilterButton.Bounds) && !m_FilterTextBox.MouseDownPressed)
                            {
                                ClearFilter();
                            }
                            //Si le point se trouve sur recursif
                            else if (m_ShowFilter && m_ShowRecursiveCheckBox && FilterUtils.IsPointInRectangle(e.Location, m_RecursiveRectangle))
                            {
                                // A click toggles only from a hover state, which MouseMove sets
                                // while the pointer is over the checkbox; a click on a checkbox
                                // still in a Normal state changes nothing.
                                if (m_RecursiveCheckBoxState == VisualStyles.CheckBoxState.UncheckedHot)
                                {
                                    if (m_RecursiveCheckBoxState != VisualStyles.CheckBoxState.CheckedHot)
                                    {
                                        m_RecursiveCheckBoxState = VisualStyles.CheckBoxState.CheckedHot;
                                        // FilterData must exist here; otherwise the exception is
                                        // logged and true is still returned.
                                        m_AssociatedColumn.FilterData.Recursive = true;
                                        Invalidate();
                                        m_ParentGrid.RaiseFilterChanged(m_AssociatedColumn);

                                        // The sister column gets the same Recursive flag and its
                                        // own FilterChanged, raised after this column's.
                                        if (m_AssociatedColumn.SisterColumn != null)
                                        {
                                            m_AssociatedColumn.SisterColumn.FilterData.Recursive = true;
                                            m_ParentGrid.RaiseFilterChanged(m_AssociatedColumn.SisterColumn);
                                        }
                                    }
                                }
                                else
                                {
                                    if (m_RecursiveCheckBoxState == VisualStyles.CheckBoxState.CheckedHot)
                                    {
                                        if (m_RecursiveCheckBoxState != VisualStyles.CheckBoxState.UncheckedHot)
                                        {
                                            m_RecursiveCheckBoxState = VisualStyles.CheckBoxState.UncheckedHot;
                                            m_AssociatedColumn.FilterData.Recursive = false;
                                            Invalidate();
                                            m_ParentGrid.RaiseFilterChanged(m_AssociatedColumn);

                                            if (m_AssociatedColumn.SisterColumn != null)
                                            {
                                                m_AssociatedColumn.SisterColumn.FilterData.Recursive = false;
                                                m_ParentGrid.RaiseFilterChanged(m_AssociatedColumn.SisterColumn);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (FilterUtils.IsPointInRectangle(e.Location, m_FilterTextBox.Rectangle) || m_FilterTextBox.MouseDownPressed)//Si le point se trouve dans le texte
                            {
                                // Text clicks reach the text box only after MouseDown has focused
                                // the filter.
                                if (Focused)
                                {
                                    m_FilterTextBox.Click(e, _ModifierKeys);
                                }
                                else
                                {
                                    //Rien à faire
                                }
                            }//Si le point se trouve dans la zone pour parcourir les valeurs du Filtre
                            else if (m_ShowBrowse && !m_NotAFilter && FilterUtils.IsPointInRectangle(e.Location, m_BrowseRectangle))
                            {
                                
                                // The browse popup is opened later through DoBeginInvoke, outside
                                // this lock, with the filter width passed as the popup's minimum
                                // width.
                                StaticMatrixFunction.DoBeginInvoke(new DelegateShowFilterGUI(DoShowFilterGUI),new object[]{m_ParentGrid.ParentForm, m_AssociatedColumn, Width, m_LogType});
                            }
                        }
                    }
                    else
                    {
                        //On clique ailleurs - Rien à faire!
                    }
                }
            }
            catch (Exception e1)
            {
                Log.CLog.Log.AddException(m_LogType, e1);
            }
            return Result;
        }

        /// <summary>
        /// Signature matching DoShowFilterGUI so it can be queued with DoBeginInvoke.
        /// </summary>
        private delegate void DelegateShowFilterGUI(Form _ParentForm, Column _Column,int _MinWidth,int _LogType);
        /// <summary>
        /// Anchors the popup under the filter and sends its choice back to CallBackFilterUpdated.
        /// </summary>
        private void DoShowFilterGUI(Form _ParentForm, Column _Column, int _MinWidth,int _LogType)
        {
            try
            {
                // Anchor: bottom left of the filter converted to screen coordinates. For Location
                // (50,0) and Height 40 the client point is (50,40).
                Point filterLocation = Location;
                filterLocation.Offset(0, Height);
                Point LocationMin = Location;
                LocationMin.Offset(0, Height);
                // min is the screen X of the grid's right edge less the vertical scrollbar; for a
                // 600-pixel grid and a 17-pixel scrollbar that is client X 583.
                LocationMin.X = m_ParentGrid.Width - m_ParentGrid.vScroll.Width;
                int min = m_ParentGrid.PointToScreen(LocationMin).X;
                Point LocationMax = Location;
                // max is the screen X of the filter's right edge; for Location X 50 and Width 120
                // that is client X 170.
                LocationMax.Offset(Width, Height);
                int max = m_ParentGrid.PointToScreen(LocationMax).X;

                FilterDisplayer.FilterDisplayerInstance.ShowFilterGUI(_ParentForm, _Column, m_ParentGrid.PointToScreen(filterLocation), min, max,_MinWidth, new FilterDisplayer.FilterUpdatedHandler(CallBackFilterUpdated),_LogType);
            }
            catch (Exception e1)
            {
                Log.CLog.Log.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Le filtre a t'il été cliqué.
        /// S'il a été cliqué cela signifie qu'il faut effacer le fitre et mettre à jour les filtres des mots clés associés
        /// </summary>
        /// <param name="e">Message souris</param>
        /// <returns>Vrai si le filtre a été touché</returns>
        public bool MouseDown(MouseEventArgs e, Keys _ModifierKeys)
        {
            // A press counts only inside both the filter and its text box, and never for a
            // non-filter column.
            bool Result = false;
            try
            {
                if (FilterUtils.IsPointInRectangle(e.Location, m_Rectangle) && !m_NotAFilter
                    && FilterUtils.IsPointInRectangle(e.Location, m_FilterTextBox.Rectangle))//Si le point se trouve dans le texte
                {
                    Result = true;
                    if (!Focused)
                    {
                        // The grid is told first, then Focused turns off shortcuts and enters edit
                        // mode, and only then is the press forwarded, so the text box sees it
                        // while editing.
                        m_ParentGrid.SetFocusedFilter(this);
                        Focused = true;
                    }
                    m_FilterTextBox.MouseDown(e, _ModifierKeys);
                }
            }
            catch (Exception e1)
            {
                Log.CLog.Log.AddException(m_LogType, e1);
            }
            return Result;
        }

        /// <summary>
        /// Le filtre a t'il été cliqué.
        /// S'il a été cliqué cela signifie qu'il faut effacer le fitre et mettre à jour les filtres des mots clés associés
        /// </summary>
        /// <param name="e">Message souris</param>
        /// <returns>Vrai si le filtre a été touché</returns>
        public bool MouseUp(MouseEventArgs e)
        {
            // Does nothing while the strip is hidden.
            bool Result = false;
            try
            {
                if (m_ShowFilter)
                {
                    //On clique dans le filtre
                    if (FilterUtils.IsPointInRectangle(e.Location, m_Rectangle) || m_FilterTextBox.MouseDownPressed)
                    {
                        // Returns true for a release that ends a text box press or lands on the
                        // browse or clear button; other releases inside the filter return false
                        // but are still passed to the text box below.
                        if (m_FilterTextBox.MouseDownPressed || ((!m_NotAFilter && m_ShowBrowse && FilterUtils.IsPointInRectangle(e.Location, m_BrowseRectangle))
                            || (!m_NotAFilter && m_ShowClearFilter && FilterUtils.IsPointInRectangle(e.Location, m_ClearFilterButton.Bounds))))
                        {
                            Result = true;
                        }
                        if (!m_NotAFilter)
                        {
                            //on clique dans le corps du filtre
                            if (FilterUtils.IsPointInRectangle(e.Location, m_FilterTextBox.Rectangle) || m_FilterTextBox.MouseDownPressed)
                            {
                                if (Focused)
                                {
                                    // Forwarded only while focused, so a release that follows a
                                    // press elsewhere is ignored.
                                    m_FilterTextBox.MouseUp(e);
                                }
                                else
                                {
                                    //Rien à faire
                                }
                            }
                        }
                    }
                    else//on clique ailleurs
                    {
                        //Rien à faire
                    }
                }
            }
            catch (Exception e1)
            {
                Log.CLog.Log.AddException(m_LogType, e1);
            }

            return Result;
        }


        /// <summary>
        /// Le filtre a t'il été cliqué.
        /// S'il a été cliqué cela signifie qu'il faut effacer le fitre et mettre à jour les filtres des mots clés associés
        /// </summary>
        /// <param name="e">Message souris</param>
        /// <returns>Vrai si le filtre a été touché</returns>
        public bool MouseMove(MouseEventArgs e)
        {
            // Returns true only during a text box press. Otherwise it keeps the checkbox hover
            // state: Normal becomes Hot over the checkbox and Hot becomes Normal elsewhere in the
            // filter, with a repaint only on a change.
            bool Result = false;
            try
            {
                if ((FilterUtils.IsPointInRectangle(e.Location, m_Rectangle) && m_ShowFilter)
                    || m_FilterTextBox.MouseDownPressed)
                {
                    if (m_FilterTextBox.MouseDownPressed)
                    {
                        Result = true;
                    }
                    // The text box branch comes first, so while a press is held the checkbox hover
                    // state is left as it is.
                    if (FilterUtils.IsPointInRectangle(e.Location, m_FilterTextBox.Rectangle) || m_FilterTextBox.MouseDownPressed)//Si le point se trouve dans le texte
                    {
                        if (Focused)
                        {
                            m_FilterTextBox.MouseMove(e);
                        }
                        else
                        {
                            //Rien à faire
                        }
                    }
                    else if (m_ShowFilter && m_ShowRecursiveCheckBox && FilterUtils.IsPointInRectangle(e.Location, m_RecursiveRectangle))
                    {

                        // Entering the checkbox: unchecked and checked Normal states turn into
                        // their Hot versions, and a state that is already Hot is left unchanged.
                        if (m_RecursiveCheckBoxState == VisualStyles.CheckBoxState.UncheckedNormal)
                        {
                            if (m_RecursiveCheckBoxState != VisualStyles.CheckBoxState.UncheckedHot)
                            {
                                m_RecursiveCheckBoxState = VisualStyles.CheckBoxState.UncheckedHot;
                                Invalidate();
                            }
                        }
                        else
                        {
                            if (m_RecursiveCheckBoxState == VisualStyles.CheckBoxState.CheckedNormal)
                            {
                                if (m_RecursiveCheckBoxState != VisualStyles.CheckBoxState.CheckedHot)
                                {
                                    m_RecursiveCheckBoxState = VisualStyles.CheckBoxState.CheckedHot;
                                    Invalidate();
                                }
                            }
                        }

                    }
                    else
                    {
                        // Pointer inside the filter but off the checkbox: Hot states go back to
                        // Normal. Leaving the filter entirely hits the outer else and leaves the
                        // state as it is.
                        if (m_RecursiveCheckBoxState == VisualStyles.CheckBoxState.UncheckedHot)
                        {
                            if (m_RecursiveCheckBoxState != VisualStyles.CheckBoxState.UncheckedNormal)
                            {
                                m_RecursiveCheckBoxState = VisualStyles.CheckBoxState.UncheckedNormal;
                                Invalidate();
                            }
                        }
                        else
                        {
                            if (m_RecursiveCheckBoxState == VisualStyles.CheckBoxState.CheckedHot)
                            {
                                if (m_RecursiveCheckBoxState != VisualStyles.CheckBoxState.CheckedNormal)
                                {
                                    m_RecursiveCheckBoxState = VisualStyles.CheckBoxState.CheckedNormal;
                                    Invalidate();
                                }
                            }
                        }
                        //On ne bouge pas dans le filtre, on est ailleurs
                    }
                }
                else
                {
                    //On ne bouge pas dans le filtre, on est ailleurs
                }
            }
            catch (Exception e1)
            {
                Log.CLog.Log.AddException(m_LogType, e1);
            }
            return Result;
        }

        /// <summary>
        /// Rafraichir uniquement le filtre en cours
        /// </summary>
        public void Invalidate()
        {
            // A header without a parent grid repaints nothing.
            try
            {
                lock (m_Lock)
                {
                    if (m_ParentGrid != null)
                    {
                        m_ParentGrid.Invalidate(m_Rectangle);
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Deactiver les raccourcuis clavier uniquement pour le filtre actif
        /// </summary>
        private void DeactivateShortcut()
        {
            // No global shortcut object means nothing to turn off.
            try
            {
                if (StaticMatrixFunction.matrix != null)
                {
                    StaticMatrixFunction.matrix.DeactivateShortcut();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Réactiver les raccourcuis clavier
        /// </summary>
        private void ActivateShortcut()
        {
            // No global shortcut object means nothing to turn back on.
            try
            {
                if (StaticMatrixFunction.matrix != null)
                {
                    StaticMatrixFunction.matrix.ActivateShortcut();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Transmettre la touche pressée au champ de texte du filtre
        /// </summary>
        /// <param name="e"></param>
        public void KeyPress(KeyPressEventArgs e, Keys _ModifierKeys)
        {
            // Passed on with no focus check here.
            try
            {
                m_FilterTextBox.KeyPress(e, _ModifierKeys);
            }
            catch (Exception e1)
            {
                Log.CLog.Log.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Transmettre une touche spéciale au champ de texte du filtre
        /// </summary>
        public void TreatSpecialKey(Keys _Keys, Keys _ModifierKeys)
        {
            // Passed on with no focus check here; the text box handles the key and modifiers.
            try
            {
                m_FilterTextBox.TreatSpecialKey(_Keys, _ModifierKeys);
            }
            catch (Exception e1)
            {
                Log.CLog.Log.AddException(m_LogType, e1);
            }
        }

        /// <summary>
        /// Clonage du FilterHeader
        /// </summary>
        /// <returns>Objet cloné</returns>
        public object Clone()
        {
            // The copy is built through the constructor, which applies the column-type rules and
            // runs Init again, and then has its fields overwritten. Rectangles and colors are
            // value copies; the grid, column, clear button and brushes are shared; the text box is
            // cloned. A failure part way is logged and the partly copied header is returned.
            FilterHeader _FilterHeader = null;
            try
            {
                _FilterHeader = new FilterHeader(m_ParentGrid, m_AssociatedColumn);
                _FilterHeader.m_Rectangle = new Rectangle(m_Rectangle.X, m_Rectangle.Y, m_Rectangle.Width, m_Rectangle.Height);
                _FilterHeader.m_HeaderRectangle = new Rectangle(m_HeaderRectangle.X, m_HeaderRectangle.Y, m_HeaderRectangle.Width, m_HeaderRectangle.Height);
                _FilterHeader.m_BrowseRectangle = new Rectangle(m_BrowseRectangle.X, m_BrowseRectangle.Y, m_BrowseRectangle.Width, m_BrowseRectangle.Height);
                _FilterHeader.m_RecursiveRectangle = new Rectangle(m_RecursiveRectangle.X, m_RecursiveRectangle.Y,m_RecursiveRectangle.Width,m_RecursiveRectangle.Height);
                // The button created by the clone's constructor is replaced by this one, so both
                // headers share one button, and the Enabled or position changes made by either
                // apply to both.
                _FilterHeader.m_ClearFilterButton = m_ClearFilterButton;
                _FilterHeader.m_ShowClearFilter = m_ShowClearFilter;
                _FilterHeader.m_Focused = m_Focused;
                // The text box is duplicated through its own Clone rather than shared.
                _FilterHeader.m_FilterTextBox = (FilterTextBox)m_FilterTextBox.Clone();
                _FilterHeader.m_BackGroundBrush = m_BackGroundBrush;
                _FilterHeader.m_BackColor = m_BackColor;
                _FilterHeader.m_BrowseBackColor = m_BrowseBackColor;
                _FilterHeader.m_BrowseBackGroundBrush = m_BrowseBackGroundBrush;
                _FilterHeader.m_ForeColor = m_ForeColor;
                _FilterHeader.m_ShowFilter = m_ShowFilter;
                _FilterHeader.m_ShowBrowse = m_ShowBrowse;
                _FilterHeader.m_ShowRecursiveCheckBox = m_ShowRecursiveCheckBox;
                _FilterHeader.m_RecursiveCheckBoxState = this.m_RecursiveCheckBoxState;
                _FilterHeader.m_Text = m_Text;
                _FilterHeader.m_IsBrowseACombo = m_IsBrowseACombo;
                _FilterHeader.m_NotAFilter = m_NotAFilter;
                
                
                
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return _FilterHeader;
        }

        /// <summary>
        /// Signaler un changement du filtre à l'utilisateur
        /// </summary>
        /// <param name="_Text">Nouveau filtre affiché</param>
        /// <param name="_Token">Descriptif du filtre</param>
        internal void RaiseFilterTextChanged(string _Text, Lanlavo.Token _Token)
        {
            // FilterData is replaced before the event so that listeners read the new filter, and
            // the clear button is updated from that new data after focus is released.
            try
            {
                m_AssociatedColumn.FilterData = new FilterData(_Token);
                m_FilterTextBox.Text = _Text;
                m_ParentGrid.RaiseFilterChanged(m_AssociatedColumn);
                m_ParentGrid.SetFocusedFilter(null);
                SetClearFilterButtonStatus();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Application du filtre sélectionné par l'utilisateur
        /// </summary>
        /// <param name="_NewFilterData"></param>
        public void CallBackFilterUpdated(params FilterData[] _NewFilterData)
        {
            // Index 0 always goes to the KeyWord column and index 1 to the KeyWordUsage column of
            // a sister pair; for other columns index 0 is this column and index 1 its sister. An
            // empty array throws at the first [0] read, which is logged, and nothing is changed.
            try
            {
                //_NewFilterData peut etre:
                //_NewFilterData[0]
                //_NewFilterData[0] && _NewFilterData[1]
                if (_NewFilterData != null)
                {
                    lock (m_Lock)
                    {
                        if (m_ParentGrid != null)
                        {
                            if ((m_AssociatedColumn.ColumnType == ColumnType.KeyWord || m_AssociatedColumn.ColumnType == ColumnType.KeyWordUsage)
                                && m_AssociatedColumn.SisterColumn != null)
                            {
                                if (m_AssociatedColumn.ColumnType == ColumnType.KeyWord)
                                {
                                    // From a KeyWord header, {A, B} gives A to this column and B
                                    // to its sister; a single {A} leaves the sister untouched.
                                    m_AssociatedColumn.FilterData = _NewFilterData[0];
                                    if ((m_AssociatedColumn.SisterColumn != null) && (_NewFilterData.Length > 1))
                                    {
                                        m_AssociatedColumn.SisterColumn.FilterData = _NewFilterData[1];
                                        m_ParentGrid.RaiseFilterChanged(m_AssociatedColumn.SisterColumn);//Pas utilisé d'habitude
                                    }
                                }
                                else
                                {
                                    // From a KeyWordUsage header the order is reversed: {A, B}
                                    // gives B to this column and A to its sister, and a single {A}
                                    // goes to this column.
                                    m_AssociatedColumn.FilterData = _NewFilterData[_NewFilterData.Length > 1 ? 1 : 0];
                                    if ((m_AssociatedColumn.SisterColumn != null) && (_NewFilterData.Length > 1))
                                    {
                                        m_AssociatedColumn.SisterColumn.FilterData = _NewFilterData[0];
                                        m_ParentGrid.RaiseFilterChanged(m_AssociatedColumn.SisterColumn);//Pas utilisé d'habitude
                                    }
                                }
                                // The checkbox follows the new Recursive flag, shown in its Normal
                                // state.
                                if (m_AssociatedColumn.FilterData.Recursive && m_ShowRecursiveCheckBox)
                                {
                                    m_RecursiveCheckBoxState = VisualStyles.CheckBoxState.CheckedNormal;
                                }
                                else
                                {
                                    m_RecursiveCheckBoxState = VisualStyles.CheckBoxState.UncheckedNormal;
                                }
                            }
                            else
                            {
                                // Also the path for a keyword column that has no sister; here the
                                // checkbox is not resynced.
                                m_AssociatedColumn.FilterData = _NewFilterData[0];
                                if ((m_AssociatedColumn.SisterColumn != null) && (_NewFilterData.Length > 1))
                                {
                                    m_AssociatedColumn.SisterColumn.FilterData = _NewFilterData[1];
                                    m_ParentGrid.RaiseFilterChanged(m_AssociatedColumn.SisterColumn);
                                }
                                // Only this path calls Token2SQL to rebuild the request from the
                                // column.
                                Token2SQL.GenerateRequestFromColumn(m_AssociatedColumn);
                            }

                            // The sister's FilterChanged, if any, has already been raised above,
                            // so this column's comes last.
                            m_FilterTextBox.Text = m_AssociatedColumn.FilterData.FilterDisplayStringFilter;
                            m_ParentGrid.RaiseFilterChanged(m_AssociatedColumn);
                            SetClearFilterButtonStatus();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Enables the clear button when the column has a filter whose display string is not empty.
        /// </summary>
        private void SetClearFilterButtonStatus()
        {
            try
            {
                if (m_AssociatedColumn.FilterData != null && m_AssociatedColumn.FilterData.FilterDisplayStringFilter != "")
                {
                    m_ClearFilterButton.Enabled = true;
                }
                else
                {
                    m_ClearFilterButton.Enabled = false;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Permet d'effacer le filtre
        /// </summary>
        public void ClearFilter()
        {
            // FilterData is emptied in place, so it must be non-null; otherwise the exception is
            // logged before anything changes. The sister column is left untouched, and the
            // checkbox is reset after the grid has been notified.
            try
            {
                lock (m_Lock)
                {
                    m_AssociatedColumn.FilterData.Clear();
                    m_FilterTextBox.Text = "";
                    m_AssociatedColumn.FilterData.Recursive = false;
                    m_ParentGrid.RaiseFilterChanged(m_AssociatedColumn);
                    SetClearFilterButtonStatus();
                    m_RecursiveCheckBoxState = VisualStyles.CheckBoxState.UncheckedNormal;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        
        /// <summary>
        /// Reaplly filter on keywords
        /// </summary>
        public void RefreshKeywordFilter()
        {
            // Only keyword columns reload their text from the column's FilterData and update the
            // clear button; other columns are left unchanged.
            try
            {
                if (m_AssociatedColumn.ColumnType == ColumnType.KeyWord || m_AssociatedColumn.ColumnType == ColumnType.KeyWordUsage)
                {
                    m_FilterTextBox.Text = m_AssociatedColumn.FilterData.FilterDisplayStringFilter;
                    SetClearFilterButtonStatus();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }



        /// <summary>
        /// Same zone tests as Click, in the same order, but only reports whether a clickable zone
        /// is under the pointer and changes nothing.
        /// </summary>
        public bool IsMouseOnAClickZone(MouseEventArgs e)
        {
            bool Result = false;
            try
            {
                // Uses the same precedence as Click: inside the filter with no foreign press, or
                // any time this text box holds a press.
                if (FilterUtils.IsPointInRectangle(e.Location, m_Rectangle)
                    && (!FilterTextBox.s_MouseDown || m_FilterTextBox.MouseDownPressed) || m_FilterTextBox.MouseDownPressed)
                {
                    if (m_ShowFilter)
                    {
                        //Si le point se trouve sur la gomme et qu'on est pas entraint de déplacer le textbox avec la souris
                        if (FilterUtils.IsPointInRectangle(e.Location, m_ClearFilterButton.Bounds) && !m_FilterTextBox.MouseDownPressed)
                        {
                            Result = true;
                        }
                        //Si le point se trouve sur recursif
                        else if (m_ShowFilter && m_ShowRecursiveCheckBox && FilterUtils.IsPointInRectangle(e.Location, m_RecursiveRectangle))
                        {
                            // Uses the checkbox rectangle from the last Paint.
                            Result = true;
                        }
                        else if (FilterUtils.IsPointInRectangle(e.Location, m_FilterTextBox.Rectangle) || m_FilterTextBox.MouseDownPressed)//Si le point se trouve dans le texte
                        {
                            Result = true;
                        }//Si le point se trouve dans la zone pour parcourir les valeurs du Filtre
                        else if (m_ShowBrowse && FilterUtils.IsPointInRectangle(e.Location, m_BrowseRectangle))
                        {
                            Result = true;
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                Log.CLog.Log.AddException(m_LogType, e1);
            }
            return Result;
        }


    }

}
