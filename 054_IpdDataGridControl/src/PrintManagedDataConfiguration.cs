/*
 * Holds print settings as plain read-write properties: four float margins, a title, and flags for
 * repeating the title and the column headers on each page, for a logo, for lines and for portrait
 * orientation. Each setter stores the value as given, with no range or null check, so margins may
 * be zero or negative and Title may be set to null. A new instance starts with an empty Title and
 * with every other setting at its type default.
 */
namespace IpdDataGridControl
{
    public class PrintManagedDataConfiguration
    {
        #region attibutes
		/// <summary>
		/// The margins have no unit fixed here and are not converted by this class. Each one starts
		/// at 0.
		/// </summary>
		private float m_LeftMargin;
        private float m_RightMargin;
        private float m_TopMargin;
        private float m_BottomMargin;
        private string m_Title = "";
        private bool m_TitleOnEachPage;
        private bool m_HeadersOnEachPage;
        private bool m_WithTORBETORLogo;
        private bool m_WithLines;
        /// <summary>
        /// IsPortrait starts false, so a configuration that is never set up is not portrait.
        /// </summary>
        private bool m_IsPortrait;
                            
        #endregion
        #region properties
        public float LeftMargin
        {
            get
            {
                return m_LeftMargin;
            }
            set
            {
                m_LeftMargin = value;
            }
        }
        public float RightMargin
        {
            get
            {
                return m_RightMargin;
            }
            set
            {
                m_RightMargin = value;
            }
        }
        public float TopMargin
        {
            get
            {
                return m_TopMargin;
            }
            set
            {
                m_TopMargin = value;
            }
        }
        public float BottomMargin
        {
            get
            {
                return m_BottomMargin;
            }
            set
            {
                m_BottomMargin = value;
            }
        }
        public string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }
        }
        public bool WithTORBETORLogo
        {
            get
            {
                return m_WithTORBETORLogo;
            }
            set
            {
                m_WithTORBETORLogo = value;
            }
        }
        public bool WithLines
        {
            get
            {
                return m_WithLines;
            }
            set
            {
                m_WithLines = value;
            }
        }
        public bool IsPortrait
        {
            get
            {
                return m_IsPortrait;
            }
            set
            {
                m_IsPortrait = value;
            }
        }
        public bool HeadersOnEachPage
        {
            get
            {
                return m_HeadersOnEachPage;
            }
            set
            {
                m_HeadersOnEachPage = value;
            }
        }
        public bool TitleOnEachPage
        {
            get
            {
                return m_TitleOnEachPage;
            }
            set
            {
                m_TitleOnEachPage = value;
            }
        }
        #endregion
        #region constructeurs
        /// <summary>
        /// Leaves every setting at its field default. Callers set what they need through the
        /// properties afterwards.
        /// </summary>
        public PrintManagedDataConfiguration()
        {
        }
        #endregion 
        #region public methods
        #endregion
    }
}
