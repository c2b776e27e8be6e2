/*
 * Holds the settings for printing query results: layout flags, page margins, a comment-line count,
 * a font and two query-column strings. Each value sits in a private field behind a plain property,
 * except FontSize, which reads and rebuilds the Font object. The constructor calls Reset to fill
 * in defaults, and any exception raised there goes to the log with this class's log type instead
 * of being thrown.
 */
using System;
using System.Drawing;


namespace QueryPrint
{
    public class PrintParameters
    {
        #region Properties
        private bool m_LSFieldsRepeated;
        public bool LSFieldsRepeated
        {
            get { return m_LSFieldsRepeated; }
            set { m_LSFieldsRepeated = value; }
        }

        private bool m_HeaderOnEachPage;
        public bool HeaderOnEachPage
        {
            get { return m_HeaderOnEachPage; }
            set { m_HeaderOnEachPage = value; }
        }

        private bool m_ColumnHeadersOnEachPage;
        public bool ColumnHeadersOnEachPage
        {
            get { return m_ColumnHeadersOnEachPage; }
            set { m_ColumnHeadersOnEachPage = value; }
        }

        private bool m_PrintGrid;
        public bool PrintGrid
        {
            get { return m_PrintGrid; }
            set { m_PrintGrid = value; }
        }

        private bool m_NewPageForLogDateOrAK;
        public bool NewPageForLogDateOrAK
        {
            get { return m_NewPageForLogDateOrAK; }
            set { m_NewPageForLogDateOrAK = value; }
        }

        private bool m_PrintLandscape;
        public bool PrintLandscape
        {
            get { return m_PrintLandscape; }
            set { m_PrintLandscape = value; }
        }

        private decimal m_RightMargin;
        public decimal RightMargin
        {
            get { return m_RightMargin; }
            set { m_RightMargin = value; }
        }

        private decimal m_LeftMargin;
        public decimal LeftMargin
        {
            get { return m_LeftMargin; }
            set { m_LeftMargin = value; }
        }

        private decimal m_TopMargin;
        public decimal TopMargin
        {
            get { return m_TopMargin; }
            set { m_TopMargin = value; }
        }

        private decimal m_BottomMargin;
        public decimal BottomMargin
        {
            get { return m_BottomMargin; }
            set { m_BottomMargin = value; }
        }

        private decimal m_CommentLines;
        public decimal CommentLines
        {
            get { return m_CommentLines; }
            set { m_CommentLines = value; }
        }


        private Font m_font;
        public Font Font
        {
            get { return m_font; }
            set { m_font = value; }
        }

        /// <summary>
        /// Exposes the font size as a decimal; with no Font it reports 10, so a new instance whose
        /// Font was never assigned reads 10 here.
        /// </summary>
        public decimal FontSize
        {
            get 
            {
                if (Font != null)
                {
                    return Convert.ToDecimal(Font.Size);
                }
                else
                {
                    return 10;
                }
            }
            set
            {
                // While Font is null, an assigned size is silently ignored and not stored
                // anywhere.
                if (Font != null)
                {
                    // A Font's size cannot be changed in place, so a new Font is built with the
                    // same family and style; a value of 8.25 becomes 8.25f.
                    Font = new Font(Font.FontFamily, Convert.ToSingle(value), Font.Style);
                }
            }
        }
#region Query columns

        /// <summary>
        /// Reset sets this to an empty string, not null.
        /// </summary>
        private string m_FieldForNewPage;
        public string FieldForNewPage
        {
            get { return m_FieldForNewPage; }
            set { m_FieldForNewPage = value; }
        }

        private string m_FieldColumName;
        public string FieldColumName
        {
            get { return m_FieldColumName; }
            set { m_FieldColumName = value; }
        }

#endregion
#endregion

        public PrintParameters()
        {
            try
            {
                Reset(); //Fields for default value
            }
            catch (Exception exc)
            {
                // m_LogType comes from a field initializer, so it already holds its value when
                // this handler runs.
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        #region Methods
        #region Public Methods

        /////////////////////////////////////////////////////////////////////////////
        /// <summary>
        ///     Reset to default value
        /// </summary>
        public void Reset()
        {
            // Only the fields listed below are reset; FieldColumName and Font keep their current
            // values.
            try
            {
                m_LSFieldsRepeated = true;
                m_HeaderOnEachPage = false;
                m_ColumnHeadersOnEachPage = true;
                m_PrintGrid = true;
                m_NewPageForLogDateOrAK = false;
                m_PrintLandscape = true;
                // All four margins and the comment-line count go back to zero.
                m_RightMargin = 0;
                m_LeftMargin = 0;
                m_TopMargin = 0;
                m_BottomMargin = 0;
                m_CommentLines = 0;
                // The FontSize setter does nothing while Font is null, so this default only
                // applies if a Font was assigned before Reset; in the constructor no Font has been
                // set yet.
                FontSize = 8.25e0M;
                m_FieldForNewPage = string.Empty;
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Log type passed with each exception this class sends to Log.CLog.Log.AddException.
        /// </summary>
        private int m_LogType = 144;
    }
}
