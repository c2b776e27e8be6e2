/*
 * Supplies the choice list for a profile filter column: an empty entry followed by the ID and
 * non-empty name of each profile in the Profile table, in name order. The list is cached in static
 * fields shared by every instance, so all profile columns see the same result for five minutes
 * after a load. A lock makes the cache check, the reload and the cache update run one caller at a
 * time. FilterChoiceValues runs GetProfiles on every read. Clone rebuilds the column through the
 * factory and deep-copies its filter data and both field lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    internal class ProfileColumn : PredefinedColumn, IDAProfileColumn
    {
        /// <summary>
        /// Guards the three cache fields, so concurrent readers wait for one load instead of each
        /// running the query.
        /// </summary>
        static private object s_PreviousLock = new object();
        static private List<IDAChoiceValue> s_PreviousResult = null;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first call always misses the five-minute window and
        /// queries.
        /// </summary>
        static private DateTime s_PreviousRequest = DateTime.MinValue;

        public override List<IDAChoiceValue> FilterChoiceValues
        {
            get
            {
                return this.GetProfiles();
            }
        }

        public ProfileColumn(string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable)
            : base(_DisplayNameDefinition, _Name, _Level, _Type, _Sortable, DAColumnType.ntString)
        {
        }

        /// <summary>
        /// A failure in the factory or in a nested Clone is logged and swallowed, so the caller can
        /// get null or a copy whose field lists are only partly filled.
        /// </summary>
        public override Object Clone()
        {
            IDAProfileColumn column = null;
            try
            {
                column = DAFactory.Instance.CreateFilterIDAProfileColumn("ProfileColumn", this.DisplayNameDefinition, this.m_columnName, this.Level, this.Type, this.IsSortable);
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

        private List<IDAChoiceValue> GetProfiles()
        {
            string sql = string.Empty;
            IInfraRemoteDb remoteDb = null;
            SqlDataReader dataReader = null;
            List<IDAChoiceValue> choices = new List<IDAChoiceValue>();

            try
            {
                lock (s_PreviousLock)
                {
                    // A load stored at minute 0 is reused by calls until minute 5. The returned
                    // list is the cached instance itself, so a caller that changes it changes what
                    // later callers get.
                    if ((s_PreviousRequest.AddMinutes(5) > DateTime.Now))
                    {
                        choices = s_PreviousResult;
                    }
                    else
                    {
                       choices.Add(DAStatic.IDAChoiceValueEmpty);

                        sql = "SELECT ID, Name FROM Profile WHERE Name is not null AND Name != '' ORDER BY Name;";

                        remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetProfiles", s_LogType);
                        if (remoteDb.Select(out dataReader, sql) == ReturnCode.OK)
                        {
                            while (dataReader.Read())
                            {
                                choices.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("ProfileColumn", dataReader.GetInt32(0), dataReader.GetString(1),string.Empty,-1));
                            }
                        }

                        // The timestamp and list are stored even when Select does not return OK,
                        // so a failed query yields only the empty entry until the window expires.
                        // An exception before this point leaves the old cache in place and returns
                        // the rows added so far.
                        s_PreviousRequest = DateTime.Now;
                        s_PreviousResult = choices;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            finally
            {
                // The reader and connection are assigned only on the reload path, so a cache hit
                // has nothing to release here. A failure while releasing is logged and does not
                // replace the result.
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
