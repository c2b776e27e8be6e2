using System;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// The DataCell is an element of a row in the DataTable
	/// </summary>
	internal class DataCell : GfxViewModelBase, ICtrlDataCell
	{
		/// <summary>
		/// Set/Get the columns type
		/// </summary>
		public CtrlColumnName Type { get; set; }

		/// <summary>
		/// Set/Get the column's data type
		/// </summary>
		public CtrlColumnDataType DataType { get; set; }

		/// <summary>
		/// Set/Get the value of the columnName
		/// </summary>
		public object Value { get; set; }

		/// <summary>
		/// Caption text for the cell; the three-argument constructor passes an empty string, never
		/// null.
		/// </summary>
		public string Header { get; set; }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="_type">Column's type</param>
		/// <param name="_dataType">The column's data's Type</param>
		/// <param name="_value">The cell's value</param>
		public DataCell(CtrlColumnName _type, CtrlColumnDataType _dataType, object _value)
			: this(_type, _dataType, _value, "")
		{

		}

		/// <summary>
		/// Category name passed to the exception log for every failure in this cell.
		/// </summary>
		private string m_LogType = "CtrlData";

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="_type">Column's type</param>
		/// <param name="_dataType">The column's data's Type</param>
		/// <param name="_value">The cell's value</param>
		public DataCell(CtrlColumnName _type, CtrlColumnDataType _dataType, object _value, string _header)
		{
			// Any failure while assigning is logged and swallowed, so the constructor never throws
			// and may leave later fields unset.
			try
			{
				this.Type = _type;
				this.DataType = _dataType;
				this.Value = _value;
				this.Header = _header;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Nothing to release; the override only satisfies the base dispose pattern.
		/// </summary>
		protected override void Dispose(bool _explicit)
		{
		}

		public override string ToString()
		{
			string valueToReturn = string.Empty;
			try
			{
				// A null Value yields an empty string rather than throwing, so grids can always
				// display the cell.
				if (this.Value != null)
				{
					valueToReturn = this.Value.ToString();
				}
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return valueToReturn;
		}
	}
}
