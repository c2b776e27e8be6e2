using System;
using System.Collections.Generic;
using RenlaNix;
using CLog = global::Log.CLog;
using System.Data.SqlClient;
using CIpRemoteDb;
using System.Data;
using IpdDataObject;


namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	/// <summary>
	/// Data object for one keyword dictionary. Its keyword nodes are held in a nested-set tree that
	/// is only usable after InitTree has set the tree's SQL and root.
	/// </summary>
	[Serializable()]
	[TableDBName("KeywordTree")]
	public class KeywordTree : DataObjectBase
	{
		protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
		protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
		protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
		protected DataPrimitif<int> m_LockedBy = new DataPrimitif<int>();
		protected DataPrimitif<DateTime> m_Date = new DataPrimitif<DateTime>();
		/// <summary>
		/// Replaced by an empty tree in Clone, so a cloned dictionary never shares nodes with its
		/// source.
		/// </summary>
		private NestedSetTree<KeywordTreeElem> m_KeywordTreeElems = new NestedSetTree<KeywordTreeElem>();
	    protected DataPrimitif<string> m_DisplayedName = new DataPrimitif<string>();
		protected DataPrimitif<string> m_ThirdPartyID = new DataPrimitif<string>();
		protected DataPrimitif<System.Guid> m_Guid = new DataPrimitif<Guid>();

		#region DataBaseSerialisableObjectProperties

		/// <summary>
		/// Id
		/// </summary>
		[FieldDBName(true, "ID", true, false, true, false, false)]
		public DataPrimitif<int> ID
		{
			get { return m_ID; }
		}
		/// <summary>
		/// Libellé
		/// </summary>
		[FieldDBName(true, "Name", false, false, false, false, true)]
		public DataPrimitif<string> Name
		{
			get { return m_Name; }
		}
		/// <summary>
		/// Description
		/// </summary>
		[FieldDBName(true, "Description", false, false, false, false, false)]
		public DataPrimitif<string> Description
		{
			get { return m_Description; }
		}
		/// <summary>
		/// Date	
		/// </summary>
		[FieldDBName(true, "Date", false, false, false, false, false)]
		public DataPrimitif<DateTime> Date
		{
			get { return m_Date; }
		}
		/// <summary>
		/// Lock
		/// </summary>
		[FieldDBName(true, "LockedBy", false, true, false, false, false)]
		public DataPrimitif<int> LockedBy
		{
			get { return m_LockedBy; }
		}

        /// <summary>
        /// Troisième ID
        /// </summary>
		[FieldDBName(true, "ThirdPartyID", false, true, false, false, true)]
		public DataPrimitif<string> ThirdPartyID
		{
			get { return m_ThirdPartyID; }
		}

		/// <summary>
		/// GUID
		/// </summary>
		[FieldDBName(true, "Guid", false, true, false, false, false)]
		public DataPrimitif<System.Guid> Guid
		{
			get { return m_Guid; }
		}


		/// <summary>
		/// Root d'un arbre de keyword
		/// </summary>
		[FieldDBName(false, "", false, true, false, false, false)]
		public NestedSetTree<KeywordTreeElem> KeywordTreeElems
		{
			get { return m_KeywordTreeElems; }
		}


		#endregion

		#region Binding
		/// <summary>
		/// Static, so the binding map is shared by every KeywordTree instance and filled once for
		/// the type.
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

		/// <summary>
		/// Static and empty until set: the table name is shared across all instances of this type.
		/// </summary>
		private static string s_TableName = "";
		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}

		#endregion

        /// <summary>
        ///  Nom affiché du dictionnaire (nom et description)
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<string> DisplayedName
        {
            get { return m_DisplayedName; }
        }

		/// <summary>
		/// The tree starts with an empty node list so Root and the queries can be used before any
		/// load.
		/// </summary>
		public KeywordTree()
			: base("KeywordTree", 0, 0)
		{
			// Without this, InitTree and Insert would have no root to attach the dictionary ID to.
			m_KeywordTreeElems.InitTree(new List<KeywordTreeElem>());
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
		/// Charge le mots clés à partir de la base de données sans la position du curseur.
		/// </summary>
		/// <param name="_SetWasChanged">
		///  si vrai alors le system primitifnotif passe à vrai à chaqu
		///  modification
		/// </param>
		/// <returns></returns>
		public bool LoadFromDBEx(bool _SetWasChanged)
		{
			// Loads the dictionary row, then its nodes. Returns true only when both reads succeed.
			// Any exception is logged, not thrown.
			bool isOk = false;
			CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
			SqlDataReader reader = null;
			try
			{
				IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("LoadFromDBEx", m_LogType);
				if (base.LoadFromDB(IpRemoteDb, _SetWasChanged) == true)
				{
					// on initialise l'arbre
					InitTree();
                    // The root's dictionary ID is set again after the refresh, so the root keeps
                    // this dictionary's ID after its nodes are reloaded.
                    if (m_KeywordTreeElems.RefreshFromDB())
                    {
                        m_KeywordTreeElems.Root.KeywordTreeID.Value = this.m_ID.Value;
                        isOk = true;
                    }
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException (m_LogType, ex);
			}
			finally
			{
				try
				{
				    if (reader != null)
					{
						reader.Close();
						reader = null;
					}
					if (IpRemoteDb != null)
					{
						IpRemoteDb.Destroy();
						IpRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException (m_LogType, ex);
				}
			}
			return isOk;
		}

		/// <summary>
		/// Initialise l'arbre de mots clés
		/// </summary>
		private void InitTree()
		{
			try
			{
                // Rows come out sorted by Left. In a nested set that is preorder, so each parent
                // comes before its children, e.g. Left 1, 2, 5 for root, first child, second
                // child. The ID is joined into the text, so this must run again whenever ID
                // changes.
                m_KeywordTreeElems.SQLQuery = "SELECT KeywordTreeElem.*, Keyword.Value, Keyword.Type, Keyword.Guid, Keyword.ThirdPartyID, Keyword.Description FROM KeywordTreeElem, Keyword WHERE KeywordTreeElem.KWID=Keyword.ID AND KeywordTreeID=" + this.ID.Value + " ORDER BY KeywordTreeElem.[Left]";
				// Limits the tree's own updates to this dictionary's rows, since every dictionary
				// shares the KeywordTreeElem table.
				m_KeywordTreeElems.SQLFilterQuery = " AND KeywordTreeElem.KeywordTreeID=" + this.ID.Value + " ";
				// Lets a node be reordered among its own siblings, not only moved to another
				// parent.
				this.m_KeywordTreeElems.AcceptMoveInSameParent = true;
				m_KeywordTreeElems.Root.KeywordTreeID.Value = this.ID.Value;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException (m_LogType, ex);
			}
		}

		/// <summary>
		/// Insère le mots clés dans la base de données.
		/// </summary>
		/// <param name="_IpRemoteDb">IpRemoteDb \connexion à la base de données</param>
		/// <param name="_ResetWasChanged">
		///  Mettre vrai pour que l'objet descende le flag de modification de ses propriétés à faux.
		/// </param>
		/// <returns>
		///  Vrai si l'insertion de l'objet dans la base de données s'est bien passée.
		/// </returns>
		public override bool InsertInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged)
		{
			bool isInserted = false;
			try
			{
				// After an insert the ID is only now known, so the tree queries are rebuilt with
				// it.
				if (base.InsertInDB(_IpRemoteDb, _ResetWasChanged) == true)
				{
					// on initialise l'arbre
					this.InitTree();
					isInserted = true;
				}
			}
			catch (Exception Ex)
			{
				CLog.Log.AddException (m_LogType, Ex);
			}
			return isInserted;
		}

		/// <summary>
		/// Met à jour les mots clés dans la base de données
		/// </summary>
		/// <param name="_IpRemoteDb">IpRemoteDb \connexion à la base de données</param>
		/// <param name="_ResetWasChanged">
		///  Mettre vrai pour que l'objet descende le flag de modification de ses propriétés à faux.
		/// </param>
		/// <returns>
		///  Vrai si la mise à jour de l'objet dans la base de données s'est bien passée.
		/// </returns>
		public override bool SaveIntoDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged)
		{
			bool isSaved = false;
			try
			{
				// Rebuilt after a save too, so the tree queries always use the current ID.
				if (base.SaveIntoDB(_IpRemoteDb, _ResetWasChanged) == true)
				{
					// on initialise l'arbre
					this.InitTree();
					isSaved = true;
				}
			}
			catch (Exception Ex)
			{
				CLog.Log.AddException (m_LogType, Ex);
			}
			return isSaved;
		}

		/// <summary>
		/// Insère un mots clé en tant que fils de _Parent.
		/// </summary>
		/// <param name="_Node">Le mot clé à insérer dans l'arbre</param>
		/// <param name="_Parent">Le père du KeywordTreeElem à insérer</param>
		/// <param name="_standAlone">
		/// si vrai alors l'opération doit faire un commit dans la base
		/// renvoi le code d'erreur de l'insertion dans la base.
		/// </param>
		public bool Insert(Keyword _Node, KeywordTreeElem _Parent, bool _standAlone)
		{
			return this.Insert(_Node, _Parent, null, _standAlone);
		}

		/// <summary>
		/// Insère un mots clé en tant que fils de _Parent.
		/// </summary>
		/// <param name="_Node">Le mot clé à insérer dans l'arbre</param>
		/// <param name="_Parent">Le père du KeywordTreeElem à insérer</param>
		public bool Insert(Keyword _Node, KeywordTreeElem _Parent)
		{

			return Insert(_Node, _Parent, null, false);
		}

		/// <summary>
		/// Insère un mots clé en tant que fils de _Parent, juste après _PreviousNode.
		/// </summary>
		/// <param name="_Node">Le mots clé à insérer dans l'arbre</param>
		/// <param name="_Parent">Le père du KeywordTreeElem à insérer</param>
		/// <param name="_PreviousNode">Mot clé qui précède le mot clé qui vient d'être inséré</param>
		public bool Insert(Keyword _Node, KeywordTreeElem _Parent, KeywordTreeElem _PreviousNode)
		{
			return Insert(_Node, _Parent, _PreviousNode, false);
		}


		/// <summary>
		/// Insère un mots clé en tant que fils de _Parent, juste après _PreviousNode.
		/// </summary>
		/// <param name="_Node">Le mots clé à insérer dans l'arbre</param>
		/// <param name="_Parent">Le père du KeywordTreeElem à insérer</param>
		/// <param name="_PreviousNode">Mot clé qui précède le mot clé qui vient d'être inséré</param>
		/// <param name="_standAlone">si vrai alors l'opération doit faire un commit dans la base</param>
		public bool Insert(Keyword _Node, KeywordTreeElem _Parent, KeywordTreeElem _PreviousNode, bool _standAlone)
		{

			// Coordonnées de l'élément à insérer
			KeywordTreeElem elem = new KeywordTreeElem();
            // The node gets a clone, so later changes to the caller's Keyword do not touch the
            // tree.
            elem.Keyword.Value = (Keyword)_Node.Clone();
			elem.KWID.Value = _Node.ID.Value;
			elem.KeywordTreeID.Value = this.m_ID.Value;
			// on insert le mot clé
			return internalInsert(ref elem, _Parent, _PreviousNode, _standAlone);
		}

		public bool Insert(ref KeywordTreeElem newKeywordTreeElem, KeywordTreeElem _Parent, KeywordTreeElem _PreviousNode)
		{
			// The caller's reference is swapped for a clone; after the call it points to the node
			// actually stored in the tree.
			newKeywordTreeElem = (KeywordTreeElem)newKeywordTreeElem.Clone();
			return internalInsert(ref newKeywordTreeElem, _Parent, _PreviousNode, false);
		}

		/// <summary>
		/// Writes the node to the database first, and to the in-memory tree only when that
		/// succeeds, so memory never holds a node the database lacks. When _standAlone is false,
		/// the insert runs in its own serializable transaction, because the insert moves the Left
		/// and Right of other rows.
		/// </summary>
		private bool internalInsert(ref KeywordTreeElem newKeywordTreeElem, KeywordTreeElem _Parent, KeywordTreeElem _PreviousNode, bool _standAlone)
		{
            bool isInserted = false;
			CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
			try
			{
				IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("Insert", m_LogType);

				if (_standAlone == false)
					IpRemoteDb.BeginTransaction(IsolationLevel.Serializable);

                // The ID is cleared and marked unchanged so the database assigns a new one, even
                // if the node was cloned from a stored node.
                newKeywordTreeElem.ID.SetToNull();
                newKeywordTreeElem.ID.WasChanged = false;

				newKeywordTreeElem.KeywordTreeID.Value = this.m_ID.Value;

				// A parent ID of 0 means the root, stored as NULL, so top-level keywords have no
				// parent row.
				if (_Parent.ID.Value != 0)
				{
                    newKeywordTreeElem.ParentID.Value = _Parent.ID.Value;
                }
				else
				{
                    newKeywordTreeElem.ParentID.SetToNull();
				}

                // The last argument tells the tree whether a transaction is open on this
                // connection.
                isInserted = m_KeywordTreeElems.Insert(newKeywordTreeElem, _Parent, _PreviousNode, IpRemoteDb, (_standAlone == false));
                if (isInserted == true)
                {
                    // Commit comes before the in-memory insert. If the commit throws, memory is
                    // left untouched and the catch logs the error.
                    isInserted = false;
                    if (_standAlone == false)
                        IpRemoteDb.CommitTransaction();
                    isInserted = true;
                    //INSERT en mémoire
                    m_KeywordTreeElems.InsertInMemory(newKeywordTreeElem, _Parent, _PreviousNode);
                }


			}
			catch (Exception Ex)
			{
				CLog.Log.AddException (m_LogType, Ex);
			}
			finally
			{
				try
				{
					if (IpRemoteDb != null)
					{
						IpRemoteDb.Destroy();
						IpRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException (m_LogType, ex);
				}
			}
            return isInserted;
		}

		/// <summary>
		/// Supprime un mot clé et tous ses fils de l'arbre.
		/// </summary>
		/// <param name="_KeywordTreeElem">Le KeywordTreeElem à supprimer</param>
		public bool Remove(KeywordTreeElem _KeywordTreeElem)
		{
            bool isRemoved = false;
			try
			{
                // The database delete comes first. The subtree leaves memory only if that
                // succeeds, so a failed delete leaves both sides unchanged.
                isRemoved = m_KeywordTreeElems.RemoveRecursiv(_KeywordTreeElem.ID.Value);
                //REMOVE en mémoire
                if (isRemoved == true)
                {
                    m_KeywordTreeElems.RemoveRecursivInMemory(_KeywordTreeElem.ID.Value);
                }
            }
			catch (Exception Ex)
			{
				CLog.Log.AddException (m_LogType, Ex);
			}
            return isRemoved;
		}

		/// <summary>
		/// Déplace un mot clé et ses fils pour les mettre en fils de _NewParent.
		/// </summary>
		/// <param name="_Node">Le KeywordTreeElem à déplacer</param>
		/// <param name="_NewParent">Le nouveau KeywordTreeElem père</param>
		public bool Move(KeywordTreeElem _Node, KeywordTreeElem _NewParent)
		{
			return Move(_Node, _NewParent, null);
		}

		/// <summary>
		/// Déplace un mot clé et ses fils pour les mettre en fils de _NewParent.
		/// </summary>
		/// <param name="_Node">Le KeywordTreeElem à déplacer</param>
		/// <param name="_NewParent">Le nouveau KeywordTreeElem père</param>
		/// <param name="_PreviousNode">le KeywordTreeElem qui prédède ce lui que l'on souheite déplacer</param>
		public bool Move(KeywordTreeElem _Node, KeywordTreeElem _NewParent, KeywordTreeElem _PreviousNode)
		{
			// The node's new Left and Right and its ParentID are saved in one serializable
			// transaction, so a failed ParentID save rolls back the move. The in-memory move only
			// follows a commit.
			bool isMoved = false;
			CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
			try
			{
				IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("Move", m_LogType);
				IpRemoteDb.BeginTransaction(IsolationLevel.Serializable);
				isMoved = m_KeywordTreeElems.Move(_Node, _NewParent, _PreviousNode, IpRemoteDb);

				if (isMoved == true)
				{
					// Same root rule as insert: a parent ID of 0 is stored as a NULL ParentID.
					if (_NewParent.ID != 0)
					{
						_Node.ParentID.Value = _NewParent.ID.Value;
					}
					else
					{
						_Node.ParentID.SetToNull();
					}
					// If this save fails, no commit happens and the method returns false.
					isMoved = false;
					if (_Node.SaveIntoDB(IpRemoteDb, false) == true)
					{
						IpRemoteDb.CommitTransaction();
						isMoved = true;
						//Move en mémoire
						m_KeywordTreeElems.MoveInMemory(_Node, _NewParent, _PreviousNode);
					}
				}
			}
			catch (Exception Ex)
			{
				CLog.Log.AddException (m_LogType, Ex);
			}
			finally
			{
				try
				{
					if (IpRemoteDb != null)
					{
						IpRemoteDb.Destroy();
						IpRemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException (m_LogType, ex);
				}
			}
			return isMoved;
		}

	    /// <summary>
	    /// Returns every dictionary sorted by Name, each with DisplayedName set. An empty list is
	    /// returned on failure.
	    /// </summary>
	    public List<KeywordTree> SelectFromDbEx()
	    {
	        List<KeywordTree> _Trees = new List<KeywordTree>();
            try
            {
                orderBy<KeywordTree> orderByfirstvalue = new orderBy<KeywordTree>();
                orderByfirstvalue.Add(this, Name, OrderType.inc);

	            _Trees = SelectFromDB<KeywordTree>(false, orderByfirstvalue);
                foreach (KeywordTree trees in _Trees)
                {
                    // A blank or whitespace description is left out, e.g. Name "Sport" with
                    // Description "Jeux" shows "Sport (Jeux)", and with "  " shows "Sport".
                    if (trees.Description.Value != null && trees.Description.Value.Trim() != "")
                    {
                        trees.DisplayedName.Value = trees.Name.Value + " (" + trees.Description.Value + ")";
                    }
                    else trees.DisplayedName.Value = trees.Name.Value;
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
	        return _Trees;
	    }

        /// <summary>
        /// Returns the dictionaries without their nodes, filtered by the user's dictionary clause,
        /// or null if the select fails.
        /// </summary>
        public static List<KeywordTree> GetKeywordTreeLight(UserManager.CUserManager _UserManager)
        {
            List<KeywordTree> ListKT = null;
            string SqlQueryKT = string.Empty;
            try
            {
                SqlQueryKT = "SELECT * FROM KeywordTree WHERE " + _UserManager.DictionaryClause + " ";
                
                KeywordTree oKT = new KeywordTree();
                ListKT = new List<KeywordTree>();
                if (oKT.SelectFromDB<KeywordTree>(SqlQueryKT, new object[0], false, out ListKT) != TorvoLinReturnCode.General.Default.OK)
                {
                    ListKT = null;
                }


            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
            return ListKT;
        }

        /// <summary>
        /// Returns dictionaries with this ThirdPartyID with their nodes loaded, or null if the
        /// select fails. A tree whose node refresh fails is still returned.
        /// </summary>
        public static List<KeywordTree> GetFullKeywordTreeForAPIByThirdPartyID(UserManager.CUserManager _UserManager, string _ThirdPartyID)
        {
            List<KeywordTree> ListKeywordTree = null;
            string SqlQuery = string.Empty;
            try
            {
                SqlQuery = "SELECT * FROM KeywordTree WHERE " + _UserManager.DictionaryClause + " AND ThirdPartyID = @1 ";

                KeywordTree kt = new KeywordTree();
                ListKeywordTree = new List<KeywordTree>();
                if (kt.SelectFromDB<KeywordTree>(SqlQuery, new object[] { _ThirdPartyID }, false, out ListKeywordTree) == TorvoLinReturnCode.General.Default.OK)
                {
                    for (int i = 0; i < ListKeywordTree.Count; i++)
                    {
                        ListKeywordTree[i].InitTree();
                        if (ListKeywordTree[i].KeywordTreeElems.RefreshFromDB())
                        {
                            ListKeywordTree[i].KeywordTreeElems.Root.KeywordTreeID.Value = ListKeywordTree[i].ID.Value;
                        }
                    }
                }
                else
                {
                    ListKeywordTree = null;
                }

                
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
            return ListKeywordTree;
        }

        /// <summary>
        /// Returns Int32.MinValue when the GUID is empty, not found or on error. Guid.Empty is
        /// never queried.
        /// </summary>
        public static int GetIDByGuid(Guid _Guid)
        {
            object oResult = null;
            int result = Int32.MinValue;
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            try
            {
                if (_Guid != System.Guid.Empty)
                {
                    IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid", m_LogType);
                    if (IpRemoteDb.Scalar(ref oResult, "SELECT ID FROM [KeywordTree] WHERE Guid = @1",_Guid) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (oResult != DBNull.Value)
                        {
                            result = Convert.ToInt32(oResult.ToString());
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

        public static List<int> GetIDsByGuids(List<Guid> _Guid)
        {
            List<int> resultList = null;
            string SqlQuery = string.Empty;
            CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
            SqlDataReader sqlReader = null;
            try
            {
                if (_Guid != null && _Guid.Count > 0)
                {
                    // Builds an IN list, e.g. two GUIDs give "IN ('a','b')". Returns null for a
                    // null or empty list, and an empty list when nothing matches.
                    SqlQuery = "SELECT ID FROM [KeywordTree] WHERE Guid IN (";
                    for (int i = 0; i < _Guid.Count; i++)
                    {
                        SqlQuery += "'" + _Guid[i].ToString() + "',";
                    }
                    SqlQuery = SqlQuery.TrimEnd(',') + ")";
                    IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDsByGuids", m_LogType);
                    if (IpRemoteDb.Select(ref sqlReader, SqlQuery) == TorvoLinReturnCode.General.Default.OK)
                    {
                        resultList = new List<int>();
                        
                        while (sqlReader.Read())
                        {
                            resultList.Add(sqlReader.GetInt32(0));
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
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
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
            return resultList;
        }

		/// <summary>
		/// Returns Guid.Empty for IDs of 0 or less, rows not found, or on error.
		/// </summary>
		public static Guid GetGuidByID(int _ID)
		{
            object oResult = null;
			Guid result = System.Guid.Empty;
			CIpRemoteDb.CIpRemoteDb IpRemoteDb = null;
			try
			{
				if (_ID > 0)
				{
					IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);
                    if (IpRemoteDb.Scalar(ref oResult, "SELECT Guid FROM [KeywordTree] WHERE ID = @1", _ID) == TorvoLinReturnCode.General.Default.OK)
					{
                        if (oResult != DBNull.Value)
						{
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
		/// The node tree is not cloned: the copy gets a fresh, uninitialized tree and needs
		/// InitTree before use.
		/// </summary>
		public override object Clone()
		{
			KeywordTree result = (KeywordTree)base.Clone();
			result.m_KeywordTreeElems = new NestedSetTree<KeywordTreeElem>();
			return result;
		}
	}
}
