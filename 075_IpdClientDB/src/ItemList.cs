/*
 * Pairs a display string with an untyped value, and ToString returns the text, so anything that
 * renders the object as a string shows Text rather than Value.
 */
using System;

namespace IpdClientDB
{
	public class ItemList
	{
		#region SETGET Text
		private string m_Text = String.Empty;
		public string Text { get { return m_Text; } set { m_Text = value; } }
		#endregion

		#region SETGET Value
		/// <summary>
		/// Stays null after the parameterless and one-argument constructors.
		/// </summary>
		private object m_Value;
        public object Value { get { return m_Value; } set { m_Value = value; } }
		#endregion
        
		#region On s'fait un constructeur quand meme !
		public ItemList() { }
		public ItemList(string text) { m_Text = text;  }
		public ItemList(string text, object va) { m_Text = text; m_Value = va; }
		#endregion

		public override string ToString()
		{
			return m_Text;
		}
	}
}
