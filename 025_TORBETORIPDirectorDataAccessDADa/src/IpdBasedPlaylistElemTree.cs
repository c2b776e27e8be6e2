/*
 * Wraps a nested-set tree of playlist elements for one playlist. The constructor builds the inner
 * tree through FactoryPrivate and gives it a load query and a filter scoped to the playlist id.
 * When master asset items are requested, the query also reports some elements against their media
 * item's master asset item. Byte import and export, insert, move, remove and lookups all pass
 * straight to that inner tree. RefreshFromDB reloads the tree, then fills each loaded element's
 * Tags and IdentifiantPlaylistElems from bulk lookups, using either the caller's transaction or a
 * short-lived one per lookup. Failures on the refresh path are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data;
using System.Linq;
using System.Reflection;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Implements IDAIpdBasedPlaylistElemTree by composition. Most public members hand their
    /// arguments unchanged to m_DirectoryTree and return its result, so inserts, moves and removals
    /// behave as that tree does. This class adds only the playlist-scoped SQL and the loading of
    /// tags and identifiers after a refresh.
    /// </summary>
    internal class IpdBasedPlaylistElemTree : IDAIpdBasedPlaylistElemTree
    {
        /// <summary>
        /// Inner tree, created once in the constructor and set to null by Dispose. Count, flat
        /// list, root, lock object and error flag are all read from it rather than kept here.
        /// </summary>
        private IDAPrivateNestedSetTree<IDAIpdBasedPlaylistElem> m_DirectoryTree;

        /// <summary>
        /// Constructeur
        /// </summary>
        public IpdBasedPlaylistElemTree(int _plId, bool _useMasterAssetItems)
        {
            // Three type arguments: the element interface the tree exposes, the private element
            // interface, and IpdBasedPlaylistElem. The public properties of IpdBasedPlaylistElem
            // also supply the column list in GenerateSQLQuery when master asset items are used.
            m_DirectoryTree = FactoryPrivate.Instance.CreateNestedSetTree<IDAIpdBasedPlaylistElem, IDAPrivateIpdBasedPlaylistElem, IpdBasedPlaylistElem>();
            // The load query is fixed here from both constructor arguments and nothing else in
            // this class changes it, so each instance stays bound to one playlist id and one
            // master-asset mode.
            m_DirectoryTree.SQLQuery = GenerateSQLQuery(_plId, _useMasterAssetItems);
            // The fragment begins with AND, so it only works placed after an existing condition.
            // _plId is an int, so the text holds just the number, e.g. 42 gives " AND
            // IpdBasedPlaylistElem.IpdBasedPlaylistItemID = 42 ".
            m_DirectoryTree.SQLFilterQuery = " AND IpdBasedPlaylistElem.IpdBasedPlaylistItemID = " + _plId + " ";
        }

        //conversion du tableau d'octet en bin
        public Int32 FromByte(Int32 _StartCounterSource, Byte[] _byteData)
        {
            // Both FromByte overloads and ToByte are handled by the inner tree; the Int32 returned
            // is whatever it reports.
            return m_DirectoryTree.FromByte(_StartCounterSource, _byteData);
        }

        //conversion du tableau d'octet en bin
        public Int32 FromByte(params Byte[] _byteData)
        {
            // Because of params, callers may pass the bytes as separate arguments or as one array.
            // Unlike the overload above, no start counter is given.
            return m_DirectoryTree.FromByte(_byteData);
        }

        //export binaire d'un tableau de bin
        public Byte[] ToByte()
        {
            return m_DirectoryTree.ToByte();
        }

        // retourne la valeur de m_bAcceptMoveInSameParent
        //*********************************************
        public bool AcceptMoveInSameParent
        {
            get
            {
                // Getter and setter both go to the inner tree, so the value lives there and is not
                // kept in this class.
                return m_DirectoryTree.AcceptMoveInSameParent;
            }
            set
            {
                m_DirectoryTree.AcceptMoveInSameParent = value;
            }

        }

        //*********************************************
        //Vérifie que l'on a pas de parent ID qui pointe dans le vide
        //*********************************************
        public bool CheckNestedTreeParentId()
        {
            // The check runs on the inner tree's current nodes, so it reflects the last load or
            // in-memory change.
            return m_DirectoryTree.CheckNestedTreeParentId();
        }

        //*********************************************
        //Retourne le nombre de données dans l'arbre
        //*********************************************
        public Int32 Count
        {
            get
            {
                return m_DirectoryTree.Count;
            }
        }

        //*********************************************
        // indique si erreur dans arbre
        //*********************************************
        public bool Error
        {
            get
            {
                return m_DirectoryTree.Error;
            }
        }

        //*********************************************
        //Recherche un BIN dans l'arbre
        //*********************************************
        public IDAIpdBasedPlaylistElem Find(Int32 _NodeID)
        {
            // Lookup is by node ID in the inner tree; what is returned for an unknown ID is
            // decided there.
            return m_DirectoryTree.Find(_NodeID);
        }

        /// <summary>
        /// Retourne le contenu(liste fils) d'un noeud de l'arbre
        /// </summary>
        public List<IDAIpdBasedPlaylistElem> FlatList
        {
            get
            {
                // LoadTags and LoadIdentifiantPlaylistElem read elements through this same
                // property and change their Tags and IdentifiantPlaylistElems lists in place.
                return m_DirectoryTree.FlatList;
            }
        }

        /// <summary>
        /// Retourne la liste des fils recursivement
        /// </summary>
        public void GetSonListRecursiv(IDAIpdBasedPlaylistElem _Node, List<IDAIpdBasedPlaylistElem> list)
        {
            // The caller supplies the list that receives the sons, and nothing is returned, so the
            // list must exist before the call.
            m_DirectoryTree.GetSonListRecursiv(_Node, list);
        }

        //*********************************************
        //Initialise l'arbre a partir d'une liste
        //*********************************************
        public bool InitTree(List<IDAIpdBasedPlaylistElem> _FlatTree, bool _ForceInit)
        {
            // Takes a flat list from the caller; the two InitTree overloads differ only in whether
            // _ForceInit is passed on.
            return m_DirectoryTree.InitTree(_FlatTree, _ForceInit);
        }

        //*********************************************
        //Initialise l'arbre a partir d'une liste
        //*********************************************
        public bool InitTree(List<IDAIpdBasedPlaylistElem> _FlatTree)
        {
            return m_DirectoryTree.InitTree(_FlatTree);
        }

        //*********************************************
        //Insert un BIN dans l'arbre
        //*********************************************
        public bool Insert(IDAIpdBasedPlaylistElem _Node, IDAIpdBasedPlaylistElem _Parent, IDAIpdBasedPlaylistElem _PreviousNode, IDADBTransaction _IpRemoteDb, bool _forceRetrieve, bool _UseTransaction = false)
        {
            // In each Insert overload that takes an IDADBTransaction, _UseTransaction defaults to
            // false. This overload also passes _forceRetrieve. Other overloads place the node
            // after _PreviousNode, or just under a parent given as an object or as an int ID.
            return m_DirectoryTree.Insert(_Node, _Parent, _PreviousNode, _IpRemoteDb, _forceRetrieve, _UseTransaction);
        }

        //*********************************************
        //Insert un BIN dans l'arbre
        //*********************************************
        public bool Insert(IDAIpdBasedPlaylistElem _Node, IDAIpdBasedPlaylistElem _Parent, IDAIpdBasedPlaylistElem _PreviousNode)
        {
            return m_DirectoryTree.Insert(_Node, _Parent, _PreviousNode);
        }

        //*********************************************
        /*Insert un BIN dans l'arbre*/
        //*********************************************
        public bool Insert(IDAIpdBasedPlaylistElem _Node, IDAIpdBasedPlaylistElem _Parent, IDAIpdBasedPlaylistElem _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Insert(_Node, _Parent, _PreviousNode, _IpRemoteDb, _UseTransaction);
        }

        //*********************************************
        /*Insert un BIN dans l'arbre*/
        //*********************************************
        public bool Insert(IDAIpdBasedPlaylistElem _Node, IDAIpdBasedPlaylistElem _Parent, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Insert(_Node, _Parent, _dbTransaction, _UseTransaction);
        }

        //*********************************************
        /*Insert un BIN dans l'arbre*/
        //*********************************************
        public bool Insert(IDAIpdBasedPlaylistElem _Node, IDAIpdBasedPlaylistElem _Parent)
        {
            return m_DirectoryTree.Insert(_Node, _Parent);
        }

        //*********************************************
        /*Insert un BIN dans l'arbre*/
        //*********************************************
        public bool Insert(IDAIpdBasedPlaylistElem _Node, int _ParentID, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Insert(_Node, _ParentID, _dbTransaction, _UseTransaction);
        }

        //*********************************************
        /*Insert un BIN dans l'arbre*/
        //*********************************************
        public bool Insert(IDAIpdBasedPlaylistElem _Node, int _ParentID)
        {
            return m_DirectoryTree.Insert(_Node, _ParentID);
        }

        /// <summary>
        /// Insert un BIN dans l'arbre en mémoire
        /// </summary>
        public void InsertInMemory(IDAIpdBasedPlaylistElem _New, IDAIpdBasedPlaylistElem _Parent, IDAIpdBasedPlaylistElem _PreviousNode)
        {
            // InMemory variants take no transaction and return void, so unlike Insert, Move and
            // Remove they give callers no success flag.
            m_DirectoryTree.InsertInMemory(_New, _Parent, _PreviousNode);
        }

        /// <summary>
        /// Insert un BIN dans l'arbre en mémoire
        /// </summary>
        public void InsertInMemory(IDAIpdBasedPlaylistElem _New, int _ParentID)
        {
            m_DirectoryTree.InsertInMemory(_New, _ParentID);
        }

        //*********************************************
        /*indique si l'arbre est deja charge*/
        //*********************************************
        public bool IsInit
        {
            get
            {
                // Read from the inner tree each time, so it reports that tree's own load state.
                return m_DirectoryTree.IsInit;
            }
        }

        //*********************************************
        // renvoi l'objet utilisé pour les Lock
        //*********************************************
        public object LockObject
        {
            get
            {
                // Returns the inner tree's lock object, so code that locks on it shares one lock
                // with anything else using the inner tree.
                return m_DirectoryTree.LockObject;
            }

        }

        //*********************************************
        /*Déplace le noeud dans l'arbre*/
        //*********************************************
        public bool Move(IDAIpdBasedPlaylistElem _Node, IDAIpdBasedPlaylistElem _NewParent, IDAIpdBasedPlaylistElem _PreviousNode)
        {
            // Move overloads come in three shapes: one node, a run of nodes from _FirstNode to
            // _LastNode, and the same by integer IDs. In the ID forms, the parameter named
            // _PreviousNode is also an int ID.
            return m_DirectoryTree.Move(_Node, _NewParent, _PreviousNode);
        }

        //*********************************************
        /*Déplace le noeud dans l'arbre*/
        //*********************************************
        public bool Move(IDAIpdBasedPlaylistElem _Node, IDAIpdBasedPlaylistElem _NewParent, IDAIpdBasedPlaylistElem _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Move(_Node, _NewParent, _PreviousNode, _IpRemoteDb, _UseTransaction);
        }

        //*********************************************
        /*Déplace un groupe de noeuds réfencés par _FirstNode & _LastNode*/
        //*********************************************
        public bool Move(IDAIpdBasedPlaylistElem _FirstNode, IDAIpdBasedPlaylistElem _LastNode, IDAIpdBasedPlaylistElem _NewParent, IDAIpdBasedPlaylistElem _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            // Range form: _FirstNode and _LastNode bound the group that is moved together under
            // _NewParent after _PreviousNode.
            return m_DirectoryTree.Move(_FirstNode, _LastNode, _NewParent, _PreviousNode, _IpRemoteDb, _UseTransaction);
        }

        //*********************************************
        /*Déplace un groupe de noeud par leur ID*/
        //*********************************************
        public bool Move(int _FirstNodeID, int _LastNodeID, int _NewParentID, int _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Move(_FirstNodeID, _LastNodeID, _NewParentID, _PreviousNode, _IpRemoteDb, _UseTransaction);
        }

        /// <summary>
        /// Déplace un groupe de noeuds réfencés par _FirstNode & _LastNode en mémoire
        /// </summary>
        public void MoveInMemory(IDAIpdBasedPlaylistElem _FirstNode, IDAIpdBasedPlaylistElem _LastNode, IDAIpdBasedPlaylistElem _NewParent, IDAIpdBasedPlaylistElem _PreviousNode)
        {
            // In-memory counterpart of the range Move. It takes no transaction and returns
            // nothing.
            m_DirectoryTree.MoveInMemory(_FirstNode, _LastNode, _NewParent, _PreviousNode);
        }

        //*********************************************
        /*Déplace le noeud dans l'arbre*/
        //*********************************************
        public bool Move(IDAIpdBasedPlaylistElem _Node, IDAIpdBasedPlaylistElem _NewParent, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Move(_Node, _NewParent, _IpRemoteDb, _UseTransaction);
        }

        //*********************************************
        /*Déplace le noeud dans l'arbre*/
        //*********************************************
        public bool Move(IDAIpdBasedPlaylistElem _Node, IDAIpdBasedPlaylistElem _NewParent)
        {
            return m_DirectoryTree.Move(_Node, _NewParent);
        }

        //*********************************************
        /*Déplace le noeud par leur ID*/
        //*********************************************
        public bool Move(int _NodeID, int _NewParentID, int _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Move(_NodeID, _NewParentID, _PreviousNode, _IpRemoteDb, _UseTransaction);
        }

        //*********************************************
        /*Déplace le noeud par leur ID*/
        //*********************************************
        public bool Move(int _NodeID, int _NewParentID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Move(_NodeID, _NewParentID, _IpRemoteDb, _UseTransaction);
        }

        //*********************************************
        /*Déplace le noeud par leur ID*/
        //*********************************************
        public bool Move(int _NodeID, int _NewParentID)
        {
            return m_DirectoryTree.Move(_NodeID, _NewParentID);
        }

        /// <summary>
        /// Déplace le noeud dans l'arbre en mémoire
        /// </summary>
        public void MoveInMemory(IDAIpdBasedPlaylistElem _Node, IDAIpdBasedPlaylistElem _NewParent, IDAIpdBasedPlaylistElem _PreviousNode)
        {
            m_DirectoryTree.MoveInMemory(_Node, _NewParent, _PreviousNode);
        }

        /// <summary>
        /// Déplace le noeud par leur ID en mémoire
        /// </summary>
        public void MoveInMemory(int _NodeID, int _NewParentID)
        {
            m_DirectoryTree.MoveInMemory(_NodeID, _NewParentID);
        }

        //*********************************************
        public void RebuildNestedTree()
        {
            // Takes no arguments and returns nothing; the work happens entirely in the inner tree.
            m_DirectoryTree.RebuildNestedTree();
        }

        /// <summary>
        /// Reloads the tree, then the tags, then the identifiers, in that order. Tags and
        /// identifiers are attached to the elements of the freshly loaded flat list, so the order
        /// matters. Any exception is logged, and the result reflects only the tree reload.
        /// </summary>
        public Boolean RefreshFromDB()
        {
            Boolean resu = false;
            try
            {
                ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>> ret = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>>(ReturnCode.NOT_OK, null);
                // If this call throws, LoadTags and LoadIdentifiantPlaylistElem are skipped, the
                // exception is logged below, and false is returned.
                resu = m_DirectoryTree.RefreshFromDB();
                // LoadTags and LoadIdentifiantPlaylistElem each open and destroy their own
                // transaction, so tags and identifiers are read in two separate short-lived
                // transactions.
                LoadTags();
                LoadIdentifiantPlaylistElem();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("IpdBasedPlaylistElemTree", ex);
            }
            return resu;
        }

        //*********************************************
        public Boolean RefreshFromDB(IDADBTransaction _dbTransaction)
        {
            Boolean resu = false;
            try
            {
                // The tree is loaded through the given transaction and that result is returned.
                resu = m_DirectoryTree.RefreshFromDB(_dbTransaction);
                ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>> ret = new ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>>(ReturnCode.NOT_OK, null);
                // The as-cast yields null when the given transaction is not a
                // PrivateDBTransaction, and that null is passed on to both loaders as is.
                LoadTags(_dbTransaction as PrivateDBTransaction);
                LoadIdentifiantPlaylistElem(_dbTransaction as PrivateDBTransaction);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("IpdBasedPlaylistElemTree", ex);
            }
            return resu;
        }

        /// <summary>
        /// Opens a dedicated transaction named LoadTags and delegates to the overload that takes
        /// one. It destroys the transaction in finally, whether or not loading failed.
        /// </summary>
        private void LoadTags()
        {
            PrivateDBTransaction dbTransaction = null;
            try
            {
                dbTransaction = DAFactory.Instance.CreateIDADBTransaction("LoadTags") as PrivateDBTransaction;
                LoadTags(dbTransaction);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("IpdBasedPlaylistElemTree", ex);
            }
            finally
            {
                try
                {
                    // The variable is null when creation threw or the factory result was not a
                    // PrivateDBTransaction, and then there is nothing to destroy.
                    if (dbTransaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception ex)
                {
                    // A failure while destroying is logged in its own catch, so it never escapes
                    // to RefreshFromDB.
                    InfraStaticPublic.Instance.Log.AddException("IpdBasedPlaylistElemTree", ex);
                }
            }
        }


        /// <summary>
        /// Replaces each element's Tags with the list the static lookup returns for its ID. It runs
        /// in the caller's transaction, which this method neither opens nor destroys.
        /// </summary>
        private void LoadTags(PrivateDBTransaction _transaction)
        {
            ReturnCodeGeneric<Dictionary<Int32, List<IDAIpdBasedPlaylistTag>>> ret = new ReturnCodeGeneric<Dictionary<Int32, List<IDAIpdBasedPlaylistTag>>>(null);
            try
            {
                // With an empty flat list, no lookup is made and no element is touched.
                if (m_DirectoryTree.FlatList.Count > 0)
                {
                    // recupere les informations
                    ret = (DAStatic.Instance.IpdBasedPlaylistElemStatic as IDAPrivateIpdBasedPlaylistElemStatic).GetPlaylistTag(_transaction, m_DirectoryTree.FlatList);
                    // The loop starts at 1, so the element at index 0 keeps whatever tags it
                    // already had.
                    for (Int32 i = 1; i < m_DirectoryTree.FlatList.Count; i++)
                    {
                        // ID.Value throws when an element has no ID. The catch below then logs it,
                        // and the elements after it keep their previous tags.
                        if (ret == ReturnCode.OK && ret.ReturnValue != null && ret.ReturnValue.ContainsKey(m_DirectoryTree.FlatList[i].ID.Value))
                        {
                            // Clearing before AddRange makes a repeated refresh replace tags
                            // instead of appending them. E.g. an element holding tags A and B
                            // whose lookup now returns C ends with just C.
                            m_DirectoryTree.FlatList[i].Tags.Clear();
                            m_DirectoryTree.FlatList[i].Tags.AddRange(ret.ReturnValue[m_DirectoryTree.FlatList[i].ID.Value]);
                        }
                        else
                        {
                            // Elements missing from the result, or every element when the lookup
                            // is not OK, end with an empty tag list rather than old tags.
                            m_DirectoryTree.FlatList[i].Tags.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("IpdBasedPlaylistElemTree", ex);
            }
        }

        /// <summary>
        /// Same pattern as LoadTags(): a transaction named LoadIdentifiantPlaylistElem is created,
        /// used and destroyed in finally, and destroy failures are logged separately.
        /// </summary>
        private void LoadIdentifiantPlaylistElem()
        {
            PrivateDBTransaction dbTransaction = null;
            try
            {
                dbTransaction = DAFactory.Instance.CreateIDADBTransaction("LoadIdentifiantPlaylistElem") as PrivateDBTransaction;
                LoadIdentifiantPlaylistElem(dbTransaction);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("IpdBasedPlaylistElemTree", ex);
            }
            finally
            {
                try
                {
                    if (dbTransaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbTransaction);
                        dbTransaction = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException("IpdBasedPlaylistElemTree", ex);
                }
            }
        }

        /// <summary>
        /// Unlike LoadTags, this method queries even when the flat list is empty; the loop then
        /// does nothing.
        /// </summary>
        private void LoadIdentifiantPlaylistElem(PrivateDBTransaction _transaction)
        {
            ReturnCodeGeneric<Dictionary<Int32, List<IDAIdentifiantPlaylistElem>>> ret = new ReturnCodeGeneric<Dictionary<Int32, List<IDAIdentifiantPlaylistElem>>>(null);
            try
            {
                // recupere les informations
                ret = (DAStatic.Instance.IpdBasedPlaylistElemStatic as IDAPrivateIpdBasedPlaylistElemStatic).GetIdentifiantPlaylistElem(_transaction, m_DirectoryTree.FlatList);
                // As in LoadTags, index 0 is skipped, and each list is cleared before refilling so
                // a refresh replaces identifiers rather than adding to them.
                for (Int32 i = 1; i < m_DirectoryTree.FlatList.Count; i++)
                {
                    // ret.ReturnValue is read only after the OK test succeeds, because && stops at
                    // the first false operand.
                    if (ret == ReturnCode.OK && ret.ReturnValue.ContainsKey(m_DirectoryTree.FlatList[i].ID.Value))
                    {
                        m_DirectoryTree.FlatList[i].IdentifiantPlaylistElems.Clear();
                        m_DirectoryTree.FlatList[i].IdentifiantPlaylistElems.AddRange(ret.ReturnValue[m_DirectoryTree.FlatList[i].ID.Value]);
                    }
                    else
                    {
                        m_DirectoryTree.FlatList[i].IdentifiantPlaylistElems.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("IpdBasedPlaylistElemTree", ex);
            }
        }


        //*********************************************
        /*supprime un BIN dans l'arbre*/
        //*********************************************
        public ReturnCode Remove(IDAIpdBasedPlaylistElem _Node, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            // Remove overloads return a ReturnCode rather than a bool. The ID forms take Int32
            // node IDs, and the forms with an IDADBTransaction default _UseTransaction to false.
            return m_DirectoryTree.Remove(_Node, _IpRemoteDb, _UseTransaction);
        }

        //*********************************************
        /*supprime un BIN dans l'arbre*/
        //*********************************************
        public ReturnCode Remove(IDAIpdBasedPlaylistElem _Node)
        {
            return m_DirectoryTree.Remove(_Node);
        }


        //*********************************************
        /*supprime un BIN dans l'arbre*/
        //*********************************************
        public ReturnCode Remove(Int32 _NodeID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.Remove(_NodeID, _IpRemoteDb, _UseTransaction);
        }

        //*********************************************
        /*supprime un BIN dans l'arbre*/
        //*********************************************
        public ReturnCode Remove(Int32 _NodeID)
        {
            return m_DirectoryTree.Remove(_NodeID);
        }


        /// <summary>
        /// Supprime un BIN de l'arbre
        /// </summary>
        public void RemoveInMemory(Int32 _NodeID)
        {
            m_DirectoryTree.RemoveInMemory(_NodeID);
        }

        //*********************************************
        /*supprime un BIN dans l'arbre*/
        //*********************************************
        public ReturnCode RemoveRecursiv(IDAIpdBasedPlaylistElem _Node, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            // RemoveRecursiv mirrors Remove: by node or by ID, with or without a transaction. The
            // two-node forms take a first and a last node, as the range Move overloads do.
            return m_DirectoryTree.RemoveRecursiv(_Node, _IpRemoteDb, _UseTransaction);
        }

        //*********************************************
        /*supprime un BIN dans l'arbre*/
        //*********************************************
        public ReturnCode RemoveRecursiv(IDAIpdBasedPlaylistElem _Node)
        {
            return m_DirectoryTree.RemoveRecursiv(_Node);
        }

        //*********************************************
        /*supprime un BIN dans l'arbre*/
        //*********************************************
        public ReturnCode RemoveRecursiv(Int32 _NodeID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.RemoveRecursiv(_NodeID, _IpRemoteDb, _UseTransaction);
        }

        //*********************************************
        /*supprime un BIN dans l'arbre*/
        //*********************************************
        public ReturnCode RemoveRecursiv(Int32 _NodeID)
        {
            return m_DirectoryTree.RemoveRecursiv(_NodeID);
        }

        /// <summary>
        /// Supprime un BIN de l'arbre
        /// </summary>
        public void RemoveRecursivInMemory(Int32 _NodeID)
        {
            // In-memory form by ID; there is no transaction and no return code.
            m_DirectoryTree.RemoveRecursivInMemory(_NodeID);
        }


        //*********************************************
        /*supprime un groupe de noeuds dans l'arbre*/
        //*********************************************
        public ReturnCode RemoveRecursiv(IDAIpdBasedPlaylistElem _FirstNode, IDAIpdBasedPlaylistElem _LastNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.RemoveRecursiv(_FirstNode, _LastNode, _IpRemoteDb, _UseTransaction);
        }

        //*********************************************
        /*supprime un groupe de noeuds dans l'arbre*/
        //*********************************************
        public ReturnCode RemoveRecursiv(IDAIpdBasedPlaylistElem _FirstNode, IDAIpdBasedPlaylistElem _LastNode)
        {
            return m_DirectoryTree.RemoveRecursiv(_FirstNode, _LastNode);
        }

        //*********************************************
        /*supprime un groupe de noeuds dans l'arbre*/
        //*********************************************
        public ReturnCode RemoveRecursiv(Int32 _FirstNodeID, Int32 _LastNodeID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false)
        {
            return m_DirectoryTree.RemoveRecursiv(_FirstNodeID, _LastNodeID, _IpRemoteDb, _UseTransaction);
        }

        //*********************************************
        /*supprime un groupe de noeuds dans l'arbre*/
        //*********************************************
        public ReturnCode RemoveRecursiv(Int32 _FirstNodeID, Int32 _LastNodeID)
        {
            return m_DirectoryTree.RemoveRecursiv(_FirstNodeID, _LastNodeID);
        }

        /// <summary>
        /// Supprime un groupe de noeuds de l'arbre
        /// </summary>
        public void RemoveRecursivInMemory(Int32 _FirstNodeID, Int32 _LastNodeID)
        {
            m_DirectoryTree.RemoveRecursivInMemory(_FirstNodeID, _LastNodeID);
        }

        /// <summary>
        /// Retourne la racine de l'arbre
        /// </summary>
        public IDAIpdBasedPlaylistElem Root
        {
            get
            {
                return m_DirectoryTree.Root;
            }
        }


        public void UpdateInMemory(IDAIpdBasedPlaylistElem _BinUpdated)
        {
            // This is the only update member here, and it has no database or transaction form.
            m_DirectoryTree.UpdateInMemory(_BinUpdated);
        }



        //********************************************************************
        /*Suppression d'un noeud en faisant une remontée de ses fils parents*/
        //********************************************************************
        public ReturnCode RemoveFatherAndMoveSons(Int32 _nodeID, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            // The four RemoveFatherAndMoveSons overloads differ only in node object versus ID and
            // in whether a transaction is passed.
            return m_DirectoryTree.RemoveFatherAndMoveSons(_nodeID, _dbTransaction, _UseTransaction);
        }

        //********************************************************************
        /*Suppression d'un noeud en faisant une remontée de ses fils parents*/
        //********************************************************************
        public ReturnCode RemoveFatherAndMoveSons(IDAIpdBasedPlaylistElem _node, IDADBTransaction _dbTransaction, bool _UseTransaction = false)
        {
            return m_DirectoryTree.RemoveFatherAndMoveSons(_node, _dbTransaction, _UseTransaction);
        }


        //********************************************************************
        /*Suppression d'un noeud en faisant une remontée de ses fils parents*/
        //********************************************************************
        public ReturnCode RemoveFatherAndMoveSons(Int32 _nodeID)
        {
            return m_DirectoryTree.RemoveFatherAndMoveSons(_nodeID);
        }

        //********************************************************************
        /*Suppression d'un noeud en faisant une remontée de ses fils parents*/
        //********************************************************************
        public ReturnCode RemoveFatherAndMoveSons(IDAIpdBasedPlaylistElem _node)
        {
            return m_DirectoryTree.RemoveFatherAndMoveSons(_node);
        }

        /// <summary>
        /// Suppression d'un noeud en faisant une remontée de ses fils parents en mémoire
        /// </summary>
        public void RemoveFatherAndMoveSonsInMemory(Int32 _NodeID)
        {
            m_DirectoryTree.RemoveFatherAndMoveSonsInMemory(_NodeID);
        }

        /// <summary>
        /// Builds the load query for one playlist. Without master items it is a plain select of all
        /// element columns. With them it is a UNION of elements kept as they are and elements
        /// remapped to their media item's master asset item. Both forms order by [Left], the
        /// nested-set left bound, so rows come back in tree order.
        /// </summary>
        private static string GenerateSQLQuery(int _plId, bool _useMasterAssetItems)
        {
            if (!_useMasterAssetItems)
            {
                // E.g. _plId 7 gives a query with WHERE IpdBasedPlaylistItemID = 7 over the single
                // table, with no join.
                return "SELECT IpdBasedPlaylistElem.* FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID = " + _plId + " ORDER BY IpdBasedPlaylistElem.[Left] ";
            }

            // Create a SELECT query with all current fields
            IEnumerable<string> fields = typeof(IpdBasedPlaylistElem).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Select(p => p.GetCustomAttributes(typeof(FieldDBNameAttribute), true).OfType<FieldDBNameAttribute>().FirstOrDefault())
                .Compact().Where(a => a.ExistInDB).Select(a => a.FieldName).Where(n => !string.IsNullOrWhiteSpace(n)).Select(n => string.Format("IpdBasedPlaylistElem.[{0}]", n));

            // The column list comes from IpdBasedPlaylistElem's public instance properties. For
            // each one, the first FieldDBNameAttribute is used if ExistInDB is true and FieldName
            // is not blank, written as IpdBasedPlaylistElem.[Name]. This branch keeps elements
            // whose asset item is absent (IsMaster null after the LEFT JOIN), is a master
            // (IsMaster 2) or has Type 1.
            string regularIpdBasedPlaylistElemsQuery = string.Format(@"
        SELECT {0}
        FROM IpdBasedPlaylistElem
        LEFT JOIN AssetItem ON IpdBasedPlaylistElem.[AssetItemID] = AssetItem.[ID]
        WHERE IpdBasedPlaylistItemID = {1}
          AND (AssetItem.[IsMaster] IS NULL OR AssetItem.[IsMaster] = {2} OR Assetitem.[Type] = 1)
      ", string.Join(", ", fields), _plId, (byte)2);

            // Modify this query to now manage the master
            var masterFields = fields.ToList();
            // IndexOf returns -1 when a column is absent, and the indexer then throws, so
            // AssetItemID and VideoOffsetTCIn must both be marked ExistInDB. Replacing in place
            // keeps every column at the same position as in the first branch, which UNION needs to
            // line up the results.
            masterFields[masterFields.IndexOf("IpdBasedPlaylistElem.[AssetItemID]")] = "aiMaster.[ID] AS AssetItemID";
            // The offset is shifted by the difference between the two ProtectIn values. E.g.
            // offset 100, aiSub ProtectIn 40 and aiMaster ProtectIn 25 give 100 + 40 - 25 = 115.
            masterFields[masterFields.IndexOf("IpdBasedPlaylistElem.[VideoOffsetTCIn]")] = "(IpdBasedPlaylistElem.VideoOffsetTCIn + aiSub.[ProtectIn] - aiMaster.[ProtectIn]) AS VideoOffsetTCIn";

            // Second UNION branch. It joins each non-master sub asset item that is not of Type 1
            // (those are kept by the first branch) through its media item
            // to that media item's asset item with IsMaster equal to 2. If a media item has
            // several such asset items, one row is produced for each of them.
            string ipdBasedPlaylistElemMasterVoices = string.Format(@"
        SELECT {0}
        FROM IpdBasedPlaylistElem
        INNER JOIN AssetItem aiSub ON IpdBasedPlaylistElem.[AssetItemID] = aiSub.[ID]
        INNER JOIN MediaItem mi ON aiSub.[MediaItemID] = mi.[ID]
        INNER JOIN AssetItem aiMaster ON mi.[ID] = aiMaster.[MediaItemID]
        WHERE IpdBasedPlaylistItemID = {1}
          AND aiSub.[IsMaster] != {2}
          AND (aiSub.[Type] IS NULL OR aiSub.[Type] != 1)
          AND aiMaster.[IsMaster] = {2}
      ", string.Join(", ", masterFields), _plId, (byte)2);

            // UNION drops rows that are identical across the two branches, and the final ORDER BY
            // applies to the combined rows.
            return "(" + regularIpdBasedPlaylistElemsQuery + ") UNION (" + ipdBasedPlaylistElemMasterVoices + ") ORDER BY IpdBasedPlaylistElem.[Left]";
        }

        public void Dispose()
        {
            // The null check makes a second Dispose call do nothing.
            if (m_DirectoryTree != null)
            {
                m_DirectoryTree.Dispose();
                m_DirectoryTree = null;
            }
        }
    }
}
