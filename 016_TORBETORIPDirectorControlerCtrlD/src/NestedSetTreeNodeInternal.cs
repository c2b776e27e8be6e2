/*
 * Holds one node of a nested-set tree on the controller side: an item, its Left, Right and Level
 * bounds, its parent id, its direct children and a lazily built flat list of all descendants. A
 * node is either stand-alone, with a fresh item from the factory, or a mirror of a based-on node.
 * A mirror shares the based-on node's item and keeps its own Childs in step by listening to the
 * based-on node's child collection. SetInternal refreshes a node from another node of the same
 * type and the logic node behind it. Child changes ask the owning tree to resync the flattened
 * descendant lists, and Dispose removes the subscription and disposes the direct children.
 */
using System;
using System.Collections.Specialized;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;




namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal partial class NestedSetTreeNodeInternal<T, U, V> : DataBase<ICtrlNestedSetTreeNode<T>, ILogicNestedSetTreeNode<V>>, ICtrlNestedSetTreeNodePrivate<T, U, V>
        where T : class                 // Main Type of items
        where U : T, ICtrlDataBaseInternal<U, V>, IEquatable<V>  // Corresponding Controler-Item
        where V : class                 // Corresponding Logical-Item

    {

        #region private fields

        private int m_NParentID;

        private U m_Item;

        /// <summary>
        /// Flattened pre-order list of all descendants. It stays null until the first read through
        /// RecursiveChilds or a call to SyncRecursiveChilds(false), so SyncRecursiveChilds(true)
        /// leaves a never-read node untouched.
        /// </summary>
        private ObservableCollection<ICtrlNestedSetTreeNode<T>> m_RecursiveChilds = null;

        /// <summary>
        /// based-on node (OPTIONAL, can be NULL)
        /// </summary>
        private ICtrlNestedSetTreeNodeInternal<T, U, V> m_BasedOnNode = null;

        /// <summary>
        /// Null when the tree passed to the constructor does not implement the private interface,
        /// because it is obtained with an as-cast, and also after Dispose; ForceSyncRecursiveChilds
        /// checks for this.
        /// </summary>
        private ICtrlNestedSetTreePrivate<T, U, V> m_ParentTree = null;

        /// <summary>
        /// Logic-side node this node was last filled from; only SetInternal sets it, so it is null
        /// before the first SetInternal.
        /// </summary>
        private ILogicNestedSetTreeNode<V> m_SourceNestedSetTreeNode;

        #endregion

        public ILogicNestedSetTreeNode<V> SourceNestedSetTreeNode
        {
            get
            {
                return m_SourceNestedSetTreeNode;
            }
        }

        #region Properties

        public T Item
        {
            get
            {
                return m_Item;
            }
        }

        public int NParentID
        {
            get
            {
                return m_NParentID;
            }
            // Private, so only SetInternal changes it, copying the logic node's parent id.
            private set
            {
                // Each setter in this class raises OnPropertyChanged only when the value really
                // changes, so assigning the same value again, as SetInternal may do, sends no
                // notification.
                if (m_NParentID != value)
                {
                    m_NParentID = value;
                    OnPropertyChanged("NParentID");
                }
            }
        }

        private int m_Right;

        public int Left
        {
            get
            {
                return m_Left;
            }
            set
            {
                if (m_Left != value)
                {
                    m_Left = value;
                    OnPropertyChanged("Left");
                }
            }
        }

        /// <summary>
        /// Stored as a byte, so a level ranges from 0 to 255.
        /// </summary>
        private byte m_Level;

        public byte Level
        {
            get
            {
                return m_Level;
            }
            set
            {
                if (m_Level != value)
                {
                    m_Level = value;
                    OnPropertyChanged("Level");
                }
            }
        }

        public int Right
        {
            get
            {
                return m_Right;
            }
            set
            {
                if (m_Right != value)
                {
                    m_Right = value;
                    OnPropertyChanged("Right");
                }
            }
        }

        private int m_Left;

        bool m_IsAvailable = true;

        public bool IsAvailable
        {
            get
            {
                return m_IsAvailable;
            }
            set
            {
                if (m_IsAvailable != value)
                {
                    m_IsAvailable = value;
                    OnPropertyChanged("IsAvailable");
                }
            }
        }

        /// <summary>
        /// The non-generic interface view returns the same item instance as Item.
        /// </summary>
        object ICtrlNestedSetTreeNode.Item
        {
            get { return m_Item; }
        }

        /// <summary>
        /// Direct children only. Dispose sets this to null, so reading it after disposal gives
        /// null.
        /// </summary>
        public ObservableCollection<ICtrlNestedSetTreeNode<T>> Childs { get; private set; }

        /// <summary>
        /// Guards creation and rebuilding of m_RecursiveChilds. Both the getter and
        /// SyncRecursiveChilds take it, which works because C# locks are reentrant on the same
        /// thread.
        /// </summary>
        private object m_LockRecursiveChilds = new object();

        public ObservableCollection<ICtrlNestedSetTreeNode<T>> RecursiveChilds
        {
            get
            {
                lock (m_LockRecursiveChilds)
                {
                    // The first read builds the list through SyncRecursiveChilds(false), which
                    // always creates it.
                    if (m_RecursiveChilds == null)
                    {
                        SyncRecursiveChilds(false);
                    }
                }
                return m_RecursiveChilds;
            }
        }

        #endregion



        #region Constructor

        public NestedSetTreeNodeInternal(ICtrlNestedSetTreeInternal<T, U, V> _parentTree)
            : this(_parentTree, null)
        {
        }

        public NestedSetTreeNodeInternal(ICtrlNestedSetTreeInternal<T, U, V> _parentTree,
                                ICtrlNestedSetTreeNodeInternal<T, U, V> _BasedOnNode)
        {
            m_ParentTree = _parentTree as ICtrlNestedSetTreePrivate<T, U, V>;
            m_BasedOnNode = _BasedOnNode;

            Childs = new ObservableCollection<ICtrlNestedSetTreeNode<T>>();
            if (m_BasedOnNode == null)
            {
                // Stand-alone node: the factory builds a new item under the
                // "CtrlNestedSetTreeNode" key, and the result is converted to U through object.
                m_Item = (U)(object)CtrlFactory.Instance.CreateInstance<T>("CtrlNestedSetTreeNode", new object[0]);
            }
            else
            {
                // Mirror node: it shares the based-on node's item instance, which is what lets the
                // Remove handler find a mirror by comparing Items.
                m_Item = (U)(object)m_BasedOnNode.Item;

                // Copy Child-Collection based on based-on-Node
                m_BasedOnNode.Childs.CollectionChanged += BasedNode_Childs_CollectionChanged;
                // The handler is attached before copying, so children added to the based-on node
                // later are mirrored by the event handler and the existing ones are mirrored here.
                AddBasedNodeChilds();

                // Copy remaining node-information
                Left = m_BasedOnNode.Left;
                Right = m_BasedOnNode.Right;
                Level = m_BasedOnNode.Level;
            }
        }

        #endregion

        #region ICtrlDataBase Methods

        /// <summary>
        /// Refreshes this node from another node, which must be a NestedSetTreeNodeInternal&lt;T,
        /// U, V&gt;. Otherwise the cast yields null, the dereference throws and the exception is
        /// only logged, leaving the node partly updated.
        /// </summary>
        public override void SetInternal(ICtrlNestedSetTreeNode<T> _obj)
        {
            try
            {
                // Clearing the flattened list makes the next RecursiveChilds read rebuild it from
                // the new children.
                m_RecursiveChilds = null;

                // Store accessed logic object
                m_SourceNestedSetTreeNode = (_obj as NestedSetTreeNodeInternal<T, U, V>).m_SourceNestedSetTreeNode;
                
                m_Item.Set((U)(object)_obj.Item);
                // Bounds and parent id come from the source logic node, not from the properties of
                // _obj itself.
                Left = m_SourceNestedSetTreeNode.Left;
                Level = m_SourceNestedSetTreeNode.Level;
                Right = m_SourceNestedSetTreeNode.Right;
                NParentID = m_SourceNestedSetTreeNode.NParentID;

                // Only a mirror node created its children itself through the factory, so only then
                // are the old children disposed before being replaced.
                if (m_BasedOnNode != null)
                {
                    foreach (ICtrlNestedSetTreeNode<T> childItem in Childs)
                    {
                        childItem.Dispose();
                    }
                }
                Childs.Clear();
                Childs.AddRange((_obj as NestedSetTreeNodeInternal<T, U, V>).Childs);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        #endregion

        #region ICtrlNestedSetTreeNodeInternal Methods

        /// <summary>
        /// Rebuilds the flattened descendant list depth-first: each child is synced first, then the
        /// child and its own flattened list are appended, which gives pre-order. For A with
        /// children B and C, where B has child D, A's list becomes B, D, C. With _OnlyIfNeeded true
        /// a node whose list was never built is skipped, yet reading childItem.RecursiveChilds
        /// still builds a child's list when it is null.
        /// </summary>
        public void SyncRecursiveChilds(bool _OnlyIfNeeded)
        {
            lock(m_LockRecursiveChilds)
            {
                try
                {
                    if (!_OnlyIfNeeded && m_RecursiveChilds == null)
                    {
                        m_RecursiveChilds = new ObservableCollection<ICtrlNestedSetTreeNode<T>>();
                    }

                    if (m_RecursiveChilds != null)
                    {
                        m_RecursiveChilds.Clear();

                        foreach (ICtrlNestedSetTreeNodeInternal<T, U, V> childItem in Childs)
                        {
                            childItem.SyncRecursiveChilds(_OnlyIfNeeded);
                            m_RecursiveChilds.Add(childItem);
                            m_RecursiveChilds.AddRange(childItem.RecursiveChilds);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, ex);
                }
            }
        }

        #endregion

        #region IEquatable<NestedSetTreeNodeInternal<T, U, V>> Members

        /// <summary>
        /// Delegates to the Equals overload for ICtrlNestedSetTreeNode&lt;T&gt;. An object of
        /// another type reaches that overload as null through the as-cast, and a null argument or a
        /// thrown exception gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool bRetVal = false;

            try
            {
                if (obj != null)
                {
                    bRetVal = Equals(obj as ICtrlNestedSetTreeNode<T>);
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, ex);
            }

            return bRetVal;
        }


        #endregion

        #region Eventhandler

        /// <summary>
        /// Keeps Childs in step with the based-on node's Childs. Each change that alters Childs is
        /// followed by ForceSyncRecursiveChilds so the tree rebuilds its flattened lists.
        /// </summary>
        void BasedNode_Childs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                ICtrlNestedSetTreeNode<T> newChilds;
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:

                        foreach (ICtrlNestedSetTreeNodeInternal<T, U, V> childItem in e.NewItems)
                        {
                            // Each new based-on child gets its own mirror node in the same parent
                            // tree, inserted at the index the event reports.
                            newChilds = CtrlFactoryInternal.Instance.CreateICtrlNestedSetTreeNode
                                <T, U, V>("NestedSetTreeNode - Coll Changed", m_ParentTree, childItem);
                            Childs.Insert(e.NewStartingIndex, newChilds);
                        }
                        ForceSyncRecursiveChilds();

                        break;

                    case NotifyCollectionChangedAction.Remove:
                        bool bChanged = false;

                        foreach (ICtrlNestedSetTreeNode<T> oldChilds in e.OldItems)
                        {
                            // Mirrors are matched through their Item, which they share with the
                            // based-on child they mirror. The first match is disposed and removed,
                            // and a resync is requested only if something was removed.
                            for (int j = 0; j < Childs.Count; j++)
                            {
                                T oldChildsItem = oldChilds.Item;
                                if (Childs[j].Item.Equals(oldChildsItem))
                                {
                                    Childs[j].Dispose();
                                    Childs.RemoveAt(j);
                                    j--;
                                    bChanged = true;
                                    break;
                                }
                            }
                        }
                        if (bChanged)
                        {
                            ForceSyncRecursiveChilds();
                        }
                        break;
                    // Replace and Move leave Childs unchanged.
                    case NotifyCollectionChangedAction.Replace:
                        break;
                    case NotifyCollectionChangedAction.Move:
                        break;
                    case NotifyCollectionChangedAction.Reset:
                        // Reset disposes and removes every mirror child. When Childs is already
                        // empty nothing happens and no resync is requested.
                        if (Childs.Count > 0)
                        {
                            while(Childs.Count > 0)
                            {
                                Childs[0].Dispose();
                                Childs.RemoveAt(0);
                            }
                            
                            ForceSyncRecursiveChilds();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }


        /// <summary>
        /// Creates one mirror per existing based-on child, keeping the based-on order, and adds
        /// them in a single batch. When the based-on node has no children, Childs is left
        /// untouched.
        /// </summary>
        private void AddBasedNodeChilds()
        {
            try
            {
                // new Configurationitems must be programmatically added
                ICtrlNestedSetTreeNode<T> newChilds;
                var newChildsLst = new System.Collections.Generic.List<ICtrlNestedSetTreeNode<T>>();
                if (m_BasedOnNode != null)
                {
                    foreach (ICtrlNestedSetTreeNodeInternal<T, U, V> basedChild in m_BasedOnNode.Childs)
                    {
                        newChilds = CtrlFactoryInternal.Instance.CreateICtrlNestedSetTreeNode
                            <T, U, V>("NestedSetTreeNode - AddBasedNodeChilds", m_ParentTree, basedChild);
                        newChildsLst.Add(newChilds);
                    }

                    if (newChildsLst.Count > 0)
                    {
                        Childs.AddRange(newChildsLst);
                    }
                }

            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        /// <summary>
        /// The resync is delegated to the whole tree rather than done on this node, because the
        /// flattened lists of ancestors also contain these children. It is skipped when no private
        /// tree reference is held.
        /// </summary>
        private void ForceSyncRecursiveChilds()
        {
            try
            {
                if (m_ParentTree != null)
                {
                    m_ParentTree.SyncRecursiveChilds();
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, ex);
            }
        }

        #endregion


        #region Overridden Methodes

        /// <summary>
        /// Explicit disposal first detaches from the based-on node, so no further events reach this
        /// node, then disposes each direct child and drops all references. Exceptions are logged,
        /// and base.Dispose still runs afterwards.
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
            try
            {
                if (_explicit)
                {
                    if (m_BasedOnNode != null && m_BasedOnNode.Childs != null)
                    {
                        m_BasedOnNode.Childs.CollectionChanged -= BasedNode_Childs_CollectionChanged;
                        m_BasedOnNode = null;
                    }

                    foreach (ICtrlNestedSetTreeNode<T> childItem in Childs)
                    {
                        childItem.Dispose();
                    }

                    m_ParentTree = null;
                    
                    Childs.Clear();
                    Childs = null;

                    if (m_RecursiveChilds != null)
                    {
                        m_RecursiveChilds.Clear();
                        m_RecursiveChilds = null;
                    }

                    m_Item = default(U);
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this, ex);
            }

            base.Dispose(_explicit);
        }

        public override string ToString()
        {
            // Falls back to a fixed text when the item is null, which is the case after explicit
            // Dispose.
            if (Item == null)
            {
                return "NestedSetTreeNode: null";
            }
            return Item.ToString();
        }

        #endregion
    }
}
