/*
 * Keeps a lock-guarded in-memory registry that pairs tree nodes with a node type, a plugin grid
 * type and a display order, so grid code can find them by either type. AddNode builds each entry
 * and takes its display order from FindLastNodeByPluginType, which scans the same list while
 * AddNode holds the lock. Lookups copy the matching nodes into a new list, so callers can use the
 * result without the lock. Dispose empties the shared list and sets it to null. After that, adds
 * and removes do nothing and lookups usually return null. Exceptions are caught and logged, not
 * thrown.
 */
using System;
using System.Collections.Generic;
using LorviDor;
using RenlaNix;

namespace IpdClientDB
{
    /// <summary>
    /// Esta classe serve para controlar as TreeNodes ligados a uma grid
    /// </summary>
    public class IpdGridTreeNodeList : IDisposable
    {
        /// <summary>
        /// Entries stay in insertion order, and that order decides which match GetNode returns and
        /// RemoveNode removes first.
        /// </summary>
        private List<IpdGridTreeNode> m_List = null;
        /// <summary>
        /// Because this lock object is private, only this class can lock on it.
        /// </summary>
        private object m_LockObject = new object();
        /// <summary>
        /// Passed unchanged as the first argument of every AddException call in this class.
        /// </summary>
        private int m_LogType = 3;

        /// <summary>
        /// Construtor
        /// </summary>
        public IpdGridTreeNodeList()
        {
            try
            {
                m_List = new List<IpdGridTreeNode>();
            }
            catch (Exception ex)
            {
                // If the allocation fails, m_List stays null and the instance behaves as if
                // already disposed.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Adiciona uma nova TreeNode a lista
        /// </summary>
        /// <param name="_Type">Tipo de treeNode</param>
        /// <param name="_PluginType">Tipo de plugin</param>
        /// <param name="_Node">TreeNode que vai ser adicionada</param>
        public void AddNode(IpdGridTreeNodeType _Type, CIPRemoteConstants.PluginGridType _PluginType, IpdTreeNode _Node)
        {
            try
            {
                // The outer check skips the lock once the list is disposed. The check inside the
                // lock is repeated because Dispose may null the list between this check and taking
                // the lock.
                if (m_List != null)
                {
                    lock (m_LockObject)
                    {
                        // The display order is read and the entry inserted under one lock, so
                        // another AddNode cannot change the maximum in between.
                        if (m_List != null)
                            m_List.Add(new IpdGridTreeNode(_Type, _PluginType, FindLastNodeByPluginType(_PluginType), _Node));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Remover uma TreeNode da lista
        /// </summary>
        /// <param name="_Node">TreeNode a ser removida</param>
        public void RemoveNode(IpdTreeNode _Node)
        {
            try
            {
                if (m_List != null)
                {
                    lock (m_LockObject)
                    {
                        if (m_List != null)
                        for (int i = 0; i < m_List.Count; i++)
                        {
                            // Only the first entry whose Node matches with == is removed. AddNode
                            // does not reject duplicates, so later entries for the same node
                            // remain.
                            if (m_List[i].Node == _Node)
                            {
                                m_List.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Devolve uma lista de TreeNodes
        /// </summary>
        /// <param name="_Type">Tipo de TreeNode a retornar</param>
        /// <returns>Devolve lista de TreeNodes</returns>
        public List<IpdTreeNode> GetNodes(IpdGridTreeNodeType _Type)
        {
            List<IpdTreeNode> Result = null;
            try
            {
                if (m_List != null)
                {
                    // Result is created before the lock. If Dispose runs in between, the inner
                    // check fails and an empty list is returned instead of null.
                    Result = new List<IpdTreeNode>();
                    lock (m_LockObject)
                    {
                        if (m_List != null)
                        foreach (IpdGridTreeNode NewGrid in m_List)
                        {
                            if (NewGrid.Type == _Type)
                            {
                                // Only references are copied into the new list, so later adds and
                                // removes do not change what the caller holds.
                                Result.Add(NewGrid.Node);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return Result;
        }

        /// <summary>
        /// Devolve uma lista de TreeNodes
        /// </summary>
        /// <param name="_PluginType">Tipo de plugin</param>
        /// <returns>Devolve lista de TreeNodes</returns>
        public List<IpdTreeNode> GetNodes(CIPRemoteConstants.PluginGridType _PluginType)
        {
            List<IpdTreeNode> Result = null;
            try
            {
                if (m_List != null)
                {
                    // Same snapshot and disposal behaviour as the overload by node type, but
                    // filtered on plugin type.
                    Result = new List<IpdTreeNode>();
                    lock (m_LockObject)
                    {
                        if (m_List != null)
                        foreach (IpdGridTreeNode NewGrid in m_List)
                        {
                            if (NewGrid.PluginType == _PluginType)
                            {
                                Result.Add(NewGrid.Node);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return Result;
        }

        /// <summary>
        /// Procurar uma TreeNode
        /// </summary>
        /// <param name="_Type">Tipo de TreeNode a procurar</param>
        /// <param name="_PluginType">Tipo de plugin</param>
        /// <returns>Devolve a TreeNode procurada</returns>
        public IpdTreeNode GetNode(IpdGridTreeNodeType _Type, CIPRemoteConstants.PluginGridType _PluginType)
        {
            IpdTreeNode Result = null;
            try
            {
                if (m_List != null)
                {
                    lock (m_LockObject)
                    {
                        if (m_List != null)
                        foreach (IpdGridTreeNode NewGrid in m_List)
                        {
                            // Both types must match. The first such entry in insertion order wins,
                            // and null is returned when none matches.
                            if (NewGrid.Type == _Type && NewGrid.PluginType == _PluginType)
                            {
                                Result = NewGrid.Node;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return Result;
        }

        /// <summary>
        /// Returns the largest DisplayOrder among entries of the given plugin type, or 0 when there
        /// are none. It takes no lock of its own, so it must only run while the caller holds
        /// m_LockObject, as AddNode does.
        /// </summary>
        private int FindLastNodeByPluginType(CIPRemoteConstants.PluginGridType _PluginType)
        {
            int Result = 0;
            try
            {
                if (m_List != null)
                {
                    foreach (IpdGridTreeNode NewGrid in m_List)
                    {
                        if (NewGrid.PluginType == _PluginType)
                        {
                            if (NewGrid.DisplayOrder > Result)
                            {
                                Result = NewGrid.DisplayOrder;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return Result;
        }

        #region IDisposable Members

        /// <summary>
        /// Clears and releases the list under the lock. Calling this again is harmless because the
        /// list is already null.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Taking the lock makes a running add, remove or lookup finish first. Their inner
                // null checks then see null and do nothing.
                lock (m_LockObject)
                {
                    if (m_List != null)
                    {
                        m_List.Clear();
                        m_List = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        /// <summary>
        /// Classe privada para componer uma GridTreeNode
        /// </summary>
        private class IpdGridTreeNode
        {
            /// <summary>
            /// Set once by AddNode from FindLastNodeByPluginType, and read there when later entries
            /// of the same plugin type are added.
            /// </summary>
            private int m_DisplayOrder;
            private IpdTreeNode m_Node;
            private CIPRemoteConstants.PluginGridType m_PluginType = CIPRemoteConstants.PluginGridType.None;
            private IpdGridTreeNodeType m_Type = IpdGridTreeNodeType.None;
            /// <summary>
            /// Used only by the constructor's catch block when logging.
            /// </summary>
            private int m_LogType = 3;

            /// <summary>
            /// Construtor
            /// </summary>
            /// <param name="_Type">Tipo de TreeNode</param>
            /// <param name="_PluginType">Tipo de plugin</param>
            /// <param name="_DisplayOrder">Ordem de vizualização</param>
            /// <param name="_Node">TreeNode adicionada</param>
            public IpdGridTreeNode(IpdGridTreeNodeType _Type, CIPRemoteConstants.PluginGridType _PluginType, int _DisplayOrder, IpdTreeNode _Node)
            {
                try
                {
                    m_Type = _Type;
                    m_PluginType = _PluginType;
                    m_DisplayOrder = _DisplayOrder;
                    m_Node = _Node;
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            /// <summary>
            /// Devolve ou atribui uma configuração de ordem de visualização
            /// </summary>
            public int DisplayOrder
            {
                get
                {
                    return m_DisplayOrder;
                }
                set
                {
                    m_DisplayOrder = value;
                }
            }

            /// <summary>
            /// Devolve ou atribui uma TreeNode
            /// </summary>
            public IpdTreeNode Node
            {
                get
                {
                    return m_Node;
                }
                set
                {
                    m_Node = value;
                }
            }

            /// <summary>
            /// Devolve ou atribui um tipo de plugin
            /// </summary>
            public CIPRemoteConstants.PluginGridType PluginType
            {
                get
                {
                    return m_PluginType;
                }
                set
                {
                    m_PluginType = value;
                }
            }

            /// <summary>
            /// Devolve ou atribui um tipo de TreeNode
            /// </summary>
            public IpdGridTreeNodeType Type
            {
                get
                {
                    return m_Type;
                }
                set
                {
                    m_Type = value;
                }
            }
        }
    }
}
