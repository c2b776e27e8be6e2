using System;
using System.Collections.Generic;
using RenlaNix;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// BinAccess.
    /// </summary>
    [Serializable]
    [TableDBName("BinAccess")]
    public class BinAccess : DataObjectBase, IEquatable<BinAccess>
    {
        #region Attributs

        /// <summary>
        /// ID de l'utilisateur.
        /// </summary>
        /// <exclude/>
        protected DataPrimitif<int> m_UserID = new DataPrimitif<int>();

        /// <summary>
        /// ID du bin.
        /// </summary>
        /// <exclude/>
        protected DataPrimitif<int> m_BinID = new DataPrimitif<int>();

        /// <summary>
        /// Indique si l'utilisateur est propriétaire du bin.
        /// </summary>
        /// <exclude/>
        protected DataPrimitif<bool> m_IsProprio = new DataPrimitif<bool>();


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
                return BinAccess.s_PropertiesBinding;
            }
            set
            {
                BinAccess.s_PropertiesBinding = value;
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
                return BinAccess.s_DBPropertiesBinding;
            }
            set
            {
                BinAccess.s_DBPropertiesBinding = value;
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
                return BinAccess.s_TableName;
            }
            set
            {
                BinAccess.s_TableName = value;
            }
        }

        #endregion

        #region Accesseurs

        /// <summary>
        /// ID de l'utilisateur.
        /// </summary>
        [FieldDBName(true, "UserID", true, false, false, false, true)]
        public DataPrimitif<int> UserID
        {
            get
            {
                return this.m_UserID;
            }
        }

        /// <summary>
        /// ID du bin.
        /// </summary>
        [FieldDBName(true, "BinID", true, false, false, false, true)]
        public DataPrimitif<int> BinID
        {
            get
            {
                return this.m_BinID;
            }
        }

        /// <summary>
        /// Indique si l'utilisateur est propriétaire du bin.
        /// </summary>
        [FieldDBName(true, "IsProprio", false, false, false, false, true)]
        public DataPrimitif<bool> IsProprio
        {
            get
            {
                return this.m_IsProprio;
            }
        }
        #endregion

        #region Methods

        #region Constructeurs

        /// <summary>
        /// Constructeur.
        /// </summary>
        public BinAccess()
            : base("BinAccess")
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
        #region IEquatable<BinAccess> Members

        /// <summary>
        /// Equals.
        /// </summary>
        /// <param name="other">BinAccess to compare.</param>
        /// <returns>True if it's equal to the <paramref name="other"/> parameter.</returns>
        public bool Equals(BinAccess other)
        {
            return this.Equals((object)other);
        }

        #endregion
        #endregion
    }
}
