/*
 * Keeps an in-memory nested-set tree of nodes in step with a database table. Each persisting
 * operation comes in layers. A public wrapper finds the nodes or IDs, and creates and later
 * destroys a transaction object. An inner overload builds stored-procedure parameters and runs the
 * procedure on the transaction it is given. The in-memory mirror is changed by separate *InMemory
 * methods, which the database methods here never call. Those methods relink Parent and Children,
 * edit the flat list, and then shift or rebuild the Left and Right numbers. All state sits behind
 * one lock object, and nearly every method checks m_IsInit and logs exceptions instead of throwing
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;


using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Data Access Managed Object class
    /// </summary>
    internal partial class NestedSetTree<T, U, V> : IDAPrivateNestedSetTree<T>, IDANestedSetTree<T>, IDisposable
        where T : IDANestedSet<T>
        where U : IDAPrivateNestedSet<T>
        where V : T, U, new()
    {
        #region Properties
        /// <summary>
        /// Set by AddItems when an item's NParentID matches no loaded node. Cleared only when
        /// RetrieveFromDB gets an OK result from its select.
        /// </summary>
        protected bool m_Error;
        /// <summary>
        /// False after construction. Nearly every tree operation checks it and does nothing until
        /// it is set true, returning false, NOT_OK or default.
        /// </summary>
        protected bool m_IsInit;
        /// <summary>
        /// The root sits outside m_FlatList. AddItems maps parent ID 0 to it, its TableName feeds
        /// every stored-procedure call, and full renumbering starts from it at Left 0.
        /// </summary>
        protected T m_RootElement;
        /// <summary>
        /// Holds every loaded node except the root, in load order. Find scans it linearly, and the
        /// shift methods walk all of it to adjust Left and Right.
        /// </summary>
        protected List<T> m_FlatList;
        /// <summary>
        /// Guards all tree state. C# lock is re-entrant on the same thread, so nested calls here,
        /// such as Insert calling Find or GetSonList calling GetSonListRecursiv, take it again
        /// without deadlocking.
        /// </summary>
        protected object m_LockObject;
        /// <summary>
        /// Category tag passed with every logged exception and critical message in this class.
        /// </summary>
        protected string m_LogType;
        #endregion

        #region Getters / Setters
        public bool Error { get { return m_Error; } }
        /// <summary>
        /// Counts m_FlatList only, so the root is never part of this number.
        /// </summary>
        public int Count { get { return m_FlatList.Count; } }
        public bool IsInit { get { return m_IsInit; } set { m_IsInit = value; } }
        /// <summary>
        /// Hands out the live list held in the field. A caller reading it while other threads edit
        /// the tree should hold LockObject.
        /// </summary>
        public List<T> FlatList { get { return m_FlatList; } }
        public T Root { get { return m_RootElement; } }
        /// <summary>
        /// Exposed so outside code can take the same lock the tree uses around multi-step reads or
        /// edits.
        /// </summary>
        public object LockObject { get { return m_LockObject; } }

        /// <summary>
        /// Select text handed to SelectFromDBWithLock in RetrieveFromDB. It stays empty after
        /// construction unless the one-argument constructor or the setter fills it.
        /// </summary>
        protected string m_SQLQuery;
        public string SQLQuery
        {
            get { return m_SQLQuery; }
            set { m_SQLQuery = value; }
        }
        protected string m_SQLFilterQuery;
        public string SQLFilterQuery
        {
            get { return m_SQLFilterQuery; }
            set { m_SQLFilterQuery = value; }
        }
        protected bool m_AcceptMoveInSameParent;
        public bool AcceptMoveInSameParent
        {
            get { return m_AcceptMoveInSameParent; }
            set { m_AcceptMoveInSameParent = value; }
        }




        /// <summary>
        /// Same field as Root, but settable. Replacing it changes the TableName sent to the
        /// database and the node that full renumbering starts from.
        /// </summary>
        public T RootElement
        {
            get { return m_RootElement; }
            set { m_RootElement = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Public constructor.
        /// </summary>
        ///
        /// <param name="void"></param>
        /// <executes>
        /// Sets the log type and creates an empty tree.
        /// </executes>
        /// <returns>
        /// void
        /// </returns>
        public NestedSetTree()
        {
            // init variable
            m_RootElement = new V();
            m_LockObject = new object();
            m_LogType = "DADataObject";
            m_SQLQuery = string.Empty;
            m_SQLFilterQuery = string.Empty;
            // ----------------
            // specific init
            // ----------------
            try
            {
                // The root and flat list are built under the lock. An exception here is logged,
                // not thrown, so the object may be left without a flat list.
                lock (m_LockObject)
                {
                    // init variable
                    m_RootElement = new V();
                    // m_IsInit is left false, so the new tree does nothing until it is
                    // initialised.
                    m_FlatList = new List<T>();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        public NestedSetTree(string _SQLQuery)
            : this()
        {
            // Runs after the parameterless constructor, so this query replaces the empty string
            // set there.
            m_SQLQuery = _SQLQuery;
        }

        #region IDANestedSetTree IMPLEMENTATION
        /// <summary>
        /// Insert and persist a node in the Nested Tree Memory and DB as child of the parent node identified by the parameter ParentID
        /// </summary>
        /// <param name="_Node"> The node to add.</param>
        /// <param name="_ParentID"> The id of the parent in the Tree.</param>
        /// <returns>True if the _Node has been added at the end of the _Parent children list; otherwise, false.</returns>
        public bool Insert(T _Node, int _ParentID)
        {
            // Find searches only m_FlatList, which excludes the root. When no loaded node has
            // _ParentID, the method returns false before any database work.
            bool retval = false;
            T parent;
            try
            {
                if (_Node != null && _ParentID >= 0)
                {
                    lock (m_LockObject)
                    {
                        if (m_IsInit)
                        {
                            parent = Find(_ParentID);
                            if (parent != null)
                                retval = Insert(_Node, parent);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }

        /// <summary>
        /// Insert and persist a node in the Nested Tree Memory and DB as child of the parent node identified by the parameter ParentID
        /// </summary>
        /// <param name="_Node"> The node to add.</param>
        /// <param name="_Parent"> The parent node in memory.</param>
        /// <returns>True if the _Node has been added at the end of the _Parent children list; otherwise, false.</returns>
        public bool Insert(T _Node, T _Parent)
        {
            // Owns the whole transaction. It is created under the name Insert and begun
            // Serializable, then committed only when the inner insert reports true and rolled back
            // otherwise.
            bool retval = false;
            IDADBTransaction dbTransaction = null;
            try
            {
                lock (m_LockObject)
                {
                    if (_Node != null && m_IsInit)
                    {
                        // Creating and running the transaction inside the lock keeps other callers
                        // of this tree from editing it while the database step is under way.
                        dbTransaction = DAFactory.Instance.CreateIDADBTransaction("Insert");
                        dbTransaction.BeginTransaction(IsolationLevel.Serializable);
                        retval = Insert(_Node, _Parent, dbTransaction);
                        if (retval)
                            dbTransaction.CommitTransaction();
                        else
                            dbTransaction.RollBackTransaction();
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // If the transaction was never created, dbTransaction is still null here and no
                // rollback is made.
                try
                {
                    if (dbTransaction != null)
                        dbTransaction.RollBackTransaction();
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            finally
            {
                try
                {
                    // destroy dbTransaction if needed
                    if (dbTransaction != null)
                    {
                        // Destroyed in finally on every path, after a commit, a rollback or an
                        // exception. A failure to destroy it is only logged.
                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retval;
        }
        /// <summary>
        /// Same parent lookup as the two-argument form, but the caller owns the transaction, and
        /// nothing is committed or rolled back here.
        /// </summary>
        public bool Insert(T _Node, int _ParentID, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            bool retval = false;
            T parent;
            try
            {
                if (_Node != null && _ParentID >= 0)
                {
                    lock (m_LockObject)
                    {
                        if (m_IsInit)
                        {
                            parent = Find(_ParentID);
                            if (parent != null)
                                retval = Insert(_Node, parent, _dbTransaction, _UseTransaction);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public bool Insert(T _Node, T _Parent, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            // A default previous node means no sibling was named, so placement is left to the
            // overload taking _PreviousNode.
            return Insert(_Node, _Parent, default(T), _dbTransaction, _UseTransaction);
        }
        public bool Insert(T _Node, T _Parent, T _PreviousNode)
        {
            // Same commit-or-rollback flow as Insert(T, T), but the node is placed after
            // _PreviousNode.
            bool retval = false;
            IDADBTransaction dbTransaction = null;
            try
            {
                lock (m_LockObject)
                {
                    if (_Node != null && m_IsInit)
                    {
                        dbTransaction = DAFactory.Instance.CreateIDADBTransaction("Insert");
                        dbTransaction.BeginTransaction(IsolationLevel.Serializable);
                        retval = Insert(_Node, _Parent, _PreviousNode, dbTransaction);
                        if (retval)
                            dbTransaction.CommitTransaction();
                        else
                            dbTransaction.RollBackTransaction();
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                try
                {
                    if (dbTransaction != null)
                        dbTransaction.RollBackTransaction();
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            finally
            {
                try
                {
                    // destroy dbTransaction if needed
                    if (dbTransaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retval;
        }
        public bool Insert(T _Node, T _Parent, T _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            // Forwards with true in the flag slot ahead of _UseTransaction. The transaction stays
            // the caller's to commit or roll back.
            return Insert(_Node, _Parent, _PreviousNode, _IpRemoteDb, true, _UseTransaction);
        }
        public void InsertInMemory(T _New, int _ParentID)
        {
            // Find returns default for an unknown ID, and InsertInMemory then does nothing because
            // the parent is null.
            InsertInMemory(_New, Find(_ParentID), default(T));
        }
        public void InsertInMemory(T _New, T _Parent, T _PreviousNode)
        {
            try
            {
                lock (m_LockObject)
                {
                    // A null parent makes the whole call a no-op, including the duplicate check.
                    if (_Parent != null)
                    {
                        // pour éviter les doublons
                        if (!_New.ID.IsNull && m_FlatList.Exists(x => !x.ID.IsNull && x.ID.Value == _New.ID.Value))
                            return;
                        _New.Parent = _Parent;
                        m_FlatList.Add(_New);
                        // With no previous node the new child goes first. If _PreviousNode is not
                        // among the parent's children, IndexOf gives -1, and the +1 also places it
                        // at index 0.
                        if (_PreviousNode == null)
                            _Parent.Children.Insert(0, _New);
                        else
                            _Parent.Children.Insert(_Parent.Children.IndexOf(_PreviousNode) + 1, _New);
                        // _New.Left must already hold its final value, because every other node
                        // with Left or Right at or above it moves up by 2. _New's own Right is not
                        // changed here.
                        UpdateMemoryTreeAfterInsert(_New);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Removes and deletes the children of the specified node in the Nested Tree Memory and DB.
        ///  </summary>
        /// <param name="_Node"> The node to remove.</param>
        /// <returns>Returns the status of the delete.</returns>
        public ReturnCode Remove(T _Node)
        {
            // A null node returns NOT_OK. Otherwise only its ID is used, so the object passed need
            // not be the one held in memory.
            ReturnCode retval = ReturnCode.NOT_OK;
            try
            {
                if (_Node != null)
                    retval = Remove(_Node.ID.Value);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }

        /// <summary>
        /// Removes and deletes the children of the node with the specified ID in the Nested Tree Memory and DB.
        /// </summary>
        /// <param name="_NodeID"> The id of the node to remove.</param>
        /// <returns>Returns the status of the delete.</returns>
        public ReturnCode Remove(int _NodeID)
        {
            // IDs of 0 or below are rejected. The transaction object comes from FactoryPrivate,
            // and this method calls no BeginTransaction or commit. The object is destroyed in
            // finally.
            ReturnCode retval = ReturnCode.NOT_OK;
            PrivateDBTransaction dbTransaction = null;
            try
            {
                if (_NodeID > 0)
                {
                    lock (m_LockObject)
                    {
                        if (m_IsInit)
                        {
                            dbTransaction = FactoryPrivate.Instance.CreateDBTransaction();
                            retval = Remove(_NodeID, dbTransaction);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (dbTransaction != null)
                {
                    FactoryPrivate.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }
            return retval;
        }
        /// <summary>
        /// The as cast turns any transaction that is not a PrivateDBTransaction into null. The
        /// private overload answers that with NOT_OK.
        /// </summary>
        public ReturnCode Remove(T _Node, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            ReturnCode retval = ReturnCode.NOT_OK;
            try
            {
                if (_Node != null)
                    retval = Remove(_Node.ID.Value, _dbTransaction as PrivateDBTransaction, _UseTransaction);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public ReturnCode Remove(int _nodeID, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            // Same cast as above. A transaction of another type yields NOT_OK without reaching the
            // database.
            return Remove(_nodeID, _dbTransaction as PrivateDBTransaction, _UseTransaction);
        }
        private ReturnCode Remove(int _nodeID, PrivateDBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            ReturnCode retval = ReturnCode.NOT_OK;
            try
            {
                // Needs a positive ID and a non-null transaction, and the tree must be
                // initialised; otherwise the result stays NOT_OK.
                if (_nodeID > 0 && _dbTransaction != null)
                {
                    lock (m_LockObject)
                    {
                        if (m_IsInit)
                        {
                            List<IInfraParameterData> parameters = new List<IInfraParameterData>();

                            // Add Parameters
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "Remove",
                                    "@IdNode",
                                    _nodeID,
                                    ParameterDirection.Input,
                                    SqlDbType.Int));
                            // @TableName is sent only when the root has a table name. Without it,
                            // the procedure gets just the node ID and the filter.
                            if (((V)RootElement).TableName != null)
                                parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "Remove",
                                    "@TableName",
                                    ((V)RootElement).TableName,
                                    ParameterDirection.Input,
                                    SqlDbType.VarChar, 255));
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "Remove",
                                    "@SQLFilterQuery",
                                    m_SQLFilterQuery,
                                    ParameterDirection.Input,
                                    SqlDbType.VarChar,
                                    255));

                            // Add UseTransaction Parameter
                            if (_UseTransaction)
                            {
                                // Added only when the caller asks for it, and always with the
                                // value 0 as a Bit.
                                parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "Remove",
                                    "@UseTransaction",
                                    0,
                                    ParameterDirection.Input,
                                    SqlDbType.Bit));
                            }

                            // The procedure's ReturnCode is the method's result. The in-memory
                            // tree is not touched here; RemoveInMemory does that separately.
                            retval = _dbTransaction.IPRemoteDB.ExecuteProcedure("TorbetorSp_NestedTree_Delete", parameters.ToArray());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public void RemoveInMemory(int _NodeID)
        {
            T parent;
            try
            {
                lock (m_LockObject)
                {
                    // Find returns default for an unknown ID or an uninitialised tree, and then
                    // nothing changes.
                    parent = Find(_NodeID);
                    if (parent != null)
                    {
                        // This node and all of its descendants leave the flat list, matching the
                        // subtree delete done in the database.
                        List<T> sonsList = GetSonList(parent);
                        // Only the top node is unlinked from its parent's Children. Its
                        // descendants keep their links to it but still leave m_FlatList through
                        // the loop below.
                        parent.Parent.Children.Remove(parent);
                        for (int i = 0; i < sonsList.Count; i++)
                            m_FlatList.Remove(sonsList[i]);
                        // The removed node still carries its old Left and Right, which
                        // UpdateMemoryTreeAfterDelete uses to close the gap it leaves.
                        UpdateMemoryTreeAfterDelete(parent);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Removes and deletes the node and all of its children in the Nested Tree Memory and DB.
        ///  </summary>
        /// <param name="_node"> The node to remove.</param>
        /// <returns>Returns the status of the delete.</returns>
        public ReturnCode RemoveRecursiv(T _node)
        {
            ReturnCode retval = ReturnCode.NOT_OK;
            try
            {
                if (_node != null)
                    retval = RemoveRecursiv(_node.ID.Value);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }

        /// <summary>
        /// Removes and deletes the node with the specified ID and all of its children in the Nested Tree Memory and DB.
        /// </summary>
        /// <param name="_nodeID"> The id of the node to remove.</param>
        /// <returns>Returns the status of the delete.</returns>
        public ReturnCode RemoveRecursiv(int _nodeID)
        {
            // Same pattern as Remove(int): a positive ID, an initialised tree, and a
            // FactoryPrivate transaction that is destroyed in finally.
            ReturnCode retval = ReturnCode.NOT_OK;
            PrivateDBTransaction dbTransaction = null;
            try
            {
                if (_nodeID > 0)
                {
                    lock (m_LockObject)
                    {
                        if (m_IsInit)
                        {
                            dbTransaction = FactoryPrivate.Instance.CreateDBTransaction();
                            retval = RemoveRecursiv(_nodeID, dbTransaction);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (dbTransaction != null)
                {
                    FactoryPrivate.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }
            return retval;
        }
        public ReturnCode RemoveRecursiv(T _node, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            ReturnCode retval = ReturnCode.NOT_OK;
            try
            {
                // Forwards to the private Remove overload with the node's ID, the caller's
                // transaction and the flag.
                if (_node != null)
                    retval = Remove(_node.ID.Value, _dbTransaction as PrivateDBTransaction, _UseTransaction);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public ReturnCode RemoveRecursiv(int _nodeID, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            // The as cast gives null for any other transaction type, and the private overload then
            // returns NOT_OK.
            return RemoveRecursiv(_nodeID, _dbTransaction as PrivateDBTransaction, _UseTransaction);
        }
        private ReturnCode RemoveRecursiv(int _nodeID, PrivateDBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            ReturnCode retval = ReturnCode.NOT_OK;
            try
            {
                if (_nodeID > 0 && _dbTransaction != null)
                {
                    lock (m_LockObject)
                    {
                        if (m_IsInit)
                        {
                            List<IInfraParameterData> parameters = new List<IInfraParameterData>();

                            // Add Parameters
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "RemoveRecursiv",
                                    "@IdNode",
                                    _nodeID,
                                    ParameterDirection.Input,
                                    SqlDbType.Int));
                            if (((V)RootElement).TableName != null)
                                parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                     "RemoveRecursiv",
                                     "@TableName",
                                     ((V)RootElement).TableName,
                                     ParameterDirection.Input,
                                     SqlDbType.VarChar, 255));
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "RemoveRecursiv",
                                    "@SQLFilterQuery",
                                    m_SQLFilterQuery,
                                    ParameterDirection.Input,
                                    SqlDbType.VarChar,
                                    255));

                            // Add UseTransaction Parameter
                            if (_UseTransaction)
                            {
                                parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "RemoveRecursiv",
                                    "@UseTransaction",
                                    0,
                                    ParameterDirection.Input,
                                    SqlDbType.Bit));
                            }

                            // Uses the same delete procedure and parameter set as the private
                            // Remove. The result code is returned unchanged.
                            retval = _dbTransaction.IPRemoteDB.ExecuteProcedure("TorbetorSp_NestedTree_Delete", parameters.ToArray());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public void RemoveRecursivInMemory(int _NodeID)
        {
            T parent;
            List<T> sonsList;
            try
            {
                lock (m_LockObject)
                {
                    parent = Find(_NodeID);
                    if (parent != null)
                    {
                        // Pre-order list of the node and every descendant. Each one is then
                        // dropped from m_FlatList.
                        sonsList = GetSonList(parent);
                        parent.Parent.Children.Remove(parent);
                        for (int i = 0; i < sonsList.Count; i++)
                            m_FlatList.Remove(sonsList[i]);
                        // Closes the gap using the removed node's width, which is still readable
                        // on the detached object.
                        UpdateMemoryTreeAfterDelete(parent);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Removes and deletes the nodes from the first to the last one and their sons in the Nested Tree Memory and DB.
        /// </summary>
        /// <param name="_FirstNode"> The first node to remove.</param>
        /// <param name="_LastNode"> The last node to remove.</param>
        /// <returns>Returns the status of the delete.</returns>
        public ReturnCode RemoveRecursiv(T _FirstNode, T _LastNode)
        {
            // Both ends are required. They are reduced to their IDs for the range delete.
            ReturnCode retval = ReturnCode.NOT_OK;
            try
            {
                if (_FirstNode != null && _LastNode != null)
                    retval = RemoveRecursiv(_FirstNode.ID.Value, _LastNode.ID.Value);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }

        /// <summary>
        /// Removes and deletes the nodes from the first to the last specified ID and their sons in the Nested Tree Memory and DB.
        /// </summary>
        /// <param name="_FirstNodeID"> The id of the first node to remove.</param>
        /// <param name="_LastNodeID"> The id of the last node to remove.</param>
        /// <returns>Returns the status of the delete.</returns>
        public ReturnCode RemoveRecursiv(int _FirstNodeID, int _LastNodeID)
        {
            ReturnCode retval = ReturnCode.NOT_OK;
            PrivateDBTransaction dbTransaction = null;
            try
            {
                // Both IDs must be positive. The transaction life cycle matches the single-ID
                // form.
                if (_FirstNodeID > 0 && _LastNodeID > 0)
                {
                    lock (m_LockObject)
                    {
                        if (m_IsInit)
                        {
                            dbTransaction = FactoryPrivate.Instance.CreateDBTransaction();
                            retval = RemoveRecursiv(_FirstNodeID, _LastNodeID, dbTransaction);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (dbTransaction != null)
                {
                    FactoryPrivate.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }
            return retval;
        }
        public ReturnCode RemoveRecursiv(T _FirstNode, T _LastNode, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            ReturnCode retval = ReturnCode.NOT_OK;
            try
            {
                if (_FirstNode != null && _LastNode != null)
                    retval = RemoveRecursiv(_FirstNode.ID.Value, _LastNode.ID.Value, _dbTransaction as PrivateDBTransaction, _UseTransaction);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public ReturnCode RemoveRecursiv(int _FirstNodeID, int _LastNodeID, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            return RemoveRecursiv(_FirstNodeID, _LastNodeID, _dbTransaction as PrivateDBTransaction, _UseTransaction);
        }
        private ReturnCode RemoveRecursiv(int _FirstNodeID, int _LastNodeID, PrivateDBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            ReturnCode retval = ReturnCode.NOT_OK;
            try
            {
                if (_FirstNodeID > 0 && _LastNodeID > 0 && _dbTransaction != null)
                {
                    lock (m_LockObject)
                    {
                        if (m_IsInit)
                        {
                            List<IInfraParameterData> parameters = new List<IInfraParameterData>();

                            // Add Parameters
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "RemoveRecursiv",
                                    "@FirstIdNode",
                                    _FirstNodeID,
                                    ParameterDirection.Input,
                                    SqlDbType.Int));
                            // The range is given to the database only as its first and last node
                            // IDs, alongside the table name and filter.
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "RemoveRecursiv",
                                    "@LastIdNode",
                                    _LastNodeID,
                                    ParameterDirection.Input,
                                    SqlDbType.Int));
                            if (((V)RootElement).TableName != null)
                                parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "RemoveRecursiv",
                                    "@TableName",
                                    ((V)RootElement).TableName,
                                    ParameterDirection.Input,
                                    SqlDbType.VarChar, 255));
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "RemoveRecursiv",
                                    "@SQLFilterQuery",
                                    m_SQLFilterQuery,
                                    ParameterDirection.Input,
                                    SqlDbType.VarChar,
                                    255));

                            // Add UseTransaction Parameter
                            if (_UseTransaction)
                            {
                                parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "RemoveRecursiv",
                                    "@UseTransaction",
                                    0,
                                    ParameterDirection.Input,
                                    SqlDbType.Bit));
                            }

                            // Runs the multi-delete procedure. Memory is updated separately by
                            // RemoveRecursivInMemory(int, int).
                            retval = _dbTransaction.IPRemoteDB.ExecuteProcedure("TorbetorSp_NestedTree_MultiDelete", parameters.ToArray());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public void RemoveRecursivInMemory(int _FirstNodeID, int _LastNodeID)
        {
            T left, right;
            int range;
            try
            {
                lock (m_LockObject)
                {
                    // Equal IDs fall through to the single-node removal in the else branch.
                    if (_FirstNodeID != _LastNodeID)
                    {
                        left = Find(_FirstNodeID);
                        right = Find(_LastNodeID);
                        if (left != null && right != null)
                        {
                            // Width of the span from the first node's Left to the last node's
                            // Right. Example: first at 5..6 and last at 9..12 give range 12 - 5 +
                            // 1 = 8.
                            range = right.Right.Value - left.Left.Value + 1;

                            // Both end nodes are unlinked up front. The loop below unlinks every
                            // node inside the span, including the ends again, where Remove just
                            // finds nothing.
                            left.Parent.Children.Remove(left);
                            right.Parent.Children.Remove(right);

                            for (int i = 0; i < m_FlatList.Count; i++)
                            {
                                //if the node is a son
                                if (m_FlatList[i].Left >= left.Left && m_FlatList[i].Right <= right.Right)
                                {
                                    // Any node whose Left and Right both lie inside the span is
                                    // unlinked and dropped, so the children of the range go with
                                    // it.
                                    m_FlatList[i].Parent.Children.Remove(m_FlatList[i]);
                                    m_FlatList.Remove(m_FlatList[i]);
                                    // Steps back so the element that slid into slot i after the
                                    // removal is not skipped.
                                    i--;
                                }
                                else
                                {
                                    // Nodes outside the span move down by range once they lie past
                                    // the first Left. With range 8, a following node at 13..14
                                    // becomes 5..6, and an enclosing parent with Right 20 becomes
                                    // 12.
                                    if (m_FlatList[i].Left.Value > left.Left.Value)
                                        m_FlatList[i].Left.Value -= range;
                                    if (m_FlatList[i].Right.Value > left.Left.Value)
                                        m_FlatList[i].Right.Value -= range;
                                }
                            }
                        }
                    }
                    else
                        RemoveRecursivInMemory(_FirstNodeID);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        ///<summary>
        ///Remove the specified node and move his sons at the same level
        ///  </summary>
        /// <param name="_Node"> The node to remove.</param>
        /// <returns>Returns the status of the delete.</returns>
        public ReturnCode RemoveFatherAndMoveSons(T _Node)
        {
            ReturnCode retval = ReturnCode.NOT_OK;
            try
            {
                // A null node returns NOT_OK. Otherwise only its ID goes on.
                if (_Node != null)
                    retval = RemoveFatherAndMoveSons(_Node.ID.Value);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }

        /// <summary>
        /// Removes and deletes the node with the specified ID in the Nested Tree Memory and DB and moves his sons at his level .
        /// </summary>
        /// <param name="_NodeID"> The id of the node to remove.</param>
        /// <returns>Returns the status of the delete.</returns>
        public ReturnCode RemoveFatherAndMoveSons(int _NodeID)
        {
            ReturnCode retval = ReturnCode.NOT_OK;
            PrivateDBTransaction dbTransaction = null;
            try
            {
                // Same guard and transaction life cycle as Remove(int).
                if (_NodeID > 0)
                {
                    lock (m_LockObject)
                    {
                        if (m_IsInit)
                        {
                            dbTransaction = FactoryPrivate.Instance.CreateDBTransaction();
                            retval = RemoveFatherAndMoveSons(_NodeID, dbTransaction);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (dbTransaction != null)
                {
                    FactoryPrivate.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }
            return retval;
        }
        public ReturnCode RemoveFatherAndMoveSons(T _Node, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            ReturnCode retval = ReturnCode.NOT_OK;
            try
            {
                if (_Node != null)
                    retval = RemoveFatherAndMoveSons(_Node.ID.Value, _dbTransaction as PrivateDBTransaction, _UseTransaction);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public ReturnCode RemoveFatherAndMoveSons(int _nodeID, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            return RemoveFatherAndMoveSons(_nodeID, _dbTransaction as PrivateDBTransaction, _UseTransaction);
        }
        private ReturnCode RemoveFatherAndMoveSons(int _nodeID, PrivateDBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            ReturnCode retval = ReturnCode.NOT_OK;
            try
            {
                if (_nodeID > 0 && _dbTransaction != null)
                {
                    lock (m_LockObject)
                    {
                        if (m_IsInit)
                        {
                            List<IInfraParameterData> parameters = new List<IInfraParameterData>();

                            // Add Parameters
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "Remove",
                                    "@IdNode",
                                    _nodeID,
                                    ParameterDirection.Input,
                                    SqlDbType.Int));

                            if (((V)RootElement).TableName != null)
                                parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "Remove",
                                    "@TableName",
                                    ((V)RootElement).TableName,
                                    ParameterDirection.Input,
                                    SqlDbType.VarChar, 255));

                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "Remove",
                                    "@SQLFilterQuery",
                                    m_SQLFilterQuery,
                                    ParameterDirection.Input,
                                    SqlDbType.VarChar,
                                    255));

                            // Add UseTransaction Parameter
                            if (_UseTransaction)
                            {
                                parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                    "Remove",
                                    "@UseTransaction",
                                    0,
                                    ParameterDirection.Input,
                                    SqlDbType.Bit));
                            }

                            // Runs the delete-and-move-sons procedure. The in-memory counterpart
                            // is RemoveFatherAndMoveSonsInMemory.
                            retval = _dbTransaction.IPRemoteDB.ExecuteProcedure("TorbetorSp_NestedTree_DeleteAndMoveSon", parameters.ToArray());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public void RemoveFatherAndMoveSonsInMemory(int _NodeID)
        {
            T parent;
            try
            {
                lock (m_LockObject)
                {
                    parent = Find(_NodeID);
                    if (parent != null)
                    {
                        // Only the node itself leaves m_FlatList. Its children stay in the list
                        // and are relinked below.
                        parent.Parent.Children.Remove(parent);
                        m_FlatList.Remove(parent);
                        // when deleting a parent the Left & Right attributes are not updated so you have to update them
                        if (parent.Children != null && parent.Children.Count > 0)
                        {
                            for (int i = 0; i < parent.Children.Count; i++)
                            {
                                // Each child takes the removed node's own parent ID.
                                parent.Children[i].NParentID.Value = parent.NParentID;
                                parent.Children[i].Parent = parent.Parent;
                                // Children are appended after the existing siblings rather than
                                // put where the removed node stood, so sibling order can change.
                                parent.Parent.Children.Add(parent.Children[i]);
                            }
                        }
                        // Left, Right and Level are rebuilt for the whole tree from the root
                        // rather than shifted. This also gives the lifted children their new,
                        // shallower Level.
                        UpdateMemoryTreeAfterMove();
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Moves a node and his sons to a new parent in the Nested Tree Memory and DB.
        ///   </summary>
        /// <param name="_Node"> The node to move.</param>
        /// <param name="_NewParent"> The parent destination node.</param>
        /// <returns>True if the node has been moved; otherwise, false.</returns>
        public bool Move(T _Node, T _NewParent)
        {
            bool retval = false;
            try
            {
                // Null nodes return false. Only their IDs go on.
                if (_Node != null && _NewParent != null)
                    retval = Move(_Node.ID.Value, _NewParent.ID.Value);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }

        /// <summary>
        /// Moves a node and his sons to a new parent in the Nested Tree Memory and DB.
        /// </summary>
        /// <param name="_NodeID"> The id of the node to move.</param>
        /// <param name="_NewParentID"> The ID of the parent destination node.</param>
        /// <returns>True if the node has been moved; otherwise, false.</returns>
        public bool Move(int _NodeID, int _NewParentID)
        {
            bool retval = false;
            IDADBTransaction dbTransaction = null;
            try
            {
                // Parent ID 0 passes the guard and is handed through to the procedure as
                // @NewParent.
                if (_NodeID > 0 && _NewParentID >= 0)
                {
                    lock (m_LockObject)
                    {
                        if (m_IsInit)
                        {
                            // The transaction object is named Move and passed on without being
                            // begun or committed in this method. It is destroyed in finally.
                            dbTransaction = DAFactory.Instance.CreateIDADBTransaction("Move");
                            retval = Move(_NodeID, _NewParentID, dbTransaction);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // destroy dbTransaction if needed
                    if (dbTransaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retval;
        }
        public bool Move(T _Node, T _NewParent, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            bool retval = false;
            try
            {
                // All three arguments must be non-null, or the result is false.
                if (_Node != null && _NewParent != null && _IpRemoteDb != null)
                    retval = Move(_Node.ID.Value, _NewParent.ID.Value, _IpRemoteDb, _UseTransaction);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public bool Move(int _NodeID, int _NewParentID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            bool retval = false;
            try
            {
                if (_NodeID > 0 && _NewParentID >= 0)
                {
                    lock (m_LockObject)
                    {
                        if (m_IsInit)
                        {
                            // Passes 0 as the previous node, which the procedure receives as
                            // @PreviousNode 0.
                            retval = Move(_NodeID, _NewParentID, 0, _IpRemoteDb, _UseTransaction);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public bool Move(T _Node, T _Parent, T _PreviousNode)
        {
            bool retval = false;
            IDADBTransaction dbTransaction = null;
            try
            {
                lock (m_LockObject)
                {
                    if (_Node != null && m_IsInit)
                    {
                        // Same flow as Insert(T, T): begun Serializable, committed when the move
                        // reports true, rolled back otherwise, destroyed in finally.
                        dbTransaction = DAFactory.Instance.CreateIDADBTransaction("Move");
                        dbTransaction.BeginTransaction(IsolationLevel.Serializable);
                        retval = Move(_Node, _Parent, _PreviousNode, dbTransaction);
                        if (retval)
                            dbTransaction.CommitTransaction();
                        else
                            dbTransaction.RollBackTransaction();
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                try
                {
                    if (dbTransaction != null)
                        dbTransaction.RollBackTransaction();
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            finally
            {
                try
                {
                    // destroy dbTransaction if needed
                    if (dbTransaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retval;
        }
        public bool Move(T _FirstNode, T _LastNode, T _NewParent, T _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            bool retval = false;
            try
            {
                if (_FirstNode != null && _LastNode != null && _NewParent != null && _IpRemoteDb != null)
                {
                    // A null _PreviousNode is sent as 0.
                    if (_PreviousNode != null)
                        retval = Move(_FirstNode.ID.Value, _LastNode.ID.Value, _NewParent.ID.Value, _PreviousNode.ID.Value, _IpRemoteDb, _UseTransaction);
                    else
                        retval = Move(_FirstNode.ID.Value, _LastNode.ID.Value, _NewParent.ID.Value, 0, _IpRemoteDb, _UseTransaction);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public bool Move(int _FirstNodeID, int _LastNodeID, int _NewParentID, int _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            bool retval = false;
            int prevNode = 0;
            List<IInfraParameterData> parameters;
            IInfraParameterData retValue;
            ReturnCodeGeneric<Int32> ReturnedSPValue;
            try
            {
                // Rejects a range whose first or last ID equals the new parent, non-positive end
                // IDs, a negative parent, or a null transaction. m_IsInit is not consulted in this
                // overload.
                if (_FirstNodeID != _NewParentID && _FirstNodeID > 0 && _LastNodeID != _NewParentID && _LastNodeID > 0 && _NewParentID >= 0 && _IpRemoteDb != null)
                {
                    lock (m_LockObject)
                    {
                        // Negative or zero previous IDs become 0, the same as having no previous
                        // node.
                        if (_PreviousNode > 0)
                            prevNode = _PreviousNode;

                        parameters = new List<IInfraParameterData>();

                        // Add Parameters
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                "Move",
                                "@FirstIdNode",
                                _FirstNodeID,
                                ParameterDirection.Input,
                                SqlDbType.Int));
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                "Move",
                                "@LastIdNode",
                                _LastNodeID,
                                ParameterDirection.Input,
                                SqlDbType.Int));
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                "Move",
                                "@NewParent",
                                _NewParentID,
                                ParameterDirection.Input,
                                SqlDbType.Int));
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                "Move",
                                "@PreviousNode",
                                prevNode,
                                ParameterDirection.Input,
                                SqlDbType.Int));
                        if (((V)RootElement).TableName != null)
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                "Move",
                                "@TableName",
                                ((V)RootElement).TableName,
                                ParameterDirection.Input,
                                SqlDbType.VarChar, 255));
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                "Move",
                                "@SQLFilterQuery",
                                m_SQLFilterQuery,
                                ParameterDirection.Input,
                                SqlDbType.VarChar,
                                255));

                        // Add UseTransaction Parameter
                        if (_UseTransaction)
                        {
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                "Move",
                                "@UseTransaction",
                                0,
                                ParameterDirection.Input,
                                SqlDbType.Bit));
                        }

                        // Add ReturnValue parameter
                        retValue = InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                "Move",
                                "@ReturnValue",
                                ParameterDirection.ReturnValue,
                                SqlDbType.Int);
                        // After the call, this parameter carries the procedure's own return value
                        // back from the database.
                        parameters.Add(retValue);

                        // For a transaction that is not a PrivateDBTransaction, the as cast gives
                        // null and the member access throws. The catch logs it and the result
                        // stays false.
                        ReturnedSPValue = (_IpRemoteDb as PrivateDBTransaction).IPRemoteDB.ExecuteProcedure("TorbetorSp_NestedTree_MultiMove", parameters.ToArray());

                        // Success needs both an OK execution and a return value of exactly 0.
                        // Example: OK with a return value of 1, or a non-int value, still yields
                        // false.
                        if (ReturnedSPValue == ReturnCode.OK && retValue.Value is int && (int)retValue.Value == 0)
                        {
                            retval = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public bool Move(T _Node, T _NewParent, T _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            bool retval = false;
            try
            {
                if (_Node != null && _NewParent != null && _IpRemoteDb != null)
                {
                    if (_PreviousNode != null)
                        retval = Move(_Node.ID.Value, _NewParent.ID.Value, _PreviousNode.ID.Value, _IpRemoteDb, _UseTransaction);
                    else
                        retval = Move(_Node.ID.Value, _NewParent.ID.Value, 0, _IpRemoteDb, _UseTransaction);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public bool Move(int _NodeID, int _NewParentID, int _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            bool retval = false;
            int prevNode = 0;
            List<IInfraParameterData> parameters;
            try
            {
                // Rejects moving a node under itself or after itself, a non-positive node ID, a
                // negative parent ID, or a null transaction.
                if (_NodeID != _NewParentID && _NodeID > 0 && _NewParentID >= 0 && _NodeID != _PreviousNode && _IpRemoteDb != null)
                {
                    lock (m_LockObject)
                    {
                        if (_PreviousNode > 0)
                            prevNode = _PreviousNode;

                        parameters = new List<IInfraParameterData>();

                        // Add Parameters
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                "Move",
                                "@IdNode",
                                _NodeID,
                                ParameterDirection.Input,
                                SqlDbType.Int));
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                "Move",
                                "@NewParent",
                                _NewParentID,
                                ParameterDirection.Input,
                                SqlDbType.Int));
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                "Move",
                                "@PreviousNode",
                                prevNode,
                                ParameterDirection.Input,
                                SqlDbType.Int));
                        if (((V)RootElement).TableName != null)
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                "Move",
                                "@TableName",
                                ((V)RootElement).TableName,
                                ParameterDirection.Input,
                                SqlDbType.VarChar, 255));
                        parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                "Move",
                                "@SQLFilterQuery",
                                m_SQLFilterQuery,
                                ParameterDirection.Input,
                                SqlDbType.VarChar,
                                255));

                        // Add UseTransaction Parameter
                        if (_UseTransaction)
                        {
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData(
                                "Move",
                                "@UseTransaction",
                                0,
                                ParameterDirection.Input,
                                SqlDbType.Bit));
                        }

                        // Unlike the range move, success rests only on ReturnCode.OK; no
                        // return-value parameter is read.
                        if ((_IpRemoteDb as PrivateDBTransaction).IPRemoteDB.ExecuteProcedure("TorbetorSp_NestedTree_Move", parameters.ToArray()) == ReturnCode.OK)
                        {
                            retval = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retval;
        }
        public void MoveInMemory(int _NodeID, int _NewParentID)
        {
            // Unknown IDs give null nodes. The overload's first access then throws, and the
            // exception is only logged.
            MoveInMemory(Find(_NodeID), Find(_NewParentID), default(T));
        }
        public void MoveInMemory(T _Node, T _NewParent, T _PreviousNode)
        {
            try
            {
                lock (m_LockObject)
                {
                    // The node is detached from its old parent before being linked to the new one,
                    // so a move within the same parent reorders rather than duplicates it.
                    _Node.Parent.Children.Remove(_Node);
                    _Node.Parent = _NewParent;
                    _Node.NParentID.Value = _NewParent.ID.Value;
                    // As in InsertInMemory, a previous node that is not among _NewParent's
                    // children gives index -1 + 1 = 0.
                    if (_PreviousNode == null)
                        _NewParent.Children.Insert(0, _Node);
                    else
                        _NewParent.Children.Insert(_NewParent.Children.IndexOf(_PreviousNode) + 1, _Node);
                    // Full renumbering from the root, so every node's Left, Right and Level follow
                    // the new Children order.
                    UpdateMemoryTreeAfterMove();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        public void MoveInMemory(T _FirstNode, T _LastNode, T _NewParent, T _PreviousNode)
        {
            List<T> sons;
            bool begin;
            T oldParent;
            int start;
            try
            {
                lock (m_LockObject)
                {
                    sons = new List<T>();
                    begin = false;
                    // The range is read from the first node's current parent, so the last node is
                    // expected among the same siblings.
                    oldParent = _FirstNode.Parent;
                    start = -1;
                    for (int i = 0; i < oldParent.Children.Count; i++)
                    {
                        if (!begin)
                        {
                            if (oldParent.Children[i].ID.Value == _FirstNode.ID.Value)
                            {
                                begin = true;
                                start = i;
                            }
                        }
                        // From the first match onward, each sibling is collected and reparented,
                        // up to and including the last node. If the last node is never met, every
                        // sibling after the first is taken.
                        if (begin)
                        {
                            sons.Add(oldParent.Children[i]);
                            oldParent.Children[i].Parent = _NewParent;
                            oldParent.Children[i].NParentID.Value = _NewParent.ID.Value;
                            if (oldParent.Children[i].ID.Value == _LastNode.ID.Value)
                                break;
                        }
                    }
                    // When the first node is not found, start stays -1 and RemoveRange throws.
                    // Nothing has changed yet, and the exception is logged.
                    oldParent.Children.RemoveRange(start, sons.Count);
                    // The block keeps its original order and goes either first or right after
                    // _PreviousNode.
                    if (_PreviousNode == null)
                        _NewParent.Children.InsertRange(0, sons);
                    else
                        _NewParent.Children.InsertRange(_NewParent.Children.IndexOf(_PreviousNode) + 1, sons);
                    UpdateMemoryTreeAfterMove();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Find a node in a Nested Tree Memory with a specified ID.
        /// </summary>
        /// <param name="_NodeID"> The id of the node to find.</param>
        /// <returns>Returns the node in memory or NULL if it hasn't been found.</returns>
        public T Find(int _NodeID)
        {
            // Linear scan comparing ID.Value, returning the first match. An uninitialised tree
            // yields default, and the root is not searched because it is not in m_FlatList.
            T nested = default(T);
            int i;
            try
            {
                lock (m_LockObject)
                {
                    if (m_IsInit)
                    {
                        for (i = 0; i < m_FlatList.Count; i++)
                        {
                            if (m_FlatList[i].ID.Value == _NodeID)
                            {
                                nested = m_FlatList[i];
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return nested;
        }
        /// <summary>
        /// Updates the node in memory the information of a node with that same ID with the passed node from our DB
        /// <description>
        ///     Note, it will find the node internaly and copies the infomation from the passed node
        /// </description>
        /// </summary>
        /// <param name="_node"> A node with that ID already in memory.</param>
        public virtual void UpdateInMemory(T _node)
        {
            T node;
            try
            {
                // A null _node throws on this line, and the exception is only logged.
                node = Find(_node.ID.Value);
                if (node != null)
                {
                    node.UpgradeByOtherNestedSetNode(_node);
                }
                else
                {//// then we force a total refreshfrom de DB
                    // An ID not found in memory triggers a full reload from the database rather
                    // than an insert.
                    RefreshFromDB();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Initialize the Nested Tree Memory with a flat list in parameter of nested elements
        /// <description>
        ///     Parent != null
        ///     Left and Right valid
        /// </description>
        /// </summary>
        /// <param name="_FlatTree"> A flat list containing all the items of a NestedTree</param>
        /// <returns>Whether the init went well or not.</returns>
        public bool InitTree(List<T> _FlatTree)
        {
            // Passes false for the second flag. RetrieveFromDB calls the same method with true
            // after a database read.
            return InitTree(_FlatTree, false);
        }
        /// <summary>
        /// Refresh the Nested Tree by retrieving all the data from the DB.
        /// </summary>
        /// <returns>Returns true if the refresh is made else false.</returns>
        public bool RefreshFromDB()
        {
            // RetrieveFromDB creates and destroys its own transaction object for this reload.
            return RetrieveFromDB();
        }
        /// <summary>
        /// Refresh the Nested Tree by retrieving all the data from the DB.
        /// </summary>
        /// <returns>Returns true if the refresh is made else false.</returns>
        public bool RefreshFromDB(IDADBTransaction _dbTransaction)
        {
            // Uses the caller's transaction. RetrieveFromDB casts it to PrivateDBTransaction for
            // its MAX query.
            return RetrieveFromDB(_dbTransaction);
        }
        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Links the items of a flat list to their parents and adds them to the flat list of the tree
        /// </summary>
        /// <param name="_FlatTree"> A flat list containing all the items of a NestedTree</param>
        /// <param name="_Parent"> The root node.</param>
        /// <param name="_FlatList"> The list receiving the linked items.</param>
        private void AddItems(List<T> _FlatTree, T _Parent, List<T> _FlatList)
        {
            // ------------------------------------------
            // parentID can never be 0
            // ------------------------------------------
            Dictionary<int, T> dicoParent = new Dictionary<int, T>();
            // Holds the previous item's parent ID, so the dictionary is consulted only when
            // NParentID changes.
            int lastParentID = -1;
            T parent = default(T);
            T item = default(T);
            try
            {
                lock (m_LockObject)
                {
                    if (_FlatTree != null && _Parent != null && _FlatTree.Count > 0)
                    {
                        // assoc ID - Value
                        dicoParent.Add(0, _Parent);
                        // Every item is keyed by ID before any linking, so a parent may come after
                        // its children in the list. A duplicate ID, or an item with ID 0 clashing
                        // with the root's key, makes Add throw, and nothing gets linked.
                        for (int k = 0; k < _FlatTree.Count; k++)
                        {
                            item = _FlatTree[k];
                            dicoParent.Add(item.ID.Value, item);
                        }
                        // ------------------------------------------
                        // _FlatTree MUST BE order by NPareID
                        // ------------------------------------------
                        for (int i = 0; i < _FlatTree.Count; i++)
                        {
                            item = _FlatTree[i];
                            // The lookup runs when the parent ID differs from the previous item's.
                            // Grouping the input by NParentID keeps lookups few, and each parent's
                            // children are added in list order.
                            if (lastParentID != item.NParentID.Value)
                            {
                                lastParentID = item.NParentID.Value;
                                if (!dicoParent.TryGetValue(lastParentID, out parent))
                                {
                                    parent = default(T);
                                    // On a missing parent the error flag is raised and a critical
                                    // message logged. Items are then skipped until a different
                                    // NParentID comes up.
                                    m_Error = true;
                                    InfraStaticPublic.Instance.Log.AddCritical(m_LogType, String.Format("Arbre {0} NestedSet corrompus (Element {1} - NParentID {2} not found) !!!!!", typeof(T).Name, item.ID.Value, lastParentID));
                                }
                            }
                            if (parent != null)
                            {
                                // Each linked item gets this tree as its owner and its parent
                                // reference. It is placed at the end of the parent's Children and
                                // of _FlatList.
                                item.MyTree = this;
                                item.Parent = parent;
                                parent.Children.Add(item);
                                _FlatList.Add(item);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Shifts the Left and Right values of the nodes in memory after an insert
        /// </summary>
        /// <returns>Void</returns>
        private void UpdateMemoryTreeAfterInsert(T _StartNode)
        {
            int i;
            try
            {
                lock (m_LockObject)
                {
                    if (m_IsInit && _StartNode != null)
                    {
                        for (i = 0; i < m_FlatList.Count; i++)
                        {
                            // The new node is excluded by ID, so its own numbers stay put. With a
                            // start Left of 5, a node at 5..8 becomes 7..10, and an ancestor at
                            // 2..9 becomes 2..11.
                            if (m_FlatList[i].Left.Value >= _StartNode.Left.Value && m_FlatList[i].ID.Value != _StartNode.ID.Value)
                                m_FlatList[i].Left.Value += 2;
                            if (m_FlatList[i].Right.Value >= _StartNode.Left.Value && m_FlatList[i].ID.Value != _StartNode.ID.Value)
                                m_FlatList[i].Right.Value += 2;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        private void UpdateMemoryTreeAfterDelete(T _StartNode)
        {
            int range;
            int i;
            try
            {
                lock (m_LockObject)
                {
                    if (m_IsInit && _StartNode != null)
                    {
                        // The range is the removed node's width, and every Left or Right past the
                        // removed node's Left drops by it. Example: removing 4..9 gives 6, so a
                        // later node at 10..11 becomes 4..5 and an ancestor with Right 12 becomes
                        // 6.
                        range = _StartNode.Right.Value - _StartNode.Left.Value + 1;
                        for (i = 0; i < m_FlatList.Count; i++)
                        {
                            if (m_FlatList[i].Left.Value > _StartNode.Left.Value)
                                m_FlatList[i].Left.Value -= range;
                            if (m_FlatList[i].Right.Value > _StartNode.Left.Value)
                                m_FlatList[i].Right.Value -= range;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Recomputes the Left, Right and Level values of the whole tree in memory
        /// </summary>
        /// <returns>Void</returns>
        private void UpdateMemoryTreeAfterMove()
        {
            try
            {
                lock (m_LockObject)
                {
                    if (m_IsInit && m_RootElement != null)
                    {
                        // The root is fixed at Left 0 and Level 0. Its Right becomes the next free
                        // number after all descendants.
                        m_RootElement.Left.Value = 0;
                        //we put this to avoid problems in the next NestedSetUpdate (since the Spec indicates that is invalid to update immutable values)
                        m_RootElement.Left.WasChanged = false;
                        m_RootElement.Level.Value = 0;
                        // Example: a root with two leaf children gives the first child 1..2, the
                        // second 3..4, and the root a Right of 5.
                        m_RootElement.Right.Value = UpdateMemoryTreeAfterMove(m_RootElement, 0, 0);
                        //we put this to avoid problems in the next NestedSetUpdate (since the Spec indicates that is invalid to update immutable values)
                        m_RootElement.Right.WasChanged = false;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Recomputes the Left, Right and Level values of the children of a node in memory
        /// </summary>
        /// <returns>The Right value of the node.</returns>
        private int UpdateMemoryTreeAfterMove(T _Node, int _Left, int _Level)
        {
            // Starts at the number just after the node's own Left. With no children this returns
            // _Left + 1, which becomes the node's Right.
            int oldRight = _Left + 1;
            int i;
            try
            {
                lock (m_LockObject)
                {
                    if (m_IsInit && _Node != null)
                    {
                        for (i = 0; i < _Node.Children.Count; i++)
                        {
                            _Node.Children[i].Left.Value = oldRight;
                            //we put this to avoid problems in the next NestedSetUpdate (since the Spec indicates that is invalid to update immutable values)
                            _Node.Children[i].Left.WasChanged = false;
                            // Convert.ToByte throws OverflowException past a level of 255. That
                            // call logs it and returns the number reached so far.
                            _Node.Children[i].Level.Value = Convert.ToByte(_Level + 1);
                            _Node.Children[i].Right.Value = UpdateMemoryTreeAfterMove(_Node.Children[i], oldRight, _Node.Children[i].Level.Value);
                            //we put this to avoid problems in the next NestedSetUpdate (since the Spec indicates that is invalid to update immutable values)
                            _Node.Children[i].Right.WasChanged = false;
                            // The next sibling starts one past this child's Right, keeping the
                            // intervals adjacent.
                            oldRight = _Node.Children[i].Right.Value + 1;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return oldRight;
        }

        /// <summary>
        /// Get the list of a node and his sons from a Nested Tree Memory
        /// </summary>
        /// <param name="_Node"> The node of to take.</param>
        /// <returns>The list of nodes.</returns>
        private List<T> GetSonList(T _Node)
        {
            // Returns null, not an empty list, for an uninitialised tree or a null node.
            List<T> list = null;
            try
            {
                lock (m_LockObject)
                {
                    if (m_IsInit && _Node != null)
                    {
                        list = new List<T>();
                        // Pre-order: the node first, then each child followed by its own
                        // descendants. Example: A with children B (which has child D) and C gives
                        // A, B, D, C.
                        list.Add(_Node);
                        GetSonListRecursiv(_Node, list);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return list;
        }

        /// <summary>
        /// Get recursively the list of a node and all his sons from a Nested Tree Memory
        /// </summary>
        /// <param name="_Node"> The node of to take.</param>
        /// <returns>Put the node and all his sons in a list.</returns>
        public void GetSonListRecursiv(T _Node, List<T> list)
        {
            int i;
            try
            {
                lock (m_LockObject)
                {
                    if (m_IsInit && _Node != null)
                    {
                        for (i = 0; i < _Node.Children.Count; i++)
                        {
                            list.Add(_Node.Children[i]);
                            // The Count check only skips a call that would loop zero times anyway.
                            if (_Node.Children[i].Children.Count > 0)
                                GetSonListRecursiv(_Node.Children[i], list);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrieve from the DB all informations and creates the tree
        /// </summary>
        /// <returns>Returns true if all data are retrieved else false.</returns>
        private bool RetrieveFromDB()
        {
            bool retval = false;
            IDADBTransaction dbTransaction = null;
            try
            {
                // The transaction object is named RetrieveFromDB, used without being begun here,
                // and destroyed in finally.
                dbTransaction = DAFactory.Instance.CreateIDADBTransaction("RetrieveFromDB");
                retval = RetrieveFromDB(dbTransaction);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // destroy dbTransaction if needed
                    if (dbTransaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return retval;
        }

        /// <summary>
        /// Retrieve from the DB all informations and creates the tree
        /// </summary>
        /// <param name="_dbTransaction"> Result of the method BeginTransaction.</param>
        /// <returns>Returns true if all data are retrieved else false.</returns>
        private bool RetrieveFromDB(IDADBTransaction _dbTransaction)
        {
            // tmp use
            object value = null;
            // return
            bool retval = false;
            V dbConnector = new V();
            ReturnCodeGeneric<List<T>> lstResult = null;
            try
            {
                lock (m_LockObject)
                {
                    if (m_SQLQuery != null)
                    {
                        // A fresh V serves only as the database connector for the select and is
                        // not added to the tree.
                        dbConnector = new V();
                        // Get the elements from the DB
                        lstResult = ((IDAPrivateDataObject<T>)dbConnector).SelectFromDBWithLock(_dbTransaction, m_SQLQuery, new object[0], false);
                        // On a failed select, m_Error keeps its earlier value, so the MAX query
                        // below may still run.
                        if (lstResult == ReturnCode.OK)
                        {
                            m_Error = false;
                            // Init the NestedTree
                            retval = InitTree(lstResult.ReturnValue, true);
                        }
                        if (!m_Error)
                        {
                            // Get the max Right value
                            string TableName = ((V)RootElement).TableName;
                            // The root's Right is set one past the largest stored Right; for
                            // example, MAX 41 gives 42. Null or DBNull leaves it unchanged, and
                            // the direct cast throws for other transaction types, which is logged.
                            if (((PrivateDBTransaction)_dbTransaction).IPRemoteDB.Scalar(ref value, "SELECT MAX([Right]) FROM " + TableName + " WHERE 1=1 " + m_SQLFilterQuery) == ReturnCode.OK)
                            {
                                if (value != null && value != DBNull.Value)
                                    m_RootElement.Right.Value = Int32.Parse(value.ToString()) + 1;
                            }
                        }
                    }
                    else
                    {
                        // Only a null query reaches this branch. An empty query is still sent to
                        // the select.
                        InfraStaticPublic.Instance.Log.AddCritical(m_LogType, String.Format("{0}.{1} RetrieveFromDB - No query to retrieve from DB", this.GetType().Name, ((V)RootElement).TableName));
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // The result reflects InitTree alone. A failed MAX query does not change it.
            return retval;
        }
        #endregion

        /// <summary>
        /// Public converter from byte array.
        /// </summary>
        ///
        /// <param name="_byteData">Byte buffer with coded information</param>
        /// <returns>
        /// number of used bytes
        /// </returns>
        public int FromByte(params byte[] _byteData)
        {
            // Starts reading at offset 0 of the given bytes.
            return FromByte(0, _byteData);
        }

        public void Dispose()
        {
            try
            {
                lock (m_LockObject)
                {
                    // Runs once: m_IsInit is cleared first. A second call, or one on a tree never
                    // initialised, does nothing and leaves m_FlatList as it is.
                    if (m_IsInit)
                    {
                        m_IsInit = false;
                        // reset root element
                        m_RootElement = new V();
                        //then clear
                        if (typeof(T).GetInterface("IDisposable") != null)
                        {
                            // Nodes are disposed only when T's type reports an IDisposable
                            // interface. The root has already been replaced and is not disposed.
                            for (int i = 0; i < m_FlatList.Count; i++)
                            {
                                ((IDisposable)m_FlatList[i]).Dispose();
                            }
                        }
                        // Afterwards the tree is empty and does nothing until it is initialised
                        // again.
                        m_FlatList.Clear();
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
    }
}
