/*
 * Wraps Windows account operations through native calls and the WinNT directory provider. An
 * instance impersonates a user from construction until Dispose undoes it, which fits a using
 * block. The static SetRight grants an LSA account right. The static CreateUser makes a local
 * account, adds it to the administrators group and grants it the service logon right. Failures
 * show up as a Win32Exception from the constructor, an error code from SetRight, and log entries
 * from CreateUser.
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    using System;
    using System.Text;
    using System.Runtime.InteropServices;
    using System.Runtime.ConstrainedExecution;
    using Microsoft.Win32.SafeHandles;
    using System.Security.Principal;
    using System.ComponentModel;
    using System.DirectoryServices;

    public class IPUsersUtilities : IDisposable
    {
        private WindowsImpersonationContext m_ImpersonationContext = null;
        private WindowsIdentity m_ImpersonationIdentity = null;
        private static string s_LogType = "IPStructures";

        public IPUsersUtilities(string _userName, string _domainName, string _password)
        {
            ImpersonateValidUser(_userName, _domainName, _password);
        }

        /// <summary>
        /// Drops any current impersonation, logs the user on interactively, duplicates the token at
        /// impersonation level and impersonates that identity. A failing step throws a
        /// Win32Exception carrying the last native error, so construction fails; the finally closes
        /// both raw token handles on every path.
        /// </summary>
        private void ImpersonateValidUser(string _userName, string _domain, string _password)
        {
            IntPtr tokenHandle = IntPtr.Zero;
            IntPtr dupeTokenHandle = IntPtr.Zero;
            WindowsIdentity tempWindowsIdentity = null;

            try
            {
                if (NativeMethods.RevertToSelf())
                {
                    if (NativeMethods.LogonUser(_userName, _domain, _password, (int)Enumerations.LogonType.LOGON32_LOGON_INTERACTIVE, (int)Enumerations.LogonProvider.LOGON32_PROVIDER_DEFAULT, ref tokenHandle) != 0)
                    {
                        if (NativeMethods.DuplicateToken(tokenHandle, (int)Enumerations.ImpersonationLevel.SecurityImpersonation, ref dupeTokenHandle) != 0)
                        {
                            tempWindowsIdentity = new WindowsIdentity(dupeTokenHandle);
                            m_ImpersonationIdentity = tempWindowsIdentity;
                            m_ImpersonationContext = tempWindowsIdentity.Impersonate();
                        }
                        else
                        {
                            throw new Win32Exception(Marshal.GetLastWin32Error());
                        }
                    }
                    else
                    {
                        throw new Win32Exception(Marshal.GetLastWin32Error());
                    }
                }
                else
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }
            }
            finally
            {
                if (tokenHandle != IntPtr.Zero)
                {
                    NativeMethods.CloseHandle(tokenHandle);
                }
                if (dupeTokenHandle != IntPtr.Zero)
                {
                    NativeMethods.CloseHandle(dupeTokenHandle);
                }
            }
        }

        private void UndoImpersonation()
        {
            if (m_ImpersonationContext != null)
                m_ImpersonationContext.Undo();
        }

        /// <summary>
        /// Grants _privilegeName to _accountName in the local policy and returns a Win32 error
        /// code, where ErrorNumberMimic.Success means it worked. The first LookupAccountName call,
        /// made with empty buffers, only fills in cbSID and cchReferencedDomainName, which size the
        /// buffers for the second call.
        /// </summary>
        public static long SetRight(string _accountName, string _privilegeName)
        {
            long lastError = 0;
            IntPtr SID = IntPtr.Zero;
            int cbSID = 0;
            StringBuilder returnedAccountName = new StringBuilder();
            int cchReferencedDomainName = 0;
            int SidNameUse = 0;
            NativeMethods.LookupAccountName(string.Empty, _accountName, SID, ref cbSID, returnedAccountName, ref cchReferencedDomainName, ref SidNameUse);
            returnedAccountName = new StringBuilder(cchReferencedDomainName);
            SID = Marshal.AllocHGlobal(cbSID);
            bool success = NativeMethods.LookupAccountName(string.Empty, _accountName, SID, ref cbSID, returnedAccountName, ref cchReferencedDomainName, ref SidNameUse);
            // When the lookup fails, the GetLastError code is returned and the SID buffer is
            // freed; no policy is opened.
            if (!success)
            {
                lastError = NativeMethods.GetLastError();
                Marshal.FreeHGlobal(SID);
            }
            else
            {
                LSA_UNICODE_STRING systemName = new LSA_UNICODE_STRING();
                int access = 8191;
                IntPtr hPolicy = new IntPtr();
                LSA_OBJECT_ATTRIBUTES objectAttributes = new LSA_OBJECT_ATTRIBUTES();
                objectAttributes.Length = 0;
                objectAttributes.RootDirectory = IntPtr.Zero;
                objectAttributes.Attributes = 0;
                objectAttributes.SecurityDescriptor = IntPtr.Zero;
                objectAttributes.SecurityQualityOfService = IntPtr.Zero;
                // The NTSTATUS results of LsaOpenPolicy and LsaAddAccountRights are converted to
                // Win32 codes, so every value this method returns uses one code space.
                uint resultPolicyOpen = NativeMethods.LsaOpenPolicy(ref systemName, ref objectAttributes, access, out hPolicy);
                lastError = NativeMethods.LsaNtStatusToWinError(resultPolicyOpen);
                if (lastError == (long)Enumerations.ErrorNumberMimic.Success)
                {
                    LSA_UNICODE_STRING[] userRights = new LSA_UNICODE_STRING[1];

                    userRights[0] = new LSA_UNICODE_STRING();
                    userRights[0].Buffer = Marshal.StringToHGlobalUni(_privilegeName);
                    // LSA string lengths are in bytes, and Length excludes the terminator while
                    // MaximumLength includes it. For "SeServiceLogonRight", 19 characters at 2
                    // bytes each give 38 and 40.
                    userRights[0].Length = (UInt16)(_privilegeName.Length * UnicodeEncoding.CharSize);
                    userRights[0].MaximumLength = (UInt16)((_privilegeName.Length + 1) *
                        UnicodeEncoding.CharSize);

                    uint ReturnCodePolicy = NativeMethods.LsaAddAccountRights(hPolicy, SID, userRights, 1);
                    lastError = NativeMethods.LsaNtStatusToWinError(ReturnCodePolicy);
                    Marshal.FreeHGlobal(userRights[0].Buffer);
                    NativeMethods.LsaClose(hPolicy);
                }
                // The SID is freed on both branches, while the string buffer and the policy handle
                // are released only where they were created.
                Marshal.FreeHGlobal(SID);
            }
            return lastError;

        }

        /// <summary>
        /// Make user
        /// </summary>
        /// <param name="_userName"></param>
        /// <param name="_password"></param>
        public static void CreateUser(string _userName, string _password)
        {
            // Errors from creating the account are logged rather than thrown. The finally still
            // calls SetRight, so the service logon right is requested even when the account
            // already existed or creation failed.
            DirectoryEntry serverDirectoy = null;
            DirectoryEntry admGrpDirectoryEntry = null;
            DirectoryEntry userDirectoryEntry = null;
            try
            {
                serverDirectoy = new DirectoryEntry("WinNT://" + Environment.MachineName + ",computer");
                userDirectoryEntry = serverDirectoy.Children.Add(_userName, "user");
                userDirectoryEntry.Invoke("SetPassword", new object[] { _password });
                userDirectoryEntry.Invoke("Put", new object[] { "Description", "Use by IpDirector Services" });
                // Adds the flag that stops the password from expiring, before CommitChanges writes
                // the entry.
                userDirectoryEntry.Properties["userFlags"].Add((int)Enumerations.User_UserFlags.ADS_UF_DONT_EXPIRE_PASSWD);
                userDirectoryEntry.CommitChanges();

                serverDirectoy.Children.GetEnumerator();
                try
                {
                    // Find throws when the group is absent, so the catch retries with the French
                    // group name. If that also fails, the user stays out of the group and nothing
                    // is logged.
                    admGrpDirectoryEntry = serverDirectoy.Children.Find("Administrators", "group");
                    if (admGrpDirectoryEntry != null)
                    {
                        admGrpDirectoryEntry.Invoke("Add", new object[] { userDirectoryEntry.Path.ToString() });
                    }
                }
                catch
                {
                    try
                    {
                        admGrpDirectoryEntry = serverDirectoy.Children.Find("Administrateurs", "group");
                        if (admGrpDirectoryEntry != null)
                        {
                            admGrpDirectoryEntry.Invoke("Add", new object[] { userDirectoryEntry.Path.ToString() });
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // The code treats this COM error code as an existing account and logs a plain
                // error instead of the exception.
                if (ex.ErrorCode == -2147022672)
                {
                    LogManager.Instance.AddError("User", "User " + _userName + " already exists");
                }
                else
                {
                    LogManager.Instance.AddException(ex);
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }
            finally
            {
                if (admGrpDirectoryEntry != null)
                    admGrpDirectoryEntry.Dispose();
                if (userDirectoryEntry != null)
                    userDirectoryEntry.Dispose();
                if (serverDirectoy != null)
                    serverDirectoy.Dispose();
                try
                {
                    IPUsersUtilities.SetRight(_userName, "SeServiceLogonRight");
                }
                catch (Exception ex)
                {
                    LogManager.Instance.AddException(ex);
                }
            }
        }

        /// <summary>
        /// Undoes the impersonation, then releases the context and the identity the constructor
        /// created.
        /// </summary>
        public void Dispose()
        {
            this.UndoImpersonation();
            if (m_ImpersonationContext != null)
                m_ImpersonationContext.Dispose();
            if (m_ImpersonationIdentity != null)
                m_ImpersonationIdentity.Dispose();
        }

    }
}
