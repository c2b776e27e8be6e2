/*
 * KeywordTreeElemTree gives callers a nested-set tree of keyword tree elements limited to one
 * KeywordTreeID. The constructor builds an inner tree through the private factory and sets its
 * load query, its filter clause and its root's tree ID. Every other member passes its arguments
 * unchanged to that inner tree and returns its result, so ordering, locking, error reporting and
 * database behaviour all come from the inner tree. Dispose releases the inner tree and clears the
 * reference, and that ends the wrapper's useful life.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Wraps a generic nested-set tree so that it can be handed out as the keyword-specific
    /// interface, without adding any logic of its own.
    /// </summary>
    internal class KeywordTreeElemTree : IDAKeywordTreeElemTree
    {
        /// <summary>
        /// The inner tree that every member forwards to; it is null after Dispose, and it stays
        /// null if the factory call in the constructor throws.
        /// </summary>
        private IDAPrivateNestedSetTree<IDAKeywordTreeElem> m_DirectoryTree = null;
        /// <summary>
        /// Log category under which the constructor reports exceptions; it is static, so all
        /// instances share it.
        /// </summary>
        protected static string m_LogType = "DADataObject";
        /// <summary>
        /// _id is the KeywordTreeID, and it scopes both SQL fragments and the root element built
        /// below.
        /// </summary>
        public KeywordTreeElemTree(int _id)
        {
            try
            {
                // The three type arguments give the public element interface, the private element
                // interface and the concrete element class that the inner tree creates when it
                // loads rows.
                m_DirectoryTree = FactoryPrivate.Instance.CreateNestedSetTree<IDAKeywordTreeElem, IDAPrivateKeywordTreeElem, KeywordTreeElem>();
                // Loads every element of this one tree, ordered by the nested-set Left bound,
                // which lists parents before their descendants; for _id = 7 the text ends "WHERE
                // KeywordTreeID = 7 ORDER BY KeywordTreeElem.[Left] ". Left is bracketed because
                // LEFT is a reserved word in SQL.
                m_DirectoryTree.SQLQuery = "SELECT KeywordTreeElem.* FROM KeywordTreeElem WHERE KeywordTreeID = " + _id + " ORDER BY KeywordTreeElem.[Left] ";
                // Begins with AND and is padded with spaces, so it can only be appended after an
                // existing WHERE condition; it keeps statements limited to rows whose
                // KeywordTreeID is this tree's ID.
                m_DirectoryTree.SQLFilterQuery = " AND KeywordTreeID = " + _id + " ";
                // Tags the root with the same tree ID used in the two SQL fragments, so the root
                // carries this tree's KeywordTreeID like the rows loaded by the query.
                m_DirectoryTree.Root.KeywordTreeID.Value = _id;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the constructor returns normally
                // even when the inner tree was only partly configured or never created.
                InfraStaticPublic.Instance.Log.AddException(KeywordTreeElemTree.m_LogType, ex);
            }
        }
        #region IDANestedSetTree<IDAKeywordTreeElem> Membres

        /// <summary>
        /// Serialization is left entirely to the inner tree, so the byte layout and the meaning of
        /// the returned Int32 are whatever that tree defines; _StartCounterSource is passed through
        /// as given.
        /// </summary>
        public Int32 FromByte(Int32 _StartCounterSource, Byte[] _byteData)
        {
            return m_DirectoryTree.FromByte(_StartCounterSource, _byteData);
        }

        /// <summary>
        /// The params form lets callers pass bytes as separate arguments or as one array.
        /// </summary>
        public Int32 FromByte(params Byte[] _byteData)
        {
            return m_DirectoryTree.FromByte(_byteData);
        }

        public Byte[] ToByte()
        {
            return m_DirectoryTree.ToByte();
        }

        /// <summary>
        /// Read and write both go straight to the inner tree, so a setting made here changes how
        /// that tree's Move calls behave.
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
        /// The lookup is by node ID and runs only on the inner tree's current contents.
        /// </summary>
        public IDAKeywordTreeElem Find(int _NodeID)
        {
            return m_DirectoryTree.Find(_NodeID);
        }

        /// <summary>
        /// Returns the inner tree's list itself; no copy is made here.
        /// </summary>
        public List<IDAKeywordTreeElem> FlatList
        {
            get
            {
                return m_DirectoryTree.FlatList;
            }
        }

        /// <summary>
        /// Appends results to the list the caller supplies, so the caller owns that list and
        /// chooses whether to clear it first.
        /// </summary>
        public void GetSonListRecursiv(IDAKeywordTreeElem _Node, List<IDAKeywordTreeElem> list)
        {
            m_DirectoryTree.GetSonListRecursiv(_Node, list);
        }

        /// <summary>
        /// _ForceInit is passed through; the overload below leaves the choice to the inner tree's
        /// default.
        /// </summary>
        public bool InitTree(List<IDAKeywordTreeElem> _FlatTree, bool _ForceInit)
        {
            return m_DirectoryTree.InitTree(_FlatTree, _ForceInit);
        }

        public bool InitTree(List<IDAKeywordTreeElem> _FlatTree)
        {
            return m_DirectoryTree.InitTree(_FlatTree);
        }

        /// <summary>
        /// Of the Insert overloads, only this one has _forceRetrieve; the others differ only in
        /// whether they take a previous sibling, a transaction, or a parent given by ID.
        /// </summary>
        public bool Insert(IDAKeywordTreeElem _Node, IDAKeywordTreeElem _Parent, IDAKeywordTreeElem _PreviousNode, IDADBTransaction _IpRemoteDb, bool _forceRetrieve, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Insert(_Node, _Parent, _PreviousNode, _IpRemoteDb, _forceRetrieve, _UseTransaction);
        }

        public bool Insert(IDAKeywordTreeElem _Node, IDAKeywordTreeElem _Parent, IDAKeywordTreeElem _PreviousNode) 
        {
            return m_DirectoryTree.Insert(_Node, _Parent, _PreviousNode);
        }

        public bool Insert(IDAKeywordTreeElem _Node, IDAKeywordTreeElem _Parent, IDAKeywordTreeElem _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Insert(_Node, _Parent, _PreviousNode, _IpRemoteDb, _UseTransaction);
        }

        public bool Insert(IDAKeywordTreeElem _Node, IDAKeywordTreeElem _Parent, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Insert(_Node, _Parent, _dbTransaction, _UseTransaction);
        }

        public bool Insert(IDAKeywordTreeElem _Node, IDAKeywordTreeElem _Parent)
        {
            return m_DirectoryTree.Insert(_Node, _Parent);
        }

        /// <summary>
        /// Here the parent is given by ID and the inner tree resolves it, in contrast to the
        /// overloads that take the parent element.
        /// </summary>
        public bool Insert(IDAKeywordTreeElem _Node, int _ParentID, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Insert(_Node, _ParentID, _dbTransaction, _UseTransaction);
        }

        public bool Insert(IDAKeywordTreeElem _Node, int _ParentID)
        {
            return m_DirectoryTree.Insert(_Node, _ParentID);
        }

        /// <summary>
        /// The InMemory variants take no transaction and return nothing; only the in-memory tree is
        /// changed by this wrapper's call.
        /// </summary>
        public void InsertInMemory(IDAKeywordTreeElem _New, IDAKeywordTreeElem _Parent, IDAKeywordTreeElem _PreviousNode)
        {
            m_DirectoryTree.InsertInMemory(_New, _Parent, _PreviousNode);
        }

        public void InsertInMemory(IDAKeywordTreeElem _New, int _ParentID)
        {
            m_DirectoryTree.InsertInMemory(_New, _ParentID);
        }

        public bool IsInit
        {
            get { return m_DirectoryTree.IsInit; }
        }

        /// <summary>
        /// Exposes the inner tree's lock object, so callers can synchronize on the same object the
        /// inner tree returns.
        /// </summary>
        public Object LockObject
        {
            get
            {
                return m_DirectoryTree.LockObject;
            }
        }

        public bool Move(IDAKeywordTreeElem _Node, IDAKeywordTreeElem _NewParent, IDAKeywordTreeElem _PreviousNode)
        {
            return m_DirectoryTree.Move(_Node, _NewParent, _PreviousNode);
        }

        public bool Move(IDAKeywordTreeElem _Node, IDAKeywordTreeElem _NewParent, IDAKeywordTreeElem _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Move(_Node, _NewParent, _PreviousNode, _IpRemoteDb, _UseTransaction);
        }

        /// <summary>
        /// The range forms move the sibling span from _FirstNode to _LastNode together under
        /// _NewParent, after _PreviousNode.
        /// </summary>
        public bool Move(IDAKeywordTreeElem _FirstNode, IDAKeywordTreeElem _LastNode, IDAKeywordTreeElem _NewParent, IDAKeywordTreeElem _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Move(_FirstNode, _LastNode, _NewParent, _PreviousNode, _IpRemoteDb, _UseTransaction);
        }

        /// <summary>
        /// In this ID-based form _PreviousNode is an int ID, not an element.
        /// </summary>
        public bool Move(int _FirstNodeID, int _LastNodeID, int _NewParentID, int _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Move(_FirstNodeID, _LastNodeID, _NewParentID, _PreviousNode, _IpRemoteDb, _UseTransaction);
        }

        public void MoveInMemory(IDAKeywordTreeElem _FirstNode, IDAKeywordTreeElem _LastNode, IDAKeywordTreeElem _NewParent, IDAKeywordTreeElem _PreviousNode)
        {
            m_DirectoryTree.MoveInMemory(_FirstNode, _LastNode, _NewParent, _PreviousNode);
        }

        public bool Move(IDAKeywordTreeElem _Node, IDAKeywordTreeElem _NewParent, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Move(_Node, _NewParent, _IpRemoteDb, _UseTransaction);
        }

        public bool Move(IDAKeywordTreeElem _Node, IDAKeywordTreeElem _NewParent)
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

        public void MoveInMemory(IDAKeywordTreeElem _Node, IDAKeywordTreeElem _NewParent, IDAKeywordTreeElem _PreviousNode)
        {
            m_DirectoryTree.MoveInMemory(_Node, _NewParent, _PreviousNode);
        }

        public void MoveInMemory(int _NodeID, int _NewParentID)
        {
            m_DirectoryTree.MoveInMemory(_NodeID, _NewParentID);
        }

        /// <summary>
        /// Passed straight to the inner tree, which holds the nested-set data this call works on.
        /// </summary>
        public void RebuildNestedTree()
        {
            m_DirectoryTree.RebuildNestedTree();
        }

        /// <summary>
        /// The inner tree holds the SQLQuery set in the constructor, so the data it reloads is
        /// scoped to this tree's KeywordTreeID.
        /// </summary>
        public bool RefreshFromDB()
        {
            return m_DirectoryTree.RefreshFromDB();
        }

        public bool RefreshFromDB(IDADBTransaction _dbTransaction)
        {
            return m_DirectoryTree.RefreshFromDB(_dbTransaction);
        }

        /// <summary>
        /// The Remove family returns a ReturnCode instead of a bool, and the value is passed back
        /// from the inner tree as it comes.
        /// </summary>
        public ReturnCode Remove(IDAKeywordTreeElem _Node, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Remove(_Node, _IpRemoteDb, _UseTransaction);
        }

        public ReturnCode Remove(IDAKeywordTreeElem _Node)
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

        /// <summary>
        /// RemoveRecursiv overloads take either an element or an ID, with or without a transaction;
        /// every one forwards directly.
        /// </summary>
        public ReturnCode RemoveRecursiv(IDAKeywordTreeElem _Node, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.RemoveRecursiv(_Node, _IpRemoteDb, _UseTransaction);
        }

        public ReturnCode RemoveRecursiv(IDAKeywordTreeElem _Node)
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

        /// <summary>
        /// Range removal covers the span from _FirstNode to _LastNode, the same way the range Move
        /// does.
        /// </summary>
        public ReturnCode RemoveRecursiv(IDAKeywordTreeElem _FirstNode, IDAKeywordTreeElem _LastNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.RemoveRecursiv(_FirstNode, _LastNode, _IpRemoteDb, _UseTransaction);
        }

        public ReturnCode RemoveRecursiv(IDAKeywordTreeElem _FirstNode, IDAKeywordTreeElem _LastNode)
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

        public IDAKeywordTreeElem Root
        {
            get
            {
                return m_DirectoryTree.Root;
            }
        }

        public void UpdateInMemory(IDAKeywordTreeElem _BinUpdated)
        {
            m_DirectoryTree.UpdateInMemory(_BinUpdated);
        }

        /// <summary>
        /// Deletes the given node and forwards the request to move its children; this wrapper makes
        /// no choice of where they go.
        /// </summary>
        public ReturnCode RemoveFatherAndMoveSons(int _nodeID, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            return m_DirectoryTree.RemoveFatherAndMoveSons(_nodeID, _dbTransaction, _UseTransaction);
        }

        public ReturnCode RemoveFatherAndMoveSons(IDAKeywordTreeElem _node, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            return m_DirectoryTree.RemoveFatherAndMoveSons(_node, _dbTransaction, _UseTransaction);
        }

        public ReturnCode RemoveFatherAndMoveSons(int _nodeID)
        {
            return m_DirectoryTree.RemoveFatherAndMoveSons(_nodeID);
        }

        public ReturnCode RemoveFatherAndMoveSons(IDAKeywordTreeElem _node)
        {
            return m_DirectoryTree.RemoveFatherAndMoveSons(_node);
        }

        public void RemoveFatherAndMoveSonsInMemory(int _NodeID)
        {
            m_DirectoryTree.RemoveFatherAndMoveSonsInMemory(_NodeID);
        }
        #endregion
        #region IDisposable Membres

        /// <summary>
        /// A second call finds the field null and does nothing. After Dispose, every other member
        /// reads a null field, so none may be called again.
        /// </summary>
        public void Dispose()
        {
            if (m_DirectoryTree != null)
            {
                m_DirectoryTree.Dispose();
                m_DirectoryTree = null;
            }
        }

        #endregion
    }
}
