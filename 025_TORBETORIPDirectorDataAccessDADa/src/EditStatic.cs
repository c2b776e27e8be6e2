/*
 * Implements data access for edits over the Edit, EditOpened, Bin and BinElem tables. It lists and
 * looks up edits filtered by a user's edit clause, and reads and writes each edit's EDL column as
 * bytes, a string or an XML document. It also maps an edit's integer ID to its Guid and back, and
 * tracks which machine has edits open. Methods that query directly get an IInfraRemoteDb, run SQL
 * only when it is CONNECTED, and in a finally block destroy any connection they opened themselves,
 * while a connection borrowed from a PrivateDBTransaction stays open for its owner. The public ID
 * and Guid overloads feed protected workers taking a nullable ID and Guid, which GetColumnAndFK
 * turns into a WHERE column and value. Most failures are caught, logged under m_LogType and
 * reported through the returned code instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Has no instance fields; the only shared state is the two static fields at the end, used by
	/// most methods for logging and for text encoding.
	/// </summary>
	internal class EditStatic : IDAEditStatic
	{
		#region IDAEditStatic Members
		
        /// <summary>
        /// The user manager's EditClause is appended as raw text after WHERE, so it must be a
        /// complete boolean SQL expression, and the parameter array is empty. A null _userManager
        /// throws inside the try, is logged, and the initial result with a null list is returned.
        /// Row mapping is done by IDAPrivateEdit.SelectFromDB.
        /// </summary>
        public ReturnCodeGeneric<List<IDAEdit>> GetAllEdit(IDAUserManager _userManager)
        {
            IDAPrivateEdit _edit = null;
            string _query        = string.Empty;
            ReturnCodeGeneric<List<IDAEdit>> _returnCode = new ReturnCodeGeneric<List<IDAEdit>>(null);

            try
            {
                _query = "SELECT * FROM Edit WHERE " + _userManager.EditClause;

                _edit    = FactoryPrivate.Instance.CreateIDAPrivateEdit();
                _returnCode = _edit.SelectFromDB(_query, new object[] { }, false);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return _returnCode;
        }

        public ReturnCodeGeneric<IDAEdit> GetEditByThirdPartyID(string _thirdpartyID, IDAUserManager _userManager)
        {
            IDAPrivateEdit _edit = null;
            string _query        = string.Empty;
            ReturnCodeGeneric<IDAEdit> _returnCode = new ReturnCodeGeneric<IDAEdit>(null);

            try
            {
                _query = "SELECT TOP 1 * FROM Edit WHERE ThirdParty_ID = @1 AND " + _userManager.EditClause;

                _edit    = FactoryPrivate.Instance.CreateIDAPrivateEdit();
                ReturnCodeGeneric<List<IDAEdit>> _result = _edit.SelectFromDB(_query, new object[] { _thirdpartyID }, false);

                // TOP 1 limits the select to at most one row, so Count == 1 separates found from
                // not found.
                if (_result != null && _result && _result.ReturnValue != null && _result.ReturnValue.Count == 1)
                {
                    _returnCode.ReturnValue = _result.ReturnValue[0];
                    _returnCode.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return _returnCode;
        }

        public ReturnCodeGeneric<IDAEdit> GetEditByGuid(Guid _guid, IDAUserManager _userManager)
        {
            IDAPrivateEdit _edit = null;
            string _query = string.Empty;
            ReturnCodeGeneric<IDAEdit> _returnCode = new ReturnCodeGeneric<IDAEdit>(null);

            try
            {
                _query = "SELECT TOP 1 * FROM Edit WHERE Guid = @1 AND " + _userManager.EditClause;

                _edit = FactoryPrivate.Instance.CreateIDAPrivateEdit();
                ReturnCodeGeneric<List<IDAEdit>> _result = _edit.SelectFromDB(_query, new object[] { _guid }, false);

                // Unlike GetEditByThirdPartyID, a successful select with no matching row still
                // returns OK, with a null value. Callers must therefore check ReturnValue as well
                // as the code.
                if(_result)
                {
                    _returnCode.ReturnValue = ((_result.ReturnValue.Count == 1) ? _result.ReturnValue[0] : null);
                    _returnCode.ReturnCode = ReturnCode.OK;
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return _returnCode;
        }

        #region GetEDLDocument
        /// <summary>
        /// Fetches the raw EDL bytes by ID and parses them with GetXml, and the byte lookup's
        /// result is passed on together with the document. If the bytes are null, GetXml logs the
        /// failure and gives a null document instead of throwing.
        /// </summary>
        public ReturnCodeGeneric<XmlDocument> GetEDLDocument(int _id, IDADBTransaction _dbTransaction = null)
        {
            try
            {
                var _ret = GetEDLBytes(_id, _dbTransaction);
                return new ReturnCodeGeneric<XmlDocument>(_ret, GetXml(_ret.ReturnValue));
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return new ReturnCodeGeneric<XmlDocument>(null);
            }
        }
        #endregion

        #region GetEDLString
        /// <summary>
        /// Like GetEDLDocument, but decodes the bytes as UTF-16 through GetString; null bytes give
        /// a null string.
        /// </summary>
        public ReturnCodeGeneric<string> GetEDLString(int _id, IDADBTransaction _dbTransaction = null)
        {
            try
            {
                var _ret = GetEDLBytes(_id, _dbTransaction);
                return new ReturnCodeGeneric<string>(_ret, GetString(_ret.ReturnValue));
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return new ReturnCodeGeneric<string>(null);
            }
        }
        #endregion

        #region GetEDLBytes
        /// <summary>
        /// Passes a null Guid, so GetColumnAndFK picks the ID column.
        /// </summary>
        public ReturnCodeGeneric<byte[]> GetEDLBytes(int _id, IDADBTransaction _dbTransaction = null)
        {
            return GetEDLBytes(_id, null, _dbTransaction);
        }
        #endregion


        #region GetEDLDocument
        /// <summary>
        /// Guid counterpart of GetEDLDocument(int): the same parsing, with the row found through
        /// the Guid column.
        /// </summary>
        public ReturnCodeGeneric<XmlDocument> GetEDLDocument(System.Guid _guid, IDADBTransaction _dbTransaction = null)
        {
            try
            {
                var _ret = GetEDLBytes(_guid, _dbTransaction);
                return new ReturnCodeGeneric<XmlDocument>(_ret, GetXml(_ret.ReturnValue));
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return new ReturnCodeGeneric<XmlDocument>(null);
            }
        }
        #endregion

        #region GetEDLString
        /// <summary>
        /// Guid counterpart of GetEDLString(int), decoding the stored bytes with ENCODING.
        /// </summary>
        public ReturnCodeGeneric<string> GetEDLString(System.Guid _guid, IDADBTransaction _dbTransaction = null)
        {
            try
            {
                var _ret = GetEDLBytes(_guid, _dbTransaction);
                return new ReturnCodeGeneric<string>(_ret, GetString(_ret.ReturnValue));
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return new ReturnCodeGeneric<string>(null);
            }
        }
        #endregion

        #region GetEDLBytes
        /// <summary>
        /// Passes a null ID so the Guid is used; in the worker an ID, when present, takes
        /// precedence.
        /// </summary>
        public ReturnCodeGeneric<byte[]> GetEDLBytes(System.Guid _guid, IDADBTransaction _dbTransaction = null)
        {
            return GetEDLBytes(null, _guid, _dbTransaction);
        }
        #endregion


        #region GetEDLBytes (private)
        /// <summary>
        /// Shared worker for both byte overloads. Not being connected, having no key, or an
        /// exception all end at the final result with a null value.
        /// </summary>
        protected ReturnCodeGeneric<byte[]> GetEDLBytes(int? _id, System.Guid? _guid, IDADBTransaction _dbTransaction)
        {
            IInfraRemoteDb _infraRemoteDb = null;
            bool _transaction = false;
            try
            {
                // A PrivateDBTransaction lends its open connection. The as cast yields null for a
                // null transaction or one of any other type, and those fall back to a connection
                // opened here.
                var _dbTrans = _dbTransaction as PrivateDBTransaction;
                if (_dbTrans != null)
                {
                    _infraRemoteDb = _dbTrans.IPRemoteDB;
                }
                else
                {
                    // The name passed to the factory labels the connection. _transaction being
                    // true here means this call owns the connection and must destroy it.
                    _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetEDL", m_LogType);
                    _transaction = true;
                }

                // When the connection is not CONNECTED the query is skipped and control falls
                // through to the null result.
                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    var _condition = GetColumnAndFK(_id, _guid);
                    if (_condition != null && _condition.Item1 != null && _condition.Item2 != null)
                    {
                        // The column name comes from GetColumnAndFK's fixed literals and the key
                        // goes in as @1. For example, _id 12 gives SELECT EDL FROM Edit WHERE [ID]
                        // = @1 with 12 bound to @1. The finally block still runs after this
                        // return, so a privately opened connection is destroyed.
                        return _infraRemoteDb.Scalar<byte[]>(string.Format("SELECT EDL FROM Edit WHERE [{0}] = @1", _condition.Item1), new object[] { _condition.Item2 });
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try, so an exception from Destroy is logged instead of
                // replacing the method's result.
                try
                {
                    if (_transaction && _infraRemoteDb != null)

                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return new ReturnCodeGeneric<byte[]>(null);
        }
        #endregion

        #region UpdateEDL
        /// <summary>
        /// Serializes the document with DumpXml, which writes through XmlDocument.Save rather than
        /// ENCODING, then stores the bytes through the byte overload.
        /// </summary>
        public ReturnCode UpdateEDL(int _id, XmlDocument _edl, IDADBTransaction _dbTransaction = null)
        {
            try
            {
                return UpdateEDL(_id, DumpXml(_edl), _dbTransaction);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return ReturnCode.NOT_OK;
            }
        }
        #endregion

        #region UpdateEDL
        /// <summary>
        /// Encodes the string as UTF-16 with DumpString. If that fails it logs and returns null,
        /// and that null is what reaches the byte overload.
        /// </summary>
        public ReturnCode UpdateEDL(int _id, string _edl, IDADBTransaction _dbTransaction = null)
        {
            try
            {
                return UpdateEDL(_id, DumpString(_edl), _dbTransaction);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return ReturnCode.NOT_OK;
            }
        }
        #endregion

        #region UpdateEDL
        /// <summary>
        /// Passes a null Guid, so the update targets the row by ID.
        /// </summary>
        public ReturnCode UpdateEDL(int _id, byte[] _edl, IDADBTransaction _dbTransaction = null)
        {
            return UpdateEDL(_id, null, _edl, _dbTransaction);
        }
        #endregion

        #region UpdateEDL
        /// <summary>
        /// Guid counterpart of the XmlDocument overload; the bytes come from DumpXml.
        /// </summary>
        public ReturnCode UpdateEDL(System.Guid _guid, XmlDocument _edl, IDADBTransaction _dbTransaction = null)
        {
            try
            {
                return UpdateEDL(_guid, DumpXml(_edl), _dbTransaction);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return ReturnCode.NOT_OK;
            }
        }
        #endregion

        #region UpdateEDL
        /// <summary>
        /// Guid counterpart of the string overload; the bytes come from DumpString.
        /// </summary>
        public ReturnCode UpdateEDL(System.Guid _guid, string _edl, IDADBTransaction _dbTransaction = null)
        {
            try
            {
                return UpdateEDL(_guid, DumpString(_edl), _dbTransaction);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return ReturnCode.NOT_OK;
            }
        }
        #endregion

        #region UpdateEDL
        /// <summary>
        /// Passes a null ID, so GetColumnAndFK picks the Guid column.
        /// </summary>
        public ReturnCode UpdateEDL(System.Guid _guid, byte[] _edl, IDADBTransaction _dbTransaction = null)
        {
            return UpdateEDL(null, _guid, _edl, _dbTransaction);
        }
        #endregion

        #region UpdateEDL private
        /// <summary>
        /// Shared writer for every UpdateEDL overload, with the same connection ownership rule as
        /// the private GetEDLBytes. Success needs the update to report OK and exactly one affected
        /// row. Any other outcome ends at the final result of -1, which is handed back as the plain
        /// ReturnCode the signature declares.
        /// </summary>
        protected ReturnCode UpdateEDL(int? _id, System.Guid? _guid, byte[] _edl, IDADBTransaction _dbTransaction)
        {
            IInfraRemoteDb _infraRemoteDb = null;
            bool _transaction = false;
            try
            {
                var _dbTrans = _dbTransaction as PrivateDBTransaction;
                if (_dbTrans != null)
                {
                    _infraRemoteDb = _dbTrans.IPRemoteDB;
                }
                else
                {
                    _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateEDL", m_LogType);
                    _transaction = true;
                }

                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    var _condition = GetColumnAndFK(_id, _guid);
                    // Starts at -1, so a missing key skips the update and then fails the one-row
                    // check below.
                    ReturnCodeGeneric<int> _result = new ReturnCodeGeneric<int>(-1);
                    if (_condition != null && _condition.Item1 != null && _condition.Item2 != null)
                    {
                        // The EDL bytes are @1 and the key is @2. For example, a Guid key gives
                        // UPDATE Edit SET EDL = @1 WHERE [Guid] = @2.
                        _result = _infraRemoteDb.Update(string.Format("UPDATE Edit SET EDL = @1 WHERE [{0}] = @2", _condition.Item1), new object[] { _edl, _condition.Item2 });
                    }
                    // A result of 0 rows, for example for an ID with no Edit row, fails this test
                    // and falls through to -1.
                    if (_result == ReturnCode.OK && _result.ReturnValue == 1)
                    {
                        return _result;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_transaction && _infraRemoteDb != null)

                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return new ReturnCodeGeneric<int>(-1);
        }
        #endregion

        /// <summary>
        /// Obsolete with error set to true, so any code that calls it fails to compile. The body
        /// counts the EditOpened rows for the edit on a connection it opens and destroys itself,
        /// and returns false on any failure.
        /// </summary>
        [Obsolete("A list of loaded edits is in memory in ILogicEdl", true)]
        public bool IsEditOpened(int _id)
        {
            bool _ret = false;
            try
            {
                string _query = string.Empty;
                IInfraRemoteDb _infraRemoteDb = null;
                ReturnCode _returnCode = ReturnCode.NOT_OK;

                try
                {
                    _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsEditOpened", m_LogType);
                    if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        _query = @"SELECT COUNT(*) FROM EditOpened WHERE EditID = @1;";
                        object _count = null;
                        _returnCode = _infraRemoteDb.Scalar(ref _count, _query, new object[] { _id });
                        if (_returnCode == ReturnCode.OK)
                        {
                            // COUNT(*) is an int in SQL Server, which the unboxing cast relies on.
                            // Any count above zero means the edit is open on some machine.
                            _ret = ((int)_count) > 0;
                        }
                    }
                }

                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                finally
                {
                    try
                    {
                        if (_infraRemoteDb != null)
                        {
                            InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                            _infraRemoteDb = null;
                        }
                    }
                    catch (Exception e)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return _ret;
        }

        #region GetSmallEditListInBin
        /// <summary>
        /// Lists the edits placed in one bin, in the bin's user order, each wrapped with its
        /// position. The query returns only Guid, ID, Name, VarID and UserOrder, so the mapped
        /// edits carry just those fields. The connection is always opened here and destroyed, along
        /// with the reader, in the finally block; on any failure the list stays null.
        /// </summary>
        public ReturnCodeGeneric<List<IDAEditInBin>> GetSmallEditListInBin(Guid _BinGuid, IDAUserManager _UserManager)
        {
            ReturnCodeGeneric<List<IDAEditInBin>> lReturnCode = new ReturnCodeGeneric<List<IDAEditInBin>>(null);
            IInfraRemoteDb lInfraRemoteDB = null;
            SqlDataReader lSQLDataReader = null;

            string lMethodName = MethodBase.GetCurrentMethod().Name;

            try
            {
                lInfraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(MethodBase.GetCurrentMethod().Name, m_LogType);
                if (lInfraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Rows are walked only when the select succeeded and produced a reader.
                    if (lInfraRemoteDB.Select(ref lSQLDataReader, GetSmallRequestForEditBin(_BinGuid, _UserManager), new object[] { }) && lSQLDataReader != null)
                    {
                        List<IDAEditInBin> LValues = new List<IDAEditInBin>();
                        IDAEdit lEdit = null;
                        IDAEditInBin lEditInBin = null;
                        while (lSQLDataReader.Read())
                        {
                            lEdit = DAFactory.Instance.CreateIDAEdit(lMethodName);
                            lEditInBin = DAFactory.Instance.CreateIDAEditInBin(lMethodName);
                            // The name-based mapper copies the edit columns and skips UserOrder,
                            // which is read separately below as the position.
                            LoadFromDataReader(lSQLDataReader, lEdit);
                            lEditInBin.Edit = lEdit;
                            // UserOrder is unboxed directly as an int, so the column must hold a
                            // non-null int.
                            lEditInBin.Position = (int)lSQLDataReader["UserOrder"];
                            LValues.Add(lEditInBin);
                        }
                        lReturnCode.ReturnValue = LValues;
                        lReturnCode.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (lSQLDataReader != null)
                    {
                        lSQLDataReader.Close();
                        lSQLDataReader = null;
                    }

                    if (lInfraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(lInfraRemoteDB);
                        lInfraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return lReturnCode;

        }
        #endregion

        #region GetSmallRequestForEditBin

        /// <summary>
        /// Builds the whole query as text, with the bin Guid embedded in an N'...' literal, which
        /// is why the caller passes an empty parameter array. A null user manager is replaced by 1
        /// = 1 so the AND that follows still forms valid SQL. Bin joins BinElem on BinID and
        /// BinElem joins Edit on ElemID. Only elements whose ElemType equals the byte value of
        /// eEdit are kept, sorted by UserOrder. An exception leaves an empty string as the result.
        /// </summary>
        private string GetSmallRequestForEditBin(Guid _BinGuid, IDAUserManager _UserManager)
        {
            string lMainRequest = string.Empty;

            try
            {
                lMainRequest = "SELECT [Edit].[Guid],[Edit].[ID], [Edit].[Name], [Edit].[VarID],[BinElem].[UserOrder]" +
                           "FROM [Bin] INNER JOIN([BinElem] INNER JOIN [Edit] ON [BinElem].[ElemID] = [Edit].[ID]) ON [BinElem].[BinID] = [Bin].[ID] WHERE " +
                              (_UserManager != null ? " " + _UserManager.EditClause + " " : " 1 = 1 ") +
                           "AND [BinElem].[ElemType] = " + (byte)CIPRemoteConstants.BinElemType.eEdit + " AND [Bin].[Guid] = N'" + _BinGuid +
                           "' ORDER BY [BinElem].[UserOrder]";
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lMainRequest;
        }
        #endregion
        #region Protected Methods

        /// <summary>
        /// Encodes with ENCODING, which is UTF-16; a null string throws inside GetBytes and becomes
        /// a logged null.
        /// </summary>
        protected static byte[] DumpString(string _edl)
        {
            try
            {
                return ENCODING.GetBytes(_edl);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Saves the document into a memory stream and copies out the bytes. XmlDocument.Save takes
        /// its encoding from the document's declaration and otherwise uses UTF-8, so these bytes
        /// need not be UTF-16. A null document throws, is logged and gives null.
        /// </summary>
        protected static byte[] DumpXml(XmlDocument _edl)
        {
            try
            {
                byte[] _buffer;
                using (var _stream = new MemoryStream())
                {
                    _edl.Save(_stream);
                    _buffer = _stream.ToArray();
                }
                return _buffer;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Decodes with the same ENCODING that DumpString uses, so text written through
        /// UpdateEDL(string) comes back unchanged. Null bytes are logged and return null.
        /// </summary>
        protected static string GetString(byte[] _bytes)
        {
            try
            {
                return ENCODING.GetString(_bytes);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Whitespace is preserved so text nodes survive a load and save round trip. XmlResolver is
        /// null so no external DTDs or entities are fetched during parsing. Load detects the
        /// encoding from a byte-order mark or the declaration. Null or malformed input is logged
        /// and yields null.
        /// </summary>
        protected static XmlDocument GetXml(byte[] _bytes)
        {
            try
            {
                var _xml = new XmlDocument() { PreserveWhitespace = true, XmlResolver = null };
                using (var _stream = new MemoryStream(_bytes))
                {
                    _xml.Load(_stream);
                }
                return _xml;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return null;
            }
        }

        #endregion
        #region GetID
        /// <summary>
        /// Maps an edit Guid to its integer ID. A given _transaction must be a
        /// PrivateDBTransaction, because it is cast directly and any other type throws, which the
        /// catch reports as NOT_OK. A successful select with no row leaves the code OK and the
        /// value null, and a connection that is not CONNECTED gives NONE_DATABASE_CONNECTED.
        /// </summary>
        public ReturnCodeGeneric<int?> GetID(Guid _guid, IDADBTransaction _transaction = null)
        {
            IInfraRemoteDb _infraRemoteDb = null;
            ReturnCodeGeneric<int?> _ret = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            SqlDataReader _datareader = null;
            try
            {
                if (_transaction != null)
                {
                    _infraRemoteDb = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                }
                else
                {
                    _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetID", m_LogType);
                }
                
                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    _ret.ReturnCode = _infraRemoteDb.Select(ref _datareader, "SELECT TOP 1 ID" +
                                                                                       " FROM Edit" +
                                                                                          " WHERE Guid = @1",
                                                                                       new object[] { _guid });

                    // The reader is only read when the select reported OK; Read returning false
                    // leaves the value null.
                    if (_ret == ReturnCode.OK && _datareader.Read())
                    {
                        _ret.ReturnValue = _datareader.GetInt32(0);
                    }
                }
                else
                {
                    _ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                _ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_datareader != null)
                    {
                        _datareader.Close();
                        _datareader = null;
                    }
                    
                    // Only a connection opened by this call is destroyed; a transaction's
                    // connection stays with its owner.
                    if (_transaction == null && _infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return _ret;
        }
        #endregion
        #region GetGuid
        /// <summary>
        /// Reverse of GetID, with the same result rules, but it always runs on its own connection,
        /// which is destroyed in the finally block.
        /// </summary>
        public ReturnCodeGeneric<Guid?> GetGuid(int _id)
        {
            IInfraRemoteDb _infraRemoteDb = null;
            ReturnCodeGeneric<Guid?> _returnCode = new ReturnCodeGeneric<Guid?>(ReturnCode.NOT_OK, null);
            SqlDataReader _datareader = null;
            try
            {
                _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuid", m_LogType);
                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    _returnCode.ReturnCode = _infraRemoteDb.Select(ref _datareader, "SELECT TOP 1 Guid" +
                                                                                       " FROM Edit" +
                                                                                          " WHERE ID = @1",
                                                                                       new object[] { _id });

                    if (_returnCode == ReturnCode.OK && _datareader.Read())
                    {
                        _returnCode.ReturnValue = _datareader.GetGuid(0);
                    }
                }
                else
                {
                    _returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                _returnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_datareader != null)
                    {
                        _datareader.Close();
                        _datareader = null;
                    }

                    if (_infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return _returnCode;
        }
        #endregion
        #endregion

        #region Internal Methods

        /// <summary>
        /// Reads every remaining row of a reader the caller has already executed into new edits. A
        /// null reader leaves the initial result with a null list. The reader is not closed here,
        /// so the caller keeps ownership of it.
        /// </summary>
        public ReturnCodeGeneric<List<IDAEdit>> LoadFromDataReader(SqlDataReader _dataReader)
        {
            List<IDAEdit> _values = null;
            ReturnCodeGeneric<List<IDAEdit>> _ret = new ReturnCodeGeneric<List<IDAEdit>>(null);

            try
            {
                if (_dataReader != null)
                {
                    _values = new List<IDAEdit>();
                    IDAEdit _item = null;

                    while (_dataReader.Read())
                    {
                        _item = DAFactory.Instance.CreateIDAEdit("LoadFromDataReader");
                        if (LoadFromDataReader(_dataReader, _item))
                        {
                            _values.Add(_item);
                        }
                        else
                        {
                            // Stops at the first row that fails to map: the call returns NOT_OK
                            // and the rows read so far are dropped.
                            return new ReturnCodeGeneric<List<IDAEdit>>(ReturnCode.NOT_OK, null);
                        }
                    }
                    _ret = new ReturnCodeGeneric<List<IDAEdit>>(ReturnCode.OK, _values);
                }
            }
            catch (Exception e)
            {
                _ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return _ret;
        }

        /// <summary>
        /// Maps columns by name onto the edit's value holders, copying VarID, Guid, ID and Name.
        /// NULL cells and any other columns are skipped, so those properties keep their starting
        /// values. A column whose SQL type does not match its getter, such as a non-int ID, throws
        /// and gives NOT_OK. For example, a row with a Guid, ID 7, Name NULL and UserOrder 3 sets
        /// only Guid and ID.
        /// </summary>
        private ReturnCode LoadFromDataReader(IDataRecord _record, IDAEdit _Edit)
        {
            var _ret = ReturnCode.NOT_OK;

            try
            {
                for (int i = 0; i < _record.FieldCount; i++)
                {
                    if (!_record.IsDBNull(i))
                    {
                        switch (_record.GetName(i))
                        {
                            case "VarID":
                                _Edit.VarID.Value = _record.GetString(i);
                                break;
                            case "Guid":
                                _Edit.Guid.Value = _record.GetGuid(i);
                                break;
                            case "ID":
                                _Edit.ID.Value = _record.GetInt32(i);
                                break;
                            case "Name":
                                _Edit.Name.Value = _record.GetString(i);
                                break;
                            default:
                                break;
                        }
                    }
                }

                _ret = ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return _ret;
        }

        /// <summary>
        /// Builds one edit from a single record. The result is OK with the edit, or the default
        /// result with a null value when mapping fails.
        /// </summary>
        public ReturnCodeGeneric<IDAEdit> LoadFromRecord(IDataRecord _record)
        {
            var _Edit = DAFactory.Instance.CreateIDAEdit("LoadFromRecord");
            if (LoadFromDataReader(_record, _Edit))
                return new ReturnCodeGeneric<IDAEdit>(ReturnCode.OK, _Edit);
            else
                return new ReturnCodeGeneric<IDAEdit>(null);
        }
        #endregion
        #region SetIsDirty
        /// <summary>
        /// Sets or clears the dirty timestamp on the EditOpened row for one edit on one machine.
        /// IsDirtySince becomes the server's getdate() or NULL, picked from two fixed SQL
        /// fragments, while the edit and machine IDs go in as parameters.
        /// </summary>
        public ReturnCode SetIsDirty(int _id, System.Guid _machineGuid, bool _isDirty)
        {
            IInfraRemoteDb _infraRemoteDb = null;
            ReturnCode _returnCode = ReturnCode.NOT_OK;

            try
            {
                _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetIsDirty", m_LogType);
                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    ReturnCodeGeneric<int> _ret = _infraRemoteDb.Update(string.Format("UPDATE EditOpened SET IsDirtySince = {0} WHERE EditID = @1 AND MachineGUID = @2", (_isDirty ? "getdate()" : "null")), new object[] { _id, _machineGuid });
                    // Only exactly one updated row counts as success. Anything else, such as no
                    // row because the edit is not open on that machine, is logged with the code
                    // and row count, and NOT_OK is returned.
                    if (_ret == ReturnCode.OK && _ret.ReturnValue == 1)
                    {
                        _returnCode = _ret;
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("Update IsDirty failed for ID = {0} - MachineGuid = {1} - IsDirty = {2} [RC = {3} - Updated tuples = {4}]", _id, _machineGuid, _isDirty, _ret, _ret.ReturnValue));
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return _returnCode;
        }
        #endregion
        #region ClearOpened
        /// <summary>
        /// Releases every edit opened by one machine and reports which edits they were. The
        /// returned code is the delete's. The list can be filled even when the delete fails, and
        /// stays empty when the connection is not CONNECTED.
        /// </summary>
        public ReturnCodeGeneric<List<int>> ClearOpened(System.Guid _machineGuid)
        {
            IInfraRemoteDb _infraRemoteDb = null;
            ReturnCodeGeneric<List<int>> _returnCode = new ReturnCodeGeneric<List<int>>(new List<int>());
            try
            {
                _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ClearOpened", m_LogType);
                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    SqlDataReader _datareader = null;
                    try
                    {
                        // The IDs are read before the delete removes their rows. The reader is
                        // closed in the inner finally first, because an open SqlDataReader blocks
                        // further commands on the same connection unless multiple active result
                        // sets are enabled.
                        ReturnCode _result = _infraRemoteDb.Select(ref _datareader, "SELECT EditID FROM EditOpened WHERE MachineGUID = @1", new object[] { _machineGuid });

                        if (_result == ReturnCode.OK)
                        {
                            while (_datareader.Read())
                            {
                                _returnCode.ReturnValue.Add(_datareader.GetInt32(0));
                            }
                        }
                    }
                    finally
                    {
                        if (_datareader != null)
                        {
                            _datareader.Close();
                            _datareader = null;
                        }
                    }
                    // Deletes every EditOpened row for the machine, including any rows added since
                    // the read above.
                    _returnCode.ReturnCode = _infraRemoteDb.Delete("DELETE FROM EditOpened WHERE MachineGUID = @1", new object[] { _machineGuid });
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return _returnCode;
        }
        #endregion
        #region Private Methods

        #region GetColumnAndFKFromEdit
        /// <summary>
        /// Turns the nullable pair into a WHERE column and value, with ID taking precedence. For
        /// example, (5, g) gives ("ID", 5), (null, g) gives ("Guid", g), and (null, null) gives
        /// null, which the callers treat as nothing to query. The column names are fixed literals,
        /// so the bracketed names in the callers' SQL never come from input.
        /// </summary>
        private static Tuple<string, object> GetColumnAndFK(int? _id, System.Guid? _guid)
        {
            if (_id != null)
            {
                return new Tuple<string, object>("ID", _id.Value);
            }
            else if (_guid != null)
            {
                return new Tuple<string, object>("Guid", _guid.Value);
            }
            return null;

        }
        #endregion

        #endregion

        /// <summary>
        /// Loads ID, Name, VarID and Description for every row of Edit, with no user clause
        /// applied. ID is read directly, while the other three columns are checked with IsDBNull
        /// and stay unset when NULL. The list stays null unless the select succeeds.
        /// </summary>
        public ReturnCodeGeneric<List<IDAAutoCompleteEdit>> GetAutoCompleteValues()
        {
            IInfraRemoteDb _infraRemoteDb = null;
            ReturnCodeGeneric<List<IDAAutoCompleteEdit>> _returnCode = new ReturnCodeGeneric<List<IDAAutoCompleteEdit>>(null);
            SqlDataReader _datareader = null;
            try
            {
                _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAutoCompleteValues", m_LogType);
                if (_infraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string _query = "SELECT ID, Name, VarID, Description FROM Edit";
                    ReturnCode _result = _infraRemoteDb.Select(ref _datareader, _query, new object[] { });

                    if (_result == ReturnCode.OK)
                    {
                        List<IDAAutoCompleteEdit> _list = new List<IDAAutoCompleteEdit>();
                        while (_datareader.Read())
                        {
                            IDAAutoCompleteEdit _Edit = FactoryPrivate.Instance.CreateIDAAutoCompleteEdit();
                            _Edit.ID = _datareader.GetInt32(0);
                            if (!_datareader.IsDBNull(1))
                                _Edit.Name = _datareader.GetString(1);

                            if (!_datareader.IsDBNull(2))
                                _Edit.VarID = _datareader.GetString(2);

                            if (!_datareader.IsDBNull(3))
                                _Edit.Description = _datareader.GetString(3);


                            _list.Add(_Edit);
                        }
                        _returnCode.ReturnValue = _list;
                        _returnCode.ReturnCode = ReturnCode.OK;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_datareader != null)
                    {
                        _datareader.Close();
                        _datareader = null;
                    }

                    if (_infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return _returnCode;
        }

        #region private fields
        /// <summary>
        /// Log category shared by the methods of this class when they record exceptions and errors.
        /// </summary>
        protected static string m_LogType = "DADataObject";
        /// <summary>
        /// UTF-16 little-endian, used by DumpString and GetString, so EDLs written as strings are
        /// stored in this encoding.
        /// </summary>
        protected static readonly Encoding ENCODING = Encoding.Unicode;
        #endregion
    }
}
