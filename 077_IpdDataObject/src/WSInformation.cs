/*
 * Stores text values in the WSInformation table, keyed by an Application and InfoID pair, through
 * static helpers that create or update, read, test for and delete an entry. Each helper trims both
 * keys, sets them on a new probe object and runs a select or a delete through it. Blank keys make
 * a helper return false without touching the database, and any exception is logged and turned into
 * false. The byte-serialization overrides all throw.
 */
using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [global::System.Serializable]
    [TableDBName("WSInformation")]
    public class WSInformation : DataObjectBase
    {
        #region PropretiesBinding

        /// <summary>
        /// Static binding tables shared by all WSInformation instances, null until assigned through
        /// these setters.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return WSInformation.s_PropertiesBinding; }
            set { WSInformation.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return WSInformation.s_DBPropertiesBinding; }
            set { WSInformation.s_DBPropertiesBinding = value; }
        }


        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        #endregion

        #region TableName

        private static string s_TableName = "";

        public override string TableName
        {
            get { return WSInformation.s_TableName; }

            set { WSInformation.s_TableName = value; }
        }

        #endregion

        #region field decleration

        /// <summary>
        /// ID is the auto-incremented primary key; Application and InfoID together name an entry
        /// and are the only fields set before each lookup or delete, while Value holds the entry's
        /// text.
        /// </summary>
        [FieldDBName(DBFieldBinding = true, DBName = "ID", DBIsPrimaryKey = true, DBIsAutoIncremented = true)]
        public DataPrimitif<Int32> ID { get { return m_ID; } }
        [FieldDBName(DBFieldBinding = true, DBName = "Application", DBUpdated = false, DBCompared = true)]
        public DataPrimitif<string> Application { get { return m_Application; } }
        [FieldDBName(DBFieldBinding = true, DBName = "InfoID", DBUpdated = false, DBCompared = true)]
        public DataPrimitif<string> InfoID { get { return m_InfoID; } }
        [FieldDBName(DBFieldBinding = true, DBName = "Value")]
        public DataPrimitif<string> Value { get { return m_Value; } }

        #endregion

        #region local attributes

        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<string> m_Application = new DataPrimitif<string>();
        protected DataPrimitif<string> m_InfoID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Value = new DataPrimitif<string>();
        #endregion

        #region constructor/destructor

        /// <summary>
        /// Constructor of WSInformation class
        /// </summary>
        public WSInformation()
            : base("WSInformation")
        {
        }

        #endregion
        #region PublicMetods

        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        #endregion
        /// <summary>
        /// Creates or updates the entry for the trimmed Application and InfoID pair. Value must not
        /// be null but may be empty, and it is stored untrimmed.
        /// </summary>
        public static bool CreateInformation(string _Application, string _InfoID, string _Value)
        {
            bool res = false;
            WSInformation info = null;
            List<WSInformation> selectInfo = null;

            try
            {
                if (_Application != null && _Application.Trim().Length > 0
                    && _InfoID != null && _InfoID.Trim().Length > 0
                    && _Value != null)
                {
                    info = new WSInformation();
                    info.Application.Value = _Application.Trim();
                    info.InfoID.Value = _InfoID.Trim();
                    // The select is run on info; the row found then replaces info, and its value
                    // is compared with the requested value before deciding to update.
                    selectInfo = info.SelectFromDB<WSInformation>();

                    if (selectInfo != null && selectInfo.Count > 0)
                    {
                        // If several rows match, only the first one is checked and updated.
                        info = selectInfo[0];
                        // Strings compare by content, so an identical value returns true without a
                        // database write.
                        if (info.Value.Value != _Value)
                        {
                            info.Value.Value = _Value;
                            res = info.UpdateInDB();
                        }
                        else
                            res = true;
                    }
                    else
                    {
                        // Nothing matched, so the probe object, which already carries the trimmed
                        // keys, is inserted with the new value.
                        info.Value.Value = _Value;
                        res = info.InsertInDB();
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return res;
        }
        /// <summary>
        /// Writes the stored text into _Value only on success; on any failure _Value keeps the
        /// caller's original content.
        /// </summary>
        public static bool GetInformation(string _Application, string _InfoID, ref string _Value)
        {
            WSInformation info = null;
            List<WSInformation> selectInfo = null;
            bool res = false;

            try
            {
                if (_Application != null && _Application.Trim().Length > 0
                    && _InfoID != null && _InfoID.Trim().Length > 0)
                {
                    info = new WSInformation();
                    info.Application.Value = _Application.Trim();
                    info.InfoID.Value = _InfoID.Trim();
                    selectInfo = info.SelectFromDB<WSInformation>();

                    // Succeeds only when exactly one row matches, so zero or several matches give
                    // false. A null list from SelectFromDB throws here, is logged, and also gives
                    // false.
                    if (selectInfo.Count == 1)
                    {
                        _Value = selectInfo[0].Value.Value;
                        res = true;
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return res;
        }

        public static bool Exist(string _Application, string _InfoID)
        {
            bool res = false;
            WSInformation info = null;
            List<WSInformation> selectInfo = null;


            try
            {
                if (_Application != null && _Application.Trim().Length > 0
                    && _InfoID != null && _InfoID.Trim().Length > 0)
                {
                    info = new WSInformation();
                    info.Application.Value = _Application.Trim();
                    info.InfoID.Value = _InfoID.Trim();
                    selectInfo = info.SelectFromDB<WSInformation>();

                    // True for one or more matches, so Exist can be true for a pair on which
                    // GetInformation returns false because several rows match.
                    if (selectInfo != null && selectInfo.Count > 0)
                    {
                        res = true;
                    }
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return res;
        }

        public static bool DeleteInformation(string _Application, string _InfoID)
        {
            bool res = false;
            WSInformation info = null;
            Int32 nbChanges = 0;

            try
            {
                if (_Application != null && _Application.Trim().Length > 0
                    && _InfoID != null && _InfoID.Trim().Length > 0)
                {
                    info = new WSInformation();
                    info.Application.Value = _Application.Trim();
                    info.InfoID.Value = _InfoID.Trim();
                    // The delete runs on the probe object, which holds only the trimmed
                    // Application and InfoID.
                    res = info.DeleteFromDB(out nbChanges);

                    // Success needs both a successful delete call and at least one affected row,
                    // so deleting a pair that is not stored returns false.
                    if (res && nbChanges > 0)
                        res = true;
                    else
                        res = false;
                }
            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
            }
            return res;
        }
    }
}
