/*
 * Declares entry points of the native XSAdd32 library. GetLicInfo fills the caller's ref values
 * and a caller-allocated soft-key buffer for one application and module number, and returns a bool
 * that CheckLicence treats as success.
 */
using System;
using System.Runtime.InteropServices;
namespace X_Secure 
{
	//
	// name : CX_Secure
	// Description :	this module simplify the use of OEM licence
	//
	public class CX_Secure
	{
		[DllImport("XSAdd32", CharSet=CharSet.None, ExactSpelling=false)]
		public static extern bool GetLicInfo(uint AppNB, uint ModNB, 
			IntPtr p_SoftKey, 
			ref bool p_IsThePC, 
			ref ulong p_CTStart, 
			ref ulong p_CTExpiration, 
			ref uint p_keyType,
			ref uint p_IsUseKeyOK );

		[DllImport("XSAdd32", CharSet=CharSet.None, ExactSpelling=false)]
		public static extern uint IsUseKeyOK(uint App_NB, uint Mod_NB);
	}
}
