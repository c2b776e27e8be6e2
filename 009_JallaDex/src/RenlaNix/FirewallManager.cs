/*
 * Reads and changes one Windows Firewall profile through late-bound COM calls on a dynamic profile
 * object. CreateInstance gets the firewall manager from its ProgID and picks the domain or the
 * standard profile. Each instance keeps that profile: it lists the authorized applications as
 * AuthorizedApp objects, adds or updates entries, and updates open ports. AllowMe does this for
 * both profiles in turn, and the two scope helpers translate Scopes to and from the firewall's
 * scope values.
 */
using System;
using System.Collections.Generic;

namespace RenlaNix
{
    /// <summary>
    /// One profile of the Windows Firewall (the HNetCfg.FwMgr COM server): the programs allowed
    /// through it and its open ports. Outside Windows there is no such server and CreateInstance
    /// throws.
    /// </summary>
    public class Firewall
    {
        // NET_FW_PROFILE_TYPE, NET_FW_IP_PROTOCOL and NET_FW_SCOPE values of the firewall API
        private const int NET_FW_PROFILE_DOMAIN = 0;
        private const int NET_FW_PROFILE_STANDARD = 1;
        private const int NET_FW_IP_PROTOCOL_TCP = 6;
        private const int NET_FW_IP_PROTOCOL_UDP = 17;
        private const int NET_FW_SCOPE_ALL = 0;
        private const int NET_FW_SCOPE_LOCAL_SUBNET = 1;

        /// <summary>
        /// The COM profile object; member calls on it are bound only at run time, so a misspelt
        /// member shows up as an exception when the call runs.
        /// </summary>
        private readonly dynamic m_Profile;

        private Firewall(dynamic _profile)
        {
            m_Profile = _profile;
        }

        public static Firewall CreateInstance(Profiles _profile)
        {
            Type managerType = Type.GetTypeFromProgID("HNetCfg.FwMgr");
            // Type.GetTypeFromProgID returns null when the ProgID is not registered; that case
            // becomes a PlatformNotSupportedException, which AllowMe catches.
            if (managerType == null)
                throw new PlatformNotSupportedException("The Windows Firewall is not available on this system");
            dynamic manager = Activator.CreateInstance(managerType);
            // Any Profiles value other than Domain selects the standard profile.
            return new Firewall(manager.LocalPolicy.GetProfileByType(_profile == Profiles.Domain ? NET_FW_PROFILE_DOMAIN : NET_FW_PROFILE_STANDARD));
        }

        /// <summary>
        /// Lets the running program through both profiles under _AppName, unless a profile already
        /// lists it (099 FirewallConfig). Without a Windows Firewall there is nothing to let through.
        /// </summary>
        public static void AllowMe(string _AppName)
        {
            foreach (Profiles profile in new[] { Profiles.Domain, Profiles.Standard })
            {
                Firewall firewall;
                try
                {
                    firewall = CreateInstance(profile);
                }
                catch (PlatformNotSupportedException)
                {
                    // Returning, not skipping to the next profile, is enough: each profile looks
                    // up the same ProgID, so the second profile would fail the same way.
                    return;
                }
                // The entry assembly's location is the running program's executable, which is the
                // path the firewall keeps as ProcessImageFileName.
                string appPath = System.Reflection.Assembly.GetEntryAssembly().Location;
                // Paths are compared without regard to case, so C:\App\X.exe and c:\app\x.exe
                // count as already listed.
                if (!firewall.GetAuthorizedApp().Exists(_App => string.Equals(_App.AppPath, appPath, StringComparison.OrdinalIgnoreCase)))
                    firewall.AddAuthorizedApp(appPath, Scopes.Any, true, _AppName);
            }
        }

        public List<AuthorizedApp> GetAuthorizedApp()
        {
            List<AuthorizedApp> apps = new List<AuthorizedApp>();
            // Each COM entry is copied into a new AuthorizedApp, so the list is a snapshot taken
            // at this call.
            foreach (dynamic app in m_Profile.AuthorizedApplications)
                apps.Add(new AuthorizedApp(this, (string)app.ProcessImageFileName, FromFwScope((int)app.Scope), (bool)app.Enabled, (string)app.Name));
            return apps;
        }

        public AuthorizedApp AddAuthorizedApp(string _appPath, Scopes _scope, bool _isEnabled, string _comment)
        {
            dynamic app = Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwAuthorizedApplication"));
            app.ProcessImageFileName = _appPath;
            app.Name = _comment;
            app.Scope = ToFwScope(_scope);
            app.Enabled = _isEnabled;
            // The new entry reaches the firewall only when it is added to the profile's
            // collection; setting its fields above changes nothing by itself.
            m_Profile.AuthorizedApplications.Add(app);
            // The returned object is built from the arguments, not read back from the firewall.
            return new AuthorizedApp(this, _appPath, _scope, _isEnabled, _comment);
        }

        internal void UpdateAuthorizedApp(string _appPath, Scopes _scope, bool _isEnabled, string _comment)
        {
            // The entry is looked up by image path, the same value that AllowMe compares.
            dynamic app = m_Profile.AuthorizedApplications.Item(_appPath);
            app.Name = _comment;
            app.Scope = ToFwScope(_scope);
            app.Enabled = _isEnabled;
        }

        internal void UpdateOpenPort(int _portNumber, PortTypes _type, Scopes _scope, bool _isEnabled, string _comment)
        {
            // Open ports are keyed by number and protocol; any PortTypes value other than UDP is
            // taken as TCP.
            dynamic port = m_Profile.GloballyOpenPorts.Item(_portNumber, _type == PortTypes.UDP ? NET_FW_IP_PROTOCOL_UDP : NET_FW_IP_PROTOCOL_TCP);
            port.Name = _comment;
            port.Scope = ToFwScope(_scope);
            port.Enabled = _isEnabled;
        }

        private static int ToFwScope(Scopes _scope)
        {
            return _scope == Scopes.Subnet ? NET_FW_SCOPE_LOCAL_SUBNET : NET_FW_SCOPE_ALL;
        }

        private static Scopes FromFwScope(int _scope)
        {
            // Any scope value other than local subnet reads back as Any.
            return _scope == NET_FW_SCOPE_LOCAL_SUBNET ? Scopes.Subnet : Scopes.Any;
        }
    }
}
