/*
 * KeywordTreeElem is one node of a keyword tree stored in the KeywordTreeElem table; it links a
 * tree (KeywordTreeID) to a keyword (KWID) and carries a Keyword object loaded alongside it. Nodes
 * sort by their nested-set Left value. When a row is read, SetFieldValue fills both the node and
 * its embedded Keyword from the same reader row. LoadFromDBEx does the same through two loads that
 * share one connection. ConvertToCDictionaryItem maps a node to a KeywordOperations dictionary
 * item, and a static helper fetches a keyword Guid from an element ID.
 */
using System;
using System.Collections.Generic;
using RenlaNix;
using CLog = global::Log.CLog;
using System.Data.SqlClient;
using CIpRemoteDb;
using IpdDataObject;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	[Serializable()]
	[TableDBName("KeywordTreeElem")]
	public class KeywordTreeElem : NestedSetNode<KeywordTreeElem>, IComparable<KeywordTreeElem>
	{
		/// <summary>
		/// Holds the parent element's ID; KeywordTree stores null here for nodes inserted or moved
		/// under a parent whose ID is 0.
		/// </summary>
		protected DataPrimitif<int> m_ParentID = new DataPrimitif<int>();
		protected DataPrimitif<int> m_KeywordTreeID = new DataPrimitif<int>();
		protected DataPrimitif<int> m_KWID = new DataPrimitif<int>();
		/// <summary>
		/// Not bound to a column of this table; it is filled by SetFieldValue from the joined
		/// Keyword columns or by LoadFromDBEx.
		/// </summary>
		protected DataObject<Keyword> m_Keyword = new DataObject<Keyword>();
        protected DataPrimitif<bool> m_IsSelected = new DataPrimitif<bool>();



		#region DataBaseSerialisableObjectProperties

		/// <summary>
		/// Pere
		/// </summary>
		[FieldDBName(true, "ParentID", false, true, false, false, false)]
		public DataPrimitif<int> ParentID
		{
			get { return m_ParentID; }
		}
		/// <summary>
		/// Id de l'arbre
		/// </summary>
		[FieldDBName(true, "KeywordTreeID", false, true, false, false, false)]
		public DataPrimitif<int> KeywordTreeID
		{
			get { return m_KeywordTreeID; }
		}
		/// <summary>
		/// Id du mot clé
		/// </summary>
		[FieldDBName(true, "KWID", false, true, false, false, false)]
		public DataPrimitif<int> KWID
		{
			get { return m_KWID; }
		}
		/// <summary>
		/// Mot clé
		/// </summary>
		[FieldDBName(false, "", false, true, false, false, false)]
		public DataObject<Keyword> Keyword
		{
			get { return m_Keyword; }
		}

        /// <summary>
        /// IsSelected
        /// </summary>
        [FieldDBName(false, "IsSelected", false, true, false, false, false)]
        public DataPrimitif<bool> IsSelected
        {
            get { return m_IsSelected; }
        }



		#endregion

		#region Binding
		/// <summary>
		/// Static fields, so every KeywordTreeElem instance shares one binding map and one table
		/// name, separate from those declared by other classes.
		/// </summary>
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}

		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}

		private static string s_TableName = "";
		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}

		#endregion

		public KeywordTreeElem()
			: base("KeywordTreeElem")
		{
		}

		#region Serialized data XML and BYTE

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
		#endregion

		/// <summary>
		/// Passes through to the object overload, so the result follows whatever Equals(object) the
		/// base classes define.
		/// </summary>
		public bool Equals(KeywordTreeElem other)
		{
			return this.Equals((object)other);
		}

		/// <summary>
		/// Orders nodes by Left, so sorting yields nested-set pre-order; for example, Left 3
		/// against Left 7 gives -4. If other is null, the exception is logged and 0 is returned, as
		/// if the nodes were equal.
		/// </summary>
		public override int CompareTo(KeywordTreeElem other)
		{
			int _Result = 0;
			
			try
			{
                _Result = this.m_Left.Value - other.m_Left.Value;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException (m_LogType, ex);
			}
			return _Result;
		}

		/// <summary>
		/// Copies the base nested-set state first, then clones this class's parent, tree, keyword
		/// ID and Keyword fields; IsSelected keeps its current value.
		/// </summary>
		public override void UpgradeByOtherNestedSetNode(KeywordTreeElem _Node)
		{
			try
			{
				base.UpgradeByOtherNestedSetNode(_Node);
				m_ParentID = _Node.m_ParentID.Clone();
				m_KeywordTreeID = _Node.m_KeywordTreeID.Clone();
				m_KWID = _Node.m_KWID.Clone();
				m_Keyword = (DataObject<Keyword>)_Node.m_Keyword.Clone();
			}
			catch (Exception Ex)
			{
				CLog.Log.AddException (m_LogType, Ex);
			}
		}

		/// <summary>
		/// Met à jour l'élement courant avec la source
		/// </summary>
		/// <param name="_dataObject">L'élement à mettre à jour</param>
		/// <param name="_reader">Le SQLDataReader contenant les données sources</param>
		/// <param name="_SetWasChanged">
		///  si vrai alors le system primitifnotif passe à vrai à chaque
		///  modification
		/// </param>
		protected override void SetFieldValue(DataObjectBase _dataObject, SqlDataReader _reader, bool _SetWasChanged)
		{
			// The base call must run first so that KWID is filled before it is copied into the
			// keyword's ID below.
			base.SetFieldValue(_dataObject, _reader, _SetWasChanged);

			try
			{
				// KeywordTree's tree query selects Keyword.Value, Type, Guid, ThirdPartyID and
				// Description, but not Keyword.ID, so the keyword reads its fields from this row
				// and takes its ID from KWID.
				if (_dataObject is KeywordTreeElem)
				{
					((KeywordTreeElem)_dataObject).m_Keyword.Value.SetFieldValue(_reader, _SetWasChanged);
					((KeywordTreeElem)_dataObject).m_Keyword.Value.ID.Value = ((KeywordTreeElem)_dataObject).KWID.Value;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException (m_LogType, ex);
			}
		}

		public KeywordOperations.CDictionaryItem ConvertToCDictionaryItem()
		{
			KeywordOperations.CDictionaryItem _Result = new KeywordOperations.CDictionaryItem();

			try
			{
				_Result.DictID = this.KeywordTreeID.Value;
				// Only the Normal and Participant types are mapped; any other type leaves
				// KeywordData.Type at its default.
				if (this.Keyword.Value.Type.Value == CIPRemoteConstants.KeywordType.Normal)
				{
					_Result.KeywordData.Type = KeywordOperations.CKeywordData.NormalID;
				}
				else if (this.Keyword.Value.Type.Value == CIPRemoteConstants.KeywordType.Participant)
				{
					_Result.KeywordData.Type = KeywordOperations.CKeywordData.ParticipantID;
				}
				_Result.KeywordData.Value = this.Keyword.Value.Value.Value;
				_Result.KeywordData.PK = this.Keyword.Value.ID.Value;
                _Result.NodeID = this.ID.Value;
                _Result.ParentNodeID = this.ParentID.Value;
				// The cast through byte keeps only the low eight bits in the default unchecked
				// context, so a level of 3 gives 3 and a level of 258 would give 2.
				_Result.Position = (int)(byte)this.Level;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException (m_LogType, ex);
			}
			return _Result;
		}

		/// <summary>
		/// Returns the Guid of the keyword referenced by element _ID, found through KWID. It
		/// returns Guid.Empty when _ID is 0 or less (no query runs), when no row or a null is
		/// found, or on error.
		/// </summary>
		public static Guid GetKeywordParentGuidByParentElemID(int _ID)
		{
            object oResult = null;
			Guid result = Guid.Empty;
			CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
			try
			{
				if (_ID > 0)
				{
					IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetKeywordParentGuidByParentElemID", m_LogType);
                    if (IpRemoteDb.Scalar(ref oResult, "SELECT Keyword.Guid FROM KeywordTreeElem,Keyword WHERE Keyword.ID = KeywordTreeElem.KWID AND KeywordTreeElem.ID = @1", _ID) == TorvoLinReturnCode.General.Default.OK)
					{
                        if (oResult != DBNull.Value)
						{
                            // The scalar is parsed from its string form, so any value that Guid's
                            // string constructor accepts works here.
                            result = new Guid(oResult.ToString());
						}
					}
				}
			}
			catch (Exception exc)
			{
				CLog.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					// Placed in finally so the connection is destroyed even after a logged
					// exception; its own try keeps a cleanup failure from escaping the method.
					if (IpRemoteDb != null)
					{
						IpRemoteDb.Destroy();
						IpRemoteDb = null;
					}
				}
				catch (Exception exc)
				{
					CLog.Log.AddException(m_LogType, exc);
				}
			}
			return result;
		}
        /// <summary>
        /// Charge le mots clés à partir de la base de données sans la position du curseur.
        /// </summary>
        /// <param name="_SetWasChanged">
        ///  si vrai alors le system primitifnotif passe à vrai à chaqu
        ///  modification
        /// </param>
        /// <returns></returns>
        public bool LoadFromDBEx(bool _SetWasChanged)
		{
            CIpRemoteDb.CIpRemoteDb _IpRemoteDb = null;
			bool _Result = false;
			try
			{
				// One connection serves both loads; the result is true only if the element row and
				// then its keyword both load.
				_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("LoadFromDBEx", m_LogType);
				_Result = base.LoadFromDB(_IpRemoteDb, _SetWasChanged);
				if (_Result == true)
				{
					// Copying KWID into the keyword's ID first ties the keyword load to this
					// element's KWID.
					this.m_Keyword.Value.ID.Value = this.m_KWID.Value;
					_Result = this.m_Keyword.Value.LoadFromDB(_IpRemoteDb, _SetWasChanged);
				}
			}
			catch (Exception exc)
			{
				CLog.Log.AddException(m_LogType, exc);
			}
			finally
			{
				try
				{
					if (_IpRemoteDb != null)
					{
						_IpRemoteDb.Destroy();
						_IpRemoteDb = null;
					}
				}
				catch (Exception exc)
				{
					CLog.Log.AddException(m_LogType, exc);
				}
			}
			return _Result;
		}
	}
}
