/*
 * Maps a row of the Thumbnail table onto four typed field wrappers: ID, XMLUnitID, GrabType and
 * Path. Each getter returns the wrapper itself, so callers read and set values through it. The
 * FieldDBName attributes mark the mapped columns. The binding dictionaries and the table name live
 * in static fields that every Thumbnail instance shares.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Serializable covers instance fields only, so the static bindings and table name are not
	/// carried along with a serialized Thumbnail.
	/// </summary>
	[Serializable]
	[TableDBNameAttribute("Thumbnail")]
	internal class Thumbnail : DataObjectBase<IDAThumbnail, Thumbnail>, IDAThumbnail
	{
		//////////////////////////////////////////////////////////////////////////
		// members
		//////////////////////////////////////////////////////////////////////////
		protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
		protected DataPrimitif<int> m_XMLUnitID = new DataPrimitif<int>();
		/// <summary>
		/// GrabType holds an XFileThumbnailUnitType value whose stored form is a byte, as the
		/// second type argument of DataEnum sets.
		/// </summary>
		protected DataEnum<CIPRemoteConstants.XFileThumbnailUnitType, byte> m_GrabType = new DataEnum<CIPRemoteConstants.XFileThumbnailUnitType, byte>();
		protected DataPrimitif<string> m_Path = new DataPrimitif<string>();
		//////////////////////////////////////////////////////////////////////////
		// implementation of the IDAThumbnail interface
		//////////////////////////////////////////////////////////////////////////
		[FieldDBName(true, "ID", true, false, true, false, true)]
		public DataPrimitif<int> ID
		{
			get { return this.m_ID; }
		}

		[FieldDBName(true, "XMLUnitID", false, false, false, false, true)]
		public DataPrimitif<int> XMLUnitID
		{
			get { return this.m_XMLUnitID; }
		}

		[FieldDBName(true, "GrabType", false, false, false, false, true)]
		public DataEnum<CIPRemoteConstants.XFileThumbnailUnitType, byte> GrabType
		{
			get { return this.m_GrabType; }
		}

		[FieldDBName(true, "Path", false, true, false, false, true)]
		public DataPrimitif<string> Path
		{
			get { return this.m_Path; }
		}
		//////////////////////////////////////////////////////////////////////////
		// IDataObjectBase
		//////////////////////////////////////////////////////////////////////////

		// attribut d'acces aux données
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

		/// <summary>
		/// Static backing: assigning through any one instance replaces the bindings for every
		/// Thumbnail, and they stay null until something assigns them.
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return Thumbnail.s_PropertiesBinding; }
			set { Thumbnail.s_PropertiesBinding = value; }
		}
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return Thumbnail.s_DBPropertiesBinding; }
			set { Thumbnail.s_DBPropertiesBinding = value; }
		}

		/// <summary>
		/// Stays empty until assigned through TableName, and like the binding setters that
		/// assignment acts on all instances at once.
		/// </summary>
		private static string s_TableName = string.Empty;

		public override string TableName
		{
			get { return Thumbnail.s_TableName; }
			set { Thumbnail.s_TableName = value; }
		}
		//----------------------------------------------------------------------
		public override byte[] ToByte()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override int FromByte(params byte[] _ByteData)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override int FromByte(int _StartCounterSource, byte[] _ByteData)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		//////////////////////////////////////////////////////////////////////////
		// constructors
		//////////////////////////////////////////////////////////////////////////
		public Thumbnail()
			: base("Thumbnail", 0, 0)
		{

		}
	}
}
