using System;
using System.Drawing;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Classe représentant un réseau de stockage
    /// </summary>
    internal class NetworkStorage : 
                                        ILogicNetworkStorageInternal,
                                        ILogicNetworkStorageExtend
    {
        #region Properties

        /// <summary>
        /// Couleur du réseau de stockage
        /// </summary>
        public DataObject<ObjectWrapper<Color>> Color { get; private set; }
        /// <summary>
        /// Description(s) du réseau de stockage
        /// </summary>
        public DataPrimitif<String> Description { get; private set; }
        /// <summary>
        /// Identificateur du réseau de stockage
        /// </summary>
        public DataPrimitif<uint> ID { get; private set; }
        /// <summary>
        /// Icône du réseau de stockage
        /// </summary>
        public DataObject<ObjectWrapper<Image>> Icon { get; private set; }
        /// <summary>
        /// Mode d'exploration des NSCs qui utilise le NCS ou le NLE
        /// </summary>
        public DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; private set; }
        /// <summary>
        /// Nom du réseau de stockage
        /// </summary>
        public DataPrimitif<String> Name { get; private set; }
        /// <summary>
        /// Role joué par le réseau de stockage (CopieHD, SourceRecuperation ou le NLE)
        /// </summary>
        public DataEnum<CIPRemoteConstants.Role, byte> Role { get; private set; }
        /// <summary>
        /// Liste des noeuds de stockage du réseau de stockage
        /// </summary>
        public ClonableList<ILogicStorageExtend> StorageNodes { get; set; }
        /// <summary>
        /// Liste des noeuds de stockage du réseau de stockage sans droit
        /// </summary>
        public ClonableList<ILogicStorageExtend> StorageNodesNoRight { get; set; }
        /// <summary>
        /// Liste des sous réseaux de stockage
        /// </summary>
        public ClonableList<ILogicNetworkStorage> SubNetworks { get; set; }
        #endregion

        /// <summary>
        /// Type de log
        /// </summary>
        protected string m_LogType = "NetworkStorage";

        #region Constructeurs

        /// <summary>
        /// Constructeur simple du réseau de stockage
        /// </summary>
        public NetworkStorage()
        {
            // Exceptions are logged and swallowed. A failure leaves the later properties null,
            // including the three lists that the record constructor and Clone use.
            try
            {
                Color = new DataObject<ObjectWrapper<Color>>();
                Description = new DataPrimitif<String>();
                ID = new DataPrimitif<uint>();
                Icon = new DataObject<ObjectWrapper<Image>>();
                Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();
                Name = new DataPrimitif<String>();
                Role = new DataEnum<CIPRemoteConstants.Role, byte>();
                StorageNodes = new ClonableList<ILogicStorageExtend>();
                StorageNodesNoRight = new ClonableList<ILogicStorageExtend>();
                SubNetworks = new ClonableList<ILogicNetworkStorage>();
            }
            catch (Exception t_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, t_Exception);
            }
        }

        /// <summary>
        /// Constructeur prenant en compte les informations de la base de données
        /// </summary>
        /// <param name="_NetworkStorage">Réseau de stockage de la base de données</param>
        public NetworkStorage(IDANetworkStorage _NetworkStorage) : this()
        {
            try
            {
                // The chained this() has already created the holders and empty lists that these
                // copies and the Adds below write into. A null _NetworkStorage is caught and
                // logged, leaving an empty network.
                Color.CopyFrom(_NetworkStorage.Color);
                Description.CopyFrom(_NetworkStorage.Description);
                ID.CopyFrom(_NetworkStorage.ID);
                Icon.CopyFrom(_NetworkStorage.Icon);
                Mode.CopyFrom(_NetworkStorage.Mode);
                Name.CopyFrom(_NetworkStorage.Name);
                Role.CopyFrom(_NetworkStorage.Role);

                ILogicStorageExtendInternal t_ObjStorageExtend;
                // Each record is turned into a logic storage through the factory and then filled
                // by From. The "as" cast gives null if the factory object lacks
                // ILogicStorageExtendInternal, and the From call then throws. That ends the whole
                // load, and the remaining nodes and sub-networks are not loaded.
                foreach (IDAStorage t_Storage in _NetworkStorage.StorageNodes)
                {
                    t_ObjStorageExtend = LogicFactory.Instance.CreateILogicStorageExtend(m_LogType) as ILogicStorageExtendInternal;
                    t_ObjStorageExtend.From(t_Storage);
                    StorageNodes.Add(t_ObjStorageExtend);
                }
                ILogicStorageExtendInternal t_ObjStorageExtendNoRight;
                // Nodes without rights are kept in their own list and never merged into
                // StorageNodes.
                foreach (IDAStorage t_Storage in _NetworkStorage.StorageNodesNoRight)
                {
                    t_ObjStorageExtendNoRight = LogicFactory.Instance.CreateILogicStorageExtend(m_LogType) as ILogicStorageExtendInternal;
                    t_ObjStorageExtendNoRight.From(t_Storage);
                    StorageNodesNoRight.Add(t_ObjStorageExtendNoRight);
                }
                foreach (IDANetworkStorage t_SubNetwork in _NetworkStorage.SubNetworks)
                {
                    // Sub-networks are built through the factory from their own records, so nested
                    // networks load recursively to any depth.
                    SubNetworks.Add(TORBETOR.IPDirector.Logic.LogicFactoryInternal.Instance.CreateILogicNetworkStorageInternal(m_LogType, t_SubNetwork));
                }
            }
            catch (Exception t_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, t_Exception);
            }
        }

        #endregion
        #region Clone
        /// <summary>
        /// Interface de clonnage
        /// </summary>
        /// <returns>Clone de l'objet</returns>
        public object Clone()
        {
            ILogicNetworkStorageInternal t_NetworkStorage = null;
            try
            {
                // Stays null if the factory throws, so Clone can return null.
                t_NetworkStorage = LogicFactoryInternal.Instance.CreateILogicNetworkStorageInternal(m_LogType);

                // Scalar holders are copied value by value into the new object's own holders.
                t_NetworkStorage.Color.CopyFrom(Color);
                t_NetworkStorage.Description.CopyFrom(Description);
                t_NetworkStorage.ID.CopyFrom(ID);
                t_NetworkStorage.Icon.CopyFrom(Icon);
                t_NetworkStorage.Mode.CopyFrom(Mode);
                t_NetworkStorage.Name.CopyFrom(Name);
                t_NetworkStorage.Role.CopyFrom(Role);
                // The lists are replaced by ClonableList.Clone results rather than filled. If a
                // result is not a ClonableList of the expected type, "as" leaves that list null.
                t_NetworkStorage.StorageNodes = StorageNodes.Clone() as ClonableList<ILogicStorageExtend>;
                t_NetworkStorage.StorageNodesNoRight = StorageNodesNoRight.Clone() as ClonableList<ILogicStorageExtend>;
                t_NetworkStorage.SubNetworks = SubNetworks.Clone() as ClonableList<ILogicNetworkStorage>;
              
            }
            catch (Exception t_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, t_Exception);
            }
            return t_NetworkStorage;
        }

        #endregion

    }
}
