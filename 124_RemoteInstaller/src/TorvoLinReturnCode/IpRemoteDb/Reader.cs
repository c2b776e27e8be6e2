using TorvoLinReturnCode.TorvoLinReturnDefinition;

namespace TorvoLinReturnCode.IpRemoteDb
{
    public class Reader : TorvoLinCode
    {
        /// <summary>
        /// Private constructor so the only instances are the static codes; Level_1 and Level_2
        /// record where the code comes from.
        /// </summary>
        private Reader(string strMessage)
            : base(strMessage)
        {
            this.Level_1 = GetType().Namespace;
            this.Level_2 = GetType().Name;
        } // End of 'Reader' Constructor

        public static Reader NO_DATA = new Reader("Select Return no data");
    } // End of 'Reader' Class
} // End of namespace
