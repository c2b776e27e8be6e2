/*
 * Describes one TimeLineAccess row linking a user id to a timeline id with an IsProprio flag. It
 * is built either empty or from the three values, and is bound to the shared data-object base
 * class in the same way as LogKeyword.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable]
	[TableDBName("TimeLineAccess")]
	class TimelineAccess :
		DataObjectBase<
		IDATimelineAccess,
		TimelineAccess
		>,
		IDATimelineAccess
	{
		#region Constructors
		/// <summary>
		/// Chains to the default constructor first, so the base constructor has run with the table
		/// name before the three values are assigned to the field wrappers.
		/// </summary>
		public TimelineAccess(
			int _userID,
			int _timeLineID,
			bool _isProprio
			)
			: this()
		{

			m_userID.Value = _userID;
			m_timeLineID.Value = _timeLineID;
			m_isProprio.Value = _isProprio; 

		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public TimelineAccess(
			)
			:
			base(
			"TimeLineAccess",
			0,
			0
			)
		{

		}
		#endregion


		/// <summary>
		/// Bindings and the table name live in static fields, so all TimelineAccess instances share
		/// them, and each starts as null or empty until it is set.
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get
			{
				return s_PropertiesBinding;
			}
			set
			{
				s_PropertiesBinding = value;
			}

		}
		 
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get
			{
				return s_DBPropertiesBinding;
			}
			set
			{
				s_DBPropertiesBinding = value;
			}

		}

		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		public override string TableName
		{
			get
			{
				return s_TableName;
			}
			set
			{
				s_TableName = value;
			}

		}
		private static string s_TableName = string.Empty;

		[FieldDBName(true, "UserID", true, false, false, false, true)]
		public 
				  DataPrimitif<int> UserID
		{
			get { return m_userID; }
		}

		[FieldDBName(true, "TimeLineID", true, false, false, false, true)]
		public 
				  DataPrimitif<int> TimeLineID 
		{
			get { return m_timeLineID;}   
		}

		[FieldDBName(true, "IsProprio", false, false, false, false, true)]
		public
				  DataPrimitif<bool> IsProprio
		{

			get { return m_isProprio; } 
		}

		/// <summary>
		/// Protected and created along with the object, so subclasses can reach them and the
		/// properties never return null.
		/// </summary>
		protected DataPrimitif<int>  m_userID  = new DataPrimitif<int>();
		protected DataPrimitif<int>  m_timeLineID = new DataPrimitif<int>();
		protected DataPrimitif<bool> m_isProprio = new DataPrimitif<bool>();

	}
}
