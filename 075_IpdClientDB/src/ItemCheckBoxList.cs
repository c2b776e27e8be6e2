/*
 * Holds a display text paired with an arbitrary value, for example as an entry in a check box
 * list; ToString exposes only the text, and Clone yields an independent entry.
 */
using System;

namespace IpdClientDB
{
    public class ItemCheckBoxList:ICloneable 
    {
        /// <summary>
        /// Starts empty, so the parameterless constructor yields an item whose ToString returns an
        /// empty string rather than null.
        /// </summary>
        private string m_Text = String.Empty;
        private object m_Value; 

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
        public object Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public ItemCheckBoxList()
        {
        }

        public ItemCheckBoxList(string text)
        {
            m_Text = text;
        }

        public ItemCheckBoxList(string text,object va)
        {
            m_Text = text;
            m_Value = va;
        }

        public override string ToString()
        {
            return m_Text;
        }

        #region ICloneable Members

        public object Clone()
        {
            // Shallow copy: the new item refers to the same Value object, not a duplicate of it.
            return new ItemCheckBoxList(m_Text, m_Value);
        }

        #endregion
    }
}
