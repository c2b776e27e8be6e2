/*
 * Maps one row of the AE_UserMarks table to an object with three typed column wrappers,
 * TimelineId, IRQIn and Type, each tagged with the column name it binds to. The binding
 * dictionaries and the table name live in static fields, so the DataObjectBase machinery fills
 * them once and every instance shares them.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	#region class AE_UserMarks
	[Serializable()]
	[TableDBNameAttribute("AE_UserMarks")]
	class AE_UserMarks : DataObjectBase<IDAAE_UserMarks, AE_UserMarks>, IDAAE_UserMarks
	{
		#region Constructors

		public AE_UserMarks()
			: base("AE_UserMarks", 0, 0)
		{
		}
		#endregion Constructors

		#region Properties

		//---- DataObjectBase implemnetation ----//

		static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		/// <summary>
		/// The setter writes static storage, so assigning through any instance replaces the map for
		/// all AE_UserMarks objects.
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			set { s_PropertiesBinding = value; }
			get { return s_PropertiesBinding; }
		}

		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			set { s_DBPropertiesBinding = value; }
			get { return s_DBPropertiesBinding; }
		}

		// static member
		static string s_TableName = string.Empty;

		/// <summary>
		/// Starts empty, and like the bindings, a value set here is seen by every instance.
		/// </summary>
		public override string TableName
		{
			set { s_TableName = value; }
			get { return s_TableName; }
		}
		#endregion Properties

		#region Fields
		[FieldDBNameAttribute(true, "TimelineId", true, false, true, false, true)]
		public DataPrimitif<Int32> TimelineId
		{
			get { return m_TimelineId; }
		}
		/// <summary>
		/// Each column wrapper is created with the object and exposed through a property with no
		/// setter, so callers work on the wrapper's value rather than swapping the wrapper.
		/// </summary>
		protected DataPrimitif<Int32> m_TimelineId = new DataPrimitif<Int32>();

		[FieldDBNameAttribute(true, "IRQIn", true, false, false, false, true)]
		public DataPrimitif<UInt32> IRQIn
		{
			get { return m_IRQIn; }
		}
		protected DataPrimitif<UInt32> m_IRQIn = new DataPrimitif<UInt32>();

		[FieldDBNameAttribute(true, "Type", true, false, false, false, false)]
		public DataPrimitif<Byte> Type
		{
			get { return m_Type; }
		}
		protected DataPrimitif<Byte> m_Type = new DataPrimitif<byte>();

		#endregion Fields
	}
	#endregion class AE_UserMarks
}
