/*
 * Two small view-state holders for a grid. One keeps the row, column and hit-test kind of a
 * DataGridView hit, with -1 meaning no row or column; the other keeps a column's saved layout and
 * sorts by display index.
 */
using System;

namespace PlaylistControler
{
	public class MyHiTestInfo
	{
		private int m_RowIndex = -1;
		private int m_ColumnIndex = -1;
		private System.Windows.Forms.DataGridViewHitTestType m_Type;

		public  int RowIndex
		{
			get{return m_RowIndex;}
			set{m_RowIndex= value;}
		}
		public  int ColumnIndex
		{
			get{return m_ColumnIndex;}
			set{m_ColumnIndex= value;}
		}
		public System.Windows.Forms.DataGridViewHitTestType Type
		{
			get{return m_Type;}
			set{m_Type= value;}
		}
	}

	public class CColumnsView : IComparable<CColumnsView>
	{
		private bool m_Visible;

		private bool m_DefaultWidth = true;
		private string m_Name;
		private int m_DisplayIndex;
		private int m_Width;
		private bool m_ReadOnly;
		private string m_HeaderText;

		public bool DefaultWidth
		{
			get{return m_DefaultWidth;}
			set{m_DefaultWidth = value;}
		}

		public bool Visible
		{
			get{return m_Visible;}
			set{m_Visible = value;}
		}
		public int DisplayIndex
		{
			get{return m_DisplayIndex;}
			set{m_DisplayIndex = value;}
		}
		public string Name
		{
			get{return m_Name;}
			set{m_Name = value;}
		}
		public string HeaderText
		{
			get { return m_HeaderText; }
			set { m_HeaderText = value; }
		}
		public bool ReadOnly
		{
			get{return m_ReadOnly;}
			set{m_ReadOnly = value;}
		}
		public int Width
		{
			get{return m_Width;}
			set{m_Width = value;}
		}


		public CColumnsView()
		{
			
		}

		#region IComparable Members

		/// <summary>
		/// Orders by DisplayIndex alone, so sorting a list of these gives display order. A null
		/// other throws, and equal indexes compare as 0 with no fixed relative order in List.Sort.
		/// </summary>
		public int CompareTo(CColumnsView other)
		{
			return this.m_DisplayIndex.CompareTo(other.DisplayIndex);
		}
		#endregion
	}

}
