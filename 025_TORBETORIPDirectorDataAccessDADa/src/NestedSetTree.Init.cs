using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The piece of NestedSetTree that IDANestedSetTree names and the other piece calls (InitTree,
    /// the full Insert, the parent-link repair, the rebuild and the binary form), written after the
    /// same members of the legacy IpdDataObject NestedSetTree.
    /// </summary>
    internal partial class NestedSetTree<T, U, V>
    {
        /// <summary>
        /// Builds the tree in memory from a flat list ordered by NParentID (see AddItems). An
        /// initialised tree is rebuilt only when _ForceInit is set. The root gets ID 0, Left 0 and a
        /// Right of 2n-1 for the n nodes of the tree, root included.
        /// </summary>
        public bool InitTree(List<T> _FlatTree, bool _ForceInit)
        {
            bool retval = false;
            try
            {
                lock (m_LockObject)
                {
                    if ((!m_IsInit || _ForceInit) && _FlatTree != null)
                    {
                        m_FlatList.Clear();
                        if (m_RootElement == null)
                            m_RootElement = new V();
                        else
                            m_RootElement.Children.Clear();
                        m_RootElement.ID.Value = 0;
                        m_RootElement.Left.Value = 0;
                        m_RootElement.Right.Value = int.MaxValue;
                        m_RootElement.Level.Value = 0;
                        m_RootElement.Parent = default(T);
                        m_RootElement.MyTree = this;
                        m_RootElement.InitRootNode();
                        m_FlatList.Add(m_RootElement);

                        AddItems(_FlatTree, m_RootElement, m_FlatList);

                        m_RootElement.Right.Value = (m_FlatList.Count * 2) - 1;
                        m_IsInit = true;
                        retval = true;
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
        /// Saves the node with zeroed numbering, lets TorbetorSp_NestedTree_Insert place it under
        /// _Parent after _PreviousNode, then reloads it: the insert succeeded when the procedure set
        /// its Level and Right. The caller adds it to the memory tree (InsertInMemory).
        /// </summary>
        public bool Insert(T _Node, T _Parent, T _PreviousNode, IDADBTransaction _IpRemoteDb, bool _forceRetrieve, bool _UseTransaction = false)
        {
            bool retval = false;
            PrivateDBTransaction dbTransaction = _IpRemoteDb as PrivateDBTransaction;
            try
            {
                lock (m_LockObject)
                {
                    if (_Node != null && _Parent != null && m_IsInit && dbTransaction != null)
                    {
                        _Node.NParentID.Value = _Parent.ID.Value;
                        _Node.Left.Value = 0;
                        _Node.Right.Value = 0;
                        _Node.Level.Value = 0;
                        if (_Node.SaveIntoDB(_IpRemoteDb, false) == ReturnCode.OK)
                        {
                            List<IInfraParameterData> parameters = new List<IInfraParameterData>();
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("Insert", "@IdNode", _Node.ID.Value, ParameterDirection.Input, SqlDbType.Int));
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("Insert", "@Parent", _Parent.ID.Value, ParameterDirection.Input, SqlDbType.Int));
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("Insert", "@PreviousNode", (_PreviousNode != null && !_PreviousNode.ID.IsNull) ? _PreviousNode.ID.Value : 0, ParameterDirection.Input, SqlDbType.Int));
                            if (((V)RootElement).TableName != null)
                                parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("Insert", "@TableName", ((V)RootElement).TableName, ParameterDirection.Input, SqlDbType.VarChar, 255));
                            parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("Insert", "@SQLFilterQuery", m_SQLFilterQuery, ParameterDirection.Input, SqlDbType.VarChar, 255));
                            if (_UseTransaction)
                                parameters.Add(InfraFactoryDataAccess.Instance.CreateIInfraParameterData("Insert", "@UseTransaction", 0, ParameterDirection.Input, SqlDbType.Bit));

                            retval = dbTransaction.IPRemoteDB.ExecuteProcedure("TorbetorSp_NestedTree_Insert", parameters.ToArray()) == ReturnCode.OK;
                            if (_Node.LoadFromDB(_IpRemoteDb, false) == ReturnCode.OK)
                                retval = _Node.Level.Value != 0 && _Node.Right.Value != 0;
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
        /// Reloads the tree, then gives every row without NParentID the node one level up whose
        /// Left and Right enclose it (the root, ID 0, for level 1), in one serializable transaction.
        /// </summary>
        public bool CheckNestedTreeParentId()
        {
            bool retval = true;
            object value = null;
            IDADBTransaction dbTransaction = null;
            try
            {
                dbTransaction = DAFactory.Instance.CreateIDADBTransaction("CheckNestedTreeParentId");
                dbTransaction.BeginTransaction(IsolationLevel.Serializable);
                RetrieveFromDB(dbTransaction);
                string tableName = ((V)RootElement).TableName;
                ReturnCodeGeneric<List<T>> rows = null;
                if (!m_Error)
                    rows = ((IDAPrivateDataObject<T>)new V()).SelectFromDB(dbTransaction, "SELECT * FROM " + tableName + " WHERE NParentID IS NULL " + m_SQLFilterQuery + " ORDER BY [Left]", new object[0], false);
                if (rows == null || rows != ReturnCode.OK)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "CheckNestedTreeParentId " + tableName + "> failed");
                    dbTransaction.RollBackTransaction();
                    return false;
                }
                string query = "SELECT ID FROM " + tableName + " WHERE [Right] > @1 AND [Left] < @2 AND Level = @3 - 1" + m_SQLFilterQuery;
                foreach (T row in rows.ReturnValue)
                {
                    if (row.Level.Value == 1)
                        row.NParentID.Value = 0;
                    else
                    {
                        List<object> parameters = new List<object> { row.Right.Value, row.Left.Value, row.Level.Value };
                        if (row is IDAKeywordTreeElem)
                            parameters.Add(((IDAKeywordTreeElem)row).KeywordTreeID.Value);
                        if (((PrivateDBTransaction)dbTransaction).IPRemoteDB.Scalar(ref value, query, parameters.ToArray()) != ReturnCode.OK || value == null || value == DBNull.Value)
                            continue;
                        row.NParentID.Value = int.Parse(value.ToString());
                    }
                    row.UpdateInDB(dbTransaction, false);
                }
                dbTransaction.CommitTransaction();
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retval = false;
                if (dbTransaction != null)
                    dbTransaction.RollBackTransaction();
            }
            finally
            {
                if (dbTransaction != null)
                    InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
            }
            return retval;
        }

        /// <summary>
        /// Rebuilds Left, Right and Level of every row from the NParentID links: a row whose parent
        /// is not among the rows is detached to the top level. The numbers are written back to the
        /// database; the memory tree is left as it is.
        /// </summary>
        public void RebuildNestedTree()
        {
            IDADBTransaction dbTransaction = null;
            try
            {
                dbTransaction = DAFactory.Instance.CreateIDADBTransaction("RebuildNestedTree");
                ReturnCodeGeneric<List<T>> rows = ((IDAPrivateDataObject<T>)new V()).SelectFromDB(dbTransaction, m_SQLQuery, new object[0], false);
                if (rows == ReturnCode.OK && rows.ReturnValue != null && rows.ReturnValue.Count > 0)
                {
                    NestedSetTree<T, U, V> rebuilt = Rebuild(rows.ReturnValue);
                    string update = "UPDATE " + ((V)RootElement).TableName + " SET [Left] = @1, [Right] = @2, Level = @3, NParentID = @4 WHERE ID = @5";
                    foreach (T node in rebuilt.m_FlatList)
                    {
                        if (!ReferenceEquals(node, rebuilt.m_RootElement))
                            ((PrivateDBTransaction)dbTransaction).IPRemoteDB.Update(update, node.Left.Value, node.Right.Value, node.Level.Value, node.NParentID.IsNull ? (object)DBNull.Value : node.NParentID.Value, node.ID.Value);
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
                    InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
            }
        }

        /// <summary>
        /// Links the rows to their parents under a new root and numbers them depth-first.
        /// </summary>
        internal NestedSetTree<T, U, V> Rebuild(List<T> _rows)
        {
            NestedSetTree<T, U, V> rebuilt = new NestedSetTree<T, U, V>();
            T root = rebuilt.m_RootElement;
            root.ID.Value = 0;
            root.Level.Value = 0;
            root.MyTree = rebuilt;
            root.InitRootNode();
            Dictionary<int, T> byID = new Dictionary<int, T>();
            foreach (T row in _rows)
                byID[row.ID.Value] = row;
            foreach (T row in _rows)
            {
                T parent;
                if (row.NParentID.IsNull || !byID.TryGetValue(row.NParentID.Value, out parent))
                {
                    if (!row.NParentID.IsNull && row.NParentID.Value != 0)
                        row.NParentID.SetToNull();
                    parent = root;
                }
                row.Parent = parent;
                row.MyTree = rebuilt;
                parent.Children.Add(row);
            }
            rebuilt.m_IsInit = true;
            rebuilt.m_FlatList.Add(root);
            rebuilt.GetSonListRecursiv(root, rebuilt.m_FlatList);
            rebuilt.UpdateMemoryTreeAfterMove();
            return rebuilt;
        }

        /// <summary>
        /// Binary form: the node count, then each node but the root, grouped by NParentID as
        /// InitTree needs them.
        /// </summary>
        public byte[] ToByte()
        {
            List<byte> bytes = new List<byte>();
            lock (m_LockObject)
            {
                List<T> nodes = m_FlatList.Where(x => !ReferenceEquals(x, m_RootElement)).OrderBy(x => x.NParentID.Value).ToList();
                bytes.AddRange(BitConverter.GetBytes(nodes.Count));
                foreach (T node in nodes)
                    bytes.AddRange(node.ToByte());
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// Reads the form written by ToByte, rebuilds the tree from it and returns the index just
        /// past the bytes read.
        /// </summary>
        public int FromByte(int _StartCounterSource, byte[] _byteData)
        {
            int counter = _StartCounterSource;
            int count = BitConverter.ToInt32(_byteData, counter);
            counter += sizeof(int);
            List<T> nodes = new List<T>();
            for (int i = 0; i < count; i++)
            {
                V node = new V();
                counter = node.FromByte(counter, _byteData);
                nodes.Add(node);
            }
            InitTree(nodes, true);
            return counter;
        }
    }
}
