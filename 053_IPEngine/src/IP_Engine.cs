/*
 * Exposes a native license lookup to SQL Server as a CLR stored procedure. ValidateIPEngine
 * converts its signed SQL-facing arguments to the unsigned types that GetLicInfo expects, passes a
 * 60-byte unmanaged buffer, and copies results back only when the call returns true, returning 1
 * then and 0 otherwise.
 */
#region Using directives

using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using System.Runtime.InteropServices;

#endregion

namespace IP_Engine
{
    public class CX_Secure
    {
        /// <summary>
        /// Binds to the GetLicInfo export of the native XSAdd32 library, whose ref parameters
        /// receive the license values.
        /// </summary>
        [DllImport("XSAdd32", EntryPoint = "GetLicInfo")]
        public static extern bool GetLicInfo(uint AppNB, uint ModNB, IntPtr p_SoftKey, ref bool p_IsThePC, ref ulong p_CTStart, ref ulong p_CTExpiration, ref uint p_keyType, ref uint p_IsUseKeyOK);
    }
}

public class StoredProcedures
{
    [Microsoft.SqlServer.Server.SqlProcedure]
    public static int ValidateIPEngine(int AppNB, int ModNB, ref string SoftKey, ref bool IsThePC, ref long CTStart, ref long CTExpiration, ref int keyType, ref long isUseKeyOK) 
    {
        IntPtr lPtr = IntPtr.Zero;

        try
        {
            UInt64 lCTStart = (ulong)CTStart;
            UInt64 lCTExpiration = (ulong)CTExpiration;
            UInt32 lkeyType = (uint)keyType;
            UInt32 lisUseKeyOK = (uint)isUseKeyOK;

            // Unmanaged buffer passed as p_SoftKey and released in the finally block on every
            // path.
            lPtr = Marshal.AllocHGlobal((int)60);

            if (IP_Engine.CX_Secure.GetLicInfo((uint)AppNB, (uint)ModNB, lPtr, ref IsThePC,ref lCTStart,ref lCTExpiration, ref lkeyType, ref lisUseKeyOK))
            {
                CTStart = (long)lCTStart;
                CTExpiration = (long)lCTExpiration;
                keyType = (int)lkeyType;
                isUseKeyOK = (long)lisUseKeyOK;

                return (int)1;
            }
        }
        catch (Exception)
        {

        }
        finally  // Passes regardless of exception or not
        {
            try
            {
                if (lPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(lPtr);
                }

            }
            catch
            {
            }

        }
        // Reached when GetLicInfo returns false or an exception is swallowed, so CTStart,
        // CTExpiration, keyType and isUseKeyOK keep their input values.
        return (int)0;
    }
}
