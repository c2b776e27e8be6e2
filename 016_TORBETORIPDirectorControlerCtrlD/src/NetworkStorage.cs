/*
 * Mirrors a logic-layer network storage in the control layer and also acts as a tree node of type
 * NETWORK. From fills the scalars from the logic object's Value wrappers and hands each of the
 * three child collections to that collection's own From. To builds a fresh logic object through
 * the logic factory and converts every child back with its To. Set copies from another control
 * object, including Expanded and Children, which From and To leave alone. Exceptions are logged
 * under m_LogType rather than rethrown, so a failed call can leave the object partly updated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class NetworkStorage : ICtrlNetworkStorageInternal, IComparable, ICtrlCETreeNode
    {
        #region members
        /// <summary>
        /// Tag passed to the logger and to the collection and logic factories to identify this type
        /// in their output.
        /// </summary>
        protected string m_LogType = "NetworkStorage";
        #endregion

        #region properties
        public System.Drawing.Color Color { get; set; }

        public string Description { get; set; }

        public uint ID { get; set; }

        public System.Drawing.Image Icon { get; set; }

        public CIPRemoteConstants.Mode Mode { get; set; }

        public string Name { get; set; }

        public CIPRemoteConstants.Role Role { get; set; }

        public ICtrlObservableCollection<ICtrlStorageExtend> StorageNodes { get; set; }

        public ICtrlObservableCollection<ICtrlStorageExtend> StorageNodesNoRight { get; set; }

        public ICtrlObservableCollection<ICtrlNetworkStorage> SubNetworks { get; set; }

        public bool Expanded { get; set; }

        #endregion


        #region constructor
        /// <summary>
        /// Builds three empty observable collections and an empty Children list, so From, To and
        /// Set work on non-null collections. If a factory call throws, the collections after it
        /// stay null.
        /// </summary>
        public NetworkStorage()
        {
            try
            {
                StorageNodes = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlStorageExtend, ICtrlStorageExtendInternal, ILogicStorageExtend>(m_LogType);
                StorageNodesNoRight = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlStorageExtend, ICtrlStorageExtendInternal, ILogicStorageExtend>(m_LogType);
                SubNetworks = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlNetworkStorage, ICtrlNetworkStorageInternal, ILogicNetworkStorage>(m_LogType);
                Children = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.ObservableCollection<ICtrlCETreeNode>();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Chaining to the parameterless constructor ensures the collections exist before From
        /// fills them.
        /// </summary>
        public NetworkStorage(ILogicNetworkStorage _NetworkStorage)
            : this()
        {
            try
            {
                From(_NetworkStorage);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion


        #region methods
        public void From(ILogicNetworkStorage _obj)
        {
            try
            {
                Color = _obj.Color.Value;
                Description = _obj.Description.Value;
                ID = _obj.ID.Value;
                Icon = _obj.Icon.Value;
                Mode = _obj.Mode.Value;
                Name = _obj.Name.Value;
                Role = _obj.Role.Value;
                // A null source list empties the local collection instead of leaving stale entries
                // from an earlier load.
                if (_obj.StorageNodes != null)
                    (StorageNodes as ICtrlDataBaseInternal<IList<ILogicStorageExtend>>).From((IList<ILogicStorageExtend>)_obj.StorageNodes);
                else
                    StorageNodes.Clear();
                if (_obj.StorageNodesNoRight != null)
                    (StorageNodesNoRight as ICtrlDataBaseInternal<IList<ILogicStorageExtend>>).From((IList<ILogicStorageExtend>)_obj.StorageNodesNoRight);
                else
                    StorageNodesNoRight.Clear();
                if (_obj.SubNetworks != null)
                    (SubNetworks as ICtrlDataBaseInternal<IList<ILogicNetworkStorage>>).From((IList<ILogicNetworkStorage>)_obj.SubNetworks);
                else
                    SubNetworks.Clear();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns null only if the factory call itself fails; a later failure returns the object
        /// filled up to that point. Expanded and Children are not written to the logic object.
        /// </summary>
        public ILogicNetworkStorage To()
        {
            ILogicNetworkStorage logicObject = null;
            try
            {
                logicObject = Logic.LogicFactory.Instance.CreateILogicNetworkStorage(m_LogType);
                logicObject.Color.Value = Color;
                logicObject.Description.Value = Description;
                logicObject.ID.Value = ID;
                logicObject.Icon.Value = Icon;
                logicObject.Mode.Value = Mode;
                logicObject.Name.Value = Name;
                logicObject.Role.Value = Role;
                foreach (ICtrlDataBaseInternal<ILogicStorageExtend> CNStorageExtend in StorageNodes)
                {
                    logicObject.StorageNodes.Add(CNStorageExtend.To());
                }
                foreach (ICtrlDataBaseInternal<ILogicStorageExtend> CNStorageExtend in StorageNodesNoRight)
                {
                    logicObject.StorageNodesNoRight.Add(CNStorageExtend.To());
                }
                // Each sub-network is cast to NetworkStorage so that its own To runs recursively,
                // turning a whole tree of sub-networks into logic objects depth first.
                foreach (NetworkStorage CN in SubNetworks)
                    logicObject.SubNetworks.Add(CN.To());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return logicObject;
        }

        /// <summary>
        /// Orders by ID, so IDs 3 and 7 give a negative result. Anything that is not an
        /// ICtrlNetworkStorage, including null, yields -1.
        /// </summary>
        public int CompareTo(object other)
        {
            int Res = -1;
            try
            {
                ICtrlNetworkStorage otherNetworkStorage = other as ICtrlNetworkStorage;
                if (otherNetworkStorage != null)
                {
                    Res = this.ID.CompareTo(otherNetworkStorage.ID);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return Res;
        }

        public ObservableCollection<ICtrlCETreeNode> Children { get; set; }

        /// <summary>
        /// The display string is Name, which may be null if it was never set.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        public NodeType NodeType
        {
            get { return NodeType.NETWORK; }
        }

        /// <summary>
        /// A null argument is ignored. Children becomes a new list holding the same item references
        /// rather than copies. A null source Children sets this Children to null, while the three
        /// storage collections are cleared instead.
        /// </summary>
        public void Set(ICtrlNetworkStorageInternal _obj)
        {
            try
            {
                if (_obj != null)
                {
                    this.Color = _obj.Color;
                    this.Description = _obj.Description;
                    this.Expanded = _obj.Expanded;
                    this.Icon = _obj.Icon;
                    this.ID = _obj.ID;
                    this.Mode = _obj.Mode;
                    this.Name = _obj.Name;
                    this.Role = _obj.Role;
                    if (_obj.Children != null)
                    {
                        this.Children = new ObservableCollection<ICtrlCETreeNode>();
                        foreach (ICtrlCETreeNode Item in _obj.Children)
                        {
                            this.Children.Add(Item);
                        }
                    }
                    else
                    {
                        this.Children = null;
                    }
                    if (_obj.StorageNodes != null)
                        this.StorageNodes.Set(_obj.StorageNodes);
                    else
                        this.StorageNodes.Clear();
                    if (_obj.StorageNodesNoRight != null)
                        this.StorageNodesNoRight.Set(_obj.StorageNodesNoRight);
                    else
                        this.StorageNodesNoRight.Clear();
                    if (_obj.SubNetworks != null)
                        this.SubNetworks.Set(_obj.SubNetworks);
                    else
                        this.SubNetworks.Clear();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Equality needs a non-null other, both IDs above zero, equal IDs and equal Names. Two
        /// objects with ID 0 and the same name are therefore not equal.
        /// </summary>
        public bool Equals(ILogicNetworkStorage other)
        {
            bool bEqual = false;
            try
            {
                if ((other != null) && (other.ID > 0) && (ID > 0))
                {

                    if ((other.ID.Value.Equals(ID)) && (other.Name.Value == Name))
                    {
                        bEqual = true;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return bEqual;
        }

        #endregion



        /// <summary>
        /// Only an argument that also implements ILogicNetworkStorage can match; any other
        /// argument, or null, returns false without reaching the ID check.
        /// </summary>
        public bool Equals(ILogicNetworkStorageExtend other)
        {
            bool bEqual = false;
            ILogicNetworkStorage otherNetworkStorage = other as ILogicNetworkStorage;
            if (otherNetworkStorage != null)
            {
                bEqual = this.Equals(otherNetworkStorage);
            }
            return bEqual;
        }

    }
}
