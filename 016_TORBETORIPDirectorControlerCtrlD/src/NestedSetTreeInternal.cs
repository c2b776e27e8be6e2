using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Tree of control nodes mirrored from a logic nested set tree. A tree built with another tree
    /// shares that tree's root nodes and does not dispose them.
    /// </summary>
    internal class NestedSetTreeInternal<T, U, V> :
        DataBase<ILogicNestedSetTree<V>>,
        ICtrlNestedSetTreePrivate<T, U, V>
        where T : class
        where U : T, ICtrlDataBaseInternal<U, V>, IEquatable<V>
        where V : class
    {
        #region !-- Data

        //===============
        //
        //===============

        /// <summary>
        /// The event on the actual nested set tree is update.
        /// </summary>
        public event IPEvent<ICtrlNestedSetTree<T>, bool>.IPEventEventHandler eTreeUpdated
        {
            add { m_TreeUpdated.eEvent += value; }
            remove { m_TreeUpdated.eEvent -= value; }
        }
        /// <summary>
        /// Created with false; the meaning of that argument is set by IPEvent, which is not defined
        /// here.
        /// </summary>
        IPEvent<ICtrlNestedSetTree<T>, bool> m_TreeUpdated = new IPEvent<ICtrlNestedSetTree<T>, bool>( false );

        /// <summary>
        /// The root item.
        /// </summary>
        /// <value>A ICtrlNestedSetTreeNode</value>
        public ICtrlNestedSetTreeNode<T> Root
        {
            get { return this.m_Root; }
            private set
            {
                // Throws InvalidCastException if the value does not also implement the internal
                // node interface. Null passes the cast, which Dispose relies on.
                this.m_Root = ( ICtrlNestedSetTreeNodeInternal<T, U, V> ) value;
                this.OnPropertyChanged( "Root" );
            }
        }
        ICtrlNestedSetTreeNodeInternal<T, U, V> m_Root;

        /// <summary>
        /// The childs present in the root ( only one child ).
        /// </summary>
        public ObservableCollection<ICtrlNestedSetTreeNode<T>> Childs
        {
            get;
            private set;
        }

        /// <summary>
        /// The object synchronized.
        /// </summary>
        ICtrlNestedSetTreeInternal<T, U, V> m_BaseOnTree;

        /// <summary>
        /// The lock object used while creating this tree.
        /// </summary>
        object m_LockObj = new object();

        /// <summary>
        /// The source nested set tree.
        /// </summary>
        private ILogicNestedSetTree<V> m_SourceNestedSetTree;
        #endregion !-- Data

        #region Constructors

        /// <summary>
        /// Les constructeur
        /// </summary>
        public NestedSetTreeInternal()
            : this( null )
        {
        }

        /// <summary>
        /// With a null base tree this tree owns a fresh root. Otherwise its root is built on the
        /// base tree's root, so both stay in step.
        /// </summary>
        public NestedSetTreeInternal( ICtrlNestedSetTreeInternal<T, U, V> _BaseOnTree )
        {
            this.m_BaseOnTree = _BaseOnTree;
            if( m_BaseOnTree == null )
            {
                Root = ( ICtrlNestedSetTreeNode<T> ) CtrlFactoryInternal.Instance.CreateICtrlNestedSetTreeNode<T, U, V>(
                    "CtrlNestedSetTree",
                    this );
            }
            else
            {
                Root = ( ICtrlNestedSetTreeNode<T> ) CtrlFactoryInternal.Instance.CreateICtrlNestedSetTreeNode<T, U, V>(
                    "CtrlNestedSetTree",
                    this,
                    ( ICtrlNestedSetTreeNodeInternal<T, U, V> ) m_BaseOnTree.Root );
            }

            // Childs always holds the single root node, so a tree view can bind to a collection
            // whose one entry is the root.
            Childs = new ObservableCollection<ICtrlNestedSetTreeNode<T>>();
            Childs.Add( m_Root );
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The root is loaded before the source is stored. If loading throws, the previous source
        /// is kept and no update event is raised.
        /// </summary>
        public override void From( ILogicNestedSetTree<V> _SourceNestedSetTree )
        {
            try
            {
                m_Root.From( _SourceNestedSetTree.Root );
                m_SourceNestedSetTree = _SourceNestedSetTree;
                SyncRecursiveChilds();
                // Raised with true only after the children are synchronized, so handlers see a
                // complete tree.
                m_TreeUpdated.RaiseEvent( this, true );
            }
            catch( Exception exc )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, exc );
            }
        }

        /// <summary>
        /// Errors are logged and swallowed, so a failed sync leaves the tree partly updated and
        /// gives the caller no sign.
        /// </summary>
        public void SyncRecursiveChilds()
        {
            try
            {
                m_Root.SyncRecursiveChilds( true );
            }
            catch( Exception exc )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, exc );
            }
        }

        /// <summary>
        /// Writes back into the same logic tree that was passed to From, not into a copy. Before
        /// any From call the source is null, so the error is logged and null is returned.
        /// </summary>
        public override ILogicNestedSetTree<V> To()
        {
            ILogicNestedSetTree<V> res = m_SourceNestedSetTree;
            try
            {
                // The logic root's children are rebuilt from the current control children, so
                // items removed in the UI also disappear from the logic tree.
                var converted = m_Root.Childs.Cast<ICtrlNestedSetTreeNodeInternal<T, U, V>>().Select( item => item.To() ).ToList();
                res.Root.Childs.Clear();
                foreach( var child in converted )
                {
                    res.Root.Childs.Add( child );
                }
            }
            catch( Exception exc )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, exc );
            }
            return res;
        }

        /// <summary>
        /// Returns a new tree built on this one, or null if creation fails (the failure is logged).
        /// </summary>
        public ICtrlNestedSetTree<T> GetSynchronizedTree( string _creator )
        {
            ICtrlNestedSetTree<T> treeRes = null;
            try
            {
                treeRes = CtrlFactoryInternal.Instance.CreateICtrlNestedSetTree<T, U, V>( _creator, this );
            }
            catch( Exception exc )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, exc );
            }
            return treeRes;
        }

        /// <summary>
        /// Depth-first search. Only leaves are tested against _toSearch; a branch counts as found
        /// when any child subtree is found.
        /// </summary>
        public bool FindElemRecursively<T0>(
            ICtrlNestedSetTreeNode<T0> _current,
            ICtrlObservableCollection<T0> _toSearch,
            List<ICtrlNestedSetTreeNode<T0>> parents )
            where T0 : class
        {
            bool found;
            if( _current.Childs.Count > 0 )
            {
                bool chOk = false;
                // Every child is visited, with no early exit, so all matching leaves and their
                // ancestors get collected.
                for( int i = 0; i < _current.Childs.Count; i++ )
                {
                    if( FindElemRecursively<T0>( _current.Childs[i], _toSearch, parents ) )
                        chOk = true;
                }
                if( chOk )
                {
                    // Nodes are added bottom-up: a matching leaf first, then its parents up to
                    // _current. A shared ancestor is added once per call level, not once per leaf.
                    parents.Add( _current );
                    found = true;
                }
                else
                    found = false;
            }
            else
            {
                found = _toSearch.Contains( _current.Item );
                if( found )
                    parents.Add( _current );
            }
            return found;
        }

        #endregion Methods

        #region IDisposable Membres

        /// <summary>
        /// Frees resources. Note that if we explicitly call IDisposable::Dispose, we must
        /// @_explicit equal true. This method is called by both the destructor and
        /// @see IDisposable::Dispose. Most people only call Dispose.
        /// </summary>
        /// <param name="_explicit">False if called by Garbage collector (in ~DataBase()), i.e. in non-deterministic way 
        ///<remarks> When in non-deterministic way : be careful to not use other objects
        /// (because if they are in a collection where the destructor is called, they could have been collected before !</remarks>
        /// <remarks> When true : the object has been called from "Dispose()" method, so it exists ! </remarks>
        /// </param>
        /// @see http://msdn.microsoft.com/en-us/library/b1yfkh5e(VS.71).aspx for explanations relative to this design
        protected override void Dispose( bool _explicit )
        {
            try
            {
                // The root is disposed only when this tree owns it. A tree built on another tree
                // shares that tree's nodes and must leave them alone.
                if( ( m_Root != null ) && ( m_BaseOnTree == null ) )
                {
                    ( ( IDisposable ) ( this.m_Root ) ).Dispose();
                    this.Root = null;
                }
                m_BaseOnTree = null;
            }
            catch( Exception exc )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, exc );
            }

            // The base class is always disposed, even when releasing the root throws.
            base.Dispose( _explicit );
        }

        #endregion
    }
}
