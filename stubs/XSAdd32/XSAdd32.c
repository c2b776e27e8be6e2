/* STAND-IN for XSAdd32 (XSAdd32_x64), the native licence key library of the product: a Windows DLL and a
 * hardware/OEM key that this machine lacks. It exports exactly the functions the code imports
 * (048 X_Secure.CX_Secure and 053 IP_Engine.CX_Secure: GetLicInfo, IsUseKeyOK; 065 XSAdd32Wrapper: GetLicInfoV)
 * and always answers "no licence": no key is found, so every module of every application is refused.
 * It holds no key and reads no setting that could change that answer. */
#include <stdint.h>

typedef int BOOL; /* a Win32 BOOL: what .NET marshals bool to by default */

static BOOL NoKey(char *softKey)
{
    if (softKey != 0)
        softKey[0] = '\0'; /* no soft key to report */
    return 0;
}

/* 048 and 053: GetLicInfo(AppNB, ModNB, p_SoftKey, ref IsThePC, ref CTStart, ref CTExpiration, ref keyType, ref IsUseKeyOK).
 * FALSE: no key for this application and module; the out values are left as the caller set them. */
BOOL GetLicInfo(uint32_t appNb, uint32_t modNb, char *softKey, BOOL *isThePc, uint64_t *ctStart,
                uint64_t *ctExpiration, uint32_t *keyType, uint32_t *isUseKeyOk)
{
    return NoKey(softKey);
}

/* 065: GetLicInfoV, the same query with the caller's DLL version. */
BOOL GetLicInfoV(int32_t appNb, int32_t modNb, int32_t dllVersion, char *softKey, BOOL *isThePc, int64_t *ctStart,
                 int64_t *ctExpiration, int32_t *keyType, uint32_t *isUseKeyOk)
{
    return NoKey(softKey);
}

/* 048: IsUseKeyOK(App_NB, Mod_NB): 0, the key may not be used. */
uint32_t IsUseKeyOK(uint32_t appNb, uint32_t modNb)
{
    return 0;
}
