using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Data object for one keyword tree row; its elements are held as a nested-set tree and
    /// reloaded through InitTree after any load, insert or save.
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("KeywordTree")]
    internal class KeywordTree : DataObjectBase<IDAKeywordTree, KeywordTree>, IDAPrivateKeywordTree, IDisposable
    {
        #region Properties

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        /// <summary>
        /// Binding tables are static, so every KeywordTree instance shares one set filled in by the
        /// base class.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;



        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;


        public override string TableName
        { get { return s_TableName; } set { s_TableName = value; } }

        private static String s_TableName = String.Empty;


        [FieldDBNameAttribute(true, "ID", true, false, true, false, false)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        [FieldDBNameAttribute(true, "Name", false, false, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        [FieldDBNameAttribute(true, "Description", false, false, false, false, false)]
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }

        [FieldDBNameAttribute(true, "Date", false, false, false, false, false)]
        public DataPrimitif<System.DateTime> Date
        {
            get { return m_Date; }
        }

        [FieldDBNameAttribute(true, "LockedBy", false, true, false, false, false)]
        public DataPrimitif<int> LockedBy
        {
            get { return m_LockedBy; }
        }

        [FieldDBNameAttribute(true, "ThirdPartyID", false, true, false, false, true)]
        public DataPrimitif<String> ThirdPartyID
        {
            get { return m_ThirdPartyID; }
        }
        [FieldDBNameAttribute(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }

        [FieldDBNameAttribute(false, "", false, true, false, false, false)]
        public IDANestedSetTree<IDAKeywordTreeElem> KeywordTreeElems
        {
            get { return m_KeywordTreeElems; }
        }

        [FieldDBNameAttribute(false, "", false, true, false, false, false)]
        public DataPrimitif<string> DisplayedName
        {
            get { return m_DisplayedName; }
        }

        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        protected DataPrimitif<int> m_LockedBy = new DataPrimitif<int>();
        protected DataPrimitif<System.DateTime> m_Date = new DataPrimitif<System.DateTime>();
        /// <summary>
        /// The element tree is created per instance; Clone replaces it so a copy never shares
        /// element state with its source.
        /// </summary>
        private IDAPrivateNestedSetTree<IDAKeywordTreeElem> m_KeywordTreeElems = FactoryPrivate.Instance.CreateNestedSetTree<IDAKeywordTreeElem, IDAPrivateKeywordTreeElem, KeywordTreeElem>();
        protected DataPrimitif<String> m_DisplayedName = new DataPrimitif<string>();
        protected DataPrimitif<String> m_ThirdPartyID = new DataPrimitif<String>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        #endregion


        // DataObject
        public KeywordTree()
            : base("KeywordTree", 0, 0)
        {
            // An empty element list gives the tree a root before any database load, so Root is
            // usable in InitTree.
            m_KeywordTreeElems.InitTree(new List<IDAKeywordTreeElem>());
        }


        /// <summary>
        /// Rebinds the element queries to the current ID; call it whenever ID may have changed, or
        /// the tree keeps querying the previous tree's elements.
        /// </summary>
        public void InitTree()
        {
            try
            {
                // Elements are read in ascending Left order, which is the pre-order walk of the
                // nested set; the in-memory tree is built from that order.
                m_KeywordTreeElems.SQLQuery = "SELECT KeywordTreeElem.*, Keyword.Value, Keyword.Type, Keyword.Guid, Keyword.ThirdPartyID, Keyword.Description FROM KeywordTreeElem, Keyword " +
                    "WHERE KeywordTreeElem.KWID=Keyword.ID AND KeywordTreeID=" + ID.Value + " ORDER BY KeywordTreeElem.[Left]";

                // Extra filter appended by the nested-set code to its own statements so shifts of
                // Left and Right values touch only rows of this tree.
                m_KeywordTreeElems.SQLFilterQuery = " AND KeywordTreeElem.KeywordTreeID=" + ID.Value + " ";

                // Lets a node be moved to another position under the parent it already has, i.e.
                // reordering siblings.
                m_KeywordTreeElems.AcceptMoveInSameParent = true;

                // The root carries the tree ID so children inserted under it get the right
                // KeywordTreeID.
                m_KeywordTreeElems.Root.KeywordTreeID.Value = ID.Value;
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }


        protected override ReturnCode PrivateInsertInDB(PrivateDBTransaction _dbTransaction, bool _resetWasChanged)
        {
            ReturnCode rc = ReturnCode.NOT_OK;
            try
            {
                // Only after a successful insert is ID assigned, so InitTree must come after it
                // and is skipped on failure.
                rc = base.PrivateInsertInDB(_dbTransaction, _resetWasChanged);
                if (rc == ReturnCode.OK)
                {
                    InitTree();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return rc;
        }


        protected override ReturnCode PrivateSaveIntoDB(PrivateDBTransaction _dbTransaction, bool _resetWasChanged)
        {
            ReturnCode rc = ReturnCode.NOT_OK;
            try
            {
                rc = base.PrivateSaveIntoDB(_dbTransaction, _resetWasChanged);
                if (rc == ReturnCode.OK)
                {
                    InitTree();
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return rc;
        }

        #region Public methodes
        /// <summary>
        /// This method adds an IDAKeyword into a keywordtree in DB.
        /// </summary>
        /// <param name="_Node">Identifies the node which you want to add.</param>
        /// <param name="_Parent">THIS PARAMETER MUST BE AN IDAKeywordTreeElem. Defines the parent node of the new node.</param>
        /// <returns>Return code</returns>
        public ReturnCode Insert(IDAKeyword _Node, IDAKeywordTreeElem _Parent, bool _standAlone)
        {
            return Insert(_Node, _Parent, null, _standAlone);
        }


        /// <summary>
        /// This method adds an keyword as last child of a parent KeywordTreeElem into a keywordtree in DB.
        /// </summary>
        /// <param name="_Node">Identifies the node which you want to add</param>
        /// <param name="_Parent">THIS PARAMETER MUST BE AN IDAKeywordTreeElem. Defines the parent node of the new node.</param>
        /// <returns>Return code</returns>
        public ReturnCode Insert(IDAKeyword _Node, IDAKeywordTreeElem _Parent)
        {
            return Insert(_Node, _Parent, null);
        }


        /// <summary>
        /// This method adds an IDAKeyword into a keywordtree in DB as the left brother of an IDAKeywordTreeElem.
        /// </summary>
        /// <param name="_Node">Identifies the node which you want to add</param>
        /// <param name="_Parent">THIS PARAMETER MUST BE AN IDAKeywordTreeElem. Defines the parent node of the new node.</param>
        /// <param name="_PreviousNode">THIS PARAMETER MUST BE AN IDAKeywordTreeElem. IDAKeyword _Node will be added as left brother of this parameter.
        /// If equals to NULL, the IDAKeyword is added under _Parent, and is right brother of the last child of the _Parent element. </param>
        /// <returns>Return code</returns>
        public ReturnCode Insert(IDAKeyword _Node, IDAKeywordTreeElem _Parent, IDAKeywordTreeElem _PreviousNode)
        {
            return Insert(_Node, _Parent, _PreviousNode, false);
        }


        /// <summary>
        /// This method adds an IDAKeyword into a keywordtree in DB as the left brother of an IDAKeywordTreeElem.
        /// </summary>
        /// <param name="_Node">Identifies the node which you want to add</param>
        /// <param name="_Parent">Defines the node under or right to you want to insert the node</param>
        /// <param name="_PreviousNode">Defines the previous node in the tree (this may be the parent or the left brother of the new node).</param>
        /// <returns>Return code</returns>
        public ReturnCode Insert(IDAKeyword _Node, IDAKeywordTreeElem _Parent, IDAKeywordTreeElem _PreviousNode, bool _standAlone)
        {
            ReturnCode rc;
            try
            {
                IDAKeywordTreeElem newKeywordTreeElem = DAFactory.Instance.CreateIDAKeywordTreeElem("Insert");
                // The keyword is cloned so later changes to the caller's keyword do not alter the
                // element held in the tree.
                newKeywordTreeElem.Keyword.Value = (IDAKeyword)(Keyword)(_Node.Clone());
                newKeywordTreeElem.KWID.Value = _Node.ID.Value;
                newKeywordTreeElem.KeywordTreeID.Value = m_ID.Value;
                // A failure anywhere before or inside the insert is logged and reported as NOT_OK
                // rather than thrown.
                rc = internalInsert(ref newKeywordTreeElem, _Parent, _PreviousNode, _standAlone);
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rc = ReturnCode.NOT_OK;
            }
            return rc;
        }


        public ReturnCode Insert(ref IDAKeywordTreeElem newKeywordTreeElem, IDAKeywordTreeElem _Parent, IDAKeywordTreeElem _PreviousNode)
        {
            // The caller's element is replaced by a clone through the ref parameter, so the caller
            // ends up holding the instance that was inserted.
            newKeywordTreeElem = (KeywordTreeElem)(newKeywordTreeElem.Clone());
            return internalInsert(ref newKeywordTreeElem, _Parent, _PreviousNode, false);
        }


        private ReturnCode internalInsert(ref IDAKeywordTreeElem newKeywordTreeElem, IDAKeywordTreeElem _Parent, IDAKeywordTreeElem _PreviousNode, bool _standAlone)
        {
            ReturnCode rc;
            IDADBTransaction transaction = null;
            try
            {
                transaction = DAFactory.Instance.CreateIDADBTransaction("Insert");
                // In stand-alone mode no transaction is begun and commit is skipped; the last
                // argument to the tree insert tells it whether a transaction is active.
                if (!_standAlone)
                {
                    // Serializable isolation keeps concurrent inserts from reading and shifting
                    // the same Left and Right ranges at once.
                    transaction.BeginTransaction(System.Data.IsolationLevel.Serializable);
                }

                // ID is cleared so the row is inserted as new and gets its ID from the database;
                // WasChanged false keeps ID out of the written columns.
                newKeywordTreeElem.ID.SetToNull();
                newKeywordTreeElem.ID.WasChanged = false;
                newKeywordTreeElem.KeywordTreeID.Value = this.m_ID.Value;
                // A parent with ID 0 is the root, which has no row, so the stored ParentID is null
                // for top-level elements.
                if (_Parent.ID.Value != 0)
                {
                    newKeywordTreeElem.ParentID.Value = _Parent.ID.Value;
                }
                else
                {
                    newKeywordTreeElem.ParentID.SetToNull();
                }
                bool ok = m_KeywordTreeElems.Insert(newKeywordTreeElem, _Parent, _PreviousNode, transaction, !_standAlone);
                if (ok)
                {
                    rc = ReturnCode.OK;
                }
                else
                {
                    rc = ReturnCode.NOT_OK;
                }


                // The memory tree is updated only after the database insert succeeded, so a failed
                // insert leaves both unchanged. The commit result is not checked before the memory
                // update.
                if (rc)
                {
                    if (!_standAlone)
                        rc = transaction.CommitTransaction();

                    m_KeywordTreeElems.InsertInMemory(newKeywordTreeElem, _Parent, _PreviousNode);
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rc = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (transaction != null)
                    {
                        // The transaction is destroyed on every path; if it was not committed the
                        // database work is not kept.
                        InfraFactoryDataAccess.Instance.Destroy(transaction);
                        transaction = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rc;
        }


        /// <summary>
        /// This method removes an IDAKeywordTreeElem from a keywordtree in DB
        /// </summary>
        /// <param name="_KeywordTreeElem">Identifies the node which you want to remove</param>
        /// <returns>Returns the code of error occured : See <see cref="ReturnCode">ReturnCode</see>.</returns>
        public ReturnCode Remove(IDAKeywordTreeElem _KeywordTreeElem)
        {
            ReturnCode rc = ReturnCode.NOT_OK;
            try
            {
                // Removes the element and all its descendants from the database first; the
                // in-memory subtree is removed only when that returned OK.
                rc = m_KeywordTreeElems.RemoveRecursiv(_KeywordTreeElem.ID.Value);
                if (rc == ReturnCode.OK)
                {
                    m_KeywordTreeElems.RemoveRecursivInMemory(_KeywordTreeElem.ID.Value);
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return rc;
        }


        /// <summary>
        /// Moves an IDAKeywordTreeElem under a node in DB as its last child.
        /// </summary>
        /// <param name="_Node">Defines the node in the tree which you want to move.</param>
        /// <param name="_NewParent">Defines the new parent node in the tree which you want to move under.</param>
        /// <returns>Returns the code of error occured : See <see cref="ReturnCode">ReturnCode</see>.</returns>
        public ReturnCode Move(IDAKeywordTreeElem _Node, IDAKeywordTreeElem _NewParent)
        {
            return Move(_Node, _NewParent, null);
        }


        /// <summary>
        /// Moves an IDAKeywordTreeElem under the a node in DB.
        /// </summary>
        /// <param name="_Node">Defines the node in the tree which you want to move</param>
        /// <param name="_NewParent">Defines the new parent node in the tree which you want to move under</param>
        /// <param name="_PreviousNode">Defines the left brother node in the tree which you want to move under. If NULL then you want to move under the parent as last child</param>
        /// <returns>Returns the code of error occured : See <see cref="ReturnCode">ReturnCode</see>.</returns>
        public ReturnCode Move(IDAKeywordTreeElem _Node, IDAKeywordTreeElem _NewParent, IDAKeywordTreeElem _PreviousNode)
        {
            ReturnCode rc;
            IDADBTransaction transaction = null;
            try
            {
                transaction = DAFactory.Instance.CreateIDADBTransaction("Move");
                // Unlike insert, a move always runs in its own serializable transaction.
                transaction.BeginTransaction(System.Data.IsolationLevel.Serializable);
                // The nested-set move shifts Left and Right values; ParentID is not changed by it
                // and is written separately below in the same transaction.
                bool ok = m_KeywordTreeElems.Move(_Node, _NewParent, _PreviousNode, transaction, false);
                if (ok)
                {
                    rc = ReturnCode.OK;
                }
                else
                {
                    rc = ReturnCode.NOT_OK;
                }

                if (rc)
                {
                    // Moving under the root (ID 0) stores a null ParentID, matching insert.
                    if (_NewParent.ID != 0)
                    {
                        _Node.ParentID.Value = _NewParent.ID.Value;
                    }
                    else
                    {
                        _Node.ParentID.SetToNull();
                    }

                    // Commit and the memory move happen only when both the position shift and the
                    // ParentID save succeeded; otherwise the transaction is destroyed uncommitted.
                    // rc is NOT_OK if the save alone fails.
                    if (_Node.SaveIntoDB(transaction, false) == ReturnCode.OK)
                    {
                        transaction.CommitTransaction();
                        m_KeywordTreeElems.MoveInMemory(_Node, _NewParent, _PreviousNode);
                    }
                    else
                    {
                        rc = ReturnCode.NOT_OK;
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                rc = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (transaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(transaction);
                        transaction = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return rc;
        }
        #endregion


        #region DatObjectBase specific

        /// <summary>
        /// These load variants hide the base ones so that each load also rebinds the element tree
        /// to the loaded ID, whatever the load result.
        /// </summary>
        public new ReturnCode LoadFromDB(bool _setWasChanged)
        {
            ReturnCode rc = base.LoadFromDB(_setWasChanged);
            InitTree();
            return rc;
        }


        public new ReturnCode LoadFromDB(IDADBTransaction _dbTransaction, bool _setWasChanged)
        {
            ReturnCode rc = base.LoadFromDB(_dbTransaction, _setWasChanged);
            InitTree();
            return rc;
        }


        public new ReturnCode LoadFromDBWithLock(bool _setWasChanged)
        {
            ReturnCode rc = base.LoadFromDBWithLock(_setWasChanged);
            InitTree();
            return rc;
        }


        public new ReturnCode LoadFromDBWithLock(IDADBTransaction _dbTransaction, bool _setWasChanged)
        {
            ReturnCode rc = base.LoadFromDBWithLock(_dbTransaction, _setWasChanged);
            InitTree();
            return rc;
        }


        public override Object Clone()
        {
            KeywordTree tmpKeywordTree = (KeywordTree)base.Clone();
            // The base clone would share the element tree; the copy gets a new empty one instead,
            // so its elements are not loaded.
            tmpKeywordTree.m_KeywordTreeElems = FactoryPrivate.Instance.CreateNestedSetTree<IDAKeywordTreeElem, IDAPrivateKeywordTreeElem, KeywordTreeElem>();
            return tmpKeywordTree;
        }


        #endregion

        #region IDisposable Members

        void System.IDisposable.Dispose()
        {
            // Disposing releases the element tree through the factory; the tree object must not be
            // used afterwards.
            DAFactory.Instance.Destroy(m_KeywordTreeElems);
        }

        #endregion


        public ReturnCodeGeneric<List<IDAKeyword>> GetAllKeywords()
        {
            return DAStatic.Instance.KeywordStatic.GetAllKeywordsInKeywordTree(ID);
        }
    }
}
