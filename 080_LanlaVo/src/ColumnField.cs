/*
 * Holds one column reference: a name, a table, an optional function text and a full-text search
 * flag. These values are fixed at construction because the properties only read them. The shorter
 * constructors chain into the four-argument one, supplying "" for the function and false for the
 * flag.
 */
using System;

namespace LanlaVo
{
	public class ColumnField : ICloneable
	{
		private string m_SQLFunction = "";
		private string m_SQLName = "";
		private string m_SQLTable = "";
		private bool m_SearchFullText = false;
		private int m_LogType = 121;

		public string Function
		{
			get { return m_SQLFunction; }
		}
		public string Name
		{
			get { return m_SQLName; }
		}
		public string Table
		{
			get { return m_SQLTable; }
		}
		public bool SearchFullText
		{
			get { return m_SearchFullText; }
		}

		public ColumnField(String _SQLName, String _SQLTable)
			: this(_SQLName, _SQLTable, "")
		{
		}
		public ColumnField(String _SQLName, String _SQLTable, String _SQLFunction)
			: this(_SQLName, _SQLTable, _SQLFunction, false)
		{

		}
		public ColumnField(String _SQLName, String _SQLTable, String _SQLFunction, bool _SearchFullText)
		{ 
			try
			{
				m_SQLFunction = _SQLFunction;
				m_SQLName = _SQLName;
				m_SQLTable = _SQLTable;
				m_SearchFullText = _SearchFullText;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		#region ICloneable Membres

		public object Clone()
		{
			ColumnField colF = null;
			try
			{
				// Rebuilds an equal object through the four-argument constructor, so the copy
				// shares no state with this one; if that throws, the error is logged and null is
				// returned.
				colF = new ColumnField(Name, Table, Function, SearchFullText);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return colF;
		}

		#endregion
	}
}
