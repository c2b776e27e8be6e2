/*
 * Holds a back and fore colour pair, defaulting to a silver back and dim grey fore.
 */
using System.Drawing;

namespace TleDataClasses
{
    public class TleUserColor
    {
        #region Member variables
        private Color m_BackColor;
        
        private Color m_ForeColor;
        #endregion

        #region Public Properties

        public Color BackColor
        {
            get { return this.m_BackColor; }
            set { this.m_BackColor = value; }
        }
		
        public Color ForeColor
        {
            get { return this.m_ForeColor; }
            set { this.m_ForeColor = value; }
        }
        #endregion

        #region Constructors
        public TleUserColor(Color _back, Color _fore)
        {
            this.m_BackColor = _back;
            this.m_ForeColor = _fore;
        }

        /// <summary>
        /// Default pair used when no colours are given.
        /// </summary>
        public TleUserColor()
        {
            this.m_BackColor = Color.Silver;
            this.m_ForeColor = Color.DimGray;
        }
        #endregion

        #region Dispose delegate management
        /// <summary>
        /// Does nothing, since both fields are Color values with nothing to release.
        /// </summary>
        public void Dispose()
        {

        }
        #endregion
    }
}
