using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using RenlaNix;
using TorvoLinReturnCode;
using CIpDbParamManager;
using CIpRemoteDb;
using System.Data.SqlClient;
using CLog = global::Log.CLog;
using System.ComponentModel;
using XFileManager;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Bin.
    /// </summary>
    [Serializable]
    [TableDBName("Bin")]
    public class Bin : NestedSetNode<Bin>, IComparable<Bin>
    {
        #region Attributs

        /// <summary>
        /// Type du bin (string en base).
        /// </summary>
        /// <exclude/>
        protected DataEnum<CIPRemoteConstants.BinType, byte> m_Type = new DataEnum<CIPRemoteConstants.BinType, byte>();

        /// <summary>
        /// Description du bin (string en base).
        /// </summary>
        /// <exclude/>
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();

        /// <summary>
        /// Date de création du bin (datetime en base).
        /// </summary>
        /// <exclude/>
        protected DataPrimitif<DateTime> m_Date = new DataPrimitif<DateTime>();

        /// <summary>
        /// Champ de fonctionnement interne: indique si l'objet est visible ou protégé (pour les VT Browser@ : bool en base).
        /// </summary>
        /// <exclude/>
        protected DataPrimitif<byte> m_ProtectedBy = new DataPrimitif<byte>();

        /// <summary>
        /// Champ de fonctionnement interne: détermine seul le bin est seul utilisé (pour VT Browser@) (string en base).
        /// </summary>
        /// <exclude/>
        protected DataPrimitif<string> m_SolelyUsedBy = new DataPrimitif<string>();

        /// <summary>
        /// Full path name du bin (string en base).
        /// </summary>
        /// <exclude/>
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();

        /// <summary>
        /// SessionID.
        /// </summary>
        /// <exclude/>
        protected DataPrimitif<int> m_SessionID = new DataPrimitif<int>();

        /// <summary>
        /// Guid de l'objet dans la base de données (utilisé pour l'API SDB et torbetorBridge).
        /// </summary>
        /// <exclude/>
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();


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
                return Bin.s_PropertiesBinding;
            }
            set
            {
                Bin.s_PropertiesBinding = value;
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
                return Bin.s_DBPropertiesBinding;
            }
            set
            {
                Bin.s_DBPropertiesBinding = value;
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
                return Bin.s_TableName;
            }
            set
            {
                Bin.s_TableName = value;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Type du bin (string en base).
        /// </summary>
        [FieldDBName(true, "Type", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.BinType, byte> Type
        {
            get
            {
                return this.m_Type;
            }
        }

        /// <summary>
        /// Description du bin (string en base).
        /// </summary>
        [FieldDBName(true, "Description", false, false, false, false, false)]
        public DataPrimitif<string> Description
        {
            get
            {
                return this.m_Description;
            }
        }

        /// <summary>
        /// Date de création du bin (datetime en base).
        /// </summary>
        [FieldDBName(true, "Date", false, false, false, false, false)]
        public DataPrimitif<DateTime> Date
        {
            get
            {
                return this.m_Date;
            }
        }

        /// <summary>
        /// Champ de fonctionnement interne: indique si l'objet est visible ou protégé (pour les VT Browser@ : bool en base).
        /// </summary>
        [FieldDBName(true, "ProtectedBy", false, true, false, false, false)]
        public DataPrimitif<byte> ProtectedBy
        {
            get
            {
                return this.m_ProtectedBy;
            }
        }

        /// <summary>
        /// Champ de fonctionnement interne: détermine seul le bin est seul utilisé (pour VT Browser@) (string en base).
        /// </summary>
        [FieldDBName(true, "SolelyUsedBy", false, true, false, false, false)]
        public DataPrimitif<string> SolelyUsedBy
        {
            get
            {
                return this.m_SolelyUsedBy;
            }
        }

        /// <summary>
        /// Full path name du bin (string en base).
        /// </summary>
        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<string> Name
        {
            get
            {
                return this.m_Name;
            }
        }

        /// <summary>
        /// SessionID.
        /// </summary>
        [FieldDBName(true, "SessionID", false, true, false, false, false)]
        public DataPrimitif<int> SessionID
        {
            get
            {
                return this.m_SessionID;
            }
        }
        
        /// <summary>
        /// Guid de l'objet dans la base de données (utilisé pour l'API SDB et torbetorBridge).
        /// </summary>
        [FieldDBName(true, "Guid", false, true, false, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get
            {
                return this.m_Guid;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur.
        /// </summary>
        public Bin() : base("Bin")
        { }

        #endregion

        #region Methods

        #region IDataObjectBaseIO

        /// <summary>
        /// Envoi l'object en byte.
        /// </summary>
        /// <returns>byte correspondant a l'objet.</returns>
        public override byte[] ToByte()
        {
            List<byte> retVal = new List<byte>();

            try
            {
                retVal.AddRange(this.m_ID.ToByte());
                retVal.AddRange(this.m_Left.ToByte());
                retVal.AddRange(this.m_Right.ToByte());
                retVal.AddRange(this.m_Level.ToByte());
                retVal.AddRange(this.m_Name.ToByte());
                retVal.AddRange(this.m_Type.ToByte());
                retVal.AddRange(this.m_Description.ToByte());
                retVal.AddRange(this.m_Date.ToByte());
                retVal.AddRange(this.m_ProtectedBy.ToByte());
                retVal.AddRange(this.m_SolelyUsedBy.ToByte());
                retVal.AddRange(this.m_NParentID.ToByte());
                retVal.AddRange(this.m_Guid.ToByte());
            }
            catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }

            return retVal.ToArray();
        }

        /// <summary>
        /// Rempli l'object par rapport a ByteData.
        /// </summary>
        /// <param name="_ByteData">byte a reconnaitre pour remplir l'objet.</param>
        /// <returns>
        ///		index: compteur de byte.
        /// </returns>
        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Rempli l'object par rapport a ByteData.
        /// </summary>
        /// <param name="_StartCounterSource">compteur représent la position du début pour la reconnaissance du byte[].</param>
        /// <param name="_ByteData">byte a reconnaitre pour remplir l'objet.</param>
        /// <returns>
        ///		index: compteur de byte.
        /// </returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int idx = _StartCounterSource;

            try
            {
                idx = this.m_ID.FromByte(idx, _ByteData);
                idx = this.m_Left.FromByte(idx, _ByteData);
                idx = this.m_Right.FromByte(idx, _ByteData);
                idx = this.m_Level.FromByte(idx, _ByteData);
                idx = this.m_Name.FromByte(idx, _ByteData);
                idx = this.m_Type.FromByte(idx, _ByteData);
                idx = this.m_Description.FromByte(idx, _ByteData);
                idx = this.m_Date.FromByte(idx, _ByteData);
                idx = this.m_ProtectedBy.FromByte(idx, _ByteData);
                idx = this.m_SolelyUsedBy.FromByte(idx, _ByteData);
                idx = this.m_NParentID.FromByte(idx, _ByteData);
                idx = this.m_Guid.FromByte(idx, _ByteData);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                idx = _ByteData.Length;
            }

            return idx;
        }
        #endregion

        #region IComparable<Bin> Members

        /// <summary>
        /// Equals.
        /// </summary>
        /// <param name="other">Bin to compare.</param>
        /// <returns>True if it's equal to the <paramref name="other"/> parameter.</returns>
        public bool Equals(Bin other)
        {
            return this.Equals((object)other);
        }

        /// <summary>
        /// CompareTo.
        /// </summary>
        /// <param name="other">Bin to compare.</param>
        /// <returns>0 if it's equal to the <paramref name="other"/> parameter.</returns>
        public override int CompareTo(Bin other)
        {
            int retVal = 0;

            try
            {
                if (this.m_Type.Value == other.Type.Value)
                {
                    retVal = this.m_Name.Value.CompareTo(other.m_Name.Value);

                    if (retVal == 0)
                        retVal = other.ID.Value - this.ID.Value;
                }
                else
                {
                    if (this.m_Type.Value == CIPRemoteConstants.BinType.Root)
                        return -1;

                    if (other.Type.Value == CIPRemoteConstants.BinType.Root)
                        return 1;

                    return this.m_Type.Value.CompareTo(other.Type.Value);
                }
            }
            catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }

            return retVal;
        }
        #endregion

        #region NestedSetNode
        public override void UpgradeByOtherNestedSetNode(Bin _Node)
        {
            try
            {
                base.UpgradeByOtherNestedSetNode(_Node);

                this.m_Type = _Node.m_Type.Clone();
                this.m_Description = _Node.m_Description.Clone();
                this.m_Date = _Node.m_Date.Clone();
                this.m_ProtectedBy = _Node.m_ProtectedBy.Clone();
                this.m_SolelyUsedBy = _Node.m_SolelyUsedBy.Clone();
                this.m_Name = _Node.m_Name.Clone();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        public override void InitRootNode()
        {
            try
            {
                this.Type.Value = CIPRemoteConstants.BinType.Root;
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        public Guid GetParentGuid()
        {
            Guid retVal = System.Guid.Empty;

            Object obj = null;

            string req = string.Empty;

            CIpRemoteDb.CIpRemoteDb ipDb = null;
            SqlDataReader SqlDataReader = null;

            try
            {
                ipDb = new CIpRemoteDb.CIpRemoteDb("GetParentGuid", DataObjectBase.m_LogType);

                string req2 = "SELECT Guid FROM Bin WHERE ID = @1";
                if (ipDb.Scalar(ref obj, req2, this.m_NParentID.Value) == TorvoLinReturnCode.General.Default.OK && obj != null && obj != DBNull.Value)
                    retVal = (Guid)obj;
            }
            catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
            finally
            {
                try
                {
                    if (SqlDataReader != null)
                    {
                        SqlDataReader.Close();
                        SqlDataReader = null;
                    }

                    if (ipDb != null)
                    {
                        ipDb.Destroy();
                        ipDb = null;
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
            }

            return retVal;
        }



        #endregion

        #region Requete

        /// <summary>
        /// Charge l'ID associé au Guid passé en paramètre.
        /// </summary>
        /// <param name="_Guid">Guid de l'objet recherché.</param>
        /// <returns>>0 si l'objet est récupéré, 0 si le Guid est vide.
        /// int.MinValue en cas d'erreur ou si l'objet n'existe pas en base.
        /// </returns>
        static public int GetIDByGuid(Guid _Guid)
        {
            Object obj = null;
            int retVal = int.MinValue;

            CIpRemoteDb.CIpRemoteDb ipDb = null;

            try
            {
                if (_Guid != System.Guid.Empty)
                {
                    ipDb = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid", DataObjectBase.m_LogType);

                    string req = "SELECT ID FROM Bin WHERE Guid = @1";
                    if (ipDb.Scalar(ref obj, req, _Guid) == TorvoLinReturnCode.General.Default.OK && obj != DBNull.Value)
                        retVal = Convert.ToInt32(obj.ToString());
                }
                else
                    retVal = 0;
            }
            catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
            finally
            {
                try
                {
                    if (ipDb != null)
                    {
                        ipDb.Destroy();
                        ipDb = null;
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
            }

            return retVal;
        }

        /// <summary>
        /// Retourne le guid associé à l'ID passé en paramèttre.
        /// </summary>
        /// <param name="_ID">ID de l'objet.</param>
        /// <returns>Un guid si l'ID est associé à un guid, sinon un guid vide.</returns>
        static public Guid GetGuidByID(int _ID)
        {
            object guidValue = null;
            Guid retVal = System.Guid.Empty;

            CIpRemoteDb.CIpRemoteDb ipDb = null;

            try
            {
                if (_ID > 0)
                {
                    ipDb = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", DataObjectBase.m_LogType);

                    string req = "SELECT Guid FROM Bin WHERE ID = @1";
                    if (ipDb.Scalar(ref guidValue, req, _ID) == TorvoLinReturnCode.General.Default.OK && guidValue != DBNull.Value)
                        retVal = new Guid(guidValue.ToString());
                }
            }
            catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
            finally
            {
                try
                {
                    if (ipDb != null)
                    {
                        ipDb.Destroy();
                        ipDb = null;
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
            }

            return retVal;
        }

        /// <summary>
        /// Charge le bin en fct du Guid passé en paramètre.
        /// </summary>
        /// <param name="_Guid">Guid.</param>
        /// <returns>Bin chargé, sinon null.</returns>
        static public Bin LoadFromGuid(Guid _Guid)
        {
            Bin binObject = null;

            string req = string.Empty;

            CIpRemoteDb.CIpRemoteDb ipDb = null;
            SqlDataReader SqlDataReader = null;

            try
            {
                req = "SELECT * FROM Bin WHERE Guid = @1;";

                ipDb = new CIpRemoteDb.CIpRemoteDb("LoadFromGuid", DataObjectBase.m_LogType);
                if (ipDb.Select(ref SqlDataReader, req, _Guid) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (SqlDataReader.Read())
                    {
                        binObject = new Bin();

                        binObject.SetFieldValue(SqlDataReader, false);
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
            finally
            {
                try
                {
                    if (SqlDataReader != null)
                    {
                        SqlDataReader.Close();
                        SqlDataReader = null;
                    }

                    if (ipDb != null)
                    {
                        ipDb.Destroy();
                        ipDb = null;
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
            }

            return binObject;
        }

        /// <summary>
        /// Charge le bin en fct de l'ID passé en paramètre.
        /// </summary>
        /// <param name="_ID">ID.</param>
        /// <returns>Bin chargé, sinon null.</returns>
        static public Bin LoadFromDB(int _ID)
        {
            Bin binObject = null;

            string req = string.Empty;

            CIpRemoteDb.CIpRemoteDb ipDb = null;
            SqlDataReader SqlDataReader = null;

            try
            {
                req = "SELECT * FROM Bin WHERE ID = @1;";

                ipDb = new CIpRemoteDb.CIpRemoteDb("LoadFromGuid", DataObjectBase.m_LogType);
                if (ipDb.Select(ref SqlDataReader, req, _ID) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (SqlDataReader.Read())
                    {
                        binObject = new Bin();

                        binObject.SetFieldValue(SqlDataReader, false);
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
            finally
            {
                try
                {
                    if (SqlDataReader != null)
                    {
                        SqlDataReader.Close();
                        SqlDataReader = null;
                    }

                    if (ipDb != null)
                    {
                        ipDb.Destroy();
                        ipDb = null;
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
            }

            return binObject;
        }

        static public bool LoadSmallAPIBin(int _ID, ref Guid _BinID, ref string _Name, ref System.DateTime _Date, ref byte _Type, ref Guid _ParentID)
        {
            bool retVal = false;

            string req = string.Empty;

            CIpRemoteDb.CIpRemoteDb ipDb = null;
            SqlDataReader SqlDataReader = null;

            try
            {
                req = "SELECT Bin1.Guid,Bin1.Name,Bin1.Date,Bin1.[Type],(SELECT Bin2.Guid FROM Bin AS Bin2 WHERE Bin2.ID = Bin1.NParentID) AS NParentID FROM Bin AS Bin1 WHERE Bin1.ID = @1;";

                ipDb = new CIpRemoteDb.CIpRemoteDb("LoadSmallAPIBin", DataObjectBase.m_LogType);
                if (ipDb.Select(ref SqlDataReader, req, _ID) == TorvoLinReturnCode.General.Default.OK)
                {
                    if (SqlDataReader.Read())
                    {
                        if (SqlDataReader.IsDBNull(0) == false)
                            _BinID = SqlDataReader.GetGuid(0);

                        if (SqlDataReader.IsDBNull(1) == false)
                            _Name = SqlDataReader.GetString(1);

                        if (SqlDataReader.IsDBNull(2) == false)
                            _Date = SqlDataReader.GetDateTime(2);

                        if (SqlDataReader.IsDBNull(3) == false)
                            _Type = SqlDataReader.GetByte(3);

                        if (SqlDataReader.IsDBNull(4) == false)
                            _ParentID = SqlDataReader.GetGuid(4);

                        retVal = true;
                    }
                }
            }
            catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
            finally
            {
                try
                {
                    if (SqlDataReader != null)
                    {
                        SqlDataReader.Close();
                        SqlDataReader = null;
                    }

                    if (ipDb != null)
                    {
                        ipDb.Destroy();
                        ipDb = null;
                    }
                }
                catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
            }

            return retVal;
        }
        #endregion

        #endregion
    }
}
