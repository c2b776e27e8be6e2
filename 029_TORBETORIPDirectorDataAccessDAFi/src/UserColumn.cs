/*
 * Supplies the choice list for a user filter column. The list starts with an entry for the calling
 * user and a fixed generic-user entry with ID -1, followed by every other non-generic user from
 * the Users table, ordered by type and login. The list is cached in static fields shared by all
 * instances. A cached list is reused only within five minutes and only for the same user ID, since
 * its first entry belongs to that user. A lock makes the cache test, the query and the update run
 * one caller at a time. Clone rebuilds the column through the factory and deep-copies its filter
 * data and both field lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    internal class UserColumn : PredefinedColumn, IDAUserColumn
    {
        static private object s_PreviousLock = new object();
        static private List<IDAChoiceValue> s_PreviousResult = null;
        static private DateTime s_PreviousRequest = DateTime.MinValue;

        /// <summary>
        /// Records which user the cached list was built for. It stays null until a load succeeds.
        /// </summary>
        static private int? s_PreviousUserID = null;

        public override List<IDAChoiceValue> FilterChoiceValues
        {
            get
            {
                return this.GetUsers();
            }
        }

        public UserColumn(string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable)
            : base(_DisplayNameDefinition, _Name, _Level, _Type, _Sortable, DAColumnType.ntString)
        {
        }

        /// <summary>
        /// Errors are logged and swallowed, so null or a partly filled copy can be returned.
        /// </summary>
        public override Object Clone()
        {
            IDAUserColumn column = null;
            try
            {
                column = DAFactory.Instance.CreateFilterIDAUserColumn("UserColumn", this.DisplayNameDefinition, this.m_columnName, this.Level, this.Type, this.IsSortable);
                column.Order = this.m_columnOrder;
                column.OrderName = this.OrderName;
                if (this.FilterData != null)
                    column.FilterData = (IDAFilterData)this.FilterData.Clone();
                column.UCFilterType = this.UCFilterType;
                foreach (IDAColumnField field in this.Field)
                {
                    column.Field.Add((IDAColumnField)field.Clone());
                }
                foreach (IDAColumnField field in this.FieldOffline)
                {
                    column.FieldOffline.Add((IDAColumnField)field.Clone());
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return column;
        }

        private List<IDAChoiceValue> GetUsers()
        {
            string sql = string.Empty;
            IInfraRemoteDb remoteDb = null;
            SqlDataReader dataReader = null;
            List<IDAChoiceValue> choices = new List<IDAChoiceValue>();
            // The current user's ID and login are read once, before the lock. They serve both as
            // the cache key and as the first entry.
            int userID = DAStatic.Instance.UserManager.UserID;
            string userLogin = DAStatic.Instance.UserManager.UserLogin;

            try
            {
                lock (s_PreviousLock)
                {
                    if ((s_PreviousRequest.AddMinutes(5) > DateTime.Now) && s_PreviousUserID.HasValue && s_PreviousUserID.Value == userID)
                    {
                        choices = s_PreviousResult;
                    }
                    else
                    {
                        // Excluding the caller's own ID keeps that user from appearing twice,
                        // since the caller is added separately as the first entry. userID and the
                        // generic type fill @1 and @2.
                        sql = "SELECT ID, Login, Name, Type FROM Users WHERE ID != @1 AND Type != @2 ORDER BY Type, Login;";

                        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUsers", s_LogType);
                        if (remoteDb.Select(out dataReader, sql, userID, CIPRemoteConstants.UserType.UTGeneric) == ReturnCode.OK)
                        {
                            // The caller entry and the generic entry carry 1 as their last
                            // argument. The rows read below carry their user type there instead.
                            choices.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("UserColumn", userID, userLogin, InfraStaticPublic.Instance.RessourceStringManagement.GetString("FILTER_MINE"), 1));
                            choices.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("UserColumn",-1, "XT Generic User",string.Empty, 1));
                            while (dataReader.Read())
                            {

                                CIPRemoteConstants.UserType type  = (CIPRemoteConstants.UserType) dataReader.GetByte(3);
                                int id = dataReader.GetInt32(0);
                                string name = string.Empty;
                                // A super user with a non-null Name is listed by Name, and any
                                // other row by Login. For example, a super user with a null Name
                                // but a Login falls back to the Login. A row whose chosen column
                                // is null is skipped.
                                if ((type == CIPRemoteConstants.UserType.UTSuperUser && !dataReader.IsDBNull(2)) || !dataReader.IsDBNull(1))
                                { 
                                    if (type == CIPRemoteConstants.UserType.UTSuperUser && !dataReader.IsDBNull(2))
                                         name = dataReader.GetString(2);
                                    else
                                         name = dataReader.GetString(1); 
                                    choices.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("UserColumn", id, name, string.Empty, (int)type));
                                }
                              }

                            // The cache is updated only when Select returns OK, so after a failed
                            // query an empty list is returned and the next call queries again. An
                            // exception while reading rows returns the partial list and leaves the
                            // cache untouched.
                            s_PreviousRequest = DateTime.Now;
                            s_PreviousResult = choices;
                            s_PreviousUserID = userID;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            finally
            {
                // The reader and connection exist only on the reload path. Failures while
                // releasing them are logged, not thrown.
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (remoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                        remoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                }
            }

            return choices;
        }
    }
}
