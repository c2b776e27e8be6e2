/*
 * Finds out, and caches per table, whether a database column named "table.column" is full-text
 * indexed. IsFullTextIndexed splits the name, then GetFullTextInfo looks the table up in a static
 * dictionary keyed by its lowercased name. On a miss it queries the system catalog for all columns
 * of that table, stores the list, and calls itself again to answer from the cache. Each instance
 * also keeps its own result, and failures are logged and reported as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TORBETOR.IPDirector.DataAccess.DAExpression;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data;
using System.Data.SqlClient;



namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
    internal class ColumnProperty : Property
    {
        protected class ColumnFullTextIndexed
        {
            public string TableName { get; set; }
            public string ColumnName { get; set; }
            public bool IsFullTextIndexed { get; set; }
        }

        /// <summary>
        /// Null means not looked up yet; once set, even a false from a failed query is kept for
        /// this instance.
        /// </summary>
        protected bool? isFullTextIndexed = null;

        /// <summary>
        /// Shared by all instances and threads and guarded by locking the dictionary itself;
        /// entries are never removed or refreshed.
        /// </summary>
        protected static Dictionary<string, List<ColumnFullTextIndexed>> FullTextInfo = new Dictionary<string, List<ColumnFullTextIndexed>>();

        protected bool GetFullTextInfo(string _tableName, string _columnName)
        {
            string tn = _tableName.ToLower();
            string columnName = _columnName.ToLower();

            List<ColumnFullTextIndexed> tmp1 = null;
            bool cached;
            lock (FullTextInfo)
            {
                // Only the dictionary read is locked; the list is searched outside the lock, which
                // relies on stored lists never being changed.
                cached = FullTextInfo.TryGetValue(tn, out tmp1);
            }
            if (cached)
            {
                ColumnFullTextIndexed fullTextIndexed = tmp1.FirstOrDefault(x => x.ColumnName == columnName);
                if (fullTextIndexed == null)
                {
                    // A cached table that lacks this column is reported as not indexed rather than
                    // queried again.
                    InfraStaticPublic.Instance.Log.AddError("Candy candyyy", string.Format("Unable to find FullTextInfo on {0}.{1}", tn, columnName));
                    return false;
                }
                else
                {
                    return fullTextIndexed.IsFullTextIndexed;
                }
            }

            IInfraRemoteDb db = null;
            SqlDataReader sqlDataReader = null;

            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ExecuteFilterRequest", "Candy candyyy");

                if (db.Status == InfraEnumStatus.Success)
                {
                    // The lowercased table name is bound to @1 for both OBJECT_ID and the LIKE
                    // filter; xtype 'u' limits the search to user tables.
                    bool status = (bool)db.Select(ref sqlDataReader, "select sc.name, columnproperty(OBJECT_ID(@1),sc.name,'IsFulltextIndexed') " +
                                           "from sysobjects so inner join syscolumns sc on so.id = sc.id where so.name like @1 and so.xtype ='u'", tn);

                    if (status)
                    {
                        List<ColumnFullTextIndexed> tmp2 = new List<ColumnFullTextIndexed>();
                        while (sqlDataReader.Read())
                        {
                            // A value of 1 maps to true; any other value, such as 0, maps to
                            // false.
                            tmp2.Add(new ColumnFullTextIndexed() { TableName = tn, ColumnName = sqlDataReader.GetString(0).ToLower(), IsFullTextIndexed = sqlDataReader.GetInt32(1) == 1 });
                        }
                        lock (FullTextInfo)
                        {
                            // Another thread may have cached the same table meanwhile; the first
                            // stored list wins and this one is dropped.
                            if (!FullTextInfo.ContainsKey(tn))
                            {
                                FullTextInfo.Add(tn, tmp2);
                            }
                        }
                        InfraStaticPublic.Instance.Log.AddLog("Candy candyyy", string.Format("Encaching IsFulltextIndexed meta data info from table:{0}", tn));
                        // The recursive call now takes the cache path; if the query returned no
                        // rows, the empty list leads to the "Unable to find" log and false.
                        return GetFullTextInfo(tn, columnName);
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError("Candy candyyy", string.Format("Unable to get IsFulltextIndexed on table {0}", tn));
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException("Candy candyyy", e);
            }
            finally
            {
                if (db != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(db);
                    db = null;
                }
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                    sqlDataReader = null;
                }
            }
            return false;
        }

        /// <summary>
        /// Only subclasses should call this constructor.
        /// </summary>
        protected ColumnProperty()
            : base()
        {
        }

        public ColumnProperty(string _name, IExpression _parent)
            : base(_name, _parent)
        {
            
        }

        public virtual bool IsFullTextIndexed
        {
            get
            {
                if (!isFullTextIndexed.HasValue)
                {
                    string[] tmp = this.Name.Split(new char[] { '.' });
                    // "orders.title" splits into two parts and passes; "dbo.orders.title" or
                    // "title" throw.
                    if (tmp.Length != 2)
                    {
                        throw new ArgumentException(string.Format("Name param should be built on tableName.ColumnName:{0}", this.Name));
                    }
                    isFullTextIndexed = GetFullTextInfo(tmp[0], tmp[1]);
                }
                return isFullTextIndexed.Value;
            }
        }

    }
}
