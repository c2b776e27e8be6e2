/*
 * Keeps a nested-set tree of T nodes in memory, each node holding Left, Right, Level and a parent
 * id, and keeps it in step with a database table through stored procedures. Loading runs
 * m_SQLQuery, turns the rows into T objects and hangs them under a synthetic root with ID 0 by
 * their NParentID; most members do nothing until InitTree has run. Insert, Remove, RemoveRecursiv
 * and Move change only the database, either on a connection they open and destroy themselves or on
 * one the caller passes in with its own transaction. The matching InMemory methods change only the
 * Children lists, the flat list and the Left/Right numbers, so a caller pairs the two. Most
 * members lock m_LockObject, and C# locks are reentrant, so the nested calls on one thread do not
 * block each other; exceptions are caught and logged rather than thrown. CheckNestedTreeParentId
 * derives missing parent ids from Left/Right, and RebuildNestedTree derives Left/Right/Level from
 * parent ids.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;

using RenlaNix;
using CIpRemoteDb;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
	public partial class NestedSetTree<T> : IDisposable
		where T : NestedSetNode<T>, new()
	{
        protected T m_RootElement = null;
        protected object m_LockObject = new object();
		protected int m_LogType = 98;

		protected bool m_Error = false;
		public bool Error
		{
			get { return m_Error; }
		}

		protected bool m_IsInit = false;

		protected List<T> m_FlatList = null;
        public int Count
        {
            // Counts the root too: after InitTree with an empty list this is 1.
            get { return m_FlatList.Count; }
        }

		public bool IsInit
		{
			get { return m_IsInit; }
		}

		public List<T> FlatList
		{
			get { return m_FlatList; }
		}

		public T Root
		{
			get { return m_RootElement; }
		}

		public object LockObject
		{
			// Lets a caller lock the same object to make a sequence such as a database change plus
			// its InMemory counterpart one step for other threads.
			get { return m_LockObject; }
		}

		protected string m_SQLQuery = "";
		public string SQLQuery
		{
			get { return m_SQLQuery; }
			set	{ m_SQLQuery = value; }
		}

		protected string m_SQLFilterQuery = "";
		public string SQLFilterQuery
		{
			get { return m_SQLFilterQuery; }
			set	{ m_SQLFilterQuery = value; }
		}

        protected bool m_AcceptMoveInSameParent = false;
        public bool AcceptMoveInSameParent
        {
            get { return m_AcceptMoveInSameParent; }
            set { m_AcceptMoveInSameParent = value; }
        }

        # region Constructeur
		/// <summary>
		///   Constructeur
		/// </summary>
		/// <param name="_SQLQuery">Requete pour recuperer les donnees</param>
		public NestedSetTree(string _SQLQuery)
            : this()
        {
           
            // The chained parameterless constructor has already created the root and the flat list
            // before the query is stored.
            m_SQLQuery = _SQLQuery;

        }

        public NestedSetTree()
        {
            try
            {
                // The root and list exist from here on, but the tree stays uninitialised until
                // InitTree runs.
                lock (m_LockObject)
                {
                    m_RootElement = new T();
                    m_FlatList = new List<T>();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

           

        }
		# endregion

		# region InsertMethod
		public bool Insert(T _Node, int _ParentID)
		{
			// Resolves the parent by ID among the loaded nodes (0 is the root) and hands over to
			// the overload that opens its own transaction; a negative ID, an uninitialised tree or
			// an unknown parent gives false without touching the database.
			bool l_return = false;

			try
			{
				if (_Node != null && _ParentID >= 0)
				{
                    T l_Node;
					lock (m_LockObject)
					{
						if (m_IsInit)
						{
							l_Node = Find(_ParentID);
							if (l_Node != null)
							{
								l_return = Insert(_Node, l_Node);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_return;
		}

		public bool Insert(T _Node, T _Parent)
		{
			bool l_return = false;

			CIpRemoteDb.CIpRemoteDb l_IpRemoteDb = null;
			try
			{
				lock (m_LockObject)
				{
					if (_Node != null && m_IsInit)
					{
						// The connection belongs to this call and is destroyed in the finally
						// block whatever happens.
						l_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("Insert", m_LogType);

						// Serializable isolation keeps other transactions from changing or
						// inserting the rows this insert reads and renumbers until it commits or
						// rolls back.
						l_IpRemoteDb.BeginTransaction(IsolationLevel.Serializable);

						l_return = Insert(_Node, _Parent, l_IpRemoteDb);

						// Commits only when the inner Insert reports success, which after the
						// reload means the procedure gave the node nonzero Level and Right.
						if (l_return)
						{
							l_IpRemoteDb.CommitTransaction();
						}
						else
						{
							l_IpRemoteDb.RollBackTransaction();
						}
					}
				}
			}
			catch (Exception e)
			{
				// An exception after BeginTransaction rolls the transaction back here, before the
				// finally block destroys the connection.
				CLog.Log.AddException(m_LogType, e);						
				if (l_IpRemoteDb != null)
				{
					l_IpRemoteDb.RollBackTransaction();
				}
			}
			finally
			{
				try
				{
					if (l_IpRemoteDb != null)
					{
						l_IpRemoteDb.Destroy();
						l_IpRemoteDb = null;
					}
				}
				catch (Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}
			return l_return;
		}

		public bool Insert(T _Node, int _ParentID, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
		{
			// Same checks as the int overload above, but runs on the caller's connection, so
			// committing or rolling back stays with the caller.
			bool l_return = false;

			try
			{
				if (_Node != null && _ParentID >= 0)
				{
					T l_Node;
					lock (m_LockObject)
					{
						if (m_IsInit)
						{
							l_Node = Find(_ParentID);
							if (l_Node != null)
							{
								l_return = Insert(_Node, l_Node, _IpRemoteDb);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_return;
		}

		public bool Insert(T _Node, T _Parent, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
		{
			// No previous sibling: the procedure receives 0 as @PreviousNode.
			return (Insert(_Node, _Parent, null, _IpRemoteDb));
		}

		public bool Insert(T _Node, T _Parent, T _PreviousNode, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
		{
			// The last argument is passed as true.
			return(Insert(_Node, _Parent, _PreviousNode, _IpRemoteDb, true));
		}

		public bool Insert(T _Node, T _Parent, T _PreviousNode, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _forceRetrieve)
		{
			int l_previousNodeId = 0;
            int l_rowsAffected = 0;
			bool l_return = false;
            List<CIpRemoteDb.ParameterData> l_parameterData;
			
            try
			{
				lock (m_LockObject)
				{
					if (_Node != null && _Parent != null && m_IsInit)
					{
						// The row is written with its parent id and Left, Right and Level all
						// zero; those zeros are what the check after the reload compares against
						// to tell whether the procedure placed the node.
						_Node.NParentID.Value = _Parent.ID.Value;
						_Node.Left.Value = 0;
						_Node.Right.Value = 0;
						_Node.Level.Value = 0;

						// The row has to be saved before the procedure runs, since the procedure
						// is called with _Node.ID.Value as @IdNode.
						if (_Node.SaveIntoDB(_IpRemoteDb, false))
						{

                            // A previous node without an ID counts as no previous node and is sent
                            // as 0.
                            if (_PreviousNode != null && !_PreviousNode.ID.IsNull)
							{
                                l_previousNodeId = _PreviousNode.ID.Value;
							}

                            l_parameterData = new List<CIpRemoteDb.ParameterData>();

                            l_parameterData.Add(new CIpRemoteDb.ParameterData("@IdNode", _Node.ID.Value, ParameterDirection.Input, SqlDbType.Int));
                            l_parameterData.Add(new CIpRemoteDb.ParameterData("@Parent", _Parent.ID.Value, ParameterDirection.Input, SqlDbType.Int));
                            l_parameterData.Add(new CIpRemoteDb.ParameterData("@PreviousNode", l_previousNodeId, ParameterDirection.Input, SqlDbType.Int));
                            l_parameterData.Add(new CIpRemoteDb.ParameterData("@TableName", m_RootElement.m_TableName, ParameterDirection.Input, SqlDbType.VarChar, 255));
                            l_parameterData.Add(new CIpRemoteDb.ParameterData("@SQLFilterQuery", m_SQLFilterQuery, ParameterDirection.Input, SqlDbType.VarChar, 255));

                            // OK from the procedure sets true for now, but the reload below
                            // decides the final result.
                            if (_IpRemoteDb.ExecuteProcedure(out l_rowsAffected, "TorbetorSp_NestedTree_Insert", l_parameterData.ToArray()) == TorvoLinReturnCode.General.Default.OK)
							{
								l_return = true;
							}

                            // The node is reloaded in the transaction, and the outcome is judged by whether the
                            // procedure set Level and Right. This overrides the procedure's return
                            // code.
                            if (_Node.LoadFromDB(_IpRemoteDb, false))
							{
								l_return = (_Node.Level.Value != 0 && _Node.Right.Value != 0);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// Any exception yields false; a transaction on the caller's connection is left for
				// the caller to roll back.
				CLog.Log.AddException(m_LogType, e);
			}

			return l_return;
		}

		public void InsertInMemory(T _New, int _ParentID)
		{
			// Looks up the parent by ID and inserts as first child; when the ID is unknown the
			// other overload does nothing because the parent is null.
			InsertInMemory(_New, Find(_ParentID), null);
		}

		public void InsertInMemory(T _New, T _Parent, T _PreviousNode)
		{
			// The caller must already have set _New's Left and Right, because this method does not
			// compute them: UpdateMemoryTreeAfterInsert only shifts the other nodes around
			// _New.Left. Level is not set here either.
			try
			{
				lock (m_LockObject)
				{
					if (_Parent != null)
					{
						_New.Parent = _Parent;
						m_FlatList.Add(_New);

						if (_PreviousNode == null)
						{
							// No previous sibling puts the node first among its siblings.
							_Parent.Children.Insert(0, _New);
						}
						else
						{
							// Places the node right after _PreviousNode. If _PreviousNode is not a
							// child of _Parent, IndexOf gives -1 and the node goes to index 0.
							_Parent.Children.Insert(_Parent.Children.IndexOf(_PreviousNode) + 1, _New);
						}
						// Makes room for the new leaf: with the parent at Left 1, Right 2 and the
						// new node at Left 2, Right 3, the parent's Right 2 is at least 2 and
						// becomes 4, so it encloses the new node.
						UpdateMemoryTreeAfterInsert(_New);
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		# endregion

		# region RemoveMethod
		public bool Remove(T _Node)
		{
			bool l_return = false;

			try
			{
				if (_Node != null)
				{
					// Hands the node's ID to the overload that opens its own connection.
					l_return = Remove(_Node.ID.Value);
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_return;
		}

		public bool Remove(int _NodeID)
		{
			bool l_return = false;
			CIpRemoteDb.CIpRemoteDb l_IpRemoteDb = null;
			try
			{
				// ID 0 is the synthetic root, so only positive IDs can be deleted.
				if (_NodeID > 0)
				{			
					lock (m_LockObject)
					{
						if (m_IsInit)
						{
							// Unlike Insert, no transaction is begun on this connection before the
							// delete procedure runs.
							l_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("Remove", m_LogType);
							l_return = Remove(_NodeID, l_IpRemoteDb);
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (l_IpRemoteDb != null)
					{
						l_IpRemoteDb.Destroy();
						l_IpRemoteDb = null;
					}
				}
				catch (Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}


			return l_return;
		}

		public bool Remove(T _Node, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
		{
			bool l_return = false;

			try
			{
				if (_Node != null)
				{
					// Works on the caller's connection, inside whatever transaction the caller has
					// begun.
					l_return = Remove(_Node.ID.Value, _IpRemoteDb);
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_return;
		}

		public bool Remove(int _NodeID, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
		{
			int l_rowsAffected = 0;
			bool l_return = false;
            List<CIpRemoteDb.ParameterData> l_parameterData;

			try
			{
				if (_NodeID > 0 && _IpRemoteDb != null)
				{
					lock (m_LockObject)
					{
						if (m_IsInit)
						{
                            l_parameterData = new List<CIpRemoteDb.ParameterData>();

                            // The delete procedure receives the node ID, the table name and the
                            // filter text. Success depends only on its return code, and the
                            // in-memory tree is left alone, so RemoveInMemory has to follow.
                            l_parameterData.Add(new CIpRemoteDb.ParameterData("@IdNode", _NodeID, ParameterDirection.Input, SqlDbType.Int));
                            l_parameterData.Add(new CIpRemoteDb.ParameterData("@TableName", m_RootElement.m_TableName, ParameterDirection.Input, SqlDbType.VarChar, 255));
                            l_parameterData.Add(new CIpRemoteDb.ParameterData("@SQLFilterQuery", m_SQLFilterQuery, ParameterDirection.Input, SqlDbType.VarChar, 255));

                            if (_IpRemoteDb.ExecuteProcedure(out l_rowsAffected, "TorbetorSp_NestedTree_Delete", l_parameterData.ToArray()) == TorvoLinReturnCode.General.Default.OK)
							{
								l_return = true;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_return;
		}

		public void RemoveInMemory(int _NodeID)
		{
			try
			{
				T l_Element;
				lock (m_LockObject)
				{
					// An unknown ID, or an uninitialised tree where Find returns null, leaves
					// everything as it is.
					l_Element = Find(_NodeID);
					if (l_Element != null)
					{
						T l_Pare = l_Element.Parent;
						// The node and all its descendants leave the flat list.
						List<T> l_ListSon = GetSonList(l_Element);
						// Only the top node is detached from its parent's Children; its
						// descendants stay linked under it but leave the flat list, so Find no
						// longer reaches them.
						l_Pare.Children.Remove(l_Element);
						for (int i=0;i<l_ListSon.Count;i++)
						{
							m_FlatList.Remove(l_ListSon[i]);
						}
						// The width of the removed subtree is Right - Left + 1, and every
						// remaining value beyond the removed Left shrinks by that much. For a
						// removed node at 3..6 the width is 4: a sibling at 7..8 becomes 3..4 and
						// a parent Right of 9 becomes 5.
						UpdateMemoryTreeAfterDelete(l_Element);
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public bool RemoveRecursiv(T _Node)
		{
			bool l_return = false;

			try
			{
				if (_Node != null)
				{
					// Goes through the same open-connection path as Remove, under its own
					// connection name.
					l_return = RemoveRecursiv(_Node.ID.Value);
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_return;
		}

		public bool RemoveRecursiv(int _NodeID)
		{
			bool l_return = false;
			CIpRemoteDb.CIpRemoteDb l_IpRemoteDb = null;
			try
			{
				if (_NodeID > 0)
				{			
					lock (m_LockObject)
					{
						if (m_IsInit)
						{
							l_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("RemoveRecursiv", m_LogType);
							// Same delete procedure and parameters as Remove(int, CIpRemoteDb), on
							// a fresh connection with no transaction begun.
							l_return = RemoveRecursiv(_NodeID, l_IpRemoteDb);
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (l_IpRemoteDb != null)
					{
						l_IpRemoteDb.Destroy();
						l_IpRemoteDb = null;
					}
				}
				catch (Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}

			return l_return;
		}

		public bool RemoveRecursiv(T _Node, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
		{
			bool l_return = false;

			try
			{
				if (_Node != null)
				{
					// Delegates to Remove(int, CIpRemoteDb), which calls the same delete procedure
					// as the int overload of RemoveRecursiv.
					l_return = Remove(_Node.ID.Value, _IpRemoteDb);
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_return;
		}

		public bool RemoveRecursiv(int _NodeID, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
		{
			int l_rowsAffected = 0;
			bool l_return = false;
            List<CIpRemoteDb.ParameterData> l_parameterData;

			try
			{
				if (_NodeID > 0 && _IpRemoteDb != null)
				{
					lock (m_LockObject)
					{
						if (m_IsInit)
						{
                            l_parameterData = new List<CIpRemoteDb.ParameterData>();

                            l_parameterData.Add(new CIpRemoteDb.ParameterData("@IdNode", _NodeID, ParameterDirection.Input, SqlDbType.Int));
                            l_parameterData.Add(new CIpRemoteDb.ParameterData("@TableName", m_RootElement.m_TableName, ParameterDirection.Input, SqlDbType.VarChar, 255));
                            l_parameterData.Add(new CIpRemoteDb.ParameterData("@SQLFilterQuery", m_SQLFilterQuery, ParameterDirection.Input, SqlDbType.VarChar, 255));

                            // Same stored procedure and parameters as Remove; the procedure alone
                            // decides what happens to the descendants in the table.
                            if (_IpRemoteDb.ExecuteProcedure(out l_rowsAffected, "TorbetorSp_NestedTree_Delete", l_parameterData.ToArray()) == TorvoLinReturnCode.General.Default.OK)
							{
								l_return = true;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_return;
		}

		public void RemoveRecursivInMemory(int _NodeID)
		{
			try
			{
				T l_Element;
				List<T> l_ListSon;
				lock (m_LockObject)
				{
					l_Element = Find(_NodeID);
					if (l_Element != null)
					{
						// GetSonList returns the node followed by all its descendants, so the
						// whole subtree leaves the flat list in one loop.
						l_ListSon = GetSonList(l_Element);
						T l_Pare = l_Element.Parent;
						l_Pare.Children.Remove(l_Element);
						for (int i=0;i<l_ListSon.Count;i++)
						{
							m_FlatList.Remove(l_ListSon[i]);
						}
						// Renumbers by the width of the removed subtree, as in RemoveInMemory.
						UpdateMemoryTreeAfterDelete(l_Element);
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		# endregion

		# region MoveMethod
		public bool Move(T _Node, T _NewParent)
		{
			bool l_return = false;

			try
			{
				if (_Node != null && _NewParent != null)
				{
					// Passes the IDs on; a new parent of ID 0 means the synthetic root.
					l_return = Move(_Node.ID.Value, _NewParent.ID.Value);
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_return;
		}

		public bool Move(int _NodeID, int _NewParentID)
		{
			bool l_return = false;

			CIpRemoteDb.CIpRemoteDb l_IpRemoteDb = null;
			try
			{
				// The node must be a real row (ID above 0), while the new parent may be the root
				// (ID 0).
				if (_NodeID > 0 && _NewParentID >= 0)
				{			
					lock (m_LockObject)
					{
						if (m_IsInit)
						{
							// A connection of its own with no transaction begun; the caller sees
							// only true or false.
							l_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("Move", m_LogType);
							l_return = Move(_NodeID, _NewParentID, l_IpRemoteDb);
						} 
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (l_IpRemoteDb != null)
					{
						l_IpRemoteDb.Destroy();
						l_IpRemoteDb = null;
					}
				}
				catch (Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}

			return l_return;
		}

		public bool Move(T _Node, T _NewParent, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
		{
			bool l_return = false;

			try
			{
				if (_Node != null && _NewParent != null && _IpRemoteDb != null)
				{
					l_return = Move(_Node.ID.Value, _NewParent.ID.Value, _IpRemoteDb);
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_return;
		}

		public bool Move(int _NodeID, int _NewParentID, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
		{
			bool l_return = false;

			try
			{
				if (_NodeID > 0 && _NewParentID >= 0)
				{
					lock (m_LockObject)
					{
						if (m_IsInit)
						{
							// No previous sibling: the procedure receives 0 as @PreviousNode.
							l_return = Move(_NodeID, _NewParentID, 0, _IpRemoteDb);
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_return;
		}

		public bool Move(T _Node, T _NewParent, T _PreviousNode, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
		{
			bool l_return = false;

			try
			{
				if (_Node != null && _NewParent != null && _IpRemoteDb != null)
				{
					if (_PreviousNode != null)
					{
						// A given previous node is sent by ID; without one, 0 is sent.
						l_return = Move(_Node.ID.Value, _NewParent.ID.Value, _PreviousNode.ID.Value, _IpRemoteDb);
					}
					else
					{
						l_return = Move(_Node.ID.Value, _NewParent.ID.Value, 0, _IpRemoteDb);
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_return;
		}

		public bool Move(int _NodeID, int _NewParentID, int _PreviousNode, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
		{
			int l_rowsAffected = 0;
			bool l_return = false;
			
			int l_previousNode = 0;
            List<CIpRemoteDb.ParameterData> l_parameterData;

			try
			{
				// A node cannot be moved under itself; the remaining checks repeat the ID ranges
				// of the other overloads.
				if (_NodeID != _NewParentID && _NodeID > 0 && _NewParentID >= 0 && _IpRemoteDb != null)
				{
					lock (m_LockObject)
					{
						// Zero or negative previous IDs are all sent as 0.
						if (_PreviousNode > 0)
						{
							l_previousNode = _PreviousNode;
						}

                        l_parameterData = new List<CIpRemoteDb.ParameterData>();

                        l_parameterData.Add(new CIpRemoteDb.ParameterData("@IdNode", _NodeID, ParameterDirection.Input, SqlDbType.Int));
                        l_parameterData.Add(new CIpRemoteDb.ParameterData("@NewParent", _NewParentID, ParameterDirection.Input, SqlDbType.Int));
                        l_parameterData.Add(new CIpRemoteDb.ParameterData("@PreviousNode", l_previousNode, ParameterDirection.Input, SqlDbType.Int));
                        l_parameterData.Add(new CIpRemoteDb.ParameterData("@TableName", m_RootElement.m_TableName, ParameterDirection.Input, SqlDbType.VarChar, 255));
                        l_parameterData.Add(new CIpRemoteDb.ParameterData("@SQLFilterQuery", m_SQLFilterQuery, ParameterDirection.Input, SqlDbType.VarChar, 255));

                        // Success depends only on the procedure's return code; the in-memory tree
                        // must then be updated with MoveInMemory.
                        if (_IpRemoteDb.ExecuteProcedure(out l_rowsAffected, "TorbetorSp_NestedTree_Move", l_parameterData.ToArray()) == TorvoLinReturnCode.General.Default.OK)
						{
							l_return = true;
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return l_return;
		}

		public void MoveInMemory(int _NodeID, int _NewParentID)
		{
			// Both IDs must exist in the loaded tree: neither lookup is checked for null before
			// the other overload dereferences them.
			MoveInMemory(Find(_NodeID), Find(_NewParentID), null);
		}

		public void MoveInMemory(T _Node, T _NewParent, T _PreviousNode)
		{
			try
			{
				lock(m_LockObject)
				{
					// Detaches the node from its current parent first; the node keeps its own
					// Children, so the whole subtree travels with it.
					T l_parent = _Node.Parent;
					l_parent.Children.Remove(_Node);

					_Node.Parent = _NewParent;

					if (_PreviousNode == null)
					{
						// No previous sibling puts the node first under the new parent; a previous
						// node that is not a child there also lands at index 0, because IndexOf
						// gives -1.
						_NewParent.Children.Insert(0, _Node);
					}
					else
					{
						_NewParent.Children.Insert(_NewParent.Children.IndexOf(_PreviousNode) + 1, _Node);
					}
	
					// A move can change the numbers of nodes anywhere in the tree, so Left, Right
					// and Level are recomputed for the whole tree from the Children order instead
					// of being shifted.
					UpdateMemoryTreeAfterMove();
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		# endregion

		// Retourne l'element de l'arbre correspondant a l'identifiant 
		public T Find(int _NodeID)
		{
			// Returns the first node in the flat list with that ID, or null when the tree is not
			// initialised, the ID is unknown or an exception is logged; Find(0) gives the root.
			T l_Node = null;
			try
			{
				lock(m_LockObject)
				{
					if (m_IsInit)
					{
						for (int i=0; i< m_FlatList.Count; i++)
						{
							if (m_FlatList[i].ID.Value == _NodeID)
							{
								l_Node = m_FlatList[i];
								break;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_Node;
		}

		public void UpdateInMemory(T _BinUpdated)
		{			
			try
			{
                // A node already in the tree takes over the other object's values through
                // UpgradeByOtherNestedSetNode; an ID the tree does not know makes the whole tree
                // reload from the database.
                T l_Node = Find(_BinUpdated.ID.Value);
				if (l_Node != null)
				{
					l_Node.UpgradeByOtherNestedSetNode(_BinUpdated);
				}
				else
				{
					RefreshFromDB();
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public bool InitTree(List<T> _FlatTree)
		{
			// Without force, a tree that is already initialised is left as it is and false is
			// returned.
			return InitTree(_FlatTree, false);
		}

		public bool InitTree(List<T> _FlatTree, bool _ForceInit)
		{
			// A null list returns false and leaves the current tree untouched; an empty list
			// leaves just the root, with Right 1.
			bool l_return = false;
			try
			{
				lock (m_LockObject)
				{
					if (!m_IsInit || _ForceInit)
					{
						if (_FlatTree != null)
						{
							m_FlatList.Clear();

                            // The root is null after Dispose, so a disposed tree can be
                            // initialised again with a new root.
                            if (m_RootElement == null)
							{
								m_RootElement = new T();
							}
							else
							{
								m_RootElement.Children.Clear();
								m_RootElement.ChildrenSorted.Clear();
							}

							m_RootElement.ID.Value = 0;
                            m_RootElement.Left.Value = 0;
                            // Only a placeholder while the children are attached; it is replaced
                            // once the node count is known.
                            m_RootElement.Right.Value = int.MaxValue;
                            m_RootElement.Level.Value = 0;
                            m_RootElement.Parent = null;
							m_RootElement.MyTree = this;
							m_RootElement.InitRootNode();
							m_FlatList.Add(m_RootElement);

							// The loaded nodes keep the Left, Right and Level values they came
							// with; only the root's numbers are set here.
							AddItems(_FlatTree, m_RootElement);

							// The root spans the whole tree: with the root and 3 nodes the count
							// is 4, giving Right 2*4-1 = 7, the width of 4 nested-set nodes
							// numbered from 0.
							m_RootElement.Right.Value = (m_FlatList.Count * 2) - 1;

							m_IsInit = true;
							l_return = true;
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_return;
		}

		public bool RefreshFromDB()
		{
			return RetrieveFromDB();
		}

		private void AddItems(List<T> _FlatTree, T _Parent)
		{
			// Maps IDs to nodes. Key 0 is the root, so rows whose NParentID is 0 become the root's
			// children.
			Dictionary<int, T> l_dicoLink;
			int l_previousParent = -1;

            T l_currentParent = null;
            T l_element = null;

            try
			{                
				l_dicoLink = new Dictionary<int, T>();

				lock (m_LockObject)
				{
					if (_FlatTree != null
						&& _Parent != null
						&& _FlatTree.Count > 0)
					{
						// A row with ID 0, or two rows with the same ID, make Dictionary.Add throw
						// in this first pass. The exception is logged, and since no node has been
						// attached yet the tree holds only the root.
						l_dicoLink.Add(0, _Parent);

						// Every element is indexed before any is attached, so a child row may come
						// before its parent in the list.
						for (int i=0 ; i< _FlatTree.Count ; i++)
						{
							l_element = _FlatTree[i];
							l_dicoLink.Add(l_element.ID.Value, l_element);
						}

                        for (int i = 0; i < _FlatTree.Count; i++)
						{
							l_element = _FlatTree[i];

							// The parent lookup is reused while consecutive rows share a parent
							// id, and repeated only when the id changes.
							if (l_previousParent != l_element.NParentID.Value)
							{
								l_previousParent = l_element.NParentID.Value;

								// With an unknown parent, l_currentParent stays null and
								// l_previousParent keeps the missing id, so the following rows
								// with that same parent id are skipped too without being logged
								// again.
								if (!l_dicoLink.TryGetValue(l_previousParent, out l_currentParent))
								{
									l_currentParent = null;
									m_Error = true;
									CLog.Log.AddCritical(m_LogType, string.Format("Arbre {0} NestedSet corrompus (Element {1} - NParentID {2} not found) !!!!!", typeof(T).Name, l_element.ID.Value, l_previousParent));
									continue;
								}
							}

							// Children are appended in list order, and each node enters the flat
							// list as it is attached.
							if (l_currentParent != null)
							{
								l_element.MyTree = this;
								l_element.Parent = l_currentParent;
								l_currentParent.Children.Add(l_element);
								m_FlatList.Add(l_element);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		private void UpdateMemoryTreeAfterInsert(T _StartNode)
		{
			try
			{
				lock(m_LockObject)
				{
					if (m_IsInit && _StartNode != null)
					{
						for (int i=0; i<m_FlatList.Count; i++)
						{
							// Every node whose Left is at or past the new node's Left moves right
							// by 2, room for one leaf; the new node itself is skipped because its
							// numbers were set by the caller.
							if (m_FlatList[i].Left.Value >= _StartNode.Left.Value && m_FlatList[i].ID.Value != _StartNode.ID.Value)
							{
								++m_FlatList[i].Left.Value;
								++m_FlatList[i].Left.Value;
							}

							// Ancestors are caught here: their Right is at or past the new Left,
							// so it grows by 2 while their Left stays.
							if (m_FlatList[i].Right.Value >= _StartNode.Left.Value && m_FlatList[i].ID.Value != _StartNode.ID.Value)
							{
								++m_FlatList[i].Right.Value;
								++m_FlatList[i].Right.Value;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		private void UpdateMemoryTreeAfterDelete(T _StartNode)
		{
			try
			{
				lock(m_LockObject)
				{
					if (m_IsInit && _StartNode != null)
					{
						// Width of the removed subtree: 3..6 gives 6 - 3 + 1 = 4.
						int l_DecreaseRange = (_StartNode.Right.Value - _StartNode.Left.Value + 1);
						for (int i=0; i<m_FlatList.Count; i++)
						{
							// Comparisons are strict against the removed Left. The removed nodes
							// are already gone from the flat list, so only nodes to the right and
							// ancestors' Right values shrink.
							if (m_FlatList[i].Left.Value > _StartNode.Left.Value)
							{
								m_FlatList[i].Left.Value -= l_DecreaseRange;
							}

							if (m_FlatList[i].Right.Value > _StartNode.Left.Value)
							{
								m_FlatList[i].Right.Value -= l_DecreaseRange;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		private void UpdateMemoryTreeAfterMove()
		{
			try
			{
				lock(m_LockObject)
				{
					if (m_IsInit && m_RootElement != null)
					{
                        m_RootElement.Left.Value = 0;
                        m_RootElement.Level.Value = 0;
                        // Renumbers the whole tree in one depth-first walk from the root at Left
                        // 0, Level 0; the value returned is the root's Right.
                        m_RootElement.Right.Value = UpdateMemoryTreeAfterMove(m_RootElement, 0, 0);
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		private int UpdateMemoryTreeAfterMove(T _Node, int _Left, int _Level)
		{
			// Numbers the subtree of _Node, whose Left is _Left, and returns the node's Right. A
			// leaf at Left 1 returns 2. A root at 0 with one leaf child gives the child 1..2, then
			// l_right becomes 3, so the root's Right is 3.
			int l_right = _Left + 1;

			try
			{
				lock(m_LockObject)
				{
					if (m_IsInit && _Node != null)
					{
						for (int i=0 ; i<_Node.Children.Count ; i++)
						{
							if (i == 0)
							{
                                _Node.Children[i].Left.Value = l_right;
							}
							else
							{
                                _Node.Children[i].Left.Value = l_right;
							}
                            // Level is stored as a byte; Convert.ToByte throws above 255, which
                            // ends the walk in the catch below with the remaining numbers
                            // unchanged.
                            _Node.Children[i].Level.Value = Convert.ToByte(_Level + 1);
                            _Node.Children[i].Right.Value = UpdateMemoryTreeAfterMove(_Node.Children[i], l_right, _Node.Children[i].Level.Value);
							// The next sibling starts one past this child's Right, so siblings
							// take consecutive, non-overlapping ranges.
							l_right = (_Node.Children[i].Right.Value + 1);
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_right;
		}

		private List<T> GetSonList(T _Node)
		{
			// Returns the node followed by its descendants in depth-first order, or null when the
			// tree is not initialised or the node is null.
			List<T> l_List = null;

			try
			{
				lock (m_LockObject)
				{
					if (m_IsInit && _Node != null)
					{
						l_List = new List<T>();
						l_List.Add(_Node);
						GetSonListRecursiv(_Node, l_List);
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}

			return l_List;
		}

		public void GetSonListRecursiv(T _Node, List<T> list)
		{
			try
			{
				lock(m_LockObject)
				{
					if (m_IsInit && _Node != null)
					{
						for (int i=0 ; i<_Node.Children.Count ; i++)
						{
							// Each child is added before its own children, so the list comes out
							// in preorder.
							list.Add(_Node.Children[i]);

							if (_Node.Children[i].Children.Count > 0)
							{
								GetSonListRecursiv(_Node.Children[i], list);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		private bool RetrieveFromDB()
		{
			bool l_return = false;

			CIpRemoteDb.CIpRemoteDb l_IpRemoteDb = null;
			try
			{
				// A connection of its own without a transaction, destroyed in the finally block.
				l_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("RetrieveFromDB", m_LogType);
				l_return = RetrieveFromDB(l_IpRemoteDb);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (l_IpRemoteDb != null)
					{
						l_IpRemoteDb.Destroy();
						l_IpRemoteDb = null;
					}
				}
				catch (Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}

			return l_return;
		}

		/// <summary>
		/// Reloads the tree from m_SQLQuery through the given connection and rebuilds it in memory;
		/// Error tells whether that failed.
		/// </summary>
		private bool RetrieveFromDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
		{
			SqlDataReader l_reader = null;
			// Starts as an error so that a select that is not OK, or an exception, leaves Error
			// set and returns false.
			m_Error = true;
			try
			{
				if (_IpRemoteDb.Select(ref l_reader, m_SQLQuery) == TorvoLinReturnCode.General.Default.OK)
					m_Error = !InitTree(m_RootElement.FillObjects<T>(l_reader), true);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				// The reader is closed even when filling the objects throws.
				if (l_reader != null)
					l_reader.Close();
			}
			return !m_Error;
		}

        public bool CheckNestedTreeParentId()
        {
            bool l_return = true;

            string l_commandText = "";

            object l_scalar = null;

            SqlDataReader l_reader = null;
            CIpRemoteDb.CIpRemoteDb l_IpRemoteDb = null;

            try
            {
                l_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("NestedSetTree", m_LogType);

                // The reload and every parent-id update below run in one Serializable transaction,
                // so they commit or roll back together.
                l_IpRemoteDb.BeginTransaction(IsolationLevel.Serializable);

                // Reloads the in-memory tree on the same connection, inside the transaction; a
                // failure rolls back and returns false, and the finally block still destroys the
                // connection.
                RetrieveFromDB(l_IpRemoteDb);

                if (m_Error)
                {
                    l_return = false;
                    CLog.Log.AddCritical(m_LogType, "CheckNestedTreeParentId> Reconstruction de l'arbre impossible !!!");
                    l_IpRemoteDb.RollBackTransaction();
                    return l_return;
                }
                else
                {

                    // Only rows with no parent id are repaired, taken in Left order.
                    l_commandText = "SELECT * FROM " + m_RootElement.m_TableName + " WHERE NParentID IS NULL ";
                    if (m_SQLFilterQuery != "")
                    {
                        l_commandText += m_SQLFilterQuery;
                    }
                    l_commandText += " ORDER BY [Left]; ";
                    if (l_IpRemoteDb.Select(ref l_reader, l_commandText) == TorvoLinReturnCode.General.Default.OK)
                    {
                        List<T> l_data = m_RootElement.FillObjects<T>(l_reader);
                        if (l_data != null && l_data.Count > 0)
                        {
                            List<Object> l_parameters = new List<object>();

                            // Finds the enclosing row one level up: its Right is above the child's
                            // Right and its Left below the child's Left. For a child at 5..6,
                            // Level 3, that is the Level 2 row whose range contains 5..6.
                            l_commandText = "SELECT ID FROM " + m_RootElement.m_TableName + " WHERE [Right] > @1 AND [Left] < @2 AND Level = @3 - 1";
                            if (m_SQLFilterQuery != "")
                            {
                                l_commandText += m_SQLFilterQuery;
                            }

                            for (int i = 0; i < l_data.Count; ++i)
                            {
                                // Level 1 rows sit directly under the synthetic root, whose ID is
                                // 0.
                                if (l_data[i].Level.Value == 1)
                                {
                                    l_data[i].NParentID.Value = 0;
                                    l_data[i].UpdateInDB(l_IpRemoteDb, false);
                                }
                                else
                                {
                                    l_parameters.Clear();
                                    // Parameters are positional and follow the query: @1 is the
                                    // child's Right, @2 its Left and @3 its Level.
                                    l_parameters.Add(l_data[i].Right.Value);
                                    l_parameters.Add(l_data[i].Left.Value);
                                    l_parameters.Add(l_data[i].Level.Value);
                                    if (m_RootElement is KeywordTreeElem)
                                    {
                                        // For KeywordTreeElem trees the KeywordTreeID is added as
                                        // a fourth parameter after the three above.
                                        l_parameters.Add(((KeywordTreeElem)((object)l_data[i])).KeywordTreeID.Value);

                                    }
                                    // A row with no enclosing parent found keeps its null parent
                                    // id; the method still returns true and commits the others.
                                    if (l_IpRemoteDb.ExecScalar(ref l_scalar, l_commandText, false, l_parameters.ToArray()) == TorvoLinReturnCode.General.Default.OK
                                        && l_scalar != null && l_scalar != DBNull.Value)
                                    {
                                        l_data[i].NParentID.Value = int.Parse(l_scalar.ToString());
                                        l_data[i].UpdateInDB(l_IpRemoteDb, false);
                                    }
                                }
                            }
                        }
                        // Commits even when no orphan rows were found, which also ends the
                        // transaction used for the reload.
                        l_IpRemoteDb.CommitTransaction();
                    }
                    else
                    {
                        // Failing to read the orphan rows rolls back the whole transaction and
                        // returns false.
                        CLog.Log.AddError(m_LogType, "CheckNestedTreeParentId " + m_RootElement.m_TableName + "> Echec");
                        l_IpRemoteDb.RollBackTransaction();
                        l_return = false;
                    }
                }


            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                if (l_IpRemoteDb != null)
                {
                    l_IpRemoteDb.RollBackTransaction();
                }
            }
            finally
            {
                try
                {
                    if (l_reader != null)
                    {
                        l_reader.Close();
                        l_reader = null;
                    }
                    if (l_IpRemoteDb != null)
                    {
                        l_IpRemoteDb.Destroy();
                        l_IpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return l_return;
        }

        public void RebuildNestedTree()
        {
            int l_rootIdx = 0;

            T l_parent = null;
            NestedSetTree<T> l_nestedTreeTemp = null;

            CIpRemoteDb.CIpRemoteDb l_IpRemoteDb = null;
            SqlDataReader l_reader = null;

            bool l_forceAddUnlinkedElem = false;
            int l_initCount;
            int l_forceCount = 0;
            try
            {
                l_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("NestedSetTree", m_LogType);
                // Reads the rows without a transaction; Left, Right and Level are rebuilt from
                // NParentID alone and written back at the end.
                if (l_IpRemoteDb.Select(ref l_reader, m_SQLQuery) == TorvoLinReturnCode.General.Default.OK)
                {
                    List<T> l_data = m_RootElement.FillObjects<T>(l_reader);
                    if (l_data != null && l_data.Count > 0)
                    {
                        // A separate tree is built so the numbering is rebuilt from scratch, while
                        // this instance's loaded tree stays as it is.
                        l_nestedTreeTemp = new NestedSetTree<T>();

                        // m_IsInit is set directly so Find and InsertInMemory work on the
                        // temporary tree without InitTree.
                        l_nestedTreeTemp.m_IsInit = true;
                        l_nestedTreeTemp.m_RootElement = new T();
                        l_nestedTreeTemp.m_RootElement.ID.Value = 0;
                        l_nestedTreeTemp.m_RootElement.Left.Value = 0;
                        // Root Right starts at 1, so the first child placed under it gets Left 1.
                        l_nestedTreeTemp.m_RootElement.Right.Value = 1;
                        l_nestedTreeTemp.m_RootElement.Level.Value = 0;
                        l_nestedTreeTemp.m_RootElement.Parent = null;
                        l_nestedTreeTemp.m_RootElement.MyTree = this;
                        l_nestedTreeTemp.m_RootElement.InitRootNode();
                        l_nestedTreeTemp.m_FlatList.Add(l_nestedTreeTemp.m_RootElement);

                        l_initCount = l_data.Count;

                        // Cycles over the remaining rows and places each one whose parent is
                        // already in the temporary tree. A placed row is removed from the list, so
                        // the index then points at the next row without moving.
                        while (l_data.Count > 0)
                        {
                            // At the end of each pass the remaining count is compared with the
                            // previous pass: progress resets the counters, and each pass that
                            // places nothing adds one to l_forceCount, so the fifth idle pass in a
                            // row turns on forced detaching.
                            if (l_rootIdx >= l_data.Count)
                            {
                                l_rootIdx = 0;

                                if (l_initCount != l_data.Count)
                                {
                                    l_initCount = l_data.Count;
                                    l_forceAddUnlinkedElem = false;
                                    l_forceCount = 0;
                                }
                                else
                                {
                                    ++l_forceCount;

                                    if (l_forceCount > 3)
                                    {
                                        l_forceAddUnlinkedElem = true;
                                    }
                                }
                            }

                            // A row with no parent id goes directly under the temporary root.
                            if (l_data[l_rootIdx].NParentID.IsNull)
                            {
                                l_parent = l_nestedTreeTemp.Find(0);
                                if (l_parent != null)
                                {
                                    // The new node takes the parent's current Right as Left. With
                                    // the root at 0..1, a first child gets 1..2, and
                                    // InsertInMemory then shifts the root's Right from 1 to 3, so
                                    // the next child starts at 3.
                                    l_data[l_rootIdx].Left.Value = l_parent.Right.Value;
                                    l_data[l_rootIdx].Right.Value = l_parent.Right.Value + 1;
                                    l_data[l_rootIdx].Level.Value = (byte)(l_parent.Level.Value + 1);

                                    l_nestedTreeTemp.InsertInMemory(l_data[l_rootIdx], l_parent.ID.Value);
                                    l_data.RemoveAt(l_rootIdx);
                                }
                                else
                                {
                                    ++l_rootIdx;
                                }
                            }
                            else
                            {
                                l_parent = l_nestedTreeTemp.Find(l_data[l_rootIdx].NParentID.Value);
                                if (l_parent != null)
                                {
                                    // The same placement as above, under the parent named by the
                                    // row's NParentID.
                                    l_data[l_rootIdx].Left.Value = l_parent.Right.Value;
                                    l_data[l_rootIdx].Right.Value = l_parent.Right.Value + 1;
                                    l_data[l_rootIdx].Level.Value = (byte)(l_parent.Level.Value + 1);

                                    l_nestedTreeTemp.InsertInMemory(l_data[l_rootIdx], l_parent.ID.Value);
                                    l_data.RemoveAt(l_rootIdx);
                                }
                                else
                                {
                                    if (l_forceAddUnlinkedElem)
                                    {
                                        bool l_parentFounded = false;
                                        // Checks whether the missing parent is still waiting in
                                        // the remaining rows; if it is not, no later pass could
                                        // place this row.
                                        for (int i = 0; i < l_data.Count; ++i)
                                        {
                                            if (l_data[i].ID.Value == l_data[l_rootIdx].NParentID.Value)
                                            {
                                                l_parentFounded = true;
                                                break;
                                            }
                                        }
                                        // A forced pass that detached nothing means the remaining
                                        // rows form a parent loop, so the row is detached anyway.
                                        if (!l_parentFounded || l_forceCount > 4)
                                        {
                                            // The row is detached and saved with a null parent id,
                                            // so the next passes place it under the root.
                                            l_data[l_rootIdx].NParentID.SetToNull();
                                            l_data[l_rootIdx].ID.WasChanged = true;
                                            l_data[l_rootIdx].UpdateInDB(l_IpRemoteDb, false);
                                            // Zero never equals the remaining count, so the next
                                            // wrap counts as progress and resets the force
                                            // counters.
                                            l_initCount = 0;
                                            l_forceAddUnlinkedElem = false;
                                            l_forceCount = 0;
                                        }
                                    }
                                    ++l_rootIdx;
                                }
                            }
                        }

                        // Writes back every node of the temporary tree, the synthetic root
                        // included, with its rebuilt Left, Right and Level. This instance's tree
                        // is not reloaded; RefreshFromDB does that.
                        ListDataObjectBase l_arrayDO = new ListDataObjectBase();
                        l_arrayDO.AddRange(l_nestedTreeTemp.m_FlatList.ToArray());
                        l_arrayDO.UpdateAll();
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (l_reader != null)
                    {
                        l_reader.Close();
                        l_reader = null;
                    }
                    if (l_IpRemoteDb != null)
                    {
                        l_IpRemoteDb.Destroy();
                        l_IpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

		public void Dispose()
		{
			// Only an initialised tree is torn down; a second call finds m_IsInit false and does
			// nothing.
			try
			{
				lock (m_LockObject)
				{
					if (m_IsInit)
					{
						m_IsInit = false;
                        m_RootElement = null;
                        // The interface is looked up by name on T, and only when T implements it
                        // is each node in the flat list, the root included, disposed.
                        if (typeof(T).GetInterface("IDisposable") != null)
						{
							for (int i=0; i<m_FlatList.Count; i++)
							{
								((IDisposable)(m_FlatList[i])).Dispose();
							}
						}
						// The list object stays, emptied, so Count still works and InitTree can
						// fill it again.
						m_FlatList.Clear();
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
	}
}
