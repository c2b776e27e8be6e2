/*
 * Maps one row of the Keyword table onto a data object and adds static lookups. The row holds an
 * ID, a value, a type, a description, a third-party ID and a Guid. Instances carry their fields in
 * wrapper objects and share static binding maps and a table name with every other Keyword. Each
 * static lookup opens its own database wrapper, runs one query and builds Keyword objects from the
 * reader. It then closes the reader before destroying the wrapper in a finally block. Two of them,
 * GetKeyword and the single-value GetByValue, insert the keyword when no row matches. Exceptions
 * are logged and turned into null, an empty list, Int32.MinValue or Guid.Empty instead of being
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using CIpRemoteDb;
using CLog = global::Log.CLog;
using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Equality between keywords compares only their ID, and the binary form written by ToByte
    /// carries four of the six columns.
    /// </summary>
    [Serializable]
    [TableDBName("Keyword")]
    public class Keyword : DataObjectBase, IEquatable<Keyword>
    {
        #region Override
        /// <summary>
        /// Reads and writes the static s_PropertiesBinding, so one map serves every Keyword and a
        /// set here replaces it for all instances at once.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }
        /// <summary>
        /// Like PropertiesBinding, this is backed by a static field that all Keyword instances
        /// share.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }
            set
            {
                s_DBPropertiesBinding = value;
            }
        }
        /// <summary>
        /// Backed by the static s_TableName, so assigning it on one instance changes it for every
        /// Keyword.
        /// </summary>
        public override String TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }
        #endregion

        #region Champs Keyword

        /// <summary>
        /// Only a getter is exposed; callers change the ID through the returned wrapper's Value, as
        /// the loaders below do with ID.Value.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get
            {
                return m_ID;
            }
        }


        [FieldDBName(true, "Value", false, false, false, true, true)]
        public DataPrimitif<String> Value
        {
            get
            {
                return m_Value;
            }
        }

        /// <summary>
        /// The enum is stored as a byte, which is why ToByte, GetKeyword and the readers cast it to
        /// and from Byte.
        /// </summary>
        [FieldDBName(true, "Type", false, false, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.KeywordType, Byte> Type
        {
            get
            {
                return m_Type;
            }
        }

        [FieldDBName(true, "Description", false, true, false, false, true)]
        public DataPrimitif<String> Description
        {
            get
            {
                return m_Description;
            }
        }

        /// <summary>
        /// Looked up by GetIDByThirdPartyID but not written by ToByte, so it does not survive a
        /// byte round trip.
        /// </summary>
        [FieldDBName(true, "ThirdPartyID", false, true, false, false, true)]
        public DataPrimitif<String> ThirdPartyID
        {
            get
            {
                return m_ThirdPartyID;
            }
        }

        /// <summary>
        /// Queried by GetIDByGuid, GetIDsByGuids and GetGuidByID, and left out of the byte form
        /// like ThirdPartyID.
        /// </summary>
        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get
            {
                return m_Guid;
            }
        }
        #endregion

        #region Properties de compatibilité

        /// <summary>
        /// Returns the same m_ID wrapper as ID, so a change made through KWID is seen through ID
        /// and the other way round.
        /// </summary>
        [FieldDBName(false, "KWID", true, false, true, false, true)]
        public DataPrimitif<Int32> KWID
        {
            get { return m_ID; }
        }

        #endregion

        #region Variables
        /// <summary>
        /// Every wrapper is created with the object, so the property getters never return null.
        /// </summary>
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_Value = new DataPrimitif<String>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.KeywordType, Byte> m_Type = new DataEnum<RenlaNix.CIPRemoteConstants.KeywordType, Byte>();
        protected DataPrimitif<String> m_Description = new DataPrimitif<String>();
        protected DataPrimitif<String> m_ThirdPartyID = new DataPrimitif<String>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        #endregion

        public Keyword()
            : base("Keyword", 0, 0)
        {
        }

        #region Convertion Byte
        /// <summary>
        /// Writes, in order, the ID as four bytes, the type as one byte, then Value and Description
        /// as encoded by StringToByteArray. FromByte must read them back in exactly this order. If
        /// a conversion throws, the bytes gathered up to that point are returned.
        /// </summary>
        public override byte[] ToByte()
        {
            List<Byte> byteData = new List<byte>();
            try
            {
                byteData.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(m_ID.Value));
                byteData.Add((Byte)m_Type.Value);
                byteData.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(m_Value.Value));
                byteData.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(m_Description.Value));
            }
            catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
            return byteData.ToArray();
        }

        /// <summary>
        /// Parses from the start of the array.
        /// </summary>
        public override Int32 FromByte(params  Byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads the layout ToByte writes and returns the offset just past the last byte consumed,
        /// so a caller can parse several objects from one buffer. For example, starting at 10, the
        /// ID is taken from bytes 10 to 13, the type from byte 14, and the strings from 15 onward.
        /// On any failure the counter jumps to the array length, so a caller chaining on the return
        /// value stops.
        /// </summary>
        public override Int32 FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
        {
            int counter = _StartCounterSource;
            try
            {
                m_ID.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new Byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
                counter += 4;
                m_Type.ForceValue = (RenlaNix.CIPRemoteConstants.KeywordType)_ByteData[counter];
                counter++;
                String stringBufferData;
                // The converter returns the offset after the string it read, so the Description
                // read starts exactly where Value ended.
                counter = RenlaNix.CConvert.Converter.ByteArrayToString(out stringBufferData, counter, _ByteData);
                m_Value.ForceValue = stringBufferData;
                counter = RenlaNix.CConvert.Converter.ByteArrayToString(out stringBufferData, counter, _ByteData);
                m_Description.ForceValue = stringBufferData;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                counter = _ByteData.Length;
            }
            return counter;
        }

        #endregion

        /// <summary>
        /// Selects keyword rows ordered by Value ascending. The list starts empty, and that empty
        /// list is what comes back if the select throws.
        /// </summary>
        public List<Keyword> SelectFromDbEx()
        {
            List<Keyword> liste = new List<Keyword>();
            try
            {
                orderBy<Keyword> order = new orderBy<Keyword>();
                order.Add(this, Value, OrderType.inc);
                liste = SelectFromDB<Keyword>(false, order);
            }
            catch (Exception ex) { CLog.Log.AddException(DataObjectBase.m_LogType, ex); }
            return liste;
        }

        public bool Equals(Keyword other)
        {
            // Two keywords are equal when their IDs match, whatever their value, type or
            // description.
            return (this.ID.Value == other.ID.Value);
        }

        /// <summary>
        /// Get a keyword with its keyword and type. If this one doesn't exist, create it.
        /// return if succeeded, else null
        /// </summary>
        /// <param name="_Keyword">KEYWORD</param>
        /// <param name="_Type">Type de mot clef</param>
        /// <returns>Le mot clef demandé si succès sinon null</returns>
        public static Keyword GetKeyword(String _Keyword, RenlaNix.CIPRemoteConstants.KeywordType _Type, Boolean _IsKeyword64)
        {
            // Returns null for a null input or one that is blank after trimming. Otherwise it
            // returns the row matching both value and type, or a newly saved row. For example, "
            // NEWS  " is trimmed to "NEWS" before the lookup.
            Keyword keyword = null;
            String sql = String.Empty;
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader sqlReader = null;
            try
            {
                if (_Keyword != null)
                {
                    _Keyword = _Keyword.Trim();
                    if (_Keyword != String.Empty)
                    {
                        //Check length
                        if (_IsKeyword64 == true)
                        {
                            // The length limit depends on the flag: 64 characters when it is set,
                            // otherwise 12. A 20-character keyword without the flag keeps only its
                            // first 12 characters, and that truncated text is both searched for
                            // and saved.
                            if (_Keyword.Length > 64) _Keyword = _Keyword.Substring(0, 64);
                        }
                        else
                        {
                            if (_Keyword.Length > 12) _Keyword = _Keyword.Substring(0, 12);
                        }
                        // The instance exists before the query runs, so a select that does not
                        // return OK leaves this unfilled Keyword as the result rather than null.
                        keyword = new Keyword();
                        sql = "SELECT * FROM Keyword WHERE [Value] = @1 AND [Type] = @2;";
                        db = new CIpRemoteDb.CIpRemoteDb("GetKeyword",DataObjectBase.m_LogType);
                        if (db.Select(ref sqlReader, sql, _Keyword, (Byte)_Type) == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            if (sqlReader.Read() == true)
                            {
                                // Fills the object from the first matching row; any further rows
                                // are not read.
                                keyword.SetFieldValue(sqlReader);
                            }
                            else //KW not in DB
                            {
                                // The type and the trimmed, truncated value become the new row's
                                // fields before it is saved.
                                keyword.Type.Value = _Type;
                                keyword.Value.Value = _Keyword;
                                // A keyword that could not be stored is not returned.
                                if (!keyword.SaveIntoDB())
                                    keyword = null;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The reader is closed before the wrapper that produced it is destroyed, and
                    // both are set to null so this block can run safely whatever point the try
                    // reached.
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }
            return keyword;
        }



        public static Keyword GetByValue(string _keywordValue)
        {
            // Searches without a type filter, so a keyword with this value of any type can be
            // returned.
            return GetByValue(_keywordValue, null);
        }

        public static Keyword GetByValue(string _keywordValue, RenlaNix.CIPRemoteConstants.KeywordType? _keywordType)
        {
            try
            {
                // The value is upper-cased and compared with UPPER(Value), so the match ignores
                // case. A null value throws here, which the catch turns into null.
                List<object> parameters = new List<object>() { _keywordValue.ToUpper()};

                if(_keywordType != null)
                {
                    // The type is added as @2, and the query then also matches on the type.
                    parameters.Add((Byte)_keywordType.Value);
                }

                List<Keyword> result;

                // TOP 1 limits the result to one row, so a count of exactly one means found.
                TorvoLinCode includeResult = new Keyword().SelectFromDB<Keyword>(
                "SELECT TOP 1 *" +
                " FROM Keyword" +
                " WHERE UPPER(Value) = @1" + (_keywordType != null ? " AND [Type] = @2" : String.Empty), parameters.ToArray(), false, out result); 

                // A failed query returns null without trying to insert.
                if (includeResult != (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    return null;
                }

                if (result.Count == 1)
                {
                    return result[0];
                }

                //since there is no such keyword, we add it
                Keyword newKeyword = new Keyword();
                // When no type was given, the new keyword is created as OnAir. Its value keeps the
                // caller's original casing, not the upper-cased search text, and unlike GetKeyword
                // it is neither trimmed nor truncated.
                newKeyword.Type.Value = null != _keywordType ? _keywordType.Value : RenlaNix.CIPRemoteConstants.KeywordType.OnAir;
                newKeyword.Value.Value = _keywordValue;
                if (newKeyword.InsertInDB())
                {
                    return newKeyword;
                }
                return null;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Returns the keywords whose Value exactly matches one of the given strings; missing
        /// values are not created. Only ID, Value and Type are filled in. If the list itself is
        /// null, the loop throws and the empty list created just below is returned.
        /// </summary>
        public static List<Keyword> GetByValue(List<string> _KeywordsValues)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader sqlReader = null;
            String sql = String.Empty;
            String sqlValuesList = String.Empty;
            List<Keyword> dstKWList = null;
            try
            {
                // Created before anything can fail, so every exit path returns a list and never
                // null.
                dstKWList = new List<Keyword>();
                sql = "SELECT Keyword.ID,Keyword.[Value],Keyword.[Type] FROM Keyword WHERE Keyword.[Value] IN (";
                for (Int32 i = 0; i < _KeywordsValues.Count; i++)
                {
                    // Empty strings get no placeholder, but the numbering follows list positions
                    // so that @n still lines up with the n-th element of the parameter array. For
                    // example, ["A", "", "B"] gives "@1, @3", while all three values are still
                    // passed and @2 simply goes unused.
                    if (_KeywordsValues[i] != String.Empty)
                    {
                        if (sqlValuesList == String.Empty)
                        {
                            sqlValuesList = "@" + (i + 1);
                        }
                        else
                        {
                            sqlValuesList = sqlValuesList + ", @" + (i + 1);
                        }
                    }
                }
                sql = sql + sqlValuesList + ")";
                db = new CIpRemoteDb.CIpRemoteDb("GetByValue",DataObjectBase.m_LogType);                

                if (db.Select(ref sqlReader, sql, _KeywordsValues.ToArray()) == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (sqlReader != null)
                    {
                        while (sqlReader.Read())
                        {
                            // A row that cannot be read is logged and skipped, and the remaining
                            // rows are still loaded.
                            try
                            {
                                Keyword kw = new Keyword();
                                kw.ID.Value = sqlReader.GetInt32(0);
                                kw.Value.Value = sqlReader.GetString(1);
                                kw.Type.Value = (RenlaNix.CIPRemoteConstants.KeywordType)sqlReader.GetByte(2);
                                dstKWList.Add(kw);
                            }
                            catch (Exception ex)
                            {
                                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }
            return dstKWList;
        }
        /// <summary>
        /// Permet de récupérer la liste des mots clefs liés à la reconciliation passée en paramètre
        /// </summary>
        /// <param name="_LogSheetID">la reconciliation</param>
        /// <returns>la liste des mots clefs liés à la reconciliation passée en paramètre</returns>
        public static List<Keyword> GetKeywordByLogSheetID(Guid _LogSheetID)
        {
            // Finds keywords through the LogsheetKeyWord link table, choosing the logsheet by its
            // Guid and returning keywords in the link's Num order. The result is null, not an
            // empty list, when nothing matches or the query fails.
            List<Keyword> lstKW = null;
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader rdr = null;
            string dataToSend = string.Empty;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetKeywordByLogSheetID",DataObjectBase.m_LogType);
                dataToSend = "SELECT Keyword.ID, Keyword.Value, Keyword.Type, Keyword.Description FROM Keyword , LogsheetKeyWord , Logsheet WHERE Keyword.ID = LogsheetKeyWord.KWID AND Logsheet.ID = LogsheetKeyWord.LogsheetID AND Logsheet.Guid = @1 ORDER BY LogsheetKeyWord.Num ";
                if ((TorvoLinCode)db.Select(ref rdr, dataToSend, _LogSheetID) == (TorvoLinCode)(TorvoLinReturnCode.General.Default.OK) && rdr != null)
                {
                    if (rdr.HasRows)
                    {
                        lstKW = new List<Keyword>();
                        while(rdr.Read()) 
                        {
                            Keyword tmpKW = new Keyword();
                            // Columns are mapped by name, so the four selected columns fill ID,
                            // Value, Type and Description.
                            LoadKeywordFromReader(ref tmpKW, rdr);
                            lstKW.Add(tmpKW);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (rdr != null) { rdr.Close(); rdr = null; }
                    if (db != null) { db.Destroy(); db = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }
            return lstKW;
        }

        /// <summary>
        /// Permet de récupérer la liste des mots clefs liés au log passé en paramètre
        /// </summary>
        /// <param name="_LogID">l'identifiant du log</param>
        /// <returns>la liste des mots clefs liés au log passé en paramètre</returns>
        public static List<Keyword> GetKeywordByLogID(Guid _LogID)
        {
            // Same pattern as GetKeywordByLogSheetID, but follows the LogKeyWord link table to the
            // log with the given Guid. It returns null when there are no rows or the query fails.
            List<Keyword> lstKW = null;
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader rdr = null;
            string dataToSend = string.Empty;
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("GetKeywordByLogSheetID",DataObjectBase.m_LogType);
                dataToSend = "SELECT Keyword.ID, Keyword.Value, Keyword.Type, Keyword.Description FROM Keyword , LogKeyWord , Log WHERE Keyword.ID = LogKeyWord.KWID AND Log.ID = LogKeyWord.LogID AND Log.Guid = @1 ORDER BY LogKeyWord.Num ";
                if ((TorvoLinCode)db.Select(ref rdr, dataToSend, _LogID) == (TorvoLinCode)(TorvoLinReturnCode.General.Default.OK) && rdr != null)
                {
                    if (rdr.HasRows)
                    {
                        lstKW = new List<Keyword>();
                        while (rdr.Read())
                        {
                            Keyword tmpKW = new Keyword();
                            LoadKeywordFromReader(ref tmpKW, rdr);
                            lstKW.Add(tmpKW);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (rdr != null) { rdr.Close(); rdr = null; }
                    if (db != null) { db.Destroy(); db = null; }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }
            return lstKW;
        }

        public static List<Keyword> GetAllKeyword()
        {
            // Loads every keyword row with no ordering. A result other than OK turns the list into
            // null.
            List<Keyword> lstKW = null;
            Keyword tmpKW = null;
            string dataToSend = string.Empty;

            try
            {
                dataToSend = "SELECT * FROM Keyword";
                tmpKW = new Keyword();
                lstKW = new List<Keyword>();

                if (tmpKW.SelectFromDB<Keyword>(dataToSend, new object[] { }, false, out lstKW) != (TorvoLinCode)(TorvoLinReturnCode.General.Default.OK))
                {
                    lstKW = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }

            return lstKW;
        }

        /// <summary>
        /// Retrieve keyword ID by its Guid
        /// </summary>
        /// <param name="_Guid">the GUID</param>
        /// <returns>the corresponding keyword ID or Int32.MinValue</returns>
        public static Int32 GetIDByGuid(Guid _Guid)
        {
            // Returns Int32.MinValue for Guid.Empty, for a NULL result, or after a logged
            // exception. Otherwise the scalar is converted through its string form, so a value of
            // 42 comes back as 42.
            Object result = null;
            Int32 retVal = Int32.MinValue; //no value by default
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                if (_Guid != System.Guid.Empty)
                {
                    db = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid",DataObjectBase.m_LogType);
                    if (db.Scalar(ref result, "SELECT ID FROM [Keyword] WHERE Guid = @1", _Guid) == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (result != DBNull.Value)
                        {
                            retVal = Convert.ToInt32(result.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }
            return retVal;
        }

         /// <summary>
        /// Retrieve keyword ID by its third party ID
        /// </summary>
        /// <param name="_ThirdPartyID">third party ID(String)</param>
        /// <returns>the corresponding keyword ID or Int32.MinValue</returns>
        public static Int32 GetIDByThirdPartyID(String _ThirdPartyID)
        {
            Object result = null;
            Int32 retVal = Int32.MinValue; //no value by default
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                // Only the empty string skips the query; any other value, null included, is passed
                // to the query as given.
                if (_ThirdPartyID != String.Empty)
                {
                    db = new CIpRemoteDb.CIpRemoteDb("GetIDByThirdPartyID",DataObjectBase.m_LogType);
                    if (db.Scalar(ref  result, "SELECT ID FROM [Keyword] WHERE ThirdPartyID = @1", _ThirdPartyID) == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (result != DBNull.Value)
                        {
                            retVal = Convert.ToInt32(result.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Retrieve Keywords ID by its Guids
        /// </summary>
        /// <param name="_Guid">the GUID List</param>
        /// <returns>List of corresponding keywords ID</returns>
        public static List<Int32> GetIDsByGuids(List<Guid> _Guid)
        {
            // Returns null for a null or empty list and when the select does not return OK.
            // Otherwise it returns the IDs of matching rows in reader order, and Guids without a
            // row add nothing.
            List<Int32> idList = null;
            String strQuery = String.Empty;
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader rdr = null;
            try
            {
                if (_Guid!=null && _Guid.Count > 0)
                {
                    strQuery = "SELECT ID FROM [Keyword] WHERE Guid IN (";
                    for (Int32 cpt = 0; cpt < _Guid.Count; ++cpt)
                    {
                        // Each Guid is written into the SQL as a quoted literal followed by a
                        // comma, and the trailing comma is then trimmed. Two Guids a and b give
                        // "IN ('a','b')".
                        strQuery += "'" + _Guid[cpt].ToString() + "',";
                    }
                    strQuery = strQuery.TrimEnd(',') + ")";
                    db = new CIpRemoteDb.CIpRemoteDb("GetIDsByGuids",DataObjectBase.m_LogType);
                    if (db.Select(ref rdr, strQuery) == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        idList = new List<int>();
                        while (rdr.Read())
                        {
                            idList.Add((Int32)rdr.GetInt32(0));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (rdr != null)
                    {
                        rdr.Close();
                        rdr = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }
            return idList;
        }

        /// <summary>
        /// Retrieve Keyword Guid by its ID
        /// </summary>
        /// <param name="_ID">the ID</param>
        /// <returns>the corresponding keyword GUID or Guid.Empty</returns>
        public static Guid GetGuidByID(Int32 _ID)
        {
            // IDs of zero or less skip the query and return Guid.Empty, as does a NULL Guid
            // column. The value is rebuilt from the scalar's string form.
            Object result = null;
            Guid retVal = System.Guid.Empty;
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                if (_ID > 0)
                {
                    db = new CIpRemoteDb.CIpRemoteDb("GetGuidByID",DataObjectBase.m_LogType);
                    if (db.Scalar(ref  result, "SELECT Guid FROM [Keyword] WHERE ID = @1", _ID) == (TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (result != DBNull.Value)
                        {
                            retVal = new Guid(result.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Assigns each non-NULL column to the field whose column name matches, and ignores unknown
        /// names. A NULL Description therefore leaves the wrapper at its default. If a read throws,
        /// the fields set so far stay, and the callers still add the object to their list.
        /// </summary>
        private static void LoadKeywordFromReader(ref Keyword _KW, SqlDataReader _Reader)
        {
            try
            {
                for (int cpt = 0; cpt < _Reader.FieldCount; cpt++)
                {
                    if (!_Reader.IsDBNull(cpt))
                    {
                        switch (_Reader.GetName(cpt))
                        {
                            case "ID":
                                _KW.ID.Value = _Reader.GetInt32(cpt);
                                break;
                            case "Type":
                                _KW.Type.Value = (RenlaNix.CIPRemoteConstants.KeywordType)_Reader.GetByte(cpt);
                                break;
                            case "Value":
                                _KW.Value.Value = _Reader.GetString(cpt);
                                break;
                            case "Description":
                                _KW.Description.Value = _Reader.GetString(cpt);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
        }


        #region Static members

        /// <summary>
        /// These start null or empty. Whatever assigns them through the overriding properties
        /// assigns them for all Keyword instances.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";

        #endregion
    }
}
