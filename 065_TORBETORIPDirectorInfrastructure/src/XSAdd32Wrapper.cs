/*
 * Bridges the managed licence query to the native GetLicInfoV export, choosing the 32- or 64-bit
 * library at run time. The public GetLicInfo owns an unmanaged soft-key buffer for the length of
 * the call. The date, key-type and usage values travel back to LicenceManagement through the ref
 * parameters.
 */
using System;
using System.Runtime.InteropServices;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement
{
    internal class XSAdd32Wrapper : IInfraXSAdd32Wrapper
    {
        /// <summary>
        /// Both imports bind the same entry point with the cdecl convention; only the library file
        /// differs.
        /// </summary>
        [DllImport("XSAdd32", EntryPoint = "GetLicInfoV", CallingConvention = CallingConvention.Cdecl)]
        static extern bool GetLicInfo_32(int AppNB, int ModNB, int DLL_version, IntPtr p_SoftKey,
            ref Boolean p_IsThePC, ref Int64 p_CTStart, ref Int64 p_CTExpiration, ref Int32 p_keyType, ref UInt32 p_IsUseKeyOK);
        [DllImport("XSAdd32_x64", EntryPoint = "GetLicInfoV", CallingConvention = CallingConvention.Cdecl)]
        static extern bool GetLicInfo_64(int AppNB, int ModNB, int DLL_version, IntPtr p_SoftKey,
            ref Boolean p_IsThePC, ref Int64 p_CTStart, ref Int64 p_CTExpiration, ref Int32 p_keyType, ref UInt32 p_IsUseKeyOK);

        private static Boolean GetLicInfo(int AppNB, int ModNB, IntPtr p_SoftKey, ref Boolean p_IsThePC, ref Int64 p_CTStart, ref Int64 p_CTExpiration, ref Int32 p_keyType, ref UInt32 p_IsUseKeyOK)
        {
            // An 8-byte pointer means a 64-bit process, which can load only the x64 library; the
            // DLL_version argument is always passed as 0.
            if (IntPtr.Size == 8)
            {
                return GetLicInfo_64(AppNB, ModNB, 0, p_SoftKey, ref p_IsThePC, ref p_CTStart, ref p_CTExpiration, ref  p_keyType, ref p_IsUseKeyOK);
            }
            else
            {
                return GetLicInfo_32(AppNB, ModNB, 0, p_SoftKey, ref p_IsThePC, ref p_CTStart, ref p_CTExpiration, ref  p_keyType, ref p_IsUseKeyOK);
            }
        }

        public Boolean GetLicInfo(int AppNB, int ModNB, ref Boolean p_IsThePC, ref Int64 p_CTStart, ref Int64 p_CTExpiration, ref Int32 p_keyType, ref UInt32 p_IsUseKeyOK)
        {
            IntPtr softKey = IntPtr.Zero;
            Boolean bResult = false;
            string SoftKey = string.Empty;
            try
            {
                // Gives the native call a 60-byte writable buffer for the soft key, which the
                // finally block frees whether or not the call throws.
                softKey = Marshal.AllocHGlobal(60);
                bResult = GetLicInfo(AppNB, ModNB, softKey, ref p_IsThePC, ref p_CTStart, ref p_CTExpiration, ref p_keyType, ref p_IsUseKeyOK);
                SoftKey = Marshal.PtrToStringAuto(softKey);
            }
            catch (Exception ex)
            {
                // Any failure, such as a library that cannot be loaded, is logged and leaves the
                // result false, which CheckLicence treats as Unlicenced.
                InfraStaticPublic.Instance.Log.AddException("LicenceManagement", ex);
            }
            finally
            {
                try
                {
                    if (softKey != IntPtr.Zero) Marshal.FreeHGlobal(softKey);
                }
                catch 
                {
                }
            }
            return bResult;
        }
    }
}
