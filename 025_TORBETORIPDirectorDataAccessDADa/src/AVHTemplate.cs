/*
 * Declares a serializable data object mapped to the AVHTemplate table. It holds an ID, a Name,
 * Left and Right byte values, a Gain, a UserID and VisibleChannels, each wrapped in a
 * DataPrimitif. The binding dictionaries and the table name live in static fields, so every
 * AVHTemplate instance reads and writes the same values through the overriding properties the base
 * class uses. Column mapping is declared on each property with FieldDBNameAttribute, and ToString
 * shows the template's Name.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable()]
	[DataAccess.DADataObject.TableDBNameAttribute("AVHTemplate")]
	class AVHTemplate : DataObjectBase<IDAAVHTemplate, AVHTemplate>, IDAAVHTemplate
	{
		#region Static data
		// -------------------------------------------------
		// Static global list of read / write properties
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

		/// <summary>
		/// These overrides hand the base class this class's own static dictionary. Assigning
		/// through any instance replaces it for all AVHTemplate objects, and it stays null until
		/// something sets it.
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}


		// -------------------------------------------------
		// Static global list of read only properties
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}


		// -------------------------------------------------
		// Static Table Name
		private static string s_TableName = String.Empty;
		/// <summary>
		/// Starts as an empty string rather than null and, like the bindings, is shared by all
		/// instances.
		/// </summary>
		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}
		#endregion Static data


		#region Class member fields

		/// <summary>
		/// Each wrapper is created once per instance and exposed only through a getter, so callers
		/// change the wrapped Value rather than swapping the wrapper.
		/// </summary>
		protected InfraLibrary.DataPrimitif<Int32> m_ID = new InfraLibrary.DataPrimitif<int>();
		[DataAccess.DADataObject.FieldDBNameAttribute("ID", true, false, false, true)]
		public InfraLibrary.DataPrimitif<Int32> ID
		{
			get
			{
				return m_ID;
			}
		}

		protected InfraLibrary.DataPrimitif<string> m_Name = new InfraLibrary.DataPrimitif<string>();
		[DataAccess.DADataObject.FieldDBNameAttribute("Name", false, false, false, false, true)]
		public InfraLibrary.DataPrimitif<string> Name
		{
			get
			{
				return m_Name;
			}
		}

		protected InfraLibrary.DataPrimitif<byte> m_Left = new InfraLibrary.DataPrimitif<byte>();
		[DataAccess.DADataObject.FieldDBNameAttribute("Left")]
		public InfraLibrary.DataPrimitif<byte> Left
		{
			get
			{
				return m_Left;
			}
		}

		protected InfraLibrary.DataPrimitif<byte> m_Right = new InfraLibrary.DataPrimitif<byte>();
		[DataAccess.DADataObject.FieldDBNameAttribute("Right")]
		public InfraLibrary.DataPrimitif<byte> Right
		{
			get
			{
				return m_Right;
			}
		}

		protected InfraLibrary.DataPrimitif<Int32> m_Gain = new InfraLibrary.DataPrimitif<int>();
		[DataAccess.DADataObject.FieldDBNameAttribute("Gain")]
		public InfraLibrary.DataPrimitif<Int32> Gain
		{
			get
			{
				return m_Gain;
			}
		}

		protected InfraLibrary.DataPrimitif<Int32> m_UserID = new InfraLibrary.DataPrimitif<int>();
		[DataAccess.DADataObject.FieldDBNameAttribute("UserID")]
		public InfraLibrary.DataPrimitif<Int32> UserID
		{
			get
			{
				return m_UserID;
			}
		}

		protected InfraLibrary.DataPrimitif<Int32> m_VisibleChannels = new InfraLibrary.DataPrimitif<int>();
		[DataAccess.DADataObject.FieldDBNameAttribute("VisibleChannels", false, true)]
		public InfraLibrary.DataPrimitif<Int32> VisibleChannels
		{
			get
			{
				return m_VisibleChannels;
			}
		}
		#endregion Class member fields


		#region Constructors
		/// <summary>
		/// Passes 1 for both the field-selector and unicode-flag lengths, which are the parameter
		/// names NestedSet uses for the same base constructor. The other classes here use the
		/// one-argument form instead.
		/// </summary>
		public AVHTemplate()
			: base("AVHTemplate", 1, 1)
		{
		}
		#endregion Constructors


		/// <summary>
		/// Returns the Name wrapper's Value as text.
		/// </summary>
		public override string ToString()
		{
            return m_Name.Value.ToString();
		}
	}
}
