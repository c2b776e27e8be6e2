/*
 * Maps one row of the XMLUnitSerialNum table, keyed by a unit ID and a serial number, onto
 * DataPrimitif fields that the generic DataObjectBase machinery reads through the attribute-tagged
 * properties. The binding dictionaries and the table name are held in static fields, so every
 * instance shares one copy. Insert and update are overridden: when the non-persistent trigger flag
 * has been changed to true, hand-written SQL writes the last-status time and stamps
 * XFileDBLastStatusUpdate with the database server's GetDate(). In every other case both calls
 * fall through to the base implementation. Failures are logged and reported as NOT_OK rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The table-name attribute ties the class to XMLUnitSerialNum, the same name passed to the
    /// base constructor and written literally into the custom SQL below.
    /// </summary>
    [Serializable()]
    [TableDBNameAttribute("XMLUnitSerialNum")]
    internal class XMLUnitSerialNumber : DataObjectBase<IDAXMLUnitSerialNumber, XMLUnitSerialNumber>, IDAPrivateXMLUnitSerialNumber
    {
        //*********************************************************************
        #region " Propriété de la classe XMLUnitSerialNumber "
        //*********************************************************************

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        /// <summary>
        /// Instance property over a static field: assigning it on any instance replaces the binding
        /// for all XMLUnitSerialNumber objects.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            set { s_DBPropertiesBinding = value; }
            get { return s_DBPropertiesBinding; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        /// <summary>
        /// XMLUnitID and LSMSerialNum together identify a row; the custom SQL refuses to run when
        /// either is null.
        /// </summary>
        [FieldDBNameAttribute(true, "XMLUnitID", true, false, true, false, true)]
        public DataPrimitif<int> XMLUnitID
        {
            get { return m_XMLUnitID; }
        }

        [FieldDBNameAttribute(true, "LSMSerialNum", true, false, true, false, true)]
        public DataPrimitif<uint> LSMSerialNum
        {
            get { return m_LSMSerialNum; }
        }

        [FieldDBNameAttribute(true, "XFileLastStatusUpdate", false, false, true, false, true)]
        public DataPrimitif<DateTime> XFileLastStatusUpdate
        {
            get { return m_XFileLastStatusUpdate; }
        }

        [FieldDBNameAttribute(true, "XFileDBLastStatusUpdate", false, false, true, false, true)]
        public DataPrimitif<DateTime> XFileDBLastStatusUpdate
        {
            get { return m_XFileDBLastStatusUpdate; }
        }

        /// <summary>
        /// This property carries no column name; it exposes the trigger flag that selects the
        /// custom SQL paths rather than any stored value.
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, true, false, true)]
        public DataPrimitif<bool> XFileDBLastStatusUpdate_Update
        {
            get { return m_XFileDBLastStatusUpdate_Update; }
        }
        #endregion



        //*********************************************************************
        #region " Variable membre de la classe XMLUnitSerialNumber "
        //*********************************************************************

        protected DataPrimitif<int> m_XMLUnitID = new DataPrimitif<Int32>();   // Primary key
        protected DataPrimitif<uint> m_LSMSerialNum = new DataPrimitif<UInt32>();   // Primary key
        protected DataPrimitif<DateTime> m_XFileLastStatusUpdate = new DataPrimitif<DateTime>();
        /// <summary>
        /// The custom insert and update never send this field's value; the column is filled with
        /// the server's GetDate() instead, so after a custom save the in-memory value is not the
        /// one stored.
        /// </summary>
        protected DataPrimitif<DateTime> m_XFileDBLastStatusUpdate = new DataPrimitif<DateTime>();

        // Non persistant, a true lorsqu'on veut déclencher la mise à jour du champ XFileDBLastStatusUpdate, lors de la prochaine InsertInDb ou UpdateInDb
        protected DataPrimitif<bool> m_XFileDBLastStatusUpdate_Update = new DataPrimitif<bool>();

        #endregion


        //*********************************************************************
        #region " Constructeur de la classe XMLUnitSerialNumber"
        //*********************************************************************
        public XMLUnitSerialNumber()
            : base("XMLUnitSerialNum", 0, 0)
        {
        }
        #endregion

        ///**********************************************************************
        /// <summary>
        ///  Sauvegarde l'Instance courante dans la Base de Données
        ///  Reset the WasChanged and IsDirty to false
        /// </summary>
        /// <param name="_dbTransaction">Transaction</param>
        /// <param name="_ResetWasChanged">Reset the WasChanged flags on success</param>
        /// <returns>ReturnCode</returns>
        ///*********************************************************************
        protected override ReturnCode PrivateInsertInDB(PrivateDBTransaction _dbTransaction, bool _ResetWasChanged)
        {
            string result = string.Empty;
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                // Both conditions are needed: a flag that is true but unchanged, or changed to
                // false, leaves the save to the base class. Until the flag's WasChanged is
                // cleared, every insert takes this branch.
                if (m_XFileDBLastStatusUpdate_Update.WasChanged && m_XFileDBLastStatusUpdate_Update.Value)
                {
                    if (_dbTransaction.IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // Without both key parts the row cannot be addressed, so the method logs
                        // and returns NOT_OK without touching the database.
                        if (!m_XMLUnitID.IsNull && !m_LSMSerialNum.IsNull)
                        {
                            // List order sets the placeholder numbers: index 0 binds @1
                            // (XMLUnitID), index 1 binds @2 (LSMSerialNum), index 2 binds @3
                            // (XFileLastStatusUpdate).
                            List<object> parameters = new List<object>();
                            parameters.Add(m_XMLUnitID.ValueObject);
                            parameters.Add(m_LSMSerialNum.ValueObject);
                            parameters.Add(m_XFileLastStatusUpdate.ValueObject);
                            result = "INSERT INTO XMLUnitSerialNum (XMLUnitID,LSMSerialNum,XFileLastStatusUpdate,XFileDBLastStatusUpdate) VALUES(@1,@2,@3,GetDate())";

                            // The Insert return code is passed straight back to the caller; flags
                            // are reset only when it is OK and the caller asked for it.
                            ret = _dbTransaction.IPRemoteDB.Insert(result, parameters.ToArray());
                            if (ret == ReturnCode.OK)
                            {
                                if (_ResetWasChanged)
                                {
                                    ResetAllWasChanged();
                                }
                            }
                        }
                        else
                            InfraStaticPublic.Instance.Log.AddError(m_LogType,
                                  "XMLUnitSerialNumber Update> Au moins une PK null !!!");
                    }
                    else
                        InfraStaticPublic.Instance.Log.AddError(m_LogType,
                            "XMLUnitSerialNumber Update> IpRemoteDB non connecté !!!");
                }
                else
                    return base.PrivateInsertInDB(_dbTransaction, _ResetWasChanged);
            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed; ret then holds NOT_OK unless the Insert
                // call had already set it.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ret;
        }


        ///**********************************************************************
        /// <summary>
        ///  Update l'Instance courante dans la Base de Données
        ///  Reset the WasChanged and IsDirty to false
        /// </summary>
        /// <param name="_dbTransaction">Transaction</param>
        /// <param name="_resetWasChanged">Reset the WasChanged flags on success</param>
        /// <returns>ReturnCode</returns>
        ///*********************************************************************
        protected override ReturnCode PrivateUpdateInDB(PrivateDBTransaction _dbTransaction, bool _resetWasChanged)
        {
            ReturnCode _ret = ReturnCode.NOT_OK;
            ReturnCodeGeneric<Int32> _retRowCount = null;

            try
            {
                // Same trigger test as the insert path; when it fails, the base update handles the
                // row.
                if (m_XFileDBLastStatusUpdate_Update.WasChanged && m_XFileDBLastStatusUpdate_Update.Value)
                {
                    // Test if IPRemoteDB CONNECT
                    if (_dbTransaction.IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        if (!m_XMLUnitID.IsNull && !m_LSMSerialNum.IsNull)
                        {
                            //Requete Update
                            List<object> parameters = new List<object>();
                            parameters.Add(m_XMLUnitID.ValueObject);
                            parameters.Add(m_LSMSerialNum.ValueObject);
                            parameters.Add(m_XFileLastStatusUpdate.ValueObject);
                            // Placeholders are bound by list position, so @3 in the SET clause
                            // takes the third parameter even though it appears first in the text.
                            string result = "UPDATE XMLUnitSerialNum SET XFileLastStatusUpdate=@3, XFileDBLastStatusUpdate=GetDate() WHERE XMLUnitID=@1 AND LSMSerialNum=@2";
                            _retRowCount = _dbTransaction.IPRemoteDB.Update(result, parameters.ToArray());
                            // Success needs both an OK code and at least one affected row: an
                            // update whose keys match no row returns a ReturnValue of 0, which
                            // leaves _ret at NOT_OK with no log entry.
                            if (_retRowCount == ReturnCode.OK && _retRowCount.ReturnValue > 0)
                            {
                                _ret = ReturnCode.OK;

                                // Flags are cleared only after a confirmed row update, so a failed
                                // save leaves the trigger flag changed and the next update takes
                                // this branch again.
                                if (_resetWasChanged)
                                {
                                    ResetAllWasChanged();
                                }
                            }
                        }
                        else
                            InfraStaticPublic.Instance.Log.AddError(m_LogType,
                                "XMLUnitSerialNumber Update> Au moins une PK null !!!");
                    }
                    else
                        InfraStaticPublic.Instance.Log.AddError(m_LogType,
                            "XMLUnitSerialNumber Update> IpRemoteDB non connecté !!!");
                }
                else
                    return base.PrivateUpdateInDB(_dbTransaction, _resetWasChanged);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            // Returns NOT_OK for a null key, a disconnected database, zero affected rows, or an
            // exception caught before the OK assignment.
            return _ret;
        }

    }
}
