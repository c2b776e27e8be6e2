/*
 * Maps one row of the CSVProfile table to an object with four columns: an integer ID, a name, the
 * profile text and an ApplyTo enum stored as a byte. Each column is a read-only property that
 * returns its DataPrimitif or DataEnum wrapper, so callers change values through the wrapper
 * rather than replacing it. Comparison and cloning are passed to the base class, and any exception
 * they throw is logged rather than passed on.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("CSVProfile")]
	class CSVProfile : DataObjectBase<IDACSVProfile, CSVProfile>, IDAPrivateCSVProfile
	{
		#region Members

		protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
		protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
		protected DataPrimitif<string> m_Profile = new DataPrimitif<string>();
		protected DataEnum<CIPRemoteConstants.CsvProfileApplyToType, byte> m_ApplyTo = new DataEnum<CIPRemoteConstants.CsvProfileApplyToType, byte>();

		#endregion

		#region Properties

		/// <summary>
		/// This field is static, so one binding table is shared by every CSVProfile instance, and
		/// setting it through any instance replaces it for all of them.
		/// </summary>
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			set { s_PropertiesBinding = value; }
			get { return s_PropertiesBinding; }
		}

		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}

		private static string s_TableName = string.Empty;
		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}

		[FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
		public DataPrimitif<int> ID
		{
			get { return m_ID; }
		}

		[FieldDBNameAttribute(true, "Name", false, true, false, false, true)]
		public DataPrimitif<string> Name
		{
			get { return m_Name; }
		}

        [FieldDBNameAttribute(true, "Profile", false, false, false, false, false)]
		public DataPrimitif<string> Profile
		{
			get { return m_Profile; }
		}

		[FieldDBNameAttribute(true, "ApplyTo", false, false, false, false, false)]
		public DataEnum<CIPRemoteConstants.CsvProfileApplyToType, byte> ApplyTo
		{
			get { return m_ApplyTo; }
		}

		#endregion

		#region Consctructors

		public CSVProfile()
			: base("CSVProfile", 0, 0)
		{
		}

		#endregion

		public override byte[] ToByte() { throw new Exception("The method or operation is not implemented."); }

		public override int FromByte(params byte[] _ByteData) { throw new Exception("The method or operation is not implemented."); }

		public override int FromByte(int _StartCounterSource, byte[] _ByteData) { throw new Exception("The method or operation is not implemented."); }

		public override bool Equals(IDACSVProfile other)
		{
			bool res = false;
			try
			{
				// The cast to object selects the base class's object overload of Equals rather
				// than the IDACSVProfile overload that this method overrides.
				res = base.Equals((object)other);
			}
			catch (Exception ex)
			{
				// Any exception from the comparison is logged and reported as not equal, so
				// callers never see it.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return res;
		}

		public IDACSVProfile CloneEx()
		{
			CSVProfile res = null;
			try
			{
				// CloneRecursif returns the base type, so its result is cast here. If cloning or
				// the cast throws, the error is logged and null is returned, so callers must check
				// for null.
				res = (CSVProfile)CloneRecursif();
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
			return res;
		}
	}
}
