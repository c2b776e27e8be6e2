/*
 * Holds print settings as bindable view-model properties, each stored setter raising
 * OnPropertyChanged only when its value changes. The constructor runs Reset to apply defaults, and
 * Set copies every setting from another ICtrlPrintParametersData. FontSize has no storage of its
 * own: it reads from Font and writes by replacing Font, so Font must be assigned before FontSize
 * for a size to stick. Failures in the constructor, Reset and Set are logged under m_LogType and
 * swallowed, leaving the settings reached so far in place.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region "External Usings"

    using System;
    using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
    using TORBETOR.IPDirector.Infrastructure;
    using System.Drawing;

    #endregion

    internal class PrintParametersData :
        GfxViewModelBase, ICtrlPrintParametersData
    {
        #region ICtrlPrintParametersData Members
        /// <summary>
        /// Reset sets this true and LSFieldsOnce false; nothing in this class keeps the two
        /// opposite when they are assigned separately.
        /// </summary>
        private bool m_LSFieldsRepeated;
        public bool LSFieldsRepeated
        {
            get
            {
                return m_LSFieldsRepeated;
            }
            set
            {
                if (m_LSFieldsRepeated != value)
                {
                    m_LSFieldsRepeated = value;
                    OnPropertyChanged("LSFieldsRepeated");
                }
            }
        }
        private bool m_LSFieldsOnce;
        public bool LSFieldsOnce
        {
            get
            {
                return m_LSFieldsOnce;
            }
            set
            {
                if (m_LSFieldsOnce != value)
                {
                    m_LSFieldsOnce = value;
                    OnPropertyChanged("LSFieldsOnce");
                }
            }
        }
        private bool m_HeaderOnEachPage;
        public bool HeaderOnEachPage
        {
            get
            {
                return m_HeaderOnEachPage;
            }
            set
            {
                if (m_HeaderOnEachPage != value)
                {
                    m_HeaderOnEachPage = value;
                    OnPropertyChanged("HeaderOnEachPage");
                }
            }
        }
        private bool m_ColumnHeadersOnEachPage;
        public bool ColumnHeadersOnEachPage
        {
            get
            {
                return m_ColumnHeadersOnEachPage;
            }
            set
            {
                if (m_ColumnHeadersOnEachPage != value)
                {
                    m_ColumnHeadersOnEachPage = value;
                    OnPropertyChanged("ColumnHeadersOnEachPage");
                }
            }
        }
        private bool m_PrintGrid;
        public bool PrintGrid
        {
            get
            {
                return m_PrintGrid;
            }
            set
            {
                if (m_PrintGrid != value)
                {
                    m_PrintGrid = value;
                    OnPropertyChanged("PrintGrid");
                }
            }
        }
        private bool m_NewPageForLogDateOrAK;
        public bool NewPageForLogDateOrAK
        {
            get
            {
                return m_NewPageForLogDateOrAK;
            }
            set
            {
                if (m_NewPageForLogDateOrAK != value)
                {
                    m_NewPageForLogDateOrAK = value;
                    OnPropertyChanged("NewPageForLogDateOrAK");
                }
            }
        }
        /// <summary>
        /// Stored independently of PrintPortrait; only Reset and Set assign both, and each setter
        /// notifies on its own.
        /// </summary>
        private bool m_PrintLandscape;
        public bool PrintLandscape
        {
            get
            {
                return m_PrintLandscape;
            }
            set
            {
                if (m_PrintLandscape != value)
                {
                    m_PrintLandscape = value;
                    OnPropertyChanged("PrintLandscape");
                }
            }
        }
        private bool m_PrintPortrait;
        public bool PrintPortrait
        {
            get
            {
                return m_PrintPortrait;
            }
            set
            {
                if (m_PrintPortrait != value)
                {
                    m_PrintPortrait = value;
                    OnPropertyChanged("PrintPortrait");
                }
            }
        }
        /// <summary>
        /// Margins accept any int, negatives included; no range is checked here, and Reset puts all
        /// four at 0.
        /// </summary>
        private int m_RightMargin;
        public int RightMargin
        {
            get
            {
                return m_RightMargin;
            }
            set
            {
                if (m_RightMargin != value)
                {
                    m_RightMargin = value;
                    OnPropertyChanged("RightMargin");
                }
            }
        }
        private int m_LeftMargin;
        public int LeftMargin
        {
            get
            {
                return m_LeftMargin;
            }
            set
            {
                if (m_LeftMargin != value)
                {
                    m_LeftMargin = value;
                    OnPropertyChanged("LeftMargin");
                }
            }
        }
        private int m_TopMargin;
        public int TopMargin
        {
            get
            {
                return m_TopMargin;
            }
            set
            {
                if (m_TopMargin != value)
                {
                    m_TopMargin = value;
                    OnPropertyChanged("TopMargin");
                }
            }
        }
        private int m_BottomMargin;
        public int BottomMargin
        {
            get
            {
                return m_BottomMargin;
            }
            set
            {
                if (m_BottomMargin != value)
                {
                    m_BottomMargin = value;
                    OnPropertyChanged("BottomMargin");
                }
            }
        }
        private int m_CommentLines;
        public int CommentLines
        {
            get
            {
                return m_CommentLines;
            }
            set
            {
                if (m_CommentLines != value)
                {
                    m_CommentLines = value;
                    OnPropertyChanged("CommentLines");
                }
            }
        }
        /// <summary>
        /// Font has no == operator, so this test compares references: a new Font with the same
        /// family, size and style still counts as a change and notifies.
        /// </summary>
        private Font m_font;
        public Font Font
        {
            get
            {
                return m_font;
            }
            set
            {
                if (m_font != value)
                {
                    m_font = value;
                    OnPropertyChanged("Font");
                }
            }
        }
        /// <summary>
        /// Derived from Font on each read, so there is no backing field to keep in step.
        /// </summary>
        public int FontSize
        {
            get
            {
                // Convert.ToInt32 rounds half to even, so a size of 8.5 reads as 8 and 9.5 as 10;
                // with no Font the reported size is 10.
                if (Font != null)
                    return Convert.ToInt32(Font.Size);
                else
                    return 10;
            }
            // Always raises a FontSize notification, even for an unchanged size, because there is
            // no equality guard.
            set
            {
                // Builds a new Font with the same family and style at the new size, and assigning
                // it also raises the Font notification; when Font is null the requested size is
                // dropped, so a later read still gives 10.
                if (Font != null)
                    Font = new Font(Font.FontFamily,
                        Convert.ToSingle(value), Font.Style);
                OnPropertyChanged("FontSize");
            }
        }
        private ICtrlColumn m_FieldForNewPage;
        public ICtrlColumn FieldForNewPage
        {
            get
            {
                return m_FieldForNewPage;
            }
            set
            {
                if (m_FieldForNewPage != value)
                {
                    m_FieldForNewPage = value;
                    OnPropertyChanged("FieldForNewPage");
                }
            }
        }
        /// <summary>
        /// Auto-property with no notification; Reset leaves it alone, so a fresh instance holds
        /// null until Set or a caller assigns it.
        /// </summary>
        public ICtrlObservableCollection<ICtrlColumn> LogColumnToPrint
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Category handed to the exception log by the constructor, Reset and Set.
        /// </summary>
        private string m_LogType = "CtrlData";
        /// <summary>
        /// Runs Reset so every property starts at its print default rather than at the field
        /// defaults.
        /// </summary>
        public PrintParametersData()
        {
            try
            {
                Reset();
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(
                    m_LogType, _ex);
            }
        }
        /// <summary>
        /// Assigns through the setters, so on a fresh object only values differing from the field
        /// defaults notify, and on a reused one only those that actually change.
        /// </summary>
        public void Reset()
        {
            try
            {
                LSFieldsRepeated = true;
                LSFieldsOnce = false;
                HeaderOnEachPage = false;
                ColumnHeadersOnEachPage = true;
                PrintGrid = true;
                NewPageForLogDateOrAK = false;
                PrintPortrait = false;
                PrintLandscape = true;
                RightMargin = 0;
                LeftMargin = 0;
                TopMargin = 0;
                BottomMargin = 0;
                CommentLines = 0;
                // Font comes before FontSize because the FontSize setter resizes the current Font;
                // on a fresh object the reverse order would drop the size while Font is still
                // null.
                Font = new Font("Courier New", 8F, FontStyle.Bold);
                // The size already matches, yet this still replaces the 8-point font just built
                // with another 8-point instance and raises both the Font and FontSize
                // notifications.
                FontSize = 8;
                FieldForNewPage = null;
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(
                    m_LogType, _ex);
            }
        }
        /// <summary>
        /// Font is copied before FontSize, so a differing size is applied to the copied font. Font and
        /// LogColumnToPrint are shared with the source object, not copied.
        /// </summary>
        public void Set(ICtrlPrintParametersData _param)
        {
            try
            {
                LSFieldsRepeated = _param.LSFieldsRepeated;
                LSFieldsOnce = _param.LSFieldsOnce;
                HeaderOnEachPage = _param.HeaderOnEachPage;
                ColumnHeadersOnEachPage = _param.ColumnHeadersOnEachPage;
                PrintGrid = _param.PrintGrid;
                NewPageForLogDateOrAK = _param.NewPageForLogDateOrAK;
                PrintLandscape = _param.PrintLandscape;
                PrintPortrait = _param.PrintPortrait;
                RightMargin = _param.RightMargin;
                LeftMargin = _param.LeftMargin;
                TopMargin = _param.TopMargin;
                BottomMargin = _param.BottomMargin;
                CommentLines = _param.CommentLines;
                Font = _param.Font;
                // When _param is this class, the sizes always agree after the line above, so the
                // rebuild is skipped and the source's Font instance is kept; if _param.Font is
                // null, both sides read 10 and nothing happens.
                if (FontSize != _param.FontSize)
                    FontSize = _param.FontSize;
                FieldForNewPage = _param.FieldForNewPage;
                LogColumnToPrint = _param.LogColumnToPrint;
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(
                    m_LogType, _ex);
            }
        }

        #region DependencyObject Members

        /// <summary>
        /// Empty override: nothing is released here, Font included, and the base Dispose(bool) is
        /// not called.
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
        }

        #endregion
    }
}
