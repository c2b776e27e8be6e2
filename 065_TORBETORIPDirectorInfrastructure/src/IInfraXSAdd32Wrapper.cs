/*
 * Contract for the native licence query that LicenceManagement calls through
 * StaticFactoryPrivate.NativeMethods, with results coming back through the ref parameters.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement
{
    internal interface IInfraXSAdd32Wrapper
    {
        Boolean GetLicInfo(int AppNB, int ModNB, ref Boolean p_IsThePC, ref Int64 p_CTStart, ref Int64 p_CTExpiration, ref Int32 p_keyType, ref UInt32 p_IsUseKeyOK);
    }
}
