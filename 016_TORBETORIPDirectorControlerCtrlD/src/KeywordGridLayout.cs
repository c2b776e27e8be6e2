/*
 * Describes a named keyword grid layout by its row and column counts, each raising a property
 * change notification when its value changes.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	internal class KeywordGridLayout : LogicActionBase, ICtrlKeywordGridLayout
	{
		#region Propriétés

		/// <summary>
		/// Rows and Columns are bytes, so each is limited to 0 through 255.
		/// </summary>
		public byte Rows
		{
			get { return m_Rows; }
			set
			{
				if (m_Rows != value)
				{
					m_Rows = value;
					this.OnPropertyChanged("Rows");
				}
			}
		}
		public byte Columns
		{
			get { return m_Columns; }
			set
			{
				if (m_Columns != value)
				{
					m_Columns = value;
					this.OnPropertyChanged("Columns");
				}
			}
		}
		public String Name
		{
			get { return m_Name; }
			set
			{
				if (m_Name != value)
				{
					m_Name = value;
					this.OnPropertyChanged("Name");
				}
			}
		}

		#endregion

		#region Membres

		private bool		m_IsCustom;
		private String		m_Name;
		private byte		m_Columns;
		private byte		m_Rows;
		#endregion

		/// <summary>
		/// Assigns through the properties, so construction itself raises change notifications for
		/// Name, Rows and Columns.
		/// </summary>
		public KeywordGridLayout(String _name, byte _rows, byte _columns)
		{
			this.Name = _name;
			this.Rows = _rows;
			this.Columns = _columns;
		}

		protected override void Dispose(bool _explicit)
		{
		}
	}
}
