/*
 * Wraps a generic tree of directory objects and passes every call straight through to it, adding
 * no logic of its own beyond construction and disposal. The constructor asks the private factory
 * for a tree typed on the directory interface, its private interface and the concrete Directory
 * class, then gives it the query it loads rows with. Inserts, moves and removals come in
 * object-based and id-based forms, with or without a database transaction, plus InMemory forms.
 * Results, error state and the lock object all come from the inner tree. Dispose releases the
 * inner tree and drops the reference, after which no other member can be used.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Represents the directory tree.
	/// </summary>
	internal class DirectoryTree :	
			IDADirectoryTree
	{
		/// <summary>
		/// The single inner tree that every member forwards to; it is set in the constructor and
		/// becomes null only in Dispose, so any member called after a successful Dispose throws a
		/// NullReferenceException.
		/// </summary>
		IDAPrivateNestedSetTree<IDADirectory> m_DirectoryTree;
		/// <summary>
		/// Category string passed to the log when Dispose catches an exception.
		/// </summary>
		string m_LogType = "DADataObject";

		public DirectoryTree()
		{
			m_DirectoryTree = FactoryPrivate.Instance.CreateNestedSetTree<IDADirectory, IDAPrivateDirectory, Directory>();
			// Rows are read ordered by their Left column, which in a nested-set layout lists each
			// parent before its descendants; the brackets are needed because LEFT is a reserved
			// word in SQL.
			m_DirectoryTree.SQLQuery = "SELECT Directory.* FROM Directory ORDER BY Directory.[Left]";
		}

		#region IDPrivateDataObject Membres


		/// <summary>
		/// Forwards both get and set, so the flag is stored only in the inner tree and this wrapper
		/// keeps no copy that could drift from it.
		/// </summary>
		public bool AcceptMoveInSameParent
		{
			get
			{
				return m_DirectoryTree.AcceptMoveInSameParent;
			}
			set
			{
				m_DirectoryTree.AcceptMoveInSameParent = value;
			}
		}

		public bool CheckNestedTreeParentId()
		{
			return m_DirectoryTree.CheckNestedTreeParentId();
		}


		public int Count
		{
			get 
			{
				return m_DirectoryTree.Count;	
			}
		}

		public bool Error
		{
			get 
			{
				return m_DirectoryTree.Error;	
			}
		}

		/// <summary>
		/// Lookup by id is done entirely by the inner tree; this wrapper adds no null or range
		/// check, so a missing id gives whatever the inner tree returns for it.
		/// </summary>
		public IDADirectory Find(int _NodeID)
		{
			return m_DirectoryTree.Find(_NodeID);
		}

		/// <summary>
		/// Returns the inner tree's list reference as given; no copy is made here, so a caller that
		/// changes the list changes the object the inner tree handed out.
		/// </summary>
		public List<IDADirectory> FlatList
		{
			get
			{
				return m_DirectoryTree.FlatList;	
			}
		}

		/// <summary>
		/// Fills a list the caller supplies instead of returning a new one, so the caller owns that
		/// list and can reuse it across calls.
		/// </summary>
		public void GetSonListRecursiv(IDADirectory _Node, List<IDADirectory> list)
		{
				m_DirectoryTree.GetSonListRecursiv(_Node, list);
		}

		/// <summary>
		/// The overload without _ForceInit leaves that choice to the inner tree's own default.
		/// </summary>
		public bool InitTree(List<IDADirectory> _FlatTree, bool _ForceInit)
		{

			return m_DirectoryTree.InitTree(_FlatTree, _ForceInit);
		}

		public bool InitTree(List<IDADirectory> _FlatTree)
		{

			return m_DirectoryTree.InitTree(_FlatTree);
		}

		/// <summary>
		/// A call with five arguments also fits the overload below with _UseTransaction, and C#
		/// prefers the candidate that needs no default filled in, so Insert(node, parent, previous,
		/// db, true) sets _UseTransaction; to set _forceRetrieve, pass all six arguments or name
		/// it.
		/// </summary>
		public bool Insert(IDADirectory _Node, IDADirectory _Parent, IDADirectory _PreviousNode, IDADBTransaction _IpRemoteDb, bool _forceRetrieve, bool _UseTransaction = false)
		{

			return m_DirectoryTree.Insert(_Node, _Parent, _PreviousNode, _IpRemoteDb, _forceRetrieve, _UseTransaction);
		}

		public bool Insert(IDADirectory _Node, IDADirectory _Parent, IDADirectory _PreviousNode)
		{

			return m_DirectoryTree.Insert(_Node, _Parent, _PreviousNode);
		}

		public bool Insert(IDADirectory _Node, IDADirectory _Parent, IDADirectory _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
		{

			return m_DirectoryTree.Insert(_Node, _Parent, _PreviousNode, _IpRemoteDb, _UseTransaction);
		}

		public bool Insert(IDADirectory _Node, IDADirectory _Parent, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
		{

			return m_DirectoryTree.Insert(_Node, _Parent, _dbTransaction, _UseTransaction);
		}

		public bool Insert(IDADirectory _Node, IDADirectory _Parent)
		{

			return m_DirectoryTree.Insert(_Node, _Parent);
		}

		public bool Insert(IDADirectory _Node, int _ParentID, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
		{

			return m_DirectoryTree.Insert(_Node, _ParentID, _dbTransaction, _UseTransaction);
		}

		public bool Insert(IDADirectory _Node, int _ParentID)
		{

			return m_DirectoryTree.Insert(_Node, _ParentID);
		}

		/// <summary>
		/// The InMemory forms return void, so unlike Insert and Move, which report success as bool,
		/// and Remove, which returns a ReturnCode, they give the caller no outcome through this
		/// wrapper.
		/// </summary>
		public void InsertInMemory(IDADirectory _New, IDADirectory _Parent, IDADirectory _PreviousNode)
		{
				m_DirectoryTree.InsertInMemory(_New, _Parent, _PreviousNode);
		}

		public void InsertInMemory(IDADirectory _New, int _ParentID)
		{
				m_DirectoryTree.InsertInMemory(_New, _ParentID);
		}

		public bool IsInit
		{
			get
			{
				return m_DirectoryTree.IsInit;	
			}
		}

		/// <summary>
		/// Hands out the inner tree's lock object itself rather than one owned by this wrapper, so
		/// every caller that locks on it locks on the same instance the inner tree holds.
		/// </summary>
		public object LockObject
		{
			get
			{
				return m_DirectoryTree.LockObject;	
			}
		}

		public bool Move(IDADirectory _Node, IDADirectory _NewParent, IDADirectory _PreviousNode)
		{

			return m_DirectoryTree.Move(_Node, _NewParent, _PreviousNode);
		}

		public bool Move(IDADirectory _Node, IDADirectory _NewParent, IDADirectory _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
		{

			return m_DirectoryTree.Move(_Node, _NewParent, _PreviousNode, _IpRemoteDb, _UseTransaction);
		}

		public bool Move(IDADirectory _FirstNode, IDADirectory _LastNode, IDADirectory _NewParent, IDADirectory _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
		{

			return m_DirectoryTree.Move(_FirstNode, _LastNode, _NewParent, _PreviousNode, _IpRemoteDb, _UseTransaction);
		}

		/// <summary>
		/// In the id-based forms every node, parent and previous node is passed as an int id,
		/// including the parameter named _PreviousNode.
		/// </summary>
		public bool Move(int _FirstNodeID, int _LastNodeID, int _NewParentID, int _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
		{

			return m_DirectoryTree.Move(_FirstNodeID, _LastNodeID, _NewParentID, _PreviousNode, _IpRemoteDb, _UseTransaction);
		}

		public void MoveInMemory(IDADirectory _FirstNode, IDADirectory _LastNode, IDADirectory _NewParent, IDADirectory _PreviousNode)
		{
				m_DirectoryTree.MoveInMemory(_FirstNode, _LastNode, _NewParent, _PreviousNode);
		}

		public bool Move(IDADirectory _Node, IDADirectory _NewParent, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
		{

			return m_DirectoryTree.Move(_Node, _NewParent, _IpRemoteDb, _UseTransaction);
		}

		public bool Move(IDADirectory _Node, IDADirectory _NewParent)
		{

			return m_DirectoryTree.Move(_Node, _NewParent);
		}

		public bool Move(int _NodeID, int _NewParentID, int _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
		{

			return m_DirectoryTree.Move(_NodeID, _NewParentID, _PreviousNode, _IpRemoteDb, _UseTransaction);
		}

		public bool Move(int _NodeID, int _NewParentID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
		{

			return m_DirectoryTree.Move(_NodeID, _NewParentID, _IpRemoteDb, _UseTransaction);
		}

		public bool Move(int _NodeID, int _NewParentID)
		{

			return m_DirectoryTree.Move(_NodeID, _NewParentID);
		}

		public void MoveInMemory(IDADirectory _Node, IDADirectory _NewParent, IDADirectory _PreviousNode)
		{
				m_DirectoryTree.MoveInMemory(_Node, _NewParent, _PreviousNode);
		}

		public void MoveInMemory(int _NodeID, int _NewParentID)
		{
				m_DirectoryTree.MoveInMemory(_NodeID, _NewParentID);
		}

		public void RebuildNestedTree()
		{
				m_DirectoryTree.RebuildNestedTree();
		}

		public bool RefreshFromDB()
		{

			return m_DirectoryTree.RefreshFromDB();
		}

		public bool RefreshFromDB(IDADBTransaction _dbTransaction)
		{

			return m_DirectoryTree.RefreshFromDB(_dbTransaction);
		}

		/// <summary>
		/// The Remove forms return a ReturnCode rather than a bool, passed back unchanged from the
		/// inner tree.
		/// </summary>
		public ReturnCode Remove(IDADirectory _Node, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
		{

			return m_DirectoryTree.Remove(_Node, _IpRemoteDb, _UseTransaction);
		}

		public ReturnCode Remove(IDADirectory _Node)
		{

			return m_DirectoryTree.Remove(_Node);
		}

		public ReturnCode Remove(int _NodeID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
		{

			return m_DirectoryTree.Remove(_NodeID, _IpRemoteDb, _UseTransaction);
		}

		public ReturnCode Remove(int _NodeID)
		{

			return m_DirectoryTree.Remove(_NodeID);
		}

		public void RemoveInMemory(int _NodeID)
		{
				m_DirectoryTree.RemoveInMemory(_NodeID);
		}

		public ReturnCode RemoveRecursiv(IDADirectory _Node, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
		{

			return m_DirectoryTree.RemoveRecursiv(_Node, _IpRemoteDb, _UseTransaction);
		}

		public ReturnCode RemoveRecursiv(IDADirectory _Node)
		{

			return m_DirectoryTree.RemoveRecursiv(_Node);
		}

		public ReturnCode RemoveRecursiv(int _NodeID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
		{

			return m_DirectoryTree.RemoveRecursiv(_NodeID, _IpRemoteDb, _UseTransaction);
		}

		public ReturnCode RemoveRecursiv(int _NodeID)
		{

			return m_DirectoryTree.RemoveRecursiv(_NodeID);
		}

		public void RemoveRecursivInMemory(int _NodeID)
		{
				m_DirectoryTree.RemoveRecursivInMemory(_NodeID);
		}

		public ReturnCode RemoveRecursiv(IDADirectory _FirstNode, IDADirectory _LastNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
		{

			return m_DirectoryTree.RemoveRecursiv(_FirstNode, _LastNode, _IpRemoteDb, _UseTransaction);
		}

		public ReturnCode RemoveRecursiv(IDADirectory _FirstNode, IDADirectory _LastNode)
		{

			return m_DirectoryTree.RemoveRecursiv(_FirstNode, _LastNode);
		}

		public ReturnCode RemoveRecursiv(int _FirstNodeID, int _LastNodeID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
		{

			return m_DirectoryTree.RemoveRecursiv(_FirstNodeID, _LastNodeID, _IpRemoteDb, _UseTransaction);
		}

		public ReturnCode RemoveRecursiv(int _FirstNodeID, int _LastNodeID)
		{

			return m_DirectoryTree.RemoveRecursiv(_FirstNodeID, _LastNodeID);
		}

		public void RemoveRecursivInMemory(int _FirstNodeID, int _LastNodeID)
		{
				m_DirectoryTree.RemoveRecursivInMemory(_FirstNodeID, _LastNodeID);
		}

		public IDADirectory Root
		{
			get
			{
				return m_DirectoryTree.Root;	
			}
		}

		public void UpdateInMemory(IDADirectory _BinUpdated)
		{
				m_DirectoryTree.UpdateInMemory(_BinUpdated);
		}


		public ReturnCode RemoveFatherAndMoveSons(int _nodeID, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
		{
			return m_DirectoryTree.RemoveFatherAndMoveSons(_nodeID, _dbTransaction, _UseTransaction);
		}

		public ReturnCode RemoveFatherAndMoveSons(IDADirectory _node, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
		{
			return m_DirectoryTree.RemoveFatherAndMoveSons(_node, _dbTransaction, _UseTransaction);
		}

		public ReturnCode RemoveFatherAndMoveSons(int _nodeID)
		{
			return m_DirectoryTree.RemoveFatherAndMoveSons(_nodeID);
		}

		public ReturnCode RemoveFatherAndMoveSons(IDADirectory _node)
		{
			return m_DirectoryTree.RemoveFatherAndMoveSons(_node);
		}

		public void RemoveFatherAndMoveSonsInMemory(int _NodeID)
		{
			m_DirectoryTree.RemoveFatherAndMoveSonsInMemory(_NodeID);
		}

		/// <summary>
		/// Byte serialization is delegated too; the Int32 results of FromByte come from the inner
		/// tree and are not checked here.
		/// </summary>
		public Int32 FromByte(Int32 _StartCounterSource, Byte[] _byteData)
		{
			return m_DirectoryTree.FromByte(_StartCounterSource, _byteData);
		}

		public Int32 FromByte(params Byte[] _byteData)
		{
			return m_DirectoryTree.FromByte(_byteData);
		}

		public Byte[] ToByte()
		{
			return m_DirectoryTree.ToByte();
		}


		#endregion


		#region IDisposable Membres

		/// <summary>
		/// Exceptions from the inner Dispose are logged under m_LogType and swallowed, never
		/// rethrown to the caller.
		/// </summary>
		public void Dispose()
		{
			try
			{
				if (m_DirectoryTree != null)
				{
					m_DirectoryTree.Dispose();
					// If the inner Dispose throws, this line is skipped and the field stays set,
					// so a later Dispose call tries again; after a success the null check makes
					// any repeat call do nothing.
					m_DirectoryTree = null;
				}
			
			}
			catch (Exception exp)
			{
				InfraStaticPublic.Instance.Log.AddException(
						 m_LogType,
						 exp
						 );
			}
		}

		#endregion
	}
}
