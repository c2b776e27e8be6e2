/*
 * Holds a mutable text-and-description pair that implements IDACodecManagerDataItem, with a static
 * Empty() that builds a placeholder item.
 */
using RenlaNix;

namespace CodecManager
{
    public class CodecManagerIIDataItem : TORBETOR.IPDirector.DataAccess.DACodecManager.IDACodecManagerDataItem
    {
        #region Properties
        private string m_Text;
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        private string m_Description;
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        #endregion

        #region Ctor
        public CodecManagerIIDataItem(string _Text)
        {
            m_Text = _Text;
            // The one-argument form stores an empty Description rather than leaving it null.
            m_Description = "";
        }

        public CodecManagerIIDataItem(string _Text, string _Description)
        {
            m_Text = _Text;
            m_Description = _Description;
        }
        #endregion

        #region static methods
        /// <summary>
        /// Builds a new placeholder on each call, with Text "N/A" and the empty Description set by
        /// the one-argument constructor.
        /// </summary>
        public static CodecManagerIIDataItem Empty()
        {
            return new CodecManagerIIDataItem("N/A");
        }
        #endregion
    }
}
