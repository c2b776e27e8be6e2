using System;
using System.Data.EntityClient;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity;

namespace TORBETOR.IPDirector.DataAccess.DAExpression
{
    /// <summary>
    /// Entity Framework connection
    /// </summary>
    internal class IPDEntityRepository
    {
        protected static readonly string CONNECTIONSTRINGTEMPLATE = "metadata=res://*/Interfaces.DAExpression.Entity.Model.csdl|res://*/Interfaces.DAExpression.Entity.Model.ssdl|res://*/Interfaces.DAExpression.Entity.Model.msl;provider=System.Data.SqlClient;provider connection string=\"data source={0};initial catalog={1};persist security info=True;user id={2};password={3};multipleactiveresultsets=False;App=EntityFramework\""; //static internal connectionstring template
        protected static String Connectionstring                           //dymamic property to get an connectionstring based on fields
        {
            get
            {
                // The argument order must match placeholders {0} to {3} in the template: data
                // source, catalog, user id, password.
                return String.Format(CONNECTIONSTRINGTEMPLATE, DataSource, Catalog, User, Pwd); //prepare and return connectionstring
            }
        }
        protected static String DataSource { get; set; }                   //dymamic property always give an actual value
        protected static String Catalog { get; set; }                      //dymamic property always give an actual value
        protected static String User { get; set; }                         //dymamic property always give an actual value
        protected static String Pwd { get; set; }                          //dymamic property always give an actual value
        static IPDEntityRepository()                                       //Constructor - set connection info
        {
            // Runs once before first use of the class. SetConnectionInfo must be called with real
            // values before GetContext, or contexts are built from these.
            SetConnectionInfo("a", "b", "c", "d");
        }
        public static void SetConnectionInfo(string _dataSource, string _catalog, string _user, string _pwd)
        {
            DataSource = _dataSource;
            Catalog = _catalog;
            User = _user;
            Pwd = _pwd;
        }
        /// <summary>
        /// Each call builds a new context from the current connection fields. The caller owns it
        /// and should dispose it.
        /// </summary>
        public static IPDEntities GetContext()                           //get the current context of entity framework model
        {
            return new IPDEntities(Connectionstring);                   //return context
        }

        public static string CleanSqlTrace(string _sql)                     //remove unused string from the sql string
        {
            // Line breaks are removed with no space in their place, while tabs become a space.
            return _sql
            .Replace("\r\n", string.Empty)
            .Replace("\t", " ")
            .Replace("\r", string.Empty)
            .Replace("\n", string.Empty)
            // Control characters...
            .Replace("\b", string.Empty)
            .Replace("\v", string.Empty);
        }

        public static IQueryable<Directory> GetDirectoryClause(IPDEntities _ctx, IDAUserManager _user)
        {
            //si le user est administrateur, tout le monde est le droit. On retourne TRUE afin de ne pas rajouter de clause where
            if (_user.IsUserAdmin)
            {
                // Where(x => true) adds no filter but keeps the IQueryable type, so callers can
                // still compose further clauses.
                return _ctx.Directory.Where(x => true);
            }

            // si l'utilisateur n'a pas de groupe défini, ça veut dire qu'il a les droits sur tous les groupes. On met null comme service afin que tous les directories concernés soient retournés.
            if (_user.INVisiGroupID.Contains("null"))
            {
                // A user with no group only sees directories whose storage has an access row with
                // no UserID.
                return _ctx.Directory
                   .Where(d => _ctx.NearLineGroupAccess
                       .FirstOrDefault(nla => (int?)nla.StorageID == d.StorageID && !nla.UserID.HasValue) != null);
            }

            //par défaut, on retourne que les éléments auquelle l'user à accès
            var userList = _user.INVisiGroupID.Split(',').Select(s=>int.Parse(s));
            // INVisiGroupID is parsed as a comma list. For example, "3,7" keeps directories whose
            // storage has an access row with UserID 3 or 7. A blank or non-numeric entry makes
            // int.Parse throw when the query runs.
            return _ctx.Directory
                .Where(d => _ctx.NearLineGroupAccess
                    .FirstOrDefault(nla => (int?) nla.StorageID == d.StorageID && nla.UserID.HasValue
                    && userList.Contains(nla.UserID.Value)) != null);
        }
    }
}
