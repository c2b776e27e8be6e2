namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Read-only view of one storage entry: connection details for the remote share and whether
    /// this machine can currently reach it.
    /// </summary>
    internal interface IDADirectoryStorage
    {
        /// <summary>
        /// The Directory Storage ID
        /// </summary>
        /// <value>The ID.</value>
        int ID
        {
            // Other contracts in this file that take a storage ID expect this value.
            get;
        }

        /// <summary>
        /// UNC path of the remote server
        /// </summary>
        /// <value>The UNC path.</value>
        string UncPath
        {
            get;
        }

        /// <summary>
        /// The authentication method used for accessing this storage
        /// </summary>
        /// <value>The authentication method.</value>
        byte AuthenticationMethod
        {
            // Held as a byte code; User and Password are only meaningful for methods that
            // authenticate.
            get;
        }

        /// <summary>
        /// Username if the remote server used authentication
        /// </summary>
        /// <value>The user.</value>
        string User
        {
            get;
        }

        /// <summary>
        /// Password if the remote server used authentication
        /// </summary>
        /// <value>The password.</value>
        string Password
        {
            get;
        }

        /// <summary>
        /// Is this storage accessible from our local machine
        /// </summary>
        /// <value><c>true</c> if accessible; otherwise, <c>false</c>.</value>
        bool Accessible
        {
            // Reflects reachability from the local machine only, so two machines can see different
            // values for the same storage.
            get;
        }

        /// <value><c>true</c> if [max managed nl reached]; otherwise, <c>false</c>.</value>
        bool MaxManagedNLReached
        {
            // Flag only; this contract shows no count behind it.
            get;
        }
    }
}
