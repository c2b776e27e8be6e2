using System;
using System.Collections.Generic;
using RenlaNix;
using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using CIpDbParamManager;
using CIpRemoteDb;
using System.Data.SqlClient;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// BinHierarchy.
    /// </summary>
    [Serializable]
    public class BinHierarchy : DataObjectBase, IEquatable<BinHierarchy>
    {
        #region Attributs

        /// <summary>
        /// Parent.
        /// </summary>
        /// <exclude/>
        protected DataObject<BinHierarchy> m_Parent = new DataObject<BinHierarchy>();

        /// <summary>
        /// Childrens.
        /// </summary>
        /// <exclude/>
        private ClonableList<BinHierarchy> m_Children = new ClonableList<BinHierarchy>();

        /// <summary>
        /// Bin item.
        /// </summary>
        /// <exclude/>
        protected DataObject<Bin> m_Item = new DataObject<Bin>();

        /// <summary>
        /// Level.
        /// </summary>
        /// <exclude/>
        protected DataPrimitif<byte> m_Level = new DataPrimitif<byte>();


        /// <summary>
        /// Property dictionary cache.
        /// </summary>
        /// <exclude/>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// Property dictionary cache.
        /// </summary>
        /// <exclude/>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return BinHierarchy.s_PropertiesBinding;
            }
            set
            {
                BinHierarchy.s_PropertiesBinding = value;
            }
        }

        /// <summary>
        /// Property dictionary cache for external data object.
        /// </summary>
        /// <exclude/>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Property dictionary cache for external data object.
        /// </summary>
        /// <exclude/>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return BinHierarchy.s_DBPropertiesBinding;
            }
            set
            {
                BinHierarchy.s_DBPropertiesBinding = value;
            }
        }

        /// <summary>
        /// Initialisation de la table associée à l'objet.
        /// </summary>
        /// <exclude/>
        private static string s_TableName = "";

        /// <summary>
        /// Initialisation de la table associée à l'objet.
        /// </summary>
        /// <exclude/>
        public override string TableName
        {
            get
            {
                return BinHierarchy.s_TableName;
            }
            set
            {
                BinHierarchy.s_TableName = value;
            }
        }

        #endregion

        #region Accesseurs

        /// <summary>
        /// Parent.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<BinHierarchy> Parent
        {
            get
            {
                return this.m_Parent;
            }
            set
            {
                this.m_Parent = value;
            }
        }

        /// <summary>
        /// Le(s) enfant(s) du bin.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public ClonableList<BinHierarchy> Children
        {
            get
            {
                return this.m_Children;
            }
        }

        /// <summary>
        /// Bin associé.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataObject<Bin> Item
        {
            get
            {
                return this.m_Item;
            }
        }

        /// <summary>
        /// Niveau.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Level
        {
            get
            {
                return this.m_Level;
            }
        }
        #endregion

        #region Methods

        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        public BinHierarchy()
            : base("BinHierarchy")
        {
        }
        #endregion

        #region IDataObjectBaseIO

        /// <summary>
        /// Envoi cet objet sous forme d'un byte[].
        /// </summary>
        /// <returns>infos de cet objet, sous forme d'un byte[].</returns>
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Rempli cet objet a partir d'un byte[].
        /// </summary>
        /// <param name="_ByteData">infos de cet objet, sous forme d'un byte[].</param>
        /// <returns>
        ///		index: compteur de byte.
        /// </returns>
        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Rempli cet objet a partir d'un byte[].
        /// </summary>
        /// <param name="_StartCounterSource">compteur représent la position du début pour la reconnaissance du byte[].</param>
        /// <param name="_ByteData">infos de cet objet, sous forme d'un byte[].</param>
        /// <returns>
        ///		index: compteur de byte.
        /// </returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
        #region IEquatable<BinHierarchy> Members

        /// <summary>
        /// Equals.
        /// </summary>
        /// <param name="other">BinHierarchy to compare.</param>
        /// <returns>True if it's equal to the <paramref name="other"/> parameter.</returns>
        public bool Equals(BinHierarchy other)
        {
            return this.Equals((object)other);
        }

        #endregion
        #endregion
    }
}
