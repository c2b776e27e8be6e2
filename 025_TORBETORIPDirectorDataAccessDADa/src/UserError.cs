/*
 * Maps rows of the UserError table (ID, Token, ErrorType, Description, Date) to data objects, with
 * columns bound through FieldDBName attributes on DataPrimitif properties. UserError.Insert writes
 * one row and, on about one call in fifty, first deletes rows older than five days.
 * UserErrorStatic reads an error by token, writes lists of errors with ReplaceIntoAll, and loads
 * errors for unexpired user tokens into a dictionary keyed by token. Each database call opens a
 * remote connection and destroys it afterwards. Exceptions are logged, and the caller gets null,
 * false or -1.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	// PATTERN BRIDGE : Implmentor
	[Serializable]
	[TableDBName("UserError")]
	internal class UserError : DataObjectBase<IDAUserError, UserError>, IDAPrivateUserError
	{
		// Fields	
		#region Override
		static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		/// <summary>
		/// These bindings and the table name are static, so every UserError instance shares one
		/// copy of each.
		/// </summary>
		static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		static string s_TableName = String.Empty;
		#region Override
		/// <summary>
		/// The overrides read and write the static fields, so a value set through any instance
		/// applies to every UserError.
		/// </summary>
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}

		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}

		public override String TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}

		#endregion
		#endregion

		#region Fields		
		protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
		[FieldDBName(true, "ID", true, false, true, false, true)]
		public DataPrimitif<int> ID
		{
			get { return m_ID; }
		}
        
		protected DataPrimitif<System.Guid> m_Token = new DataPrimitif<System.Guid>();
		[FieldDBName(true, "Token", false, false, false, true, true)]
		public DataPrimitif<System.Guid> Token
		{
			get { return m_Token; }
		}

		protected DataPrimitif<int> m_ErrorType = new DataPrimitif<int>();
		[FieldDBName(true, "ErrorType", false, false, false, false, true)]
		public DataPrimitif<int> ErrorType
		{
			get { return m_ErrorType; }
		}

		protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
		[FieldDBName(true, "Description", false, false, false, false, true)]
		public DataPrimitif<string> Description
		{
			get { return m_Description; }
		}

		protected DataPrimitif<System.DateTime> m_Date = new DataPrimitif<System.DateTime>();
		[FieldDBName(true, "Date", false, false, false, false, true)]
		public DataPrimitif<System.DateTime> Date
		{
			get { return m_Date; }
		}        
		#endregion

        #region Constructors
        public UserError()
            : base("UserError", 0, 0)
        {

        }
        #endregion


        #region Private Methods
        private bool ClearOldUserErrorFromDBTable()
        {
            bool returnValue = false;

            string sqlStatement = String.Empty;
            IInfraRemoteDb m_infraDb = null;

            try
            {
                m_infraDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ClearOldUserErrorFromDBTable", m_LogType);

                // Deletes rows whose Date plus five days is already past, using the database
                // server's clock; a row dated six days ago gives a result one day in the past and
                // is removed.
                sqlStatement = "DELETE FROM UserError WHERE DATEADD(day,5,UserError.Date) < GETDATE();";

                // True only when Delete reports OK; a failure or exception gives false.
                if (m_infraDb.Delete(sqlStatement) == ReturnCode.OK)
                {
                    returnValue = true;
                }
            }
            catch (Exception r_ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, r_ex);
            }
            finally
            {
                try
                {
                    if (m_infraDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(m_infraDb);
                        m_infraDb = null;
                    }
                }
                catch (Exception r_ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, r_ex);
                }
            }

            return returnValue;
        }

        #endregion

        // Methods

        public bool Insert(bool _resetWasChanged)
        {
            //Cleanup the old errors in database. It will help cleaning up database from garbases
            System.Random rdm = null;

            bool returnValue = false;

            try
            {
                // Seeding with the current millisecond allows only 1000 different seeds.
                rdm = new System.Random(DateTime.Now.Millisecond);

                // Next(0, 50) returns 0 to 49, so the cleanup runs on roughly one insert in fifty.
                // Its result is ignored, and the insert goes ahead either way.
                if (rdm.Next(0, 50) == 25)
                {
                    ClearOldUserErrorFromDBTable();
                }

                // Returns false both when InsertInDB reports a failure and when anything above
                // throws.
                returnValue = InsertInDB(_resetWasChanged) == ReturnCode.OK ? true : false;
            }
            catch (Exception r_ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, r_ex);
            }

            return returnValue;
        }
	}

    internal class UserErrorStatic : IDAUserErrorStatic
    {

        protected string m_LogType = "DADataObject";
        public IDAUserError GetByToken(Guid _Token)
        {
            // Same lookup as GetByTokenAndIP, with the was-changed flag left false.
            return GetByTokenAndIP(_Token, false);
        }

        public IDAUserError GetByTokenAndIP(Guid _Token, bool _SetWasChanged)
        {
            IDAPrivateUserError to_return = null;
            string sql = string.Empty;
            IInfraRemoteDb o_InfraBD = null;
            SqlDataReader r_oReader = null;
            try
            {
                // An empty Guid returns null without touching the database.
                if (_Token != Guid.Empty)
                {
                    sql = "SELECT * FROM UserError WHERE Token = @1;";
                    o_InfraBD = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetByTokenAndIP", m_LogType);
                    if (o_InfraBD.Select(ref r_oReader, sql, _Token) == ReturnCode.OK)
                    {
                        // Only the first matching row is read; any others are ignored.
                        if (r_oReader.Read())
                        {
                            to_return = FactoryPrivate.Instance.CreateUserError();
                            // Fills the new object's fields from the current row, passing the
                            // was-changed flag through.
                            to_return.SetFieldValue(r_oReader, _SetWasChanged);
                        }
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
                    if (r_oReader != null)
                    {
                        r_oReader.Close();
                        r_oReader = null;
                    }
                    if (o_InfraBD != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(o_InfraBD);
                        o_InfraBD = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return to_return;
        }

        public ReturnCodeGeneric<int> Update(List<IDAUserError> _userError)
        {
            IDAListDataObjectBase<IDAUserError> objList = null;
            // -1 is returned when creating or filling the list throws before ReplaceIntoAll runs.
            ReturnCodeGeneric<int> to_return = new ReturnCodeGeneric<int>(-1); ;


            try
            {
                objList = FactoryPrivate.Instance.CreateListDataObjectBase<IDAUserError, IDAPrivateUserError>();
                objList.AddRange(_userError);

                // The result comes entirely from ReplaceIntoAll on the wrapped list.
                to_return = objList.ReplaceIntoAll();
            }
            catch (Exception r_ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, r_ex);
            }

            return to_return;
        }

        public Dictionary<Guid, IDAUserError> GetAllErrors()
        {
            string sql = string.Empty;

            // Stays null when the select fails, becomes an empty dictionary when it succeeds with
            // no rows, and keeps any entries already added if an exception stops the loop.
            Dictionary<Guid, IDAUserError> to_return = null;

            IInfraRemoteDb o_InfraBD = null;
            SqlDataReader r_oReader = null;
            try
            {
                InfraStaticPublic.Instance.Log.AddLog("UserTokenErrorCache", "- GetAllErrors -------------------------------------------------------------");

                // Keeps only errors whose token has a UserToken row with an expiry date still in
                // the future; ordering by token groups each token's rows together.
                sql = "SELECT * FROM UserError " +
                    "WHERE EXISTS (SELECT UserToken.Token FROM UserToken WHERE UserToken.ExpiryDate > GETDATE() AND UserToken.Token = UserError.Token) ORDER BY UserError.Token";

                o_InfraBD = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetByToken", m_LogType);

                if (o_InfraBD.Select(ref r_oReader, sql) == ReturnCode.OK)
                {
                    to_return = new Dictionary<Guid, IDAUserError>();
                    while (r_oReader.Read())
                    {
                        IDAPrivateUserError aux = (DAFactory.Instance.CreateIDAUserError("UserErrorStatic.GetAllErrors") as IDAPrivateUserError);
                        aux.SetFieldValue(r_oReader, false);
                        // Only the first row for a token is kept; later rows with the same token
                        // are ignored.
                        if (!to_return.ContainsKey(aux.Token))
                            to_return.Add(aux.Token, aux);
                        // The "N" format prints the Guid as 32 hex digits, so Substring(28) logs
                        // only the last four. This runs for every row, including rows skipped as
                        // duplicates.
                        InfraStaticPublic.Instance.Log.AddLog("UserTokenErrorCache", string.Format(" Token : ...{0}", aux.Token.Value.ToString("N").Substring(28)));
                    }
                }

                InfraStaticPublic.Instance.Log.AddLog("UserTokenErrorCache", "- GetAllErrors -------------------------------------------------------------");
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Unlike the other methods, this cleanup has no inner try/catch, so an exception
                // from Dispose or Destroy propagates to the caller.
                if (r_oReader != null)
                {
                    r_oReader.Dispose();
                    r_oReader = null;
                }
                if (o_InfraBD != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(o_InfraBD);
                    o_InfraBD = null;
                }
            }

            return to_return;
        }
    }

}
