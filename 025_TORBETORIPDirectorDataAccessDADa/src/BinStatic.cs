/*
 * Reads and updates bin data in SQL Server: bin IDs, GUIDs, names and types, the nested-set tree
 * held in the Left and Right columns, the ordered elements of a bin in BinElem, ownership rows in
 * BinAccess, and the clips, timelines and playlists a bin holds. Most methods create their own
 * IInfraRemoteDb from InfraFactoryDataAccess, check that it is connected, run one or two queries
 * with positional parameters @1, @2 and so on, map the reader or scalar into the return type, and
 * destroy the handle in finally. Methods given an IDADBTransaction borrow that transaction's
 * connection and leave it open. Full bin rows are mapped by a helper bin from FactoryPrivate
 * through its SelectFromDB. Exceptions are logged, not rethrown, so failure shows as a sentinel
 * such as int.MinValue, Guid.Empty or null, or as a NOT_OK or NONE_DATABASE_CONNECTED code.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Holds no state except the log category, so each call stands alone: it opens, uses and
    /// releases its own handles, readers and helper bins, and no call depends on an earlier one
    /// having run.
    /// </summary>
    internal class BinStatic : IDABinStatic
    {
        #region Members
        /// <summary>
        /// Category passed to every CreateIInfraRemoteDb and Log.AddException call in this class,
        /// so all its database sessions and logged errors are grouped under one name.
        /// </summary>
        private string m_LogType = "DADataObject";
        #endregion

        #region IDABinStatic Members

        /// <summary>
        /// Three outcomes the caller must tell apart: Guid.Empty gives 0 without touching the
        /// database, a matching row gives its ID, and no row, a failed query or an exception all
        /// give int.MinValue.
        /// </summary>
        public int GetIDByGuid(Guid _Guid)
        {
            // int.MinValue is the not-found or failed sentinel; it survives unless the scalar
            // below succeeds with a real value.
            int ReturnValue = int.MinValue;
            IInfraRemoteDb IPRemoteDB = null;
            object sqlValue = null;

            try
            {
                // Guid.Empty is answered locally with 0, so no handle is created and the finally
                // block has nothing to destroy.
                if (_Guid != Guid.Empty)
                {
                    IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);

                    // Scalar fills sqlValue by reference and its result is cast to ReturnCode; the
                    // && chain checks the code first, then rejects both a null reference (no row)
                    // and DBNull (a NULL ID column).
                    if ((ReturnCode)IPRemoteDB.Scalar(ref sqlValue, "SELECT ID FROM Bin WHERE Guid = @1",
                        _Guid) == ReturnCode.OK && sqlValue != null && sqlValue != DBNull.Value)
                    {
                        // Converting through the string form accepts whatever numeric type the
                        // driver hands back, e.g. an int 42 becomes "42" and then 42; a value
                        // outside the Int32 range throws, lands in the catch and leaves
                        // int.MinValue.
                        ReturnValue = Convert.ToInt32(sqlValue.ToString());
                    }
                }
                else
                {
                    ReturnValue = 0;
                }
            }
            catch (Exception _e)
            {
                // The exception is only logged; the method then returns whatever ReturnValue
                // holds, normally int.MinValue.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // The nested try keeps an error from Destroy inside finally, so it cannot replace
                // the value being returned.
                try
                {
                    if (IPRemoteDB != null)
                    {
                        // Releases the handle created for this call; it is only reached when the
                        // Guid was not empty, since otherwise IPRemoteDB stays null.
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying remoteDB
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Same contract as GetIDByGuid, keyed on Name: only the exact empty string takes the 0
        /// shortcut, while a null name is not equal to string.Empty and is passed on to the query
        /// as the parameter.
        /// </summary>
        public int GetIDByName(string _Name)
        {
            int ReturnValue = int.MinValue;
            IInfraRemoteDb IPRemoteDB = null;
            object sqlValue = null;

            try
            {
                if (_Name != string.Empty)
                {
                    IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByName", m_LogType);

                    // The match on Name is exact and the query has no ORDER BY, so when several
                    // bins share a name the row that supplies the ID is left to the database.
                    if ((ReturnCode)IPRemoteDB.Scalar(ref sqlValue, "SELECT ID FROM Bin WHERE Name = @1",
                        _Name) == ReturnCode.OK && sqlValue != null && sqlValue != DBNull.Value)
                    {
                        // Same string-based conversion as in GetIDByGuid; an out-of-range value
                        // ends in the catch with int.MinValue still set.
                        ReturnValue = Convert.ToInt32(sqlValue.ToString());
                    }
                }
                else
                {
                    ReturnValue = 0;
                }
            }
            catch (Exception _e)
            {
                // Logged only; the int.MinValue sentinel set at the start is what the caller
                // receives.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying remoteDB
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Unlike the ID lookups, returns code and value together: NOT_OK with null by default,
        /// NONE_DATABASE_CONNECTED when the handle is not connected, otherwise whatever the generic
        /// Scalar reports for the name.
        /// </summary>
        public ReturnCodeGeneric<string> GetName(int _id)
        {
            // Default kept when an exception occurs before the Scalar result is assigned.
            ReturnCodeGeneric<string> result = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);

            IInfraRemoteDb IPRemoteDB = null;

            try
            {
                IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetName", m_LogType);

                // Checking Status first lets the caller tell a missing connection apart from a
                // query that ran and found nothing.
                if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The generic Scalar returns code and value as one object that replaces the
                    // default; TOP 1 limits the lookup to a single row.
                    result = IPRemoteDB.Scalar<string>(@"SELECT TOP 1 Name FROM Bin
                                                            WHERE ID = @1", _id);

                }
                else
                {
                    result.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying remoteDB
                }
            }

            return result;
        }

        /// <summary>
        /// Only positive IDs reach the database; 0, negative IDs, a missing row, a NULL Guid column
        /// and any exception all give Guid.Empty, so callers cannot tell these cases apart.
        /// </summary>
        public Guid GetGuidByID(int _ID)
        {
            Guid ReturnValue = Guid.Empty;
            IInfraRemoteDb IPRemoteDB = null;
            object sqlValue = null;

            try
            {
                // IDs of 0 or below skip the query entirely, so no handle is created and
                // Guid.Empty is returned.
                if (_ID > 0)
                {
                    IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);

                    // Same three-part test as in GetIDByGuid: the code must be OK and the value
                    // must be neither null nor DBNull.
                    if ((ReturnCode)IPRemoteDB.Scalar(ref sqlValue, "SELECT Guid FROM Bin WHERE ID = @1",
                        _ID) == ReturnCode.OK && sqlValue != null && sqlValue != DBNull.Value)
                    {
                        // The value is parsed back from its string form; text that is not a GUID
                        // throws, is caught, and leaves Guid.Empty.
                        ReturnValue = new Guid(sqlValue.ToString());
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying remoteDB
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Returns a new private bin filled from the first row with that Guid, or null when the
        /// select fails, finds no row, or throws.
        /// </summary>
        public IDABin LoadFromGuid(Guid _Guid)
        {
            // Stays null unless a row is actually read, which is how callers detect not found.
            IDAPrivateBin _PrivateBin = null;

            string _Query = string.Empty;

            IInfraRemoteDb IPRemoteDB = null;
            SqlDataReader SQLReader = null;

            try
            {
                // SELECT * is used because SetFieldValue reads the bin's columns from the reader
                // itself.
                _Query = "SELECT * FROM Bin WHERE Guid = @1;";

                IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadFromGuid", m_LogType);

                // Because of &&, Read() runs only after Select reports OK, so a failed select
                // never touches SQLReader, which may still be null.
                if (IPRemoteDB.Select(ref SQLReader, _Query, _Guid) == ReturnCode.OK && SQLReader.Read())
                {
                    // The bin is created only once a row exists, so no object is built for a Guid
                    // that matches nothing.
                    _PrivateBin = FactoryPrivate.Instance.CreateBin();
                    // Hands the reader, positioned on the current row, to the bin so it can copy
                    // the columns into its fields.
                    _PrivateBin.SetFieldValue(SQLReader, false);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    // The reader is closed before the handle is destroyed, releasing in the
                    // reverse order of acquisition; both sit in one try, so an error while closing
                    // also skips the Destroy below.
                    if (SQLReader != null)
                    {
                        SQLReader.Close();
                        SQLReader = null;
                    }

                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying remoteDB
                }
            }

            return _PrivateBin;
        }

        /// <summary>
        /// Delegates the query to the bin itself: creates a private bin, sets its ID and calls its
        /// own LoadFromDB; that call's result is not examined here, so a non-null return does not
        /// by itself show that a row was found.
        /// </summary>
        public IDABin LoadFromDB(int _ID)
        {
            IDAPrivateBin _PrivateBin = null;

            try
            {
                _PrivateBin = FactoryPrivate.Instance.CreateBin();
                _PrivateBin.ID.Value = _ID;
                // The bin's own loader is called after ID is set, since it works from that ID.
                _PrivateBin.LoadFromDB(false);
            }
            catch (Exception _e)
            {
                // An exception after CreateBin still returns the partly set bin, not null; only a
                // failure inside CreateBin leaves null.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return _PrivateBin;
        }

        /// <summary>
        /// Loads full bins for a list of IDs in one query; the handle made here serves only to
        /// check the connection, and the select itself runs through a fresh private bin.
        /// </summary>
        public ReturnCodeGeneric<List<IDABin>> MultipleLoadFromDB(List<int> _ID)
        {
            IInfraRemoteDb IPRemoteDB = null;
            try
            {
                IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("MultipleLoadFromDB", m_LogType);

                // When not connected, the code falls through to the empty result at the end after
                // the handle is destroyed.
                if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Create like clause ie " 1, 2, 3 "
                    string _LikeClause = string.Format("SELECT * FROM Bin WHERE [ID] IN ({0})", string.Join(", ", _ID));


                    // The IDs are joined into the SQL text rather than passed as parameters; e.g.
                    // IDs 4 and 9 give IN (4, 9). The return inside try still runs finally, so the
                    // handle is destroyed after SelectFromDB has produced its result.
                    return FactoryPrivate.Instance.CreateBin().SelectFromDB(_LikeClause);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying remoteDB
                }
            }

            // Reached on no connection or an exception, using the one-argument constructor with a
            // null list.
            return new ReturnCodeGeneric<List<IDABin>>(null);
        }

        /// <summary>
        /// Reads a bin's GUID, name, date, type and its parent's GUID into the ref arguments and
        /// returns true once the row was read; each output is written only when its column is
        /// non-NULL, so callers should preset them to their defaults.
        /// </summary>
        public bool LoadSmallAPIBin(int _ID, ref Guid _BinID, ref string _Name, ref DateTime _Date, ref byte _Type, ref Guid _ParentID)
        {
            // Stays false when the select fails, no row exists or an exception occurs.
            bool ReturnValue = false;
            IInfraRemoteDb IPRemoteDB = null;
            SqlDataReader SQLReader = null;

            string _Query = string.Empty;

            try
            {
                // The correlated subquery turns the integer NParentID into the parent's GUID; with
                // no parent row it yields NULL, so e.g. a root bin leaves _ParentID untouched.
                _Query = @"SELECT Bin1.Guid,Bin1.Name,Bin1.Date,Bin1.[Type],(SELECT Bin2.Guid FROM Bin AS Bin2 WHERE Bin2.ID = Bin1.NParentID) AS NParentID FROM Bin AS Bin1 WHERE Bin1.ID = @1;";

                IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadSmallAPIBin", m_LogType);

                // Outputs are assigned one by one, so an exception midway, such as a cast error on
                // Type, leaves the earlier outputs already written while the method returns false.
                if (ReturnCode.OK == IPRemoteDB.Select(ref SQLReader, _Query, _ID))
                {
                    if (SQLReader.Read())
                    {
                        // Ordinals 0 to 4 follow the SELECT list order; any change to the column
                        // list has to be mirrored in these indexes.
                        if (!SQLReader.IsDBNull(0))
                        {
                            _BinID = SQLReader.GetGuid(0);
                        }

                        if (!SQLReader.IsDBNull(1))
                        {
                            _Name = SQLReader.GetString(1);
                        }

                        if (!SQLReader.IsDBNull(2))
                        {
                            _Date = SQLReader.GetDateTime(2);
                        }

                        if (!SQLReader.IsDBNull(3))
                        {
                            // GetByte requires the Type column to be tinyint; any other SQL type
                            // throws and is caught, leaving the result false.
                            _Type = SQLReader.GetByte(3);
                        }

                        if (!SQLReader.IsDBNull(4))
                        {
                            // Column 4 is the subquery's parent GUID, named NParentID in the
                            // result set.
                            _ParentID = SQLReader.GetGuid(4);
                        }

                        // True only when the bin's row was read.
                        ReturnValue = true;
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (SQLReader != null)
                    {
                        SQLReader.Close();
                        SQLReader = null;
                    }

                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying remoteDB
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Finds the bins holding an element, but _ID is not the element ID: it is matched against
        /// IpdBasedPlaylistID, and the item ID found there is what BinElem.ElemID is compared with,
        /// together with ElemType.
        /// </summary>
        public ReturnCodeGeneric<List<int>> getBinIDsFromElem(int _ID, CIPRemoteConstants.BinElemType _type)
        {
            IInfraRemoteDb IPRemoteDB = null;
            SqlDataReader SQLReader = null;
            // NOT_OK with a null list is the default; it is kept on a failed select and restored
            // in the catch.
            ReturnCodeGeneric<List<int>> ReturnValue =  new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
            string Query = string.Empty;

            try 
            { 
                IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getBinIDsFromElem", m_LogType);
                // A handle that is not connected gives NONE_DATABASE_CONNECTED and runs no query.
                if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The subquery maps a playlist ID to the ID of its IpdBasedPlaylistItem row;
                    // BinId values from the matching BinElem rows are returned.
                    Query = @"SELECT BinId FROM BinElem WHERE ElemID = (SELECT ID from IpdBasedPlaylistItem where IpdBasedPlaylistID = @1) and ElemType = @2";

                    // The enum _type is passed as the second positional parameter.
                    if (IPRemoteDB.Select(ref SQLReader, Query, _ID, _type) == ReturnCode.OK)
                    {
                        List<int> _tmpList = new List<int>();

                        // GetInt32 requires BinId to be an int column; each row adds one bin ID in
                        // the order the database returns them.
                        while (SQLReader.Read())
                            _tmpList.Add(SQLReader.GetInt32(0));

                        // A successful query with no rows yields OK with an empty list, never
                        // null, so callers can tell no bins from failure, which carries a null
                        // list.
                        ReturnValue.ReturnValue = _tmpList;
                        ReturnValue.ReturnCode = ReturnCode.OK;
                    }
                    else { ReturnValue.ReturnCode = ReturnCode.NOT_OK; }
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // The code is reset here because an exception may come after the list was assigned
                // but before or after OK was set.
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (SQLReader != null)
                    {
                        // Dispose on a SqlDataReader also closes it, so this matches the Close
                        // used elsewhere.
                        SQLReader.Dispose();
                        SQLReader = null;
                    }
                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return ReturnValue;
        

        }

        /// <summary>
        /// Same as getBinIDsFromElem except that _ID is used directly as BinElem.ElemID, with no
        /// playlist lookup in between.
        /// </summary>
        public ReturnCodeGeneric<List<int>> getBinIDsFromBinElem(int _ID, CIPRemoteConstants.BinElemType _type)
        {
            IInfraRemoteDb IPRemoteDB = null;
            SqlDataReader SQLReader = null;
            // Defaults and codes follow the same scheme: NOT_OK with null,
            // NONE_DATABASE_CONNECTED, or OK with a possibly empty list.
            ReturnCodeGeneric<List<int>> ReturnValue = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
            string Query = string.Empty;

            try
            {
                IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getBinIDsFromBinElem", m_LogType);
                if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Both the element ID and its type must match, since the same ElemID value can
                    // appear under different element types.
                    Query = "SELECT BinId FROM BinElem WHERE ElemID = @1 and ElemType = @2";

                    if (IPRemoteDB.Select(ref SQLReader, Query, _ID, _type) == ReturnCode.OK)
                    {
                        List<int> _tmpList = new List<int>();

                        while (SQLReader.Read())
                            _tmpList.Add(SQLReader.GetInt32(0));

                        // An empty list with OK means the element is in no bin.
                        ReturnValue.ReturnValue = _tmpList;
                        ReturnValue.ReturnCode = ReturnCode.OK;
                    }
                    else { ReturnValue.ReturnCode = ReturnCode.NOT_OK; }
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // Any exception during reading turns the result back to NOT_OK, even if some IDs
                // were already added.
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (SQLReader != null)
                    {
                        SQLReader.Dispose();
                        SQLReader = null;
                    }
                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return ReturnValue;


        }

        /// <summary>
        /// Returns the UserID of every BinAccess row for the bin whose IsProprio flag is 1, as a
        /// list that may be empty.
        /// </summary>
        public ReturnCodeGeneric<List<int>> getUserIDsFromBinID(int _ID)
        {
            IInfraRemoteDb IPRemoteDB = null;
            SqlDataReader SQLReader = null;
            ReturnCodeGeneric<List<int>> ReturnValue = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
            string Query = string.Empty;

            try
            {
                IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getUserIDsFromBinID", m_LogType);
                if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Only rows with IsProprio=1 are returned; other BinAccess rows for the bin
                    // are ignored.
                    Query = "Select UserID from BinAccess where BinID = @1 AND IsProprio=1";

                    if (IPRemoteDB.Select(ref SQLReader, Query, _ID) == ReturnCode.OK)
                    {
                        List<int> _tmpList = new List<int>();

                        while (SQLReader.Read())
                            _tmpList.Add(SQLReader.GetInt32(0));

                        // OK with an empty list means the bin has no such row; a null list only
                        // comes with a failure code.
                        ReturnValue.ReturnValue = _tmpList;
                        ReturnValue.ReturnCode = ReturnCode.OK;
                    }
                    else { ReturnValue.ReturnCode = ReturnCode.NOT_OK; }
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // Reset to NOT_OK so a partly read list never travels with an OK code from this
                // path.
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (SQLReader != null)
                    {
                        SQLReader.Dispose();
                        SQLReader = null;
                    }
                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return ReturnValue;

        }

        /// <summary>
        /// Returns the IDs of a bin and all its descendants from the nested-set columns, running on
        /// the caller's transaction connection instead of a new one.
        /// </summary>
        public ReturnCodeGeneric<List<int>> GetChildBins(IDADBTransaction _transaction, int _binID)
        {
            IInfraRemoteDb IPRemoteDB = null;
            SqlDataReader SQLReader = null;
            ReturnCodeGeneric<List<int>> ReturnValue = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
            string Query = string.Empty;

            try
            {
                // The cast requires the concrete PrivateDBTransaction; any other IDADBTransaction
                // implementation throws InvalidCastException, which ends in the catch with NOT_OK.
                IPRemoteDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;

                if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Nested-set test: a bin lies inside another when its Left and Right fall
                    // within the father's; with >= and <= the father itself matches too. E.g.
                    // father Left 2, Right 9 and bins (3,4), (5,8), (6,7) give the father plus all
                    // three.
                    Query = "SELECT Bin.ID FROM " +
                        " Bin, Bin FatherBin " +
                        "WHERE FatherBin.ID = @1 " +
                        "AND Bin.[Left] >= FatherBin.[Left] AND Bin.[Right] <= FatherBin.[Right] ";

                    // Select's code is stored first; the list stays null unless that code is OK.
                    ReturnValue.ReturnCode = IPRemoteDB.Select(ref SQLReader, Query, _binID);
                    // Compares the generic result's code with ReturnCode.OK.
                    if (ReturnValue == ReturnCode.OK)
                    {
                        // An OK select always produces a list, which holds at least the father
                        // when that bin exists.
                        ReturnValue.ReturnValue = new List<int>();
                        while (SQLReader.Read())
                        {
                            ReturnValue.ReturnValue.Add(SQLReader.GetInt32(0));
                        }
                    }
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Only the reader is disposed: IPRemoteDB belongs to the transaction and must stay
                // open for the caller's later calls, so it is never destroyed here.
                try
                {
                    if (SQLReader != null)
                    {
                        SQLReader.Dispose();
                        SQLReader = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Returns the directory bins a user owns, of type PUBLIC_DIRECTORY_BIN or
        /// USER_DIRECTORY_BIN, sorted by name, mapped through a helper bin that is destroyed
        /// afterwards.
        /// </summary>
        public ReturnCodeGeneric<List<IDABin>> GetUserBins(IDAUserManager _userManager)
        {
            IDAPrivateBin _PrivateBin = null;

            // The join keeps only BinAccess rows for this user with IsProprio=1, so bins the user
            // merely has access to are excluded.
            string _Query = "SELECT Bin.* FROM Bin INNER JOIN BinAccess ON Bin.ID=BinAccess.BinID WHERE BinAccess.UserID=@1 AND BinAccess.IsProprio=1 AND (Bin.Type=@2 OR Bin.Type=@3) ORDER BY Bin.Name";

            try
            {
                _PrivateBin = FactoryPrivate.Instance.CreateBin();
                // Type values are cast to byte to match the column; the return inside try still
                // runs finally, so the helper bin is destroyed after SelectFromDB has built the
                // list.
                return _PrivateBin.SelectFromDB(_Query, _userManager.UserID, (byte)CIPRemoteConstants.BinType.PUBLIC_DIRECTORY_BIN, (byte)CIPRemoteConstants.BinType.USER_DIRECTORY_BIN);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    // Errors while destroying the helper are logged by the inner catch and do not
                    // change the result.
                    DAFactory.Instance.Destroy(_PrivateBin);
                    _PrivateBin = null;
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying 
                }
            }

            // Reached only when an exception stopped the select.
            return new ReturnCodeGeneric<List<IDABin>>(null);
        }

        /// <summary>
        /// Counts the bin and its descendants that also satisfy the user manager's delete-right
        /// clause, using the caller's transaction connection.
        /// </summary>
        public ReturnCodeGeneric<int?> GetChildBinsCountWithDeleteRights(IDADBTransaction _transaction, int _binID, IDAUserManager _userManager)
        {
            IInfraRemoteDb IPRemoteDB = null;
            SqlDataReader SQLReader = null;
            // Starts as NOT_OK with a count of 0; that 0 is not a real count unless the code is
            // OK.
            ReturnCodeGeneric<int?> ReturnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, 0);
            string Query = string.Empty;

            try
            {
                // Same cast rule as in GetChildBins: a transaction that is not a
                // PrivateDBTransaction throws and yields NOT_OK.
                IPRemoteDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;

                if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The nested-set range is inclusive, so the bin itself is counted when it
                    // passes the clause; BinClauseWithDeleteRight is appended to the text as raw
                    // SQL after AND.
                    Query = "SELECT COUNT(Bin.ID) AS Nb FROM " +
                        " Bin, Bin FatherBin " +
                        "WHERE FatherBin.ID = @1 " +
                        "AND Bin.[Left] >= FatherBin.[Left] AND Bin.[Right] <= FatherBin.[Right] " +
                        "AND " + _userManager.BinClauseWithDeleteRight;

                    // The generic Scalar replaces the default with its own code and value.
                    ReturnValue = IPRemoteDB.Scalar<int?>(Query, _binID);
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The borrowed IPRemoteDB is not destroyed; it belongs to the transaction.
                try
                {
                    if (SQLReader != null)
                    {
                        SQLReader.Dispose();
                        SQLReader = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Builds a bin query from optional parts: a nested-set range when both bounds are given
        /// and the user's BinClause when a user manager is given, then maps the rows with a helper
        /// bin.
        /// </summary>
        public ReturnCodeGeneric<List<IDABin>> GetBins(int _parentID, int _parentLeft, int _parentRight, IDAUserManager _userManager)
        {
            // Starts as OK with a null list; if an exception occurs before SelectFromDB returns,
            // the caller receives this OK code with no list.
            ReturnCodeGeneric<List<IDABin>> ReturnValue = new ReturnCodeGeneric<List<IDABin>>(ReturnCode.OK, null);

            IDAPrivateBin _PrivateBin = null;

            try
            {
                _PrivateBin = FactoryPrivate.Instance.CreateBin();

                // WHERE 1=1 lets each optional condition begin with AND regardless of which ones
                // are present.
                StringBuilder _Query = new StringBuilder("SELECT * FROM Bin WHERE 1=1 ");
                // -1 in either bound drops the range condition entirely, giving bins from the
                // whole tree.
                if (_parentLeft != -1 && _parentRight != -1)
                {
                    // Left is inclusive but Right is strict, so the parent itself drops out: with
                    // parent bounds 10 and 20 the parent row has Right 20 and fails < 20, while
                    // descendants such as (11,12) and (13,19) pass.
                    _Query.Append(" AND [Left] >= ");
                    // The bounds are written into the SQL text as integers, not passed as
                    // parameters.
                    _Query.Append(_parentLeft);
                    _Query.Append(" AND [Right] < ");
                    _Query.Append(_parentRight);
                }
                // A null user manager means no access filter at all.
                if (_userManager != null)
                {
                    _Query.Append(" AND ");
                    _Query.Append(_userManager.BinClause);
                }
                // Sorting by Type first groups bins of the same type, then by Name, with Left
                // deciding among equal names.
                _Query.Append(" ORDER BY Bin.Type, Bin.Name, Bin.[Left] ");

                // _parentID is passed as the first positional parameter although the text built
                // here contains no @1 of its own.
                ReturnValue = _PrivateBin.SelectFromDB(_Query.ToString(), _parentID);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (_PrivateBin != null)
                    {
                        // The helper bin is destroyed only after SelectFromDB has produced
                        // ReturnValue.
                        DAFactory.Instance.Destroy(_PrivateBin);
                        _PrivateBin = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying 
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Returns the bins that have a ColumnSaved row of type COLUMN_OF_CHANNEL_UF whose TypeID
        /// equals _UFID.
        /// </summary>
        public ReturnCodeGeneric<List<IDABin>> GetBinsUsedUF(int _UFID)
        {
            IDAPrivateBin PrivateBin = null;
            string Query;
            // Default used only if CreateBin or SelectFromDB throws before assignment, but the
            // catch replaces it anyway.
            ReturnCodeGeneric<List<IDABin>> ReturnValue = new ReturnCodeGeneric<List<IDABin>>(ReturnCode.NOT_OK, null);
            try
            {
                // A bin with several matching ColumnSaved rows appears once per row, since the
                // join has no DISTINCT.
                Query = "SELECT Bin.* FROM Bin, ColumnSaved " +
                    "WHERE Bin.ID = ColumnSaved.BinID " +
                    "AND ColumnSaved.Type = @1 " +
                    "AND ColumnSaved.TypeID = @2; ";
                PrivateBin = FactoryPrivate.Instance.CreateBin();
                // The enum is cast to byte for the Type comparison; _UFID becomes @2.
                ReturnValue = PrivateBin.SelectFromDB(Query, (byte)CIPRemoteConstants.ColumnSavedType.COLUMN_OF_CHANNEL_UF, _UFID);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // On an exception the method returns null instead of a result object, so callers
                // must check for null before reading the code.
                ReturnValue = null;
            }
            finally
            {
                try
                {
                    if (PrivateBin != null)
                    {
                        DAFactory.Instance.Destroy(PrivateBin);
                        PrivateBin = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying IDAPrivateBin
                }
            }
            return ReturnValue;

        }

        /// <summary>
        /// Returns ID, Left, Right and Level for every bin, ordered by Left, which for nested sets
        /// lists each parent before its descendants.
        /// </summary>
        public ReturnCodeGeneric<List<IDANestedSetInfo>> GetNestedSetInfos()
        {
            string Query;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader infoReader = null;
            // NOT_OK with a null list is returned unless the select succeeds.
            ReturnCodeGeneric<List<IDANestedSetInfo>> ReturnValue = new ReturnCodeGeneric<List<IDANestedSetInfo>>(ReturnCode.NOT_OK, null); ;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNestedSetInfos", m_LogType);


                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // No filter: the whole Bin table is read.
                    Query = "SELECT ID, [Left], [Right], [Level] FROM Bin ORDER BY [Left]";
                    ReturnValue.ReturnCode = remoteDB.Select(ref infoReader, Query);
                    // The list is created only after an OK select, so a null list always goes with
                    // a failure code.
                    if (ReturnValue == ReturnCode.OK)
                    {
                        ReturnValue.ReturnValue = new List<IDANestedSetInfo>();

                        while (infoReader.Read())
                        {
                            // Column types are fixed by the getters: ID, Left and Right must be
                            // int and Level must be tinyint, otherwise a cast exception ends the
                            // method with NOT_OK.
                            IDANestedSetInfo tmpInfo = FactoryPrivate.Instance.CreateIDANetstedSetInfo(infoReader.GetInt32(0), infoReader.GetInt32(1), infoReader.GetInt32(2), infoReader.GetByte(3));
                            ReturnValue.ReturnValue.Add(tmpInfo);
                        }
                    }
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infoReader != null)
                    {
                        infoReader.Dispose();
                        infoReader = null;
                    }
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Returns the GUIDs for a set of IDs in one of four tables chosen by _type; an empty array
        /// gives NOT_OK without opening a handle, and a null array throws on Length and ends as
        /// NOT_OK.
        /// </summary>
        public ReturnCodeGeneric<List<Guid>> GetListGuid(int[] listIDs, CIPRemoteConstants.BinElemType _type)
        {
            string selectPartie = string.Empty;
            string tablePartie = string.Empty;
            string wherePartie = string.Empty;
            string Query = string.Empty;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader infoReader = null;
            ReturnCodeGeneric<List<Guid>> ReturnValue = new ReturnCodeGeneric<List<Guid>>(ReturnCode.NOT_OK, null);

            try
            {
                // The length check stops an empty array before any handle is created.
                if (listIDs.Length > 0)
                {
                    remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNestedSetInfos", m_LogType);


                    if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        selectPartie = "SELECT ID, Guid ";
                        // Picks the source table from the element type; the select and where parts
                        // are the same for every table.
                        switch(_type)
                        {
                            case CIPRemoteConstants.BinElemType.BIN_ASSET:
                                tablePartie = "FROM Asset ";
                                break;
                            case CIPRemoteConstants.BinElemType.BIN_PLAYLIST:
                                tablePartie = "FROM IpdBasedPlaylistItem ";
                                break;
                            case CIPRemoteConstants.BinElemType.BIN_TIMELINE:
                                tablePartie = "FROM Timeline ";
                                break;
                            case CIPRemoteConstants.BinElemType.BIN_EDIT:
                                tablePartie = "FROM Edit ";
                                break;
                        }

                        // IDs are joined into the SQL text, e.g. { 7, 3, 7 } gives WHERE ID IN (
                        // 7,3,7).
                        wherePartie = "WHERE ID IN ( " + string.Join(",",listIDs) + ")";

                        Query = selectPartie + tablePartie + wherePartie;

                        // No parameters are passed because the IDs are already in the text.
                        ReturnValue.ReturnCode = remoteDB.Select(ref infoReader, Query);
                        if (ReturnValue == ReturnCode.OK)
                        {
                            ReturnValue.ReturnValue = new List<Guid>();
                            // The dictionary lets the results be rearranged into the caller's
                            // order regardless of the order the database returns rows in.
                            Dictionary<int, Guid> guidByID = new Dictionary<int, Guid>();

                            while (infoReader.Read())
                            {
                                // The indexer overwrites instead of throwing, so a repeated ID in
                                // the result set does not fail.
                                guidByID[infoReader.GetInt32(0)] = infoReader.GetGuid(1);
                            }

                            // The GUIDs follow the order of listIDs; an ID missing from the table is left out.
                            foreach (int id in listIDs)
                            {
                                Guid guid;
                                // A repeated ID in listIDs adds its GUID again: with listIDs { 7,
                                // 3, 7 } and rows 3 to A and 7 to B, the list is B, A, B.
                                if (guidByID.TryGetValue(id, out guid))
                                {
                                    ReturnValue.ReturnValue.Add(guid);
                                }
                            }
                        }
                    }
                    else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
                }
                else ReturnValue.ReturnCode = ReturnCode.NOT_OK;

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // Any exception, including one while reading, leaves NOT_OK; a list already
                // created is kept in ReturnValue.
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infoReader != null)
                    {
                        infoReader.Dispose();
                        infoReader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Counts every BinElem row for the bin, whatever its ElemType, so all element types are
        /// included in the count.
        /// </summary>
        public ReturnCodeGeneric<int> GetNbOfClipsInBin(int _binID)
        {
            string Query;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader infoReader = null;
            // NOT_OK with 0 is the default, kept when _binID is negative.
            ReturnCodeGeneric<int> ReturnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNbOfClipsInBin", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // A negative ID skips the query but the handle is still created and destroyed,
                    // and the code stays NOT_OK.
                    if (_binID >= 0)
                    {
                        Query = "SELECT COUNT(BinID) FROM BinElem WHERE BinID = @1";
                        
                        // The generic Scalar supplies both code and count.
                        ReturnValue = remoteDB.Scalar<int>(Query, _binID);
                    }
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infoReader != null)
                    {
                        infoReader.Dispose();
                        infoReader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Same as GetNbOfClipsInBin but counts only BinElem rows of the given element type.
        /// </summary>
        public ReturnCodeGeneric<int> GetNbOfElementInBin(int _binID, CIPRemoteConstants.BinElemType _Type)
        {
            string Query;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader infoReader = null;
            ReturnCodeGeneric<int> ReturnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNbOfClipsInBin", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // A negative ID leaves NOT_OK with 0 without querying.
                    if (_binID >= 0)
                    {
                        Query = "SELECT COUNT(BinID) FROM BinElem WHERE BinID = @1 AND ElemType = @2";

                        // _binID is @1 and _Type is @2, matching their order in the text.
                        ReturnValue = remoteDB.Scalar<int>(Query, _binID, _Type);
                    }
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infoReader != null)
                    {
                        infoReader.Dispose();
                        infoReader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Computes a bin's total duration as a TimeCode in two queries on one handle: a video
        /// format from one asset, then the summed TcDuration of the same set of assets.
        /// </summary>
        public ReturnCodeGeneric<TimeCode> GetBinDuration(int _binID)
        {
            string Query;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader infoReader = null;
            // Starts with a default TimeCode, which is what receives the duration when the format
            // query does not succeed.
            ReturnCodeGeneric<TimeCode> ReturnValue = new ReturnCodeGeneric<TimeCode>(ReturnCode.NOT_OK, new TimeCode());

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinDuration", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // A negative ID leaves NOT_OK with the default TimeCode.
                    if (_binID >= 0)
                    {
                        // Picks the format of the highest-ID asset in the bin that has a non-NULL
                        // VideoFormat and at least one AssetItem with Status below the
                        // DISPLAYED_IN_BIN value.
                        Query = "SELECT TOP 1 VideoFormat FROM Asset WHERE ID IN" +
                            "(SELECT DISTINCT ElemID FROM BinElem WHERE ElemType=@1 AND binid=@2) AND " +
                            "EXISTS (SELECT 0 FROM AssetItem WHERE AssetItem.AssetID=Asset.ID AND Status<@3) " +
                            "AND VideoFormat IS NOT NULL " +
                            "ORDER BY ID DESC";

                        // Parameters are the asset element type as byte, the bin ID, and the
                        // status bound as byte, in @1 to @3 order.
                        ReturnCodeGeneric<byte> _TmpVideoFormat = remoteDB.Scalar<byte>(Query, (byte)CIPRemoteConstants.BinElemType.BIN_ASSET, _binID, (byte)CIPRemoteConstants.AssetItemStatus.DISPLAYED_IN_BIN);
                        // Sums TcDuration over the same asset set, without the VideoFormat IS NOT
                        // NULL filter, so assets without a format still add their duration.
                        Query = "SELECT Sum(TcDuration) FROM Asset WHERE ID IN" +
                            "(SELECT DISTINCT ElemID FROM BinElem WHERE ElemType=@1 AND binid=@2) AND " +
                            "EXISTS (SELECT 0 FROM AssetItem WHERE AssetItem.AssetID=Asset.ID AND Status<@3) ";

                        ReturnCodeGeneric<int> _DurationInIRQ = remoteDB.Scalar<int>(Query, (byte)CIPRemoteConstants.BinElemType.BIN_ASSET, _binID, (byte)CIPRemoteConstants.AssetItemStatus.DISPLAYED_IN_BIN);

                        // Tested through the result's own conversion to bool; when it passes, a
                        // new TimeCode in that format with TC_DROP replaces the default.
                        if (_TmpVideoFormat)
                        {
                            ReturnValue.ReturnValue = new TimeCode(_TmpVideoFormat.ReturnValue, CIPRemoteConstants.TC_TYPE.TC_DROP);
                        }

                        // Only the duration query decides the overall code, so OK can be returned
                        // with the default TimeCode when the format query did not pass.
                        if (_DurationInIRQ)
                        {
                            // The summed int is cast to uint before being stored.
                            ReturnValue.ReturnValue.SetIRQ((uint)_DurationInIRQ.ReturnValue);
                            ReturnValue.ReturnCode = ReturnCode.OK;
                        }
                    }
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infoReader != null)
                    {
                        infoReader.Dispose();
                        infoReader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Finds the highest bin ID whose name starts with the given name cut at its last space;
        /// e.g. "News 12 A" becomes "News 12", which is searched as "News 12%".
        /// </summary>
        public ReturnCodeGeneric<int?> GetBinIDFromPartialName(string _binName)
        {
            string Query;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader infoReader = null;
            ReturnCodeGeneric<int?> ReturnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinIDFromPartialName", m_LogType);

                // A disconnected handle skips the trimming and returns NONE_DATABASE_CONNECTED.
                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // remove all after space last occurence
                    int _lastSpacePos = _binName.LastIndexOf(' ');
                    // With no space the whole name is used, so "News" is searched as "News%"; a
                    // null name throws here and ends as NOT_OK.
                    if (_lastSpacePos != -1)
                    {
                        _binName = _binName.Substring(0, _lastSpacePos);
                    }

                    // TOP 1 with ORDER BY ID DESC picks the most recently numbered match.
                    Query = "SELECT TOP 1 ID FROM Bin WHERE Name LIKE @1 ORDER BY ID DESC";

                    // The trailing % is the only wildcard added; any % or _ inside the name also
                    // acts as a LIKE pattern.
                    ReturnValue = remoteDB.Scalar<int?>(Query, _binName + @"%");
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // Exception code; the value is left as it was, null unless Scalar had already
                // returned.
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infoReader != null)
                    {
                        infoReader.Dispose();
                        infoReader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Finds a bin by exact name, bin type and direct parent ID, returning the highest ID when
        /// several match.
        /// </summary>
        public ReturnCodeGeneric<int?> GetBinOrDirectoryIDFromNameAndParentID(string _BinName, CIPRemoteConstants.BinType _Type,int _ParentID)
        {
            string Query;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader infoReader = null;
            ReturnCodeGeneric<int?> ReturnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinOrDirectoryIDFromNameAndParentID", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // NParentID is compared with =, so only direct children of _ParentID match,
                    // not deeper descendants.
                    Query = "SELECT TOP 1 ID FROM Bin WHERE Name = @1 AND [Type] = @2 AND [NParentID] = @3 ORDER BY ID DESC";

                    // The three arguments map to @1 name, @2 type and @3 parent ID.
                    ReturnValue = remoteDB.Scalar<int?>(Query, _BinName,_Type, _ParentID);
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                // Logged; the code below marks the result as failed.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infoReader != null)
                    {
                        infoReader.Dispose();
                        infoReader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Finds the newest bin whose trimmed name is _BinName followed by exactly five more
        /// characters and which contains a slash, checking candidates from a LIKE prefix search one
        /// by one.
        /// </summary>
        public ReturnCodeGeneric<int?> GetBinIDFromTSRName(string _BinName)
        {
            string Query;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader infoReader = null;
            ReturnCodeGeneric<int?> ReturnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            // 5, the length of a suffix in the form 00/00; exactly this many characters are cut
            // from each candidate name.
            int tmpLenght = "00/00".Length;
            string tmpBinName = "";
            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinIDFromTSRName", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Candidates come newest first, so the first match in the loop is the highest
                    // ID.
                    Query = "SELECT ID, Name FROM Bin WHERE Name LIKE @1 ORDER BY ID DESC";

                   // The prefix search only narrows the rows; the exact test happens in the loop.
                   ReturnValue.ReturnCode = remoteDB.Select(ref infoReader, Query,_BinName + @"%");

                   if(ReturnValue == ReturnCode.OK)
                   {
                       // The loop stops once a match has set the value, which starts as null; if
                       // nothing matches the result is OK with a null value.
                       while(infoReader.Read() && ReturnValue.ReturnValue.HasValue == false)
                       {
                           // Trimming comes before the cut, so trailing spaces in the stored name
                           // do not shift the five-character suffix.
                           tmpBinName = infoReader.GetString(1).Trim();

                           // The slash may be anywhere in the name, not necessarily in the removed
                           // suffix; names shorter than five characters are skipped.
                           if (tmpBinName.Contains("/") && tmpBinName.Length >= tmpLenght)
                           {
                               // E.g. "Final 12/05" becomes "Final " with its space, which equals
                               // only a search name that keeps that trailing space, while
                               // "Final12/05" becomes "Final".
                               tmpBinName = tmpBinName.Substring(0, tmpBinName.Length - tmpLenght);
                               if (tmpBinName == _BinName)
                               {
                                   // Column 0 is ID and must be int.
                                   ReturnValue.ReturnValue = infoReader.GetInt32(0);
                               }
                           }
                       }
                   }
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infoReader != null)
                    {
                        infoReader.Dispose();
                        infoReader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Builds one row per day in the range with the number of BinRules rows valid on that day,
        /// optionally leaving one bin out, by joining one SELECT per day with UNION.
        /// </summary>
        public ReturnCodeGeneric<List<IDABinRulesStat>> GetListBinRules(DateTime _From, DateTime _To, int _BinID)
        {
            string Query = string.Empty;
            ReturnCodeGeneric<List<IDABinRulesStat>> ReturnValue = new ReturnCodeGeneric<List<IDABinRulesStat>>(ReturnCode.NOT_OK, null);
            DateTime d = DateTime.MinValue;
            List<DateTime> dTable;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader infoReader = null;

            try
            {
                dTable = new List<DateTime>();

                // Reversed bounds are swapped, so the range is always walked forward.
                if(_From > _To)
                {
                    d = _From;
                    _From = _To;
                    _To = d;
                }

                // The day keeps the time of day from _From and _To is inclusive only if reached
                // exactly or passed: from 10:00 on day 0 to 09:00 on day 3 gives days 0, 1 and 2,
                // three rows, since day 3 at 10:00 is past _To.
                for (d = _From; d <= _To; d = d.AddDays(1))
                {
                    // The day is added before its SELECT is written, so dTable.Count is that day's
                    // parameter number: the first day is @1, the second @2.
                    dTable.Add(d);
                    if (Query.Length > 0)
                    {
                        Query += " UNION ";
                    }

                    // Each day's parameter is used three times: as the returned date, and as the
                    // bound against ValidityFrom and ValidityTo; for two days the text is SELECT
                    // @1 ... UNION SELECT @2 ....
                    Query += "SELECT @" + dTable.Count.ToString() + ", Count(BinID) FROM BinRules WHERE ValidityFrom <= @" + dTable.Count.ToString() + " AND ValidityTo >= @" + dTable.Count.ToString() + " ";

                    if (_BinID > 0)
                    {
                        // A positive _BinID is written into the text, excluding that bin's rules
                        // from every day's count; 0 or below counts all bins.
                        Query += " AND BinID != " + _BinID.ToString() + " ";
                    }
                }
                
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinIDFromTSRName", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // dTable is turned into an object array so each date is passed as a parameter,
                    // element i becoming @(i+1); the query has no ORDER BY, so row order is set by
                    // the database.
                    ReturnValue.ReturnCode = remoteDB.Select(ref infoReader, Query, dTable.Select(x => (object)x).ToArray());

                    if (ReturnValue == ReturnCode.OK)
                    {
                        ReturnValue.ReturnValue = new List<IDABinRulesStat>();
                        while (infoReader.Read())
                        {
                            // Column 0 echoes the day and column 1 is that day's count.
                            IDABinRulesStat tmpInfo = FactoryPrivate.Instance.CreateIDABinRulesStat(infoReader.GetDateTime(0), infoReader.GetInt32(1));
                            ReturnValue.ReturnValue.Add(tmpInfo);
                        }
                    }
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infoReader != null)
                    {
                        infoReader.Dispose();
                        infoReader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Renumbers UserOrder for the bin's elements of one type into 1, 2, 3 and so on, keeping
        /// their current relative order; e.g. orders 3, 7, 10 become 1, 2, 3.
        /// </summary>
        public ReturnCodeGeneric<int> ReordonneAll(int _binID, CIPRemoteConstants.BinElemType _type)
        {
            string Query = string.Empty;
            ReturnCodeGeneric<int> ReturnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb remoteDB = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ReordonneAll", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // ROW_NUMBER over the current UserOrder assigns the new positions; each
                    // element's row is matched back by ElemID, and elements with equal UserOrder
                    // still get distinct numbers.
                    Query = @"UPDATE BinElem SET UserOrder = (SELECT NewPosition 
                        FROM (  SELECT ROW_NUMBER() OVER(ORDER BY UserOrder) AS NewPosition , BinElem.* 
                                FROM BinElem WHERE BinID = @1 AND ElemType = @2) AS Temp 
                                WHERE Temp.ElemID  = BinElem.ElemID)
                                WHERE BinID = @1 AND ElemType = @2;";

                    // @1 and @2 are each used twice in the text and both uses take the same value;
                    // the result of Update is returned as it comes.
                    ReturnValue = remoteDB.Update(Query, _binID, _type);
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Shifts by _nb every element of the bin and type whose UserOrder is at or above _start;
        /// e.g. orders 1, 2, 3, 4 with start 3 and nb 2 become 1, 2, 5, 6, leaving slots 3 and 4
        /// free.
        /// </summary>
        public ReturnCodeGeneric<int> DecalPosition(int _binID, CIPRemoteConstants.BinElemType _type, int _start, int _nb)
        {
            string Query = string.Empty;
            ReturnCodeGeneric<int> ReturnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            IInfraRemoteDb remoteDB = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DecalPosition", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // A negative _nb moves those elements down instead.
                    Query = "UPDATE BinElem SET UserOrder = UserOrder + @1 WHERE UserOrder >= @2 AND BinID = @3 AND ElemType = @4;";
                    // Arguments are passed in @1 to @4 order, which differs from the parameter
                    // order of the method: _nb, _start, _binID, _type.
                    ReturnValue = remoteDB.Update(Query, _nb, _start, _binID, _type);
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return ReturnValue;
        }


        /// <summary>
        /// Returns the highest UserOrder among the bin's elements of the given type.
        /// </summary>
        public ReturnCodeGeneric<int?> GetLastPosition(int _binID, CIPRemoteConstants.BinElemType _type)
        {
            string Query = string.Empty;
            ReturnCodeGeneric<int?> ReturnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb remoteDB = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DecalPosition", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // MAX over no rows yields NULL in SQL, which is why the result type is
                    // nullable.
                    Query = "SELECT MAX(UserOrder) FROM BinElem WHERE BinID = @1 AND ElemType = @2";

                    // The generic Scalar supplies code and value together.
                    ReturnValue = remoteDB.Scalar<int?>(Query, _binID, _type);
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Returns the highest ID among bins of the given type whose name matches _binName with
        /// LIKE; no wildcard is added, so only % or _ supplied by the caller widen the match.
        /// </summary>
        public ReturnCodeGeneric<int?> GetFirstID(string _binName, CIPRemoteConstants.BinType _type)
        {
            string Query = string.Empty;
            ReturnCodeGeneric<int?> ReturnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            IInfraRemoteDb remoteDB = null;

            try
            {
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFirstID", m_LogType);

                if (remoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // TOP 1 with ORDER BY ID DESC gives the highest matching ID.
                    Query = "SELECT TOP 1 ID FROM Bin WHERE Name LIKE @1 and Type = @2 ORDER BY ID DESC";

                    // _binName becomes @1 and _type @2.
                    ReturnValue = remoteDB.Scalar<int?>(Query, _binName,_type);
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return ReturnValue;
        }


        /// <summary>
        /// Lists the timelines in a bin, found by the bin's GUID, that also pass the storage,
        /// status and user-manager filters, in the bin's UserOrder.
        /// </summary>
        public ReturnCodeGeneric<List<IDAwsTimeline_V01>> GetTimelineInBin(Guid _binGuid, IDAUserManager _userManager)
        {
            ReturnCodeGeneric<List<IDAwsTimeline_V01>> ReturnValue = new ReturnCodeGeneric<List<IDAwsTimeline_V01>>(ReturnCode.NOT_OK, null);
            IDAwsTimeline_V01 _timeline = null;
            IInfraRemoteDb IPRemoteDB = null;
            SqlDataReader SQLReader = null;
            string _query = string.Empty;

            try
            {
                IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLsmSerialNumLsmTimeLineNum", m_LogType);

                if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The Storage join is an inner one: a timeline whose LsmSerialNum matches no
                    // Storage row with State above 0 is left out; the user's TimelineClause is
                    // appended as raw SQL.
                    _query = "Select [Timeline].Guid, [Timeline].LsmSerialNum, [Timeline].LsmTimeLineNum, [Timeline].Name, [Timeline].VarID " +
                        "FROM [BinElem],[Bin],[Timeline],[Storage] " +
                        "WHERE [Bin].[ID] = [BinElem].[BinID] " +
                        "AND [Timeline].[ID] = [BinElem].[ElemID] " +
                        "AND [Bin].[Guid] = @1 " +
                        "AND [BinElem].[ElemType] = @2 " +
                        "AND [Timeline].[LsmSerialNum] = [Storage].[SerialNumber] " +
                        "AND [Storage].[State] > 0 " +
                        "AND [Timeline].[SQLStatus] = 1 " +
                        "AND " + _userManager.TimelineClause + " " +
                        "ORDER BY [BinElem].[UserOrder]";

                    // Parameters are the bin GUID and the timeline element type.
                    ReturnValue.ReturnCode = IPRemoteDB.Select(ref SQLReader, _query, _binGuid, CIPRemoteConstants.BinElemType.BIN_TIMELINE);

                    if (ReturnValue == ReturnCode.OK)
                    {
                        // The list exists only after an OK select, so null always means failure.
                        ReturnValue.ReturnValue = new List<IDAwsTimeline_V01>();

                        while (SQLReader.Read())
                        {
                            // A new object per row, so no values carry over between rows; NULL
                            // columns leave that object's defaults.
                            _timeline = DAFactory.Instance.CreateIDAwsTimeline_V01("GetTimelineInBin");

                            if (!SQLReader.IsDBNull(0))
                            {
                                _timeline.ID = SQLReader.GetGuid(0);
                            }
                            if (!SQLReader.IsDBNull(1))
                            {
                                // The serial number is read as int and then cast to uint.
                                _timeline.LsmSerialNum = ((uint)SQLReader.GetInt32(1));
                            }
                            if (!SQLReader.IsDBNull(2))
                            {
                                // GetInt16 requires a smallint column; the number is stored as its
                                // decimal text, e.g. 12 becomes "12".
                                _timeline.LsmTimelineNum = SQLReader.GetInt16(2).ToString();
                            }
                            if (!SQLReader.IsDBNull(3))
                            {
                                _timeline.Name = SQLReader.GetString(3);
                            }
                            if (!SQLReader.IsDBNull(4))
                            {
                                _timeline.VarID = SQLReader.GetString(4);
                            }
                            
                            ReturnValue.ReturnValue.Add(_timeline);
                        }
                    }
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Closing the reader has its own try, so an error there cannot stop the handle
                // from being destroyed in the next block.
                try
                {
                    if (SQLReader != null)
                    {
                        SQLReader.Close();
                        SQLReader = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                try
                {
                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying remoteDB
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Returns the same playlists as GetPlaylistInBinWithPosition in the same order, without
        /// their positions.
        /// </summary>
        public ReturnCodeGeneric<List<IDAwsPlaylist_V01>> GetPlaylistInBin(Guid _binGuid, IDAUserManager _userManager)
        {
            try
            {
                ReturnCodeGeneric<List<IDAwsPlaylistInBin_V01>> _WithPosition = GetPlaylistInBinWithPosition(_binGuid, _userManager);

                // Tested through the result's own conversion to bool, plus a non-null list;
                // anything else falls through to the null result at the end.
                if (_WithPosition && _WithPosition.ReturnValue != null)
                {
                    // The inner result is passed as the first argument alongside the projected
                    // list of playlists.
                    return new ReturnCodeGeneric<List<IDAwsPlaylist_V01>>(_WithPosition, _WithPosition.ReturnValue.Select(x => x.DAwsPlaylist).ToList());
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            // Covers both an unsuccessful inner call and an exception here.
            return new ReturnCodeGeneric<List<IDAwsPlaylist_V01>>(null);
        }

        /// <summary>
        /// Lists the playlist items in a bin with their UserOrder positions, ordered by UserOrder,
        /// subject to storage, status and user-manager filters.
        /// </summary>
        public ReturnCodeGeneric<List<IDAwsPlaylistInBin_V01>> GetPlaylistInBinWithPosition(Guid _binGuid, IDAUserManager _userManager)
        {
            ReturnCodeGeneric<List<IDAwsPlaylistInBin_V01>> _PlaylistInBin = new ReturnCodeGeneric<List<IDAwsPlaylistInBin_V01>>(ReturnCode.NOT_OK, null);
            IDAwsPlaylist_V01 _ipdBasedplaylistItem = null;
            // Declared outside the loop and not reset per row, so a row whose UserOrder is NULL
            // keeps the position of the row before it, or 0 for the first row.
            int _position = 0;
            IInfraRemoteDb IPRemoteDB = null;
            SqlDataReader SQLReader = null;
            string _query = string.Empty;

            try
            {
                IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlaylistInBinWithPosition", m_LogType);

                if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The LEFT JOIN to Storage keeps items without a serial number: the WHERE
                    // admits items whose storage State is above 0 or whose LsmSerialNum is NULL,
                    // while an item with a serial that matches no Storage row has a NULL State and
                    // is dropped.
                    _query = "SELECT [IpdBasedPlaylistItem].Guid, [IpdBasedPlaylist].Name, [IpdBasedPlaylistItem].LsmSerialNum, [IpdBasedPlaylistItem].LsmPlaylistNum, [IpdBasedPlaylistItem].UmID, " +
                                "[IpdBasedPlaylistItem].VarID, [BinElem].[UserOrder] " +
                                "FROM [Bin] " +
                                "INNER JOIN ([BinElem] " +
                                "INNER JOIN ([IpdBasedPlaylist] " +
                                "INNER JOIN ([IpdBasedPlaylistItem] " +
                                "LEFT JOIN [Storage] " +
                                "ON [IpdBasedPlaylistItem].[LsmSerialNum] = [Storage].[SerialNumber]) " +
                                "ON [IpdBasedPlaylist].[ID] = [IpdBasedPlaylistItem].[IpdBasedPlayListID]) " +
                                "ON [IpdBasedPlaylistItem].[ID] = [BinElem].[ElemID]) " +
                                "ON [BinElem].[BinID] = [Bin].[ID] " +
                                "WHERE ([Storage].[State] > 0 OR [IpdBasedPlaylistItem].[LsmSerialNum] is null ) " +
                                "AND [IpdBasedPlaylistItem].[SQLStatus] = 1 " +
                                "AND " + _userManager.PlayListClause + " " +
                                "AND [Bin].[Guid] = @1 " +
                                "AND [BinElem].[ElemType] = @2 " +
                                "ORDER BY [BinElem].[UserOrder]";

                    // Parameters are the bin GUID and the playlist element type.
                    _PlaylistInBin.ReturnCode = IPRemoteDB.Select(ref SQLReader, _query, _binGuid, CIPRemoteConstants.BinElemType.BIN_PLAYLIST);

                    if (_PlaylistInBin == ReturnCode.OK)
                    {
                        _PlaylistInBin.ReturnValue = new List<IDAwsPlaylistInBin_V01>();

                        while (SQLReader.Read())
                        {
                            // One new playlist object per row; its Name comes from the parent
                            // IpdBasedPlaylist, not from the item.
                            _ipdBasedplaylistItem = DAFactory.Instance.CreateIDAwsPlaylist_V01("GetPlaylistInBin");
                            if (!SQLReader.IsDBNull(0))
                            {
                                _ipdBasedplaylistItem.ID = SQLReader.GetGuid(0);
                            }
                            if (!SQLReader.IsDBNull(1))
                            {
                                _ipdBasedplaylistItem.Name = SQLReader.GetString(1);
                            }
                            if (!SQLReader.IsDBNull(2))
                            {
                                _ipdBasedplaylistItem.LsmSerialNum = ((uint)SQLReader.GetInt32(2));
                            }
                            else
                            {
                                // A NULL serial, which the WHERE explicitly admits, is stored as
                                // 0.
                                _ipdBasedplaylistItem.LsmSerialNum = 0;
                            }

                            if (!SQLReader.IsDBNull(3))
                            {
                                // GetInt16 requires a smallint column; NULL becomes 0, as below.
                                _ipdBasedplaylistItem.LsmPlaylistNum = (int)SQLReader.GetInt16(3);
                            }
                            else
                            {
                                _ipdBasedplaylistItem.LsmPlaylistNum = 0;
                            }

                            if (!SQLReader.IsDBNull(4))
                            {
                                _ipdBasedplaylistItem.UmID = SQLReader.GetString(4);
                            }
                            if (!SQLReader.IsDBNull(5))
                            {
                                _ipdBasedplaylistItem.VarID = SQLReader.GetString(5);
                            }

                            if (!SQLReader.IsDBNull(6))
                            {
                                // A UserOrder that cannot be read as int is logged and gives
                                // position 0, and the row is still added instead of aborting the
                                // whole list.
                                try
                                {
                                    _position = SQLReader.GetInt32(6);
                                }
                                catch (Exception _e)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                                    _position = 0;
                                }
                            }

                            // Pairs the playlist with its position in the concrete
                            // wsPlaylistInBin_V01 type.
                            _PlaylistInBin.ReturnValue.Add(new wsPlaylistInBin_V01 { DAwsPlaylist = _ipdBasedplaylistItem, Position = _position });
                        }
                    }
                }
                else { _PlaylistInBin.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                _PlaylistInBin.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (SQLReader != null)
                    {
                        SQLReader.Close();
                        SQLReader = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                try
                {
                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying remoteDB
                }
            }
            return _PlaylistInBin;
        }

        /// <summary>
        /// Lists the clips in a bin, found by GUID, as one entry per AssetItem of each asset in the
        /// bin, so one asset can produce several clips.
        /// </summary>
        public ReturnCodeGeneric<List<IDAwsClip_V01>> GetClipInBin(Guid _binGuid, IDAUserManager _userManager)
        {
            ReturnCodeGeneric<List<IDAwsClip_V01>> ReturnValue = new ReturnCodeGeneric<List<IDAwsClip_V01>>(ReturnCode.NOT_OK, null);
            IDAwsClip_V01 _Clip = null;
            IInfraRemoteDb IPRemoteDB = null;
            SqlDataReader SQLReader = null;
            string _query = string.Empty;

            try
            {
                IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLsmSerialNumLsmTimeLineNum", m_LogType);

                if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // An item qualifies when Online equals @1 or when its Type and Status meet the
                    // literal conditions in the text; the user's AssetItemClause is appended as
                    // raw SQL.
                    _query = "SELECT [AssetItem].[Guid] AS ID, [Asset].[Guid] AS AssetGuid, [AssetItem].[Name], [AssetItem].[LsmSerialNum], [AssetItem].[DisplayLsmKey] AS LsmID, [AssetItem].[ClipLouthID] AS UmID, " +
                        " [AssetItem].[VarID], [AssetItem].[ClipMaterialID] AS MaterialID, [AssetItem].[Type] " +
                        "FROM [Bin] INNER JOIN" +
                        " ([BinElem] INNER JOIN " +
                        "([AssetItem] INNER JOIN [Asset] " +
                        "ON [Asset].[ID] = [AssetItem].[AssetID] ) " +
                        "ON [BinElem].[ElemID] = [Asset].[ID]) " +
                        "ON [BinElem].[BinID] = [Bin].[ID] " +
                        "WHERE ( [AssetItem].[Online] = @1 OR ([AssetItem].[Type] = 2 AND [AssetItem].[Status] < 128)) " +
                        "AND " + _userManager.AssetItemClause + " " +
                        "AND [BinElem].[ElemType] = @2 " +                                              // 0 = clip in Binelem.ElemType
                        "AND [Bin].[Guid] = @3 " +
                        "ORDER BY [BinElem].[UserOrder]";

                    // Arguments are ONLINE, the asset element type and the bin GUID, in @1 to @3
                    // order.
                    ReturnValue.ReturnCode = IPRemoteDB.Select(ref SQLReader, _query, CIPRemoteConstants.OnlineStatus.ONLINE, CIPRemoteConstants.BinElemType.BIN_ASSET, _binGuid);

                    if (ReturnValue == ReturnCode.OK)
                    {
                        ReturnValue.ReturnValue = new List<IDAwsClip_V01>();

                        while (SQLReader.Read())
                        {
                            // One new clip object per row; NULL columns leave that object's
                            // defaults.
                            _Clip = DAFactory.Instance.CreateIDAwsClip_V01("GetClipInBin");
                            if (!SQLReader.IsDBNull(0))
                            {
                                _Clip.ID = SQLReader.GetGuid(0);
                            }
                            if (!SQLReader.IsDBNull(1))
                            {
                                _Clip.AssetID = SQLReader.GetGuid(1);
                            }
                            if (!SQLReader.IsDBNull(2))
                            {
                                _Clip.Name = SQLReader.GetString(2);
                            }
                            if (!SQLReader.IsDBNull(3))
                            {
                                // The serial number is read as int and then cast to uint.
                                _Clip.LsmSerialNum = ((uint)SQLReader.GetInt32(3));
                            }
                            if (!SQLReader.IsDBNull(4))
                            {
                                _Clip.LsmID = SQLReader.GetString(4);
                            }
                            if (!SQLReader.IsDBNull(5))
                            {
                                _Clip.UmID = SQLReader.GetString(5);
                            }
                            if (!SQLReader.IsDBNull(6))
                            {
                                _Clip.VarID = SQLReader.GetString(6);
                            }
                            if (!SQLReader.IsDBNull(7))
                            {
                                _Clip.MaterialID = SQLReader.GetString(7);
                            }
                            if (!SQLReader.IsDBNull(8))
                            {
                                // Three item types map to their own clip types and every other
                                // value, including any value not named in the enum, becomes AUDIO;
                                // a NULL Type leaves the default.
                                switch (((CIPRemoteConstants.AssetItemType)SQLReader.GetByte(8)))
                                {
                                    case CIPRemoteConstants.AssetItemType.VIDEO_ASSET_ITEM:
                                        _Clip.Type = DAwsClipType_V01.VIDEO; break;
                                    case CIPRemoteConstants.AssetItemType.LOW_RES_ASSET_ITEM:
                                        _Clip.Type = DAwsClipType_V01.LOW_RES; break;
                                    case CIPRemoteConstants.AssetItemType.AUDIO_VIDEO_ASSET_ITEM:
                                        _Clip.Type = DAwsClipType_V01.AUDIO_VIDEO; break;
                                    default:
                                        _Clip.Type = DAwsClipType_V01.AUDIO; break;
                                }
                            }
                            ReturnValue.ReturnValue.Add(_Clip);
                        }
                    }
                }
                else { ReturnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                ReturnValue.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (SQLReader != null)
                    {
                        SQLReader.Close();
                        SQLReader = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                try
                {
                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying remoteDB
                }

            }
            return ReturnValue;
        }

        /// <summary>
        /// Builds the bin tree for a user: sets the SQL for a nested-set tree, lets the tree load
        /// itself with RefreshFromDB, and returns it with OK.
        /// </summary>
        public ReturnCodeGeneric<IDANestedSetTree<IDABin>> GetAllBin(IDAUserManager _UserManager)
        {
            ReturnCodeGeneric<IDANestedSetTree<IDABin>> ReturnValue = new ReturnCodeGeneric<IDANestedSetTree<IDABin>>(null);
            IDAPrivateNestedSetTree<IDABin> _NestedSetTreePrivate = null;
            string _statRequestClause = string.Empty;

            try
            {
                // A null user manager gives the whole table; otherwise BinClause is added as the
                // WHERE condition.
                if (_UserManager != null)
                {
                    _statRequestClause = " WHERE " + _UserManager.BinClause;
                }

                // The type arguments name the public, private and concrete bin types the tree is
                // built from.
                _NestedSetTreePrivate = FactoryPrivate.Instance.CreateNestedSetTree<IDABin, IDAPrivateBin, Bin>();
                // ORDER BY Left lists each parent before its descendants, the order a nested-set
                // tree is read in.
                _NestedSetTreePrivate.SQLQuery = "SELECT Bin.* FROM Bin " + _statRequestClause + " ORDER BY Bin.[Left]";

                ((IDANestedSetTree<IDABin>)_NestedSetTreePrivate).RefreshFromDB();

                // OK is set once RefreshFromDB returns without throwing; its own result is not
                // examined here.
                ReturnValue.ReturnCode = ReturnCode.OK;
                ReturnValue.ReturnValue = _NestedSetTreePrivate;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return ReturnValue;
        }

        /// <summary>
        /// Gets the system directory by passing a bin whose Type is SYSTEM_DIRECTORY_BIN to its
        /// transaction-bound SelectFromDB and taking the first bin in the result.
        /// </summary>
        public ReturnCodeGeneric<IDABin> GetSystemDirectory(IDADBTransaction _transaction)
        {
            ReturnCodeGeneric<IDABin> _Dir = new ReturnCodeGeneric<IDABin>(null);

            try
            {
                // A fresh bin whose only set value is Type; the select runs on the caller's
                // transaction.
                IDABin _Bin = DAFactory.Instance.CreateIDABin("BinStatic");
                _Bin.Type.Value = CIPRemoteConstants.BinType.SYSTEM_DIRECTORY_BIN;

                ReturnCodeGeneric<List<IDABin>> _BinsResult = _Bin.SelectFromDB(_transaction);

                // The list result's code is copied across whether or not any bin was found.
                _Dir.ReturnCode = _BinsResult;

                // Only the first bin is taken; with no rows the code may still be OK while the
                // value stays null.
                if (_BinsResult && _BinsResult.ReturnValue != null && _BinsResult.ReturnValue.Count > 0)
                {
                    _Dir.ReturnValue = _BinsResult.ReturnValue[0];
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return _Dir;
        }

        /// <summary>
        /// Gets the SYSTEM_USER_DIRECTORY_BIN owned by a user, within the caller's transaction,
        /// taking the first row when several exist.
        /// </summary>
        public ReturnCodeGeneric<IDABin> GetSystemUserDirectory(IDADBTransaction _transaction, int _userID)
        {
            ReturnCodeGeneric<IDABin> _Dir = new ReturnCodeGeneric<IDABin>(null);
            IDAPrivateBin _PrivateBin = null;

            try
            {
                // Ownership comes from BinAccess rows with IsProprio=1 for this user.
                string _Query = "SELECT Bin.* FROM Bin INNER JOIN BinAccess ON Bin.ID=BinAccess.BinID WHERE Bin.Type=@1 AND BinAccess.UserID=@2 AND BinAccess.IsProprio=1";
                _PrivateBin = FactoryPrivate.Instance.CreateBin();

                // Runs on the caller's transaction; the type is cast to byte to match the column.
                ReturnCodeGeneric<List<IDABin>> _BinsResult = _PrivateBin.SelectFromDB(_transaction, _Query, (byte)CIPRemoteConstants.BinType.SYSTEM_USER_DIRECTORY_BIN, _userID);

                _Dir.ReturnCode = _BinsResult;

                // An OK result with no rows leaves the value null.
                if (_BinsResult && _BinsResult.ReturnValue != null && _BinsResult.ReturnValue.Count > 0)
                {
                    _Dir.ReturnValue = _BinsResult.ReturnValue[0];
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (_PrivateBin != null)
                    {
                        DAFactory.Instance.Destroy(_PrivateBin);
                        _PrivateBin = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying 
                }
            }

            return _Dir;
        }

        /// <summary>
        /// Same query and flow as GetSystemUserDirectory, but the type searched for is
        /// PUBLIC_DIRECTORY_BIN.
        /// </summary>
        public ReturnCodeGeneric<IDABin> GetSystemUserBin(IDADBTransaction _transaction, int _userID)
        {
            ReturnCodeGeneric<IDABin> _Bin = new ReturnCodeGeneric<IDABin>(null);
            IDAPrivateBin _PrivateBin = null;

            try
            {
                string _Query = "SELECT Bin.* FROM Bin INNER JOIN BinAccess ON Bin.ID=BinAccess.BinID WHERE Bin.Type=@1 AND BinAccess.UserID=@2 AND BinAccess.IsProprio=1";
                _PrivateBin = FactoryPrivate.Instance.CreateBin();

                // The user ID is @2, the type @1, matching the text above.
                ReturnCodeGeneric<List<IDABin>> _BinsResult = _PrivateBin.SelectFromDB(_transaction, _Query, (byte)CIPRemoteConstants.BinType.PUBLIC_DIRECTORY_BIN, _userID);

                _Bin.ReturnCode = _BinsResult;

                // Only the first owned bin of that type is returned.
                if (_BinsResult && _BinsResult.ReturnValue != null && _BinsResult.ReturnValue.Count > 0)
                {
                    _Bin.ReturnValue = _BinsResult.ReturnValue[0];
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (_PrivateBin != null)
                    {
                        DAFactory.Instance.Destroy(_PrivateBin);
                        _PrivateBin = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying 
                }
            }

            return _Bin;
        }

        /// <summary>
        /// Retreive the type of a given bin
        /// </summary>
        /// <param name="_binID">Bin ID</param>
        /// <returns>Bin Type or Null<returns>
        public ReturnCodeGeneric<CIPRemoteConstants.BinType> GetBinType(int _binID)
        {
            string _Query = string.Empty;
            IInfraRemoteDb IPRemoteDB = null;
            // Starts as INVALID_BIN through the one-argument constructor; an exception leaves this
            // value.
            ReturnCodeGeneric<CIPRemoteConstants.BinType> _BinType = new ReturnCodeGeneric<CIPRemoteConstants.BinType>(CIPRemoteConstants.BinType.INVALID_BIN);

            try
            {
                IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinType", m_LogType);

                // When not connected the value stays INVALID_BIN and the code is set to
                // NONE_DATABASE_CONNECTED.
                if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    _Query = "SELECT [Type] FROM Bin WHERE ID=@1";

                    // The generic Scalar reads the Type column straight into the enum type and
                    // replaces the default.
                    _BinType = IPRemoteDB.Scalar<CIPRemoteConstants.BinType>(_Query, _binID);
                }
                else { _BinType.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying remoteDB
                }
            }

            return _BinType;
        }
        /// <summary>
        /// Retreive the type of a given list of bins
        /// </summary>
        /// <param name="_binID">Bins IDs</param>
        /// <returns>Bins Type or Null<returns>
        public ReturnCodeGeneric<List<CIPRemoteConstants.BinType>> GetBinType(List<int> _binID)
        {
            string _Query = string.Empty;
            SqlDataReader _TmpReader = null;
            IInfraRemoteDb IPRemoteDB = null;
            // Starts with an empty list, which is returned as is for a null or empty ID list.
            ReturnCodeGeneric<List<CIPRemoteConstants.BinType>> _BinType
                = new ReturnCodeGeneric<List<CIPRemoteConstants.BinType>>(new List<CIPRemoteConstants.BinType>());

            try
            {
                // Null or empty input skips the database; no handle is created.
                if (_binID != null && _binID.Count > 0)
                {
                    IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinType", m_LogType);

                    if (IPRemoteDB != null && IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // Create request
                        _Query = "SELECT DISTINCT [Type] FROM Bin WHERE ID IN (";

                        // IDs are written into the text with a trailing comma that is trimmed
                        // after the loop, e.g. { 5, 8 } gives IN (5,8).
                        for (int i = 0; i < _binID.Count; ++i)
                        {
                            _Query += _binID[i].ToString() + ',';
                        }

                        _Query = _Query.TrimEnd(',') + ");";

                        // Tested below through _rc's own conversion to bool, together with a
                        // non-null reader.
                        ReturnCode _rc = IPRemoteDB.Select(ref _TmpReader, _Query);

                        if (_rc && _TmpReader != null)
                        {
                            // DISTINCT means the list holds each type once, not one entry per bin,
                            // and its order does not follow the input IDs.
                            while (_TmpReader.Read())
                            {
                                // The column is read as a byte and widened through int before the
                                // enum cast.
                                _BinType.ReturnValue.Add((CIPRemoteConstants.BinType)((int)(_TmpReader.GetByte(0))));
                            }

                            // The code is copied only after all rows were read; a failure leaves
                            // the code from construction.
                            _BinType.ReturnCode = _rc;
                        }
                    }
                    else { _BinType.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (_TmpReader != null)
                    {
                        _TmpReader.Close();
                        _TmpReader = null;
                    }
                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying remoteDB
                }
            }
            return _BinType;
        }
        /// <summary>
        /// Retreive the owners of bins
        /// </summary>
        /// <param name="_binID">Bins IDs</param>
        /// <returns>Bins and owners or Null<returns>
        public ReturnCodeGeneric<Dictionary<int, int>> GetBinOwner(List<int> _binID)
        {
            string _Query = string.Empty;
            SqlDataReader _TmpReader = null;
            IInfraRemoteDb IPRemoteDB = null;
            // Starts with an empty dictionary, returned unchanged for a null or empty ID list.
            ReturnCodeGeneric<Dictionary<int, int>> _Owners
                = new ReturnCodeGeneric<Dictionary<int, int>>(new Dictionary<int, int>());

            try
            {
                if (_binID != null && _binID.Count > 0)
                {
                    IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetBinType", m_LogType);

                    if (IPRemoteDB != null && IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // Create request
                        _Query = "SELECT BinID, UserID FROM BinAccess WHERE IsProprio = 1 AND BinID IN (";

                        // Same text building as GetBinType: IDs joined with commas, the last comma
                        // trimmed before the closing parenthesis.
                        for (int i = 0; i < _binID.Count; ++i)
                        {
                            _Query += _binID[i].ToString() + ',';
                        }

                        _Query = _Query.TrimEnd(',') + ");";

                        ReturnCode _rc = IPRemoteDB.Select(ref _TmpReader, _Query);

                        if (_rc && _TmpReader != null)
                        {
                            // Keys are bin IDs and values are owner user IDs from rows with
                            // IsProprio = 1.
                            while (_TmpReader.Read())
                            {
                                // Dictionary.Add throws on a repeated key, so a bin with two owner
                                // rows ends in the catch, keeping the entries added so far without
                                // setting the code.
                                _Owners.ReturnValue.Add(_TmpReader.GetInt32(0), _TmpReader.GetInt32(1));
                            }

                            _Owners.ReturnCode = _rc;
                        }
                    }
                    else { _Owners.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED; }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (_TmpReader != null)
                    {
                        _TmpReader.Close();
                        _TmpReader = null;
                    }
                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // ignore error while destroying remoteDB
                }
            }
            return _Owners;
        }

        /// <summary>
        /// Retrieve user default bin
        /// </summary>
        /// <param name="_userManager">User to retrieve default bin from current user</param>
        /// <returns>Default bin or Null<returns>
        public ReturnCodeGeneric<IDABin> GetDefaultBin(IDAUserManager _userManager)
        {
            // Returns the default bin from UserParams for the current user, only if it also passes
            // the user's BinClause; no such row gives OK with a null value.
            string _Query = string.Empty;
            IDAPrivateBin _PrivateBin = null;

            ReturnCodeGeneric<IDABin> ReturnValue = new ReturnCodeGeneric<IDABin>(null);

            try
            {
                _PrivateBin = FactoryPrivate.Instance.CreateBin();

                if (_PrivateBin != null)
                {
                    // The default bin is joined through DefaultBinID; a null user manager throws
                    // here and ends in the catch.
                    _Query = "SELECT Bin.* FROM UserParams, Bin WHERE UserID=@1 AND Bin.ID = DefaultBinID AND " + _userManager.BinClause;

                    ReturnCodeGeneric<List<IDABin>> _Res = _PrivateBin.SelectFromDB(_Query, _userManager.UserID);


                    // Casting to ReturnCode and checking for null guards the two tests below.
                    if ((ReturnCode)_Res != null)
                    {
                        if (_Res)
                        {
                            // Only the first row is used; an empty list still gives OK with a null
                            // value.
                            if (_Res.ReturnValue != null && _Res.ReturnValue.Count > 0)
                            {
                                ReturnValue.ReturnValue = _Res.ReturnValue[0];
                            }
                            ReturnValue.ReturnCode = ReturnCode.OK;
                        }
                        else
                        {
                            // A failed select passes its own code through.
                            ReturnValue.ReturnCode = _Res;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return ReturnValue;
        }

        /// <summary>
        /// Returns the direct children of a bin, found by the parent's GUID through NParentID and
        /// filtered by the user's BinClause; a null user manager returns a null result without
        /// querying.
        /// </summary>
        public ReturnCodeGeneric<List<IDABin>> GetFirstLevelChildrenBin(Guid _parentBin, IDAUserManager _userManager)
        {
            try
            {
                if (_userManager != null)
                {
                    StringBuilder _Query = new StringBuilder("select children.* from bin parent ");
                    _Query.Append(" inner join bin children on parent.id = children.NParentID");
                    // The GUID is written into the text in its default hyphenated form inside
                    // quotes, not passed as a parameter.
                    _Query.AppendFormat(" where parent.[guid] = '{0}'", _parentBin);
                    _Query.AppendFormat(" AND {0}", _userManager.BinClause);

                    IDAPrivateBin _PrivateBin = DAFactory.Instance.CreateIDABin("GetFirstLevelChildrenBin") as IDAPrivateBin;

                    // The query text is complete, so SelectFromDB receives no parameters.
                    return _PrivateBin.SelectFromDB(_Query.ToString());
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return new ReturnCodeGeneric<List<IDABin>>(null);
        }

        /// <summary>
        /// Reports whether every asset element in a bin has an AssetItem in LOW_RES mode, by
        /// counting those that do not.
        /// </summary>
        public ReturnCodeGeneric<bool> IsBinContainingOnlyLoresClip(int _binID)
        {
            // Starts as NOT_OK and false; a disconnected handle leaves this, with no
            // NONE_DATABASE_CONNECTED code.
            ReturnCodeGeneric<bool> _Ret = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            string _Query = string.Empty;
            IInfraRemoteDb IPRemoteDB = null;
            object _Res = null;

            try
            {
                IPRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("functionName", m_LogType);

                if (IPRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Counts asset elements with no AssetItem whose Mode is @3; e.g. three assets
                    // all having a low-res item count 0, while one lacking it makes the count 1. A
                    // bin with no asset elements also counts 0.
                    _Query = @"SELECT Count(0) FROM BinElem WHERE BinID=@1 AND ElemType=@2 AND NOT EXISTS(SELECT 0 FROM AssetItem WHERE AssetID=ElemID AND Mode=@3)";

                    // Both enum values are cast to byte to match the columns.
                    _Ret.ReturnCode = IPRemoteDB.Scalar(ref _Res, _Query, _binID, (byte)(CIPRemoteConstants.BinElemType.BIN_ASSET), (byte)CIPRemoteConstants.ClipMode.LOW_RES);

                    // Count(0) comes back as int. ReturnValue is true only when the count is
                    // zero, and stays false on any failure.
                    if (_Ret == ReturnCode.OK && _Res != null && _Res != DBNull.Value && _Res is int && (int)_Res == 0)
                    {
                        // An empty bin also gives true, since its count is zero.
                        _Ret.ReturnValue = true;
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (IPRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(IPRemoteDB);
                        IPRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }

            return _Ret;
        }

        public ReturnCodeGeneric<List<IDABin>> GetBinSystemUserDirectoryOfNonExistingUser()
        {
            ReturnCodeGeneric<List<IDABin>> ReturnValue;

            try
            {
                // Users are matched by the subquery on the users table; bin type is compared with
                // @1.
                string _Query = "select bin.*  from BinAccess binAccess, bin where bin.id = binAccess.BinId and binAccess.IsProprio = 1 and bin.type = @1 and binAccess.userId " +
                                " in (select id from users where login is null)";

                IDAPrivateBin _PrivateBin = FactoryPrivate.Instance.CreateBin();

                // The literal 3 is passed as @1 for the type comparison.
                ReturnValue = _PrivateBin.SelectFromDB(_Query, 3);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // On an exception a result with a null list is returned instead of throwing.
                ReturnValue = new ReturnCodeGeneric<List<IDABin>>(null);
            }

            return ReturnValue;
        }

        #endregion
    }
}
