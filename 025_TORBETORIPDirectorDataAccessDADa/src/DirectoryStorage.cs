/*
 * Describes one directory storage: a UNC path, an authentication method byte, a user and password,
 * an accessible flag and a flag for reaching the maximum managed count. The constructor fixes all
 * of them through private setters.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class DirectoryStorage : IDADirectoryStorage
    {
        public int ID 
        {
            get;
            private set;
        }

        public String UncPath 
        {
            get;
            private set;
        }

        /// <summary>
        /// The byte is stored as given, and this class gives it no meaning.
        /// </summary>
        public Byte AuthenticationMethod 
        {
            get;
            private set;
        }

        public String User 
        {
            get;
            private set;
        }

        public String Password 
        {
            get;
            private set;
        }

        public Boolean Accessible 
        {
            get;
            private set;
        }

        public Boolean MaxManagedNLReached 
        {
            get;
            private set;
        }

        /// <summary>
        /// The seven arguments are positional and include three String parameters (UNC path, user,
        /// password) and two Boolean parameters. Swapping two arguments of the same type still
        /// compiles, so keep the order.
        /// </summary>
        public DirectoryStorage(int _ID,
            String _UncPath,
            Byte _AuthenticationMethod,
            String _User,
            String _Password,
            Boolean _Accessible,
            Boolean _MaxManagedNLReached
            )
        {
            ID = _ID;
            UncPath = _UncPath;
            AuthenticationMethod = _AuthenticationMethod;
            User = _User;
            Password = _Password;
            Accessible = _Accessible;
            MaxManagedNLReached = _MaxManagedNLReached;
        }
    }
}
