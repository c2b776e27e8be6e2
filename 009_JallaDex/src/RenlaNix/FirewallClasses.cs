/*
 * Wraps single firewall entries, an authorized application and an open port, each bound to the
 * Firewall object that created it. The identity values (application path, port number and port
 * type) are read-only; scope, enabled state and comment can change. Each changeable setter stores
 * the new value and then passes the entry's complete current values to the firewall's update
 * method, but only when the value actually differs.
 */
using System;

namespace RenlaNix
{
    public class AuthorizedApp
    {
        #region Constructor
        private Firewall _firewall;
        private string _appPath;
        private Scopes _scope;
        private bool _isEnabled;
        private string _comment;

        /// <summary>
        /// The constructor is internal, so entries are built only inside this assembly; the
        /// firewall reference is kept so later changes can be pushed back to it.
        /// </summary>
        internal AuthorizedApp(Firewall firewall, string appPath, Scopes scope, bool isEnabled, string comment)
        {
            _firewall = firewall;
            _appPath = appPath;
            _scope = scope;
            _isEnabled = isEnabled;
            _comment = comment;
        }
        #endregion

        #region Properties
        public string AppPath
        {
            get { return _appPath; }
        }

        public Scopes Scope
        {
            get { return _scope; }
            set
            {
                // Assigning the current value does nothing and makes no update call. The field is
                // written first so the update receives the new scope alongside the unchanged path,
                // state and comment.
                if (_scope != value)
                {
                    _scope = value;
                    _firewall.UpdateAuthorizedApp(_appPath, _scope, _isEnabled, _comment);
                }
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    _firewall.UpdateAuthorizedApp(_appPath, _scope, _isEnabled, _comment);
                }
            }
        }

        public string Comment
        {
            get { return _comment; }
            set
            {
                // String inequality compares by value, so setting an equal comment text skips the
                // update; changing null to an empty string still counts as a change.
                if (_comment != value)
                {
                    _comment = value;
                    _firewall.UpdateAuthorizedApp(_appPath, _scope, _isEnabled, _comment);
                }
            }
        }
        #endregion
    }

    public class OpenPort
    {

    #region Constructor
        private Firewall _firewall;
        private int _portNumber;
        private PortTypes _type;
        private Scopes _scope;
        private bool _isEnabled;
        private string _comment;

        internal OpenPort(Firewall firewall, int portNumber, PortTypes type, Scopes scope, bool isEnabled, string comment)
        {
            _firewall = firewall;
            _portNumber = portNumber;
            _type = type;
            _scope = scope;
            _isEnabled = isEnabled;
            _comment = comment;
        }
        #endregion

        #region Properties
        public int PortNumber
        {
            get { return _portNumber; }
        }

        public PortTypes Type
        {
            get { return _type; }
        }

        public Scopes Scope
        {
            get { return _scope; }
            set
            {
                // Port number and type identify the entry and are sent with every update, since
                // they cannot be changed through this class.
                if (_scope != value)
                {
                    _scope = value;
                    _firewall.UpdateOpenPort(_portNumber, _type, _scope, _isEnabled, _comment);
                }
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    _firewall.UpdateOpenPort(_portNumber, _type, _scope, _isEnabled, _comment);
                }
            }
        }

        public string Comment
        {
            get { return _comment; }
            set
            {
                if (_comment != value)
                {
                    _comment = value;
                    _firewall.UpdateOpenPort(_portNumber, _type, _scope, _isEnabled, _comment);
                }
            }
        }
        #endregion
    }


}
