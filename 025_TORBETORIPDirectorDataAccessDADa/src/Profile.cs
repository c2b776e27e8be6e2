/*
 * Maps one row of the Profile table to an object whose column values live in DataPrimitif and
 * DataEnum wrappers, while loading, saving and column binding are left to DataObjectBase. The
 * binding dictionaries and the table name are kept in static fields, so every Profile instance
 * reads and writes the same copies. Besides the attributed columns, a profile carries a list of
 * IDAProfileUFs entries and an automatic-keyword flag, neither of which has a FieldDBName
 * attribute. CloneEx copies that list entry by entry. Equals(IDAProfile) routes to the
 * object-level comparison and turns any exception into a logged false.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLog;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable()]
	[TableDBName("Profile")]
	internal class Profile : DataObjectBase<IDAProfile, Profile>, IDAPrivateProfile
	{
		#region Definitions & Const



		public enum UpdateType
		{
			NotUsed = 0,
			ChangeWithNoLoss = 1,
			ChangeWithLoss = 2
		}

		#region Xml path

		private const String XML_PROFILE_GUID = "GUID";
		private const String XML_PROFILE_HEADER = "Header";
		private const String XML_PROFILE_PROFILE = "Profile";
		private const String XML_PROFILE_NAME = "Name";
		private const String XML_PROFILE_DESCRIPTION = "Description";
		private const String XML_PROFILE_USERFIELDS = "UserFields";
		private const String XML_PROFILE_TYPE = "Type";

		#endregion


		#endregion


		#region Attributes

		#region Property binding

		/// <summary>
		/// Static, so it belongs to the Profile class rather than to an instance: assigning
		/// PropertiesBinding on any one profile changes what all profiles see. ProfileUFs declares
		/// its own static copy, so the two types never share bindings.
		/// </summary>
		private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
		internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
		{
			get
			{
				return Profile.s_PropertiesBinding;
			}
			set
			{
				Profile.s_PropertiesBinding = value;
			}
		}

		private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		/// <summary>
		/// Correspondance between pro/tdMetadata6 properties and DB metadata
		/// </summary>
		public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
		{
			get
			{
				return Profile.s_DBPropertiesBinding;
			}
			set
			{
				Profile.s_DBPropertiesBinding = value;
			}
		}

		/// <summary>
		/// Starts as an empty string; whatever the TableName setter stores is seen by every Profile
		/// instance.
		/// </summary>
		private static String s_TableName = String.Empty;
		public override String TableName
		{
			get
			{
				return Profile.s_TableName;
			}
			set
			{
				Profile.s_TableName = value;
			}
		}

		#endregion

		[FieldDBName(true, "ID", true, false, true, false, true)]
		public DataPrimitif<Int32> ID
		{
			get
			{
				return m_ID;
			}
		}
		[FieldDBName(true, "Name", false, true, false, false, true)]
		public DataPrimitif<String> Name
		{
			get
			{
				return m_Name;
			}
		}
		[FieldDBName(true, "CreationDate", false, false, false, false, false)]
		public DataPrimitif<DateTime> CreationDate
		{
			get
			{
				return m_CreationDate;
			}
		}
		[FieldDBName(true, "Description", false, true, false, false, false)]
		public DataPrimitif<String> Description
		{
			get
			{
				return m_Description;
			}
		}
		[FieldDBName(true, "ToBeDeleted", false, true, false, false, false)]
		public DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, Byte> ToBeDeleted
		{
			get
			{
				return m_ToBeDeleted;
			}
		}
		[FieldDBName(true, "Default", false, true, false, false, false)]
		public DataPrimitif<Boolean> Default
		{
			get
			{
				return m_Default;
			}
		}
		/// <summary>
		/// To avoid conflictual names profile are identified by guid in playlist
		/// </summary>
		[FieldDBName(true, "Guid", false, true, false, false, false)]
		public DataPrimitif<Guid> Guid
		{
			get
			{
				return m_Guid;
			}
		}

		/// <summary>
		/// Has no FieldDBName attribute and is null unless a caller assigns a list; CloneEx treats
		/// null the same as an empty list.
		/// </summary>
		public List<IDAProfileUFs> ProfileUFs
		{
			get
			{
				return this.m_ProfileUFs;
			}
			set
			{
				this.m_ProfileUFs = value;
			}
		}

		public Boolean IsAutomaticKeyword
		{
			get
			{
				return this.m_IsAutomaticKeyword;
			}
			set
			{
				this.m_IsAutomaticKeyword = value;
			}
		}

		#region Internal attributes

		private List<IDAProfileUFs> m_ProfileUFs = null;

		private Boolean m_IsAutomaticKeyword = false;

		protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
		protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
		protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
		protected DataPrimitif<String> m_Description = new DataPrimitif<String>();
		protected DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, Byte> m_ToBeDeleted = new DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, Byte>();
		protected DataPrimitif<Boolean> m_Default = new DataPrimitif<Boolean>();
		protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();

		#endregion

		#endregion



		#region Ctor

		public Profile()
			: base("Profile", 0, 0)
		{
		}

		#endregion



		#region Override IDAProfile


		/// <summary>
		/// Transform L'objet en tableaux de byte
		/// </summary>
		/// <returns></returns>
		public override byte[] ToByte()
		{
			throw (new Exception("The method or operation is not implemented."));
		}

		/// <summary>
		/// Methode qui transforme un tableau de byte en objet
		/// </summary>
		/// <param name="_ByteData"></param>
		/// <returns>
		/// Le nombre d element qui permette de redecouper l objet des son deformatage.
		/// Attention il doit etre l element 0 du tableau envoyé
		/// </returns>
		public override int FromByte(params byte[] _ByteData)
		{
			throw (new Exception("The method or operation is not implemented."));
		}

		/// <summary>
		/// Methode qui transforme un tableau de byte en objet
		/// </summary>
		/// <param name="_StartCounterSource"></param>
		/// <param name="_ByteData"></param>
		/// <returns></returns>
		public override int FromByte(int _StartCounterSource, byte[] _ByteData)
		{
			throw (new Exception("The method or operation is not implemented."));
		}


		#endregion

		/// <summary>
		/// Any exception from the object-level Equals is logged and reported as false, so a false
		/// result can mean either unequal or failed.
		/// </summary>
		public override bool Equals(IDAProfile other)
		{
			bool bResult = false;
			try
			{
				bResult = this.Equals((object)other);
			}
			catch (Exception __Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, __Exception);
			}
			return bResult;
		}

		/// <summary>
		/// Copies the attributed fields through CloneRecursif, then gives the clone its own new
		/// list filled with a Clone of each entry, so edits to the clone's entries do not reach
		/// this profile. A null list here becomes an empty list in the clone. Each entry must
		/// implement ICloneable. On any failure the exception is logged; the result is null if
		/// CloneRecursif failed, otherwise the clone holding whatever entries were copied before
		/// the failure.
		/// </summary>
		public IDAProfile CloneEx()
		{
			Profile clone = null;
			try
			{
				clone = (Profile)this.CloneRecursif();

				List<IDAProfileUFs> myProfileUFs = m_ProfileUFs;
				clone.m_ProfileUFs = new List<IDAProfileUFs>();
				if (myProfileUFs != null)
				{
					foreach (IDAProfileUFs profileUF in myProfileUFs)
					{
						clone.m_ProfileUFs.Add((IDAProfileUFs)((ICloneable)profileUF).Clone());
					}
				}
			}
			catch (Exception __Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, __Exception);
			}
			return clone;
		}

	}
}
