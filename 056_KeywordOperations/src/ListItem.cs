/*
 * Holds one keyword grid record (ID, name, description and date) as read-only values and formats
 * it for a list box. List entries can then be cast back to get the chosen record.
 */
using System;
using System.Windows.Forms;

namespace KeywordOperations
{
	public class ListItem
	{
		#region Members

		private string m_GridName;
		private string m_GridDescription;
		private int m_GridID;
		private DateTime m_GridDate;
	
		#endregion

		#region Publics

		public string GridName
		{
			get
			{
				return m_GridName;
			}
		}

		public string GridDescription
		{
			get
			{
				return m_GridDescription;
			}
		}

		public int GridID
		{
			get
			{
				return m_GridID;
			}
		}

		public DateTime GridDate
		{
			get
			{
				return m_GridDate;
			}
		}

		#endregion

		#region Constructors

		public ListItem(int _id,string _name,string _desc, DateTime _date)
		{
			try
			{
				m_GridID=_id;
				m_GridName=_name;
				m_GridDescription=_desc;
				m_GridDate=_date;
			}
			catch
			{ }
		}
		/// <summary>
		/// Builds a record from an ID alone, with empty texts and the current time as the date.
		/// </summary>
		public ListItem(int _id)
		{
			try
			{
				m_GridID=_id;
				m_GridName="";
				m_GridDescription="";
				m_GridDate=DateTime.Now;
			}
			catch
			{
			}
		}

		#endregion

		#region Overloads

		/// <summary>
		/// Produces "[date]  name  (description)". If formatting the date throws, an empty string
		/// is shown instead.
		/// </summary>
		public override string ToString()
		{
			string str="";
			try
			{
				str="["+RenlaNix.CUtilities.CUtil.DateTimeToDateString(m_GridDate)+"]  "
					+m_GridName+"  ("+m_GridDescription+")";
			}
			catch
			{
				return "";
			}
			return str;
		}
		
		#endregion

	}
}
