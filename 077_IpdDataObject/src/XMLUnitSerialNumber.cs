/*
 * Represents one row of the XMLUnitSerialNum table, keyed by the pair XMLUnitID and LSMSerialNum,
 * with two status timestamps. InsertInDB and UpdateInDB take over from DataObjectBase only when
 * the XFileDBLastStatusUpdate_Update flag has been changed and set to true. In that case they send
 * hand-written SQL in which XFileDBLastStatusUpdate comes from the database server's GetDate(),
 * not from the object. In every other case they return the base class result unchanged. The binary
 * methods and Equals throw whenever they are called, so this type is used only through its
 * database path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CIpRemoteDb;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#region XMLUnitSerialNumber 

    /// <summary>
    /// Define one XMLUnit's serial number status
    /// </summary>
    [Serializable]
    [TableDBName("XMLUnitSerialNum")]
    public class XMLUnitSerialNumber : DataObjectBase, IEquatable<AssetItem>
    {
        #region Properties
        /// <summary>
        /// These are static, so whatever the base class stores through the PropertiesBinding and
        /// DBPropertiesBinding overrides is shared by every XMLUnitSerialNumber instance. It is
        /// kept apart from the static fields of other DataObjectBase subclasses.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        /// <summary>
        /// The TableName setter writes this static field, so setting it on any one instance changes
        /// the table name seen by all instances.
        /// </summary>
        static string s_TableName = "";
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

        #region Members
        /// <summary>
        /// XMLUnitID and LSMSerialNum are the two fields that both database methods require to be
        /// non-null. UpdateInDB also matches on them in its WHERE clause.
        /// </summary>
        [FieldDBName(true, "XMLUnitID", true, false, true, false, true)]
        public DataPrimitif<int> XMLUnitID { get { return m_XMLUnitID; } }
        [FieldDBName(true, "LSMSerialNum", true, false, true, false, true)]
        public DataPrimitif<uint> LSMSerialNum { get { return m_LSMSerialNum; } }
        [FieldDBName(true, "XFileLastStatusUpdate", false, false, true, false, true)]
        public DataPrimitif<DateTime> XFileLastStatusUpdate { get { return m_XFileLastStatusUpdate; } }
        /// <summary>
        /// The custom SQL path never sends this field's own value. The server fills the column with
        /// GetDate() instead.
        /// </summary>
        [FieldDBName(true, "XFileDBLastStatusUpdate", false, false, true, false, true)]
        public DataPrimitif<DateTime> XFileDBLastStatusUpdate { get { return m_XFileDBLastStatusUpdate; } }
        /// <summary>
        /// This field has an empty column name. In this class it is read only as the switch that
        /// chooses between the custom SQL path and the base class path.
        /// </summary>
        [FieldDBName(false, "", false, false, true, false, true)]
        public DataPrimitif<bool> XFileDBLastStatusUpdate_Update { get { return m_XFileDBLastStatusUpdate_Update; } }
        



        protected DataPrimitif<int> m_XMLUnitID = new DataPrimitif<int>();
        protected DataPrimitif<uint> m_LSMSerialNum = new DataPrimitif<uint>();
        protected DataPrimitif<DateTime> m_XFileLastStatusUpdate = new DataPrimitif<DateTime>();
        protected DataPrimitif<DateTime> m_XFileDBLastStatusUpdate = new DataPrimitif<DateTime>();
        protected DataPrimitif<Boolean> m_XFileDBLastStatusUpdate_Update = new DataPrimitif<bool>();
        #endregion Members

        #endregion Properties

        public XMLUnitSerialNumber() : base("XMLUnitSerialNum", 0, 0) { }

        #region Binary method implementation
        public override byte[] ToByte() { throw new Exception("The method or operation is not implemented."); }
        public override int FromByte(params byte[] _ByteData) { throw new Exception("The method or operation is not implemented."); }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData) { throw new Exception("The method or operation is not implemented."); }
        #endregion Binary method implementation

        #region DataBase methods implementation

        /// <summary>
        /// Checks are made in this order: the flag, then the connection status, then the key
        /// fields. A failed connection or key check is logged and gives false. A flag that is unset
        /// or false hands the whole call to the base class.
        /// </summary>
        public override Boolean InsertInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Boolean _ResetWasChanged)
        {
            Boolean l_Result = false;
            try
            {
                // Both conditions are needed. A flag that was set to true and then cleared by
                // ResetAllWasChanged, or a flag that was changed to false, takes the base class
                // path.
                if (m_XFileDBLastStatusUpdate_Update.WasChanged && m_XFileDBLastStatusUpdate_Update.Value)
                {
                    if (_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        if (!m_XMLUnitID.IsNull && !m_LSMSerialNum.IsNull)
                        {
                            // Parameters are positional, so this order sets the placeholders: ID
                            // becomes @1, serial number @2 and XFileLastStatusUpdate @3.
                            List<Object> l_ObjectList = new List<object>();
                            l_ObjectList.Add(m_XMLUnitID.ValueObject);
                            l_ObjectList.Add(m_LSMSerialNum.ValueObject);
                            l_ObjectList.Add(m_XFileLastStatusUpdate.ValueObject);

                            // Only three values are bound. The fourth column comes from the server
                            // clock through GetDate().
                            String l_Query = "INSERT INTO XMLUnitSerialNum " +
                                             "(XMLUnitID,LSMSerialNum,XFileLastStatusUpdate,XFileDBLastStatusUpdate) " +
                                             "VALUES(@1,@2,@3,GetDate())";
                            int l_NbLine;
                            // Success depends only on the return code being OK. The affected row
                            // count is not examined here.
                            if (_IpRemoteDb.Insert(out l_NbLine, l_Query, l_ObjectList.ToArray()) == TorvoLinReturnCode.General.Default.OK)
                            {
                                // Change flags are cleared only after a successful insert, so a
                                // failed attempt keeps them, including the Update flag that chose
                                // this path.
                                if (_ResetWasChanged)
                                    ResetAllWasChanged();
                                l_Result = true;
                            }
                        }
                        else
                            CLog.Log.AddError(m_LogType, "XMLUnitSerialNumber Update> Au moins une PK null !!!");
                    }
                    else
                        CLog.Log.AddError(m_LogType, "XMLUnitSerialNumber Update> IpRemoteDB non connecté !!!");
                }
                else
                    return base.InsertInDB(_IpRemoteDb, _ResetWasChanged);
            }
            catch (Exception l_Exception)
            {
                // Any exception is logged and swallowed, leaving the result false.
                CLog.Log.AddException(m_LogType, l_Exception);
            }
            return l_Result;
        }
        /// <summary>
        /// Uses the same gate and parameter list as InsertInDB. It also counts zero affected rows
        /// as failure.
        /// </summary>
        public override Boolean UpdateInDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Boolean _ResetWasChanged)
        {
            Boolean l_Result = false;
            int l_NbLine = 0;
            try
            {
                // With the flag unset or false, the call is handed to the base class, and its
                // result is returned.
                if (m_XFileDBLastStatusUpdate_Update.WasChanged && m_XFileDBLastStatusUpdate_Update.Value)
                {
                    if (_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        if (!m_XMLUnitID.IsNull && !m_LSMSerialNum.IsNull)
                        {
                            // The same three-value list as the insert is used, so @1 and @2 stay
                            // the key pair and @3 stays the status timestamp.
                            List<Object> l_ObjectList = new List<object>();
                            l_ObjectList.Add(m_XMLUnitID.ValueObject);
                            l_ObjectList.Add(m_LSMSerialNum.ValueObject);
                            l_ObjectList.Add(m_XFileLastStatusUpdate.ValueObject);

                            // The key pair only locates the row. Just the two timestamp columns
                            // are rewritten, with XFileDBLastStatusUpdate again taken from the
                            // server.
                            String l_Query = "UPDATE XMLUnitSerialNum " +
                                             "SET XFileLastStatusUpdate=@3, " +
                                                     "XFileDBLastStatusUpdate=GetDate()" +
                                             " WHERE XMLUnitID=@1 AND LSMSerialNum=@2";
                            // An OK return code that matched no row, for example a key pair not
                            // present in the table, still gives false and keeps the change flags.
                            if (_IpRemoteDb.Update(out l_NbLine, l_Query, l_ObjectList.ToArray()) == TorvoLinReturnCode.General.Default.OK &&
                                l_NbLine > 0)
                            {
                                l_Result = true;
                                if (_ResetWasChanged)
                                    ResetAllWasChanged();
                            }
                        }
                        else
                            CLog.Log.AddError(m_LogType, "XMLUnitSerialNumber Update> Au moins une PK null !!!");
                    }
                    else
                        CLog.Log.AddError(m_LogType, "XMLUnitSerialNumber Update> IpRemoteDB non connecté !!!");
                }
                else
                    return base.UpdateInDB(_IpRemoteDb, _ResetWasChanged);
            }
            catch (Exception l_Exception)
            {
                CLog.Log.AddException(m_LogType, l_Exception);
            }
            return l_Result;
        }

        #endregion DataBase methods implementation


        #region IEquatable<AssetItem> Members

        /// <summary>
        /// Every call throws, so no comparison against an AssetItem is possible.
        /// </summary>
        public bool Equals(AssetItem other)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
#endregion XMLUnitSerialNumber 
}
