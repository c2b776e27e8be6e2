/*
 * Lets callers pass out arguments to the reader, scalar and procedure calls of IInfraRemoteDb,
 * which take ref. A call written with out does not match the ref instance method, so it binds to
 * these extensions. Each one clears the out argument and returns the ReturnCode of the ref call
 * unchanged.
 */
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteDB
{
    /// <summary>
    /// The out forms of the reader and scalar calls that the data access layer uses beside the
    /// ref forms of IInfraRemoteDb; each starts from null and runs the ref form.
    /// </summary>
    internal static class InfraRemoteDbOutForms
    {
        public static ReturnCode Select(this IInfraRemoteDb _db, out SqlDataReader _dataReader, string _requestSQL, params object[] _parameters)
        {
            // The language requires an out parameter to be assigned before it is passed by ref.
            // Setting it to null also means the ref form starts from null, whatever the caller's
            // variable held.
            _dataReader = null;
            return _db.Select(ref _dataReader, _requestSQL, _parameters);
        }

        public static ReturnCode SelectWithLock(this IInfraRemoteDb _db, out SqlDataReader _dataReader, string _requestSQL, params object[] _parameters)
        {
            _dataReader = null;
            return _db.SelectWithLock(ref _dataReader, _requestSQL, _parameters);
        }

        public static ReturnCode Scalar(this IInfraRemoteDb _db, out object _result, string _requestSQL, params object[] _parameters)
        {
            _result = null;
            return _db.Scalar(ref _result, _requestSQL, _parameters);
        }

        public static ReturnCode ScalarWithLock(this IInfraRemoteDb _db, out object _result, string _requestSQL, params object[] _parameters)
        {
            _result = null;
            return _db.ScalarWithLock(ref _result, _requestSQL, _parameters);
        }

        public static ReturnCode OpenProcedure(this IInfraRemoteDb _db, out SqlDataReader _dataReader, string _procedureName, params IInfraParameterData[] _parameters)
        {
            _dataReader = null;
            return _db.OpenProcedure(ref _dataReader, _procedureName, _parameters);
        }
    }
}
