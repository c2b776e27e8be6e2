/*
 * Plain record for one keyword grid cell: ids, a byte type and string value, grid coordinates as
 * bytes, two colour pairs and a hide flag.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Drawing;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class KeywordGridItem
	{
		#region public properties
		public int TabID{ get; set; }
		public int PK{ get; set; }
		public byte Type{ get; set; }
		public string Value{ get; set; }
		public int Num{ get; set; }
		public int TabNum{ get; set; }
		/// <summary>
		/// X and Y are bytes, so each ranges from 0 to 255.
		/// </summary>
		public byte X{ get; set; }
		public byte Y{ get; set; }
		public Color BackColor{ get; set; }
		public Color ForeColor{ get; set; }
		public Color BackColorDDLeave{ get; set; }
		public Color ForeColorDDLeave{ get; set; }
		public bool Hide{ get; set; }
		#endregion
	}
}
