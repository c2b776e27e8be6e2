/*
 * Wraps a nested-set tree of logsheets whose load query is built here, and otherwise passes every
 * tree operation straight to that inner tree. The constructor creates the tree through the private
 * factory and immediately calls SetQuery. SetQuery builds a SQL template holding a placeholder,
 * optionally filtered by Type and ordered by Left or Right. RefreshUserClause then swaps the
 * placeholder for the caller's WHERE clause, or for an always-true condition, and hands the
 * finished SQL to the tree. GetDeepestCommonAncestor walks the loaded tree under the tree's own
 * lock to find how far an external branch matches it.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    internal class LogsheetTree : IDALogsheetTree
    {
        /// <summary>
        /// Placeholder token kept in m_sqlQueryParametrizableUserManagerClause; RefreshUserClause
        /// replaces it with the real clause each time, so the template itself is never sent to the
        /// database.
        /// </summary>
        const string m_UserManagerClause = "@@UserManagerClause@@";

        /// <summary>
        /// Inner tree that holds the nodes and does all the work; every member in the "call
        /// _DirectoryTree" region forwards to it, and Dispose sets it to null, after which those
        /// members cannot be used.
        /// </summary>
        IDAPrivateNestedSetTree<IDALogsheet> m_DirectoryTree = null;

        /// <summary>
        /// All log done in this class is done with m_LogType
        /// </summary>
        protected string m_LogType = "DADataObject";

        /// <summary>
        /// SQL template produced by SetQuery, still containing m_UserManagerClause; kept so that
        /// RefreshUserClause can rebuild the final query for a new clause without recomputing the
        /// Type and ORDER BY parts.
        /// </summary>
        string m_sqlQueryParametrizableUserManagerClause = String.Empty;

        /// <summary>
        /// Builds a tree with an empty user clause, which RefreshUserClause turns into "1 = 1", so
        /// no user filtering is applied.
        /// </summary>
        public LogsheetTree()
            :this(String.Empty)
        { }

        public LogsheetTree(string _UserManagerClause)
        {
            // The tree must exist before SetQuery runs, because SetQuery ends by writing SQLQuery
            // on it through RefreshUserClause.
            m_DirectoryTree = TORBETOR.IPDirector.DataAccess.DADataObject.FactoryPrivate.Instance.CreateNestedSetTree<IDALogsheet, IDAPrivateLogsheet, Logsheet>();
            SetQuery(_UserManagerClause);
        }

        /// <summary>
        /// Matches _branchToCompare, an ordered path starting just below the root, against the tree
        /// and returns the deepest node reached, with ReturnCode.OK. Matched entries are removed
        /// from the caller's list through ref, so afterwards it holds only the part that did not
        /// match. Example: branch [A, B, C], root has child A matching, A has child B matching, B
        /// has no child matching C: the result is B and the list becomes [C]. An empty branch
        /// returns the root. If the tree is not initialised, or an exception is logged, retVal
        /// keeps the value built with null.
        /// </summary>
        public ReturnCodeGeneric<IDALogsheet> GetDeepestCommonAncestor<T>(ref List<T> _branchToCompare, IPDelegate.DelegateCompare<IDALogsheet, T> _compareMethod) 
        {

            ReturnCodeGeneric<IDALogsheet> retVal = new ReturnCodeGeneric<IDALogsheet>(null);

            try
            {
                // Locks on the inner tree's lock object, so the walk cannot interleave with other
                // code locking that same object.
                lock (LockObject)
                {

                    if (m_DirectoryTree.IsInit)
                    {
                        IDALogsheet ourCurrentNode = this.m_DirectoryTree.Root;

                        // Each pass consumes at most one branch entry; the loop ends when the
                        // branch is used up or no child matches.
                        while (_branchToCompare.Count > 0)
                        {
                            T theirNextNode = _branchToCompare.First();

                            IDALogsheet ourfirstPotentialNextNode;
                            try
                            {
                                // Only children exactly one Level below the current node qualify,
                                // so a match is always a direct child; _compareMethod gets our
                                // node first and their entry second, and First returns the
                                // earliest qualifying child in Children order.
                                ourfirstPotentialNextNode = ourCurrentNode.Children.First(
                                    ourPotentialNextNode => ourPotentialNextNode.Level.Value == (ourCurrentNode.Level.Value + 1) && _compareMethod(ourPotentialNextNode, theirNextNode));
                            }
                            catch (System.InvalidOperationException) 
                            {
                                //don't search childs on this branch and don't send back user to root.
                                ourfirstPotentialNextNode = null;
                            }

                            // A null here means no child matched, so the current node is the
                            // deepest common one and the loop stops without consuming this entry.
                            if (ourfirstPotentialNextNode != null)
                            {

                                ourCurrentNode = ourfirstPotentialNextNode;

                                //remove the first of branchlist: we have him)
                                _branchToCompare.RemoveAt(0);
                                if (ourCurrentNode == this.m_DirectoryTree.Root)
                                {
                                    //dont't mind the result, if we are in root we want deeper, if we are only
                                    //somewhere in the tree we want ROOT
                                    ourCurrentNode = null;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }

                        // The result is whatever node the walk stopped on, so callers must also
                        // read the remaining _branchToCompare to know how much matched.
                        retVal = new ReturnCodeGeneric<IDALogsheet>(ReturnCode.OK, ourCurrentNode);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

            }

            return retVal;
        }

        /// <summary>
        /// Set the query parameters of Nested set tree to logsheet.
        /// Use _UserManagerClause if it is not null or empty, no UserContext if it is null or empty
        /// Add condition on Type if _Type is not null
        /// </summary>
        /// <param name="_UserManagerClause">SQL (where) Clause to insert the UserManagerClause for Logsheet</param>
        private void SetQuery(string _UserManagerClause, CIPRemoteConstants.EventType? _Type = null, bool? _orderByLeft = null)
        {
            // Exceptions are logged and swallowed, leaving the previous template and SQLQuery in
            // place.
            try
            {
                //query sql
                StringBuilder sqlQueryParametrizableUserManagerClauseType = new StringBuilder();

                // The placeholder sits first in the WHERE part, so a clause substituted later is
                // followed by any " AND Type" condition; a clause that contains OR will take the
                // usual SQL precedence against that AND.
                sqlQueryParametrizableUserManagerClauseType.Append(
                    @"SELECT Logsheet.* FROM Logsheet WHERE " + m_UserManagerClause);

                if (_Type != null)
                {
                    // The enum is cast to its byte value and written as a quoted literal, for
                    // example a Type whose value is 3 gives "AND Logsheet.[Type] = '3'".
                    sqlQueryParametrizableUserManagerClauseType.Append(" AND Logsheet.[Type] = '" + (byte)_Type + "'");
                }

                //add an order by left or right : it is faster for next queries on this result
                if (_orderByLeft!=null)
                {
                    // true sorts on Left and false on Right; a null _orderByLeft adds no ORDER BY,
                    // which is the case when called from the constructor.
                    if ((bool)_orderByLeft)
                    {
                        sqlQueryParametrizableUserManagerClauseType.Append(" ORDER BY Logsheet.[Left]");
                    }
                    else
                    {
                        sqlQueryParametrizableUserManagerClauseType.Append(" ORDER BY Logsheet.[Right]");
                    }
                }

                // Example: with a Type and _orderByLeft true the template reads "SELECT Logsheet.*
                // FROM Logsheet WHERE @@UserManagerClause@@ AND Logsheet.[Type] = '<byte>' ORDER
                // BY Logsheet.[Left]".
                m_sqlQueryParametrizableUserManagerClause = sqlQueryParametrizableUserManagerClauseType.ToString();

                // The template is stored before RefreshUserClause runs, because that method reads
                // it to build the query actually given to the tree.
                RefreshUserClause(_UserManagerClause);

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

            }
        }

        /// <summary>
        /// Refreh the UserClause in Query of Logsheet.
        /// To be used after a query to get a new UserClause
        /// </summary>
        /// <param name="_UserManagerClause">SQL (where) Clause to insert the UserManagerClause for Logsheet</param>
        /// <returns>Return ok or nok</returns>
        public ReturnCode RefreshUserClause(string _UserManagerClause)
        {
            // Stays NOT_OK if the replace or the assignment throws; the exception is only logged.
            ReturnCode retVal = ReturnCode.NOT_OK;

            try
            {
                // The caller's clause is substituted verbatim, with no quoting or wrapping, so it
                // must already be a valid SQL condition.
                if (!_UserManagerClause.IPD_IsNullEmptyOrSpaces())
                {
                    // Only the query text held by the tree changes here; no nodes are reloaded by
                    // this method itself.
                    this.m_DirectoryTree.SQLQuery = m_sqlQueryParametrizableUserManagerClause.Replace(m_UserManagerClause, _UserManagerClause);
                }
                else
                {
                    // A blank clause becomes "1 = 1", which keeps the WHERE valid and still lets
                    // any " AND Type" condition follow it.
                    this.m_DirectoryTree.SQLQuery = m_sqlQueryParametrizableUserManagerClause.Replace(m_UserManagerClause, "1 = 1");
                }

                retVal = ReturnCode.OK;

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retVal;
        }

		/// <summary>
		/// Replaces the template with one filtered on _Type and ordered by Left, then applies
		/// _UserManagerClause; any Type filter or ordering set before is discarded.
		/// </summary>
		public ReturnCode InitForIPWSAPI(string _UserManagerClause, CIPRemoteConstants.EventType _Type)
		{
            ReturnCode retVal = ReturnCode.NOT_OK;

			try
			{
				// SetQuery logs its own exceptions and does not rethrow them, so this catch only
				// sees failures outside it.
				SetQuery(_UserManagerClause, _Type, true);
				retVal = ReturnCode.OK;
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}

			return retVal;
		}

        #region Serialize
        /// <summary>
        /// Byte serialisation is not supported for this tree; all three members of this region
        /// throw NotSupportedException, so callers must not rely on ToByte or FromByte here.
        /// </summary>
        public int FromByte(int _StartCounterSource, byte[] _byteData)
        {
            throw new NotSupportedException();
        }
        public int FromByte(params byte[] _byteData)
        {
            throw new NotSupportedException();
        }
        public byte[] ToByte()
        {
            throw new NotSupportedException();
        }
        #endregion Serialize

        #region call _DirectoryTree

        /// <summary>
        /// From here to the end of the region every member forwards unchanged to m_DirectoryTree;
        /// this class adds no checks, locking or logging around them.
        /// </summary>
        public bool AcceptMoveInSameParent
        {
            get
            {
                return this.m_DirectoryTree.AcceptMoveInSameParent;
            }
            set
            {
                this.m_DirectoryTree.AcceptMoveInSameParent = value;
            }
        }

        /// <summary>
        /// Result comes directly from the inner tree's check of parent ids against the nested-set
        /// structure.
        /// </summary>
        public bool CheckNestedTreeParentId()
        {
            return this.m_DirectoryTree.CheckNestedTreeParentId();
        }

        public int Count
        {
            get
            {
                return this.m_DirectoryTree.Count;
            }
        }

        public bool Error
        {
            get
            {
                return this.m_DirectoryTree.Error;
            }
        }

        public IDALogsheet Find(int _NodeID)
        {
            return this.m_DirectoryTree.Find(_NodeID);
        }

        /// <summary>
        /// Returns the inner tree's list as given; whether it is a copy depends on the inner tree.
        /// </summary>
        public List<IDALogsheet> FlatList
        {
            get
            {
                return this.m_DirectoryTree.FlatList;
            }
        }

        public void GetSonListRecursiv(IDALogsheet _Node, List<IDALogsheet> list)
        {
             this.m_DirectoryTree.GetSonListRecursiv(_Node, list);
        }

        /// <summary>
        /// _ForceInit is passed through to the inner tree, which decides whether an already
        /// initialised tree is rebuilt.
        /// </summary>
        public bool InitTree(List<IDALogsheet> _FlatTree, bool _ForceInit)
        {
            return this.m_DirectoryTree.InitTree(_FlatTree, _ForceInit );
        }

        public bool InitTree(List<IDALogsheet> _FlatTree)
        {
            return this.m_DirectoryTree.InitTree(_FlatTree );
        }

        /// <summary>
        /// The overloads below differ only in which arguments they forward; the _UseTransaction
        /// default of false is applied here before forwarding.
        /// </summary>
        public bool Insert(IDALogsheet _Node, IDALogsheet _Parent, IDALogsheet _PreviousNode, IDADBTransaction _IpRemoteDb, bool _forceRetrieve, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.Insert(_Node, _Parent, _PreviousNode, _IpRemoteDb, _forceRetrieve, _UseTransaction);
        }

        public bool Insert(IDALogsheet _Node, IDALogsheet _Parent, IDALogsheet _PreviousNode)
        {
            return this.m_DirectoryTree.Insert(_Node, _Parent, _PreviousNode);
        }

        public bool Insert(IDALogsheet _Node, IDALogsheet _Parent, IDALogsheet _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.Insert(_Node, _Parent, _PreviousNode, _IpRemoteDb, _UseTransaction);
        }

        public bool Insert(IDALogsheet _Node, IDALogsheet _Parent, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.Insert(_Node, _Parent, _dbTransaction, _UseTransaction );
        }

        public bool Insert(IDALogsheet _Node, IDALogsheet _Parent)
        {
            return this.m_DirectoryTree.Insert(_Node, _Parent);
        }

        public bool Insert(IDALogsheet _Node, int _ParentID, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.Insert(_Node, _ParentID, _dbTransaction, _UseTransaction);
        }

        public bool Insert(IDALogsheet _Node, int _ParentID)
        {
            return this.m_DirectoryTree.Insert(_Node, _ParentID );
        }

        /// <summary>
        /// The InMemory variants take no transaction, and they forward to the inner tree's
        /// in-memory operations, unlike Insert, Move and Remove, which are given a database
        /// transaction or use the inner tree's own handling.
        /// </summary>
        public void InsertInMemory(IDALogsheet _New, IDALogsheet _Parent, IDALogsheet _PreviousNode)
        {
            this.m_DirectoryTree.InsertInMemory(_New, _Parent, _PreviousNode);
        }

        public void InsertInMemory(IDALogsheet _New, int _ParentID)
        {
            this.m_DirectoryTree.InsertInMemory(_New, _ParentID);
        }

        public bool IsInit
        {
            get
            {
                return this.m_DirectoryTree.IsInit;
            }
        }

        /// <summary>
        /// This is the inner tree's own lock object, the same one GetDeepestCommonAncestor locks
        /// on, so outside code can take it to coordinate with that walk.
        /// </summary>
        public object LockObject
        {
            get
            {
                return this.m_DirectoryTree.LockObject;
            }
        }


        public bool Move(IDALogsheet _Node, IDALogsheet _NewParent, IDALogsheet _PreviousNode)
        {
            return this.m_DirectoryTree.Move(_Node,_NewParent, _PreviousNode);
        }

        public bool Move(IDALogsheet _Node, IDALogsheet _NewParent, IDALogsheet _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.Move(_Node, _NewParent, _PreviousNode, _IpRemoteDb, _UseTransaction);
        }

        /// <summary>
        /// Range form: _FirstNode to _LastNode are moved as one block under _NewParent after
        /// _PreviousNode, as interpreted by the inner tree.
        /// </summary>
        public bool Move(
            IDALogsheet _FirstNode, IDALogsheet _LastNode, IDALogsheet _NewParent, IDALogsheet _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.Move(_FirstNode, _LastNode, _NewParent, _PreviousNode, _IpRemoteDb, _UseTransaction);
        }

        public bool Move(int _FirstNodeID, int _LastNodeID, int _NewParentID, int _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.Move(_FirstNodeID, _LastNodeID, _NewParentID, _PreviousNode, _IpRemoteDb, _UseTransaction);
        }

        public void MoveInMemory(IDALogsheet _FirstNode, IDALogsheet _LastNode, IDALogsheet _NewParent, IDALogsheet _PreviousNode)
        {
            this.m_DirectoryTree.MoveInMemory(_FirstNode, _LastNode, _NewParent, _PreviousNode);
        }

        public bool Move(IDALogsheet _Node, IDALogsheet _NewParent, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.Move(_Node, _NewParent, _IpRemoteDb, _UseTransaction);
        }

        public bool Move(IDALogsheet _Node, IDALogsheet _NewParent)
        {
            return this.m_DirectoryTree.Move(_Node, _NewParent );
        }

        public bool Move(int _NodeID, int _NewParentID, int _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.Move(_NodeID, _NewParentID, _PreviousNode, _IpRemoteDb, _UseTransaction );
        }

        public bool Move(int _NodeID, int _NewParentID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.Move(_NodeID, _NewParentID, _IpRemoteDb, _UseTransaction);
        }

        public bool Move(int _NodeID, int _NewParentID)
        {
            return this.m_DirectoryTree.Move(_NodeID, _NewParentID );
        }

        public void MoveInMemory(IDALogsheet _Node, IDALogsheet _NewParent, IDALogsheet _PreviousNode)
        {
            this.m_DirectoryTree.MoveInMemory(_Node, _NewParent, _PreviousNode);
        }

        public void MoveInMemory(int _NodeID, int _NewParentID)
        {
            this.m_DirectoryTree.MoveInMemory(_NodeID, _NewParentID );
        }

        public void RebuildNestedTree()
        {
            this.m_DirectoryTree.RebuildNestedTree();
        }

        /// <summary>
        /// Reloads through the inner tree, which holds the SQL last set by RefreshUserClause, so a
        /// clause change should come before this call.
        /// </summary>
        public bool RefreshFromDB()
        {
            return this.m_DirectoryTree.RefreshFromDB();
        }

        public bool RefreshFromDB(IDADBTransaction _dbTransaction)
        {
            return this.m_DirectoryTree.RefreshFromDB(_dbTransaction);
        }

        public ReturnCode Remove(IDALogsheet _Node, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.Remove(_Node, _IpRemoteDb, _UseTransaction);
        }

        public ReturnCode Remove(IDALogsheet _Node)
        {
            return this.m_DirectoryTree.Remove(_Node);
        }

        public ReturnCode Remove(int _NodeID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.Remove(_NodeID, _IpRemoteDb, _UseTransaction);
        }

        public ReturnCode Remove(int _NodeID)
        {
            return this.m_DirectoryTree.Remove(_NodeID);
        }

        public void RemoveInMemory(int _NodeID)
        {
            this.m_DirectoryTree.RemoveInMemory(_NodeID );
        }

        public ReturnCode RemoveRecursiv(IDALogsheet _Node, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.RemoveRecursiv(_Node, _IpRemoteDb, _UseTransaction);
        }

        public ReturnCode RemoveRecursiv(IDALogsheet _Node)
        {
            return this.m_DirectoryTree.RemoveRecursiv(_Node);
        }

        public ReturnCode RemoveRecursiv(int _NodeID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.RemoveRecursiv(_NodeID, _IpRemoteDb, _UseTransaction);
        }

        public ReturnCode RemoveRecursiv(int _NodeID)
        {
            return this.m_DirectoryTree.RemoveRecursiv(_NodeID);
        }

        public void RemoveRecursivInMemory(int _NodeID)
        {
            this.m_DirectoryTree.RemoveRecursivInMemory(_NodeID);
        }

        /// <summary>
        /// Range removal between two nodes, forwarded with the same transaction options as the
        /// single-node overloads.
        /// </summary>
        public ReturnCode RemoveRecursiv(IDALogsheet _FirstNode, IDALogsheet _LastNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.RemoveRecursiv(_FirstNode, _LastNode, _IpRemoteDb, _UseTransaction);
        }

        public ReturnCode RemoveRecursiv(IDALogsheet _FirstNode, IDALogsheet _LastNode)
        {
            return this.m_DirectoryTree.RemoveRecursiv(_FirstNode, _LastNode );
        }

        public ReturnCode RemoveRecursiv(int _FirstNodeID, int _LastNodeID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.RemoveRecursiv(_FirstNodeID, _LastNodeID, _IpRemoteDb, _UseTransaction);
        }

        public ReturnCode RemoveRecursiv(int _FirstNodeID, int _LastNodeID)
        {
            return this.m_DirectoryTree.RemoveRecursiv(_FirstNodeID, _LastNodeID );
        }

        public void RemoveRecursivInMemory(int _FirstNodeID, int _LastNodeID)
        {
            this.m_DirectoryTree.RemoveRecursivInMemory(_FirstNodeID, _LastNodeID );
        }

        /// <summary>
        /// Root is the starting node for GetDeepestCommonAncestor; it is read from the inner tree
        /// on every access.
        /// </summary>
        public IDALogsheet Root
        {
            get
            {
                return this.m_DirectoryTree.Root;
            }
        }

        public void UpdateInMemory(IDALogsheet _BinUpdated)
        {
             this.m_DirectoryTree.UpdateInMemory(_BinUpdated);
        }

        /// <summary>
        /// Forwards removal of a node while keeping its children, leaving how they are re-attached
        /// to the inner tree.
        /// </summary>
        public ReturnCode RemoveFatherAndMoveSons(int _nodeID, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.RemoveFatherAndMoveSons(_nodeID, _dbTransaction, _UseTransaction);
        }

        public ReturnCode RemoveFatherAndMoveSons(IDALogsheet _node, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            return this.m_DirectoryTree.RemoveFatherAndMoveSons(_node, _dbTransaction, _UseTransaction);
        }

        public ReturnCode RemoveFatherAndMoveSons(int _nodeID)
        {
            return this.m_DirectoryTree.RemoveFatherAndMoveSons(_nodeID);
        }

        public ReturnCode RemoveFatherAndMoveSons(IDALogsheet _node)
        {
            return this.m_DirectoryTree.RemoveFatherAndMoveSons(_node);
        }

        public void RemoveFatherAndMoveSonsInMemory(int _NodeID)
        {
            this.m_DirectoryTree.RemoveFatherAndMoveSonsInMemory(_NodeID);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes the inner tree once and nulls the field, so a second Dispose does nothing;
        /// errors are logged and not rethrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (m_DirectoryTree != null)
                {
                    ((IDisposable)m_DirectoryTree).Dispose();
                    m_DirectoryTree = null;
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }


        #endregion
    }
}
