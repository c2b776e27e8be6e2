using TorvoLinReturnCode.TorvoLinReturnDefinition;

namespace TorvoLinReturnCode.IpRemoteDb
{
    public class Database : TorvoLinCode
    {
        /// <summary>
        /// Private constructor so the only instances are the static codes below; Level_1 and
        /// Level_2 take the namespace and class name.
        /// </summary>
        private Database(string strMessage)
            : base(strMessage)
        {
            this.Level_1 = GetType().Namespace;
            this.Level_2 = GetType().Name;
        } // End of 'Database' Constructor

        public static Database NONE_DATABASE_CONNECTED = new Database("None Database Connected");
    } // End of 'Database' Class
} // End of namespace
