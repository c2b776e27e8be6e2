/*
 * Static helpers that work on native objects through raw pointers and fixed byte offsets, and
 * store pointers in 32-bit int slots. The first group supports ATL-style strings, BSTRs, VARIANTs
 * and small buffers. These buffers use inline storage for up to 128 bytes and the heap beyond
 * that. Allocation and Win32 failures become exceptions through pg and ph. The second group
 * configures serial back ends (CGestSerial, CComPort, CPortParam) and a layered transport object
 * whose types share one memory block. A cTrspPort pointer is cast to its base types, so each layer
 * reads fields that another layer writes, such as the status code at offset 4632. Calling yj runs
 * xz, which runs xq, which runs xk; the record pools built by wd and wn are released by we, wo, xa
 * or xb.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

unsafe partial class Module
{
  /// <summary>
  /// Each extern method declared with this attribute pair has no managed body. PreserveSig means
  /// HRESULT or BOOL results come back as plain integers for the caller to test, as pg, ph and rf
  /// do.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void* malloc(uint p0);

  /// <summary>
  /// Thin wrapper around malloc. A failed allocation returns null unchanged, so callers must test
  /// the result, as qo and rm do.
  /// </summary>
  public static void* oz(uint nBytes)
  {
    return Module.malloc(nBytes);
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void free(void* p0);

  /// <summary>
  /// Releases a block obtained from malloc or oz; only pointers from that allocator may be passed.
  /// </summary>
  public static void pa(void* p)
  {
    Module.free(p);
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int InterlockedExchange(int* p0, int p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern uint GetACP();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int GetLocaleInfoA(uint p0, uint p1, sbyte* p2, int p3);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern uint GetThreadLocale();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int GetVersionExA(_OSVERSIONINFOA* p0);

  /// <summary>
  /// Performs the exchange through the 32-bit InterlockedExchange by casting both the slot and the
  /// new pointer to int, so it relies on pointers being 32 bits wide.
  /// </summary>
  public static void* InterlockedExchangePointer(void** pp, void* pNew)
  {
    return (void*) Module.InterlockedExchange((int*) pp, (int) pNew);
  }

  public static uint pd()
  {
    return 3;
  }

  /// <summary>
  /// Turns a status into an exception. The value -2147024882, which rf, rm, qg and rq pass on
  /// allocation failure, goes to AfxThrowMemoryException. Any other value, including zero, goes to
  /// AfxThrowOleException.
  /// </summary>
  public static void pg(int hr)
  {
    if (hr == -2147024882)
      Module.AfxThrowMemoryException();
    Module.AfxThrowOleException(hr);
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void AfxThrowOleException(int p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void AfxThrowMemoryException();

  public static void ph()
  {
    // Values that are zero or negative as int pass through unchanged. A positive error keeps its
    // low 16 bits and is OR'd with -2147024896 (0x80070000), so error 5 becomes 0x80070005. A last
    // error of zero still reaches pg and is thrown as an OLE exception.
    uint lastError = Module.GetLastError();
    uint num;
    if ((int) lastError <= 0)
    {
      num = lastError;
    }
    else
    {
      num = (uint) (lastError & (uint) ushort.MaxValue | -2147024896);
    }
    
    Module.pg((int) num);
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern uint GetLastError();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int InterlockedIncrement(int* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int InterlockedDecrement(int* p0);

  /// <summary>
  /// Character data starts 16 bytes after the CStringData header. ri, rn, qx, rg, tw, ub and uh use
  /// the same 16-byte offset, so the header size must stay in step across all of them.
  /// </summary>
  public static void* pi(ATL.CStringData* c)
  {
    return (void*) ((nint) c + 16);
  }

  /// <summary>
  /// Atomically increments the reference count at offset 12 of the header. tf, tw, ub and uh read
  /// the same field to decide whether the data is shared.
  /// </summary>
  public static void pj(ATL.CStringData* c)
  {
    Module.InterlockedIncrement((int*) ((nint) c + 12));
  }

  /// <summary>
  /// True only when the count at offset 12 is negative. The shared-data tests in tf, tw, ub and uh
  /// look for a count above 1, so they do not treat a negative count as shared.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool pk(ATL.CStringData* c)
  {
    return *(int*) ((nint) c + 12) < 0;
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern uint GetVersion();

  /// <summary>
  /// Stores one of two function pointers into a thunk slot, chosen from the GetVersion result.
  /// </summary>
  public static void pm(void** ppThunk, void* pfnWin9x, void* pfnNT)
  {
    void* voidPtr;
    // Bit 0 of cf records that ce has been computed, so GetVersion is queried once. After that, ce
    // is true when bit 31 of the result is set, and that case selects pfnWin9x; otherwise pfnNT is
    // used.
    if ((Module.cf & 1U) == 0U)
    {
      Module.cf = Module.cf | 1U;
      Module.ce = ((int) Module.GetVersion() >> 31 & 1U) != 0U;
    }
    if (Module.ce)
      voidPtr = pfnWin9x;
    else
      voidPtr = pfnNT;

    // Publishes the choice with an interlocked exchange, so a thread reading the slot sees either
    // the old or the new pointer. The previous value is discarded.
    Module.InterlockedExchange((int*) ppThunk, (int) voidPtr);
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int lstrcmpiA(sbyte* p0, sbyte* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int lstrlenW(ushort* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern ushort* wcscpy(ushort* p0, ushort* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int lstrlenA(sbyte* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern sbyte* CharLowerA(sbyte* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern sbyte* CharUpperA(sbyte* p0);

  /// <summary>
  /// Copies the eight-byte span value into c and returns c, so assignments can chain.
  /// </summary>
  [SpecialName]
  public static ATL.CFileTimeSpan* qa(ATL.CFileTimeSpan* c, ATL.CFileTimeSpan* span)
  {
    *(long*) c = *(long*) span;
    return c;
  }

  /// <summary>
  /// Returns c without reading dcSrc, so the target is left exactly as it was.
  /// </summary>
  [SpecialName]
  public static CDumpContext* qc(CDumpContext* c, CDumpContext* dcSrc)
  {
    return c;
  }

  /// <summary>
  /// Copies the BSTR held in the first slot of a CComBSTR. SysStringByteLen and
  /// SysAllocStringByteLen copy the exact byte length, so embedded nulls and odd byte counts
  /// survive. A null source gives a null target without any allocation.
  /// </summary>
  [SpecialName]
  public static ATL.CComBSTR* qg(ATL.CComBSTR* c, ATL.CComBSTR* src)
  {
    int num1;
    uint num2 = (uint) *(int*) src;
    if (num2 == 0U)
    {
      num1 = 0;
    }
    else
    {
      num1 = (int) Module.SysAllocStringByteLen((sbyte*) num2, Module.SysStringByteLen((ushort*) num2));
    }
    
    *(int*) c = num1;
    // Only a failed copy of a non-null source is an error. It is raised through pg with the
    // out-of-memory code after the null result has already been stored in c.
    if (*(int*) src != 0 && num1 == 0)
      Module.pg(-2147024882);
    return c;
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern uint SysStringByteLen(ushort* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern ushort* SysAllocStringByteLen(sbyte* p0, uint p1);

  /// <summary>
  /// Returns a fresh byte-exact copy of the held BSTR, or null when none is held. The caller owns
  /// the copy, and c keeps its own string.
  /// </summary>
  public static ushort* qh(ATL.CComBSTR* c)
  {
    uint num = (uint) *(int*) c;
    if (num == 0U)
      return (ushort*) ((nint) 0);
    return Module.SysAllocStringByteLen((sbyte*) num, Module.SysStringByteLen((ushort*) num));
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public static bool qi(ATL.CComBSTR* c)
  {
    return *(int*) c == 0;
  }

  /// <summary>
  /// The type field (the first 16 bits) is set to 0 first. VariantCopy clears its destination
  /// before copying, so it must see an empty variant rather than stray memory.
  /// </summary>
  [SpecialName]
  public static ATL.CComVariant* qj(ATL.CComVariant* c, ATL.CComVariant* varSrc)
  {
    *(short*) c = 0;
    int num = Module.VariantCopy((tagVARIANT*) c, (tagVARIANT*) varSrc);
    // On failure the variant becomes type 10 (VT_ERROR) with the failing HRESULT stored at offset
    // 8. The error is kept in the object rather than thrown.
    if (num < 0)
    {
      *(short*) c = 10;
      *(int*) ((nint) c + 8) = num;
    }
    return c;
  }

  /// <summary>
  /// Copies into an existing variant and returns VariantCopy's HRESULT to the caller. Unlike ql, it
  /// does not write the error form on failure.
  /// </summary>
  public static int qk(ATL.CComVariant* c, tagVARIANT* pSrc)
  {
    return Module.VariantCopy((tagVARIANT*) c, pSrc);
  }

  /// <summary>
  /// Does the same copy as qk but records a failure as type 10 with the HRESULT at offset 8. Unlike
  /// qj, it does not reset c first, so c must already hold a valid variant.
  /// </summary>
  public static void ql(ATL.CComVariant* c, tagVARIANT* pSrc)
  {
    int num = Module.VariantCopy((tagVARIANT*) c, pSrc);
    if (num >= 0)
      return;
    *(short*) c = 10;
    *(int*) ((nint) c + 8) = num;
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

  /// <summary>
  /// Sets the list head in the first slot to 0. This 0 is the end marker for the chain that qo
  /// builds.
  /// </summary>
  [SpecialName]
  public static ATL._ATL_SAFE_ALLOCA_IMPL.e* qn(ATL._ATL_SAFE_ALLOCA_IMPL.e* c)
  {
    *(int*) c = 0;
    return c;
  }

  public static void* qo(ATL._ATL_SAFE_ALLOCA_IMPL.e* c, uint nRequestedSize)
  {
    // Each block gets an 8-byte node header in front of it. A request for 100 bytes allocates 108,
    // and the caller receives node + 8, the same offset rl maps back.
    ATL._ATL_SAFE_ALLOCA_IMPL.e.CAtlSafeAllocBufferNode* node = (ATL._ATL_SAFE_ALLOCA_IMPL.e.CAtlSafeAllocBufferNode*) Module.malloc(nRequestedSize + 8U);
    // If the allocation fails, nothing is linked and null is returned, so callers must check the
    // result.
    if (node == null)
      return (void*) ((nint) 0);
    
    *(int*) node = *(int*) c;
    *(int*) c = (int) node;
    return (void*) ((nint) node + 8);
  }

  /// <summary>
  /// Starts with a zero buffer pointer. qr therefore treats the buffer as not inline and passes the
  /// null pointer to free, which ignores it.
  /// </summary>
  [SpecialName]
  public static ATL.h* qq(ATL.h* c)
  {
    *(int*) c = 0;
    return c;
  }

  /// <summary>
  /// Releases the buffer only when it is not the inline area starting 4 bytes into the object. qt
  /// and rd point there for small requests, and that address must never reach free.
  /// </summary>
  public static void qr(ATL.h* c)
  {
    if (*(int*) c == (nint) c + 4)
      return;
    
    Module.re(c);
  }

  public static sbyte* qs(ATL.h* c)
  {
    return (sbyte*) *(int*) c;
  }

  /// <summary>
  /// Up to 128 elements use the inline area at c + 4; larger requests go to rm, which throws if
  /// allocation fails. For example, 64 gives c + 4 and 200 gives a new 200-byte heap block. The
  /// pointer is also stored in the first slot, which qr later checks.
  /// </summary>
  public static sbyte* qt(ATL.h* c, uint nElements)
  {
    if (nElements > 128U)
      Module.rm(c, nElements);
    else
      *(int*) c = (int) ((nint) c + 4);
    return (sbyte*) *(int*) c;
  }

  /// <summary>
  /// Frees the converted text unless it sits in the inline area at c + 4; rf allocates on the heap
  /// only for conversions over 128 bytes.
  /// </summary>
  public static void qv(ATL.g* c)
  {
    uint m_pObject = (uint) *(int*) c;
    if ((int) m_pObject == (nint) c + 4)
      return;
      
    Module.free((void*) m_pObject);
  }

  public static sbyte* qw(ATL.g* c)
  {
    return (sbyte*) *(int*) c;
  }

  /// <summary>
  /// Builds a copy of strSrc in three steps. It finds the source header 16 bytes before the source
  /// character pointer, passes that header to ro, and stores into c the character pointer 16 bytes
  /// past the header ro returns.
  /// </summary>
  [SpecialName]
  public static ATL.i* qx(ATL.i* c, ATL.i* strSrc)
  {
    ATL.CStringData* data = Module.ro((ATL.CStringData*) (*(int*) strSrc - 16));
    *(int*) c = (int) ((nint) data + 16);
    return c;
  }

  /// <summary>
  /// Applies the same size rule as qt, counted in bytes: more than 128 goes to rm, otherwise the
  /// inline area at c + 4 is used.
  /// </summary>
  public static sbyte* rd(ATL.h* c, uint nBytes)
  {
    if (nBytes > 128U)
      Module.rm(c, nBytes);
    else
      *(int*) c = (int) ((nint) c + 4);
    return (sbyte*) *(int*) c;
  }

  /// <summary>
  /// Frees the first slot's pointer without checking for the inline area. It is reached through qr,
  /// which makes that check first.
  /// </summary>
  public static void re(ATL.h* c)
  {
    Module.free((void*) *(int*) c);
  }

  /// <summary>
  /// Converts a UTF-16 string to a multibyte string in code page nCodePage. A null input stores a
  /// null buffer pointer and converts nothing.
  /// </summary>
  public static void rf(ATL.g* c, ushort* psz, uint nCodePage)
  {
    if (psz == null)
    {
      *(int*) c = 0;
    }
    else
    {
      // The count includes the terminating null, so the output is terminated too, and the byte
      // budget is twice that count. A 100-character string gives 101 units and 202 bytes, which
      // exceeds 128 and goes to the heap. A failed allocation throws through pg.
      int num1 = Module.lstrlenW(psz) + 1;
      int num2 = num1 << 1;
      if (num2 > 128)
      {
        int num3 = (int) Module.malloc((uint) num2);
        *(int*) c = num3;
        if (num3 == 0)
          Module.pg(-2147024882);
      }
      // A zero return means the conversion failed, and ph then turns the thread's last error into
      // an exception.
      if (Module.WideCharToMultiByte(nCodePage, 0U, psz, num1, (sbyte*) *(int*) c, num2, null, null) != 0)
        return;
      
      Module.ph();
    }
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int WideCharToMultiByte(uint p0, uint p1, ushort* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

  /// <summary>
  /// Performs the same construction as qx, for the ATL.q type.
  /// </summary>
  [SpecialName]
  public static ATL.q* rg(ATL.q* c, ATL.q* strSrc)
  {
    ATL.CStringData* data = (ATL.CStringData*) (*(int*) strSrc - 16);
    *(int*) c = (int) ((nint) Module.ro(data) + 16);
    return c;
  }

  /// <summary>
  /// Steps back 16 bytes from the character pointer to reach the header that holds the length, size
  /// and reference count.
  /// </summary>
  public static ATL.CStringData* ri(ATL.q* c)
  {
    return (ATL.CStringData*) (*(int*) c - 16);
  }

  public static ATL.IAtlStringMgr* rj()
  {
    return Module.AfxGetStringManager();
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern ATL.IAtlStringMgr* AfxGetStringManager();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int CompareStringA(uint p0, uint p1, sbyte* p2, int p3, sbyte* p4, int p5);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern uint GetEnvironmentVariableA(sbyte* p0, sbyte* p1, uint p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int GetStringTypeExA(uint p0, uint p1, sbyte* p2, int p3, ushort* p4);

  /// <summary>
  /// Maps a list node to the caller's pointer using the same 8-byte offset that qo returns.
  /// </summary>
  public static void* rl(ATL._ATL_SAFE_ALLOCA_IMPL.e.CAtlSafeAllocBufferNode* c)
  {
    return (void*) ((nint) c + 8);
  }

  /// <summary>
  /// Allocates nBytes on the heap and stores the pointer as the buffer. A null result is raised
  /// through pg before the store takes place.
  /// </summary>
  public static void rm(ATL.h* c, uint nBytes)
  {
    sbyte* pSizeBytes = (sbyte*) Module.malloc(nBytes);
    if (pSizeBytes == null)
      Module.pg(-2147024882);
    
    *(int*) c = (int) pSizeBytes;
  }

  /// <summary>
  /// Attaches a header by storing its character pointer, which is 16 bytes past pData.
  /// </summary>
  public static void rn(ATL.q* c, ATL.CStringData* pData)
  {
    *(int*) c = (int) ((nint) pData + 16);
  }

  /// <summary>
  /// Raises the out-of-memory code through pg unconditionally.
  /// </summary>
  public static void rq()
  {
    Module.pg(-2147024882);
  }

  /// <summary>
  /// The byte at offset 17 is the flag every ry overload checks; while it is non-zero, none of them
  /// changes any setting. aal reads the same byte for the CGestSerial embedded at offset 2216, that
  /// is, at 2233.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool rr(CGestSerial* c)
  {
    return *(byte*) ((nint) c + 17) != (byte)0;
  }

  /// <summary>
  /// Copies the speed word at offset 20 of CPortParam (38400 after ul) to offset 4, and the byte at
  /// offset 24 to offset 16. The port index at offset 8 is left untouched.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool ry(CGestSerial* c, CPortParam* _PortParam)
  {
    if (*(byte*) ((nint) c + 17) != 0)
      return false;
      
    *(int*) ((nint) c + 4) = *(int*) ((nint) _PortParam + 20);
    *(sbyte*) ((nint) c + 16) = (sbyte) *(byte*) ((nint) _PortParam + 24);
    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public static bool ry(CGestSerial* c, sbyte* _Com, uint _Baud)
  {
    if (*(byte*) ((nint) c + 17) != 0)
      return false;

    // Derives a zero-based port index from the fourth character of _Com, so the name needs a digit
    // at index 3. For example, "COM1" gives 49 - 49 = 0 and "COM3" gives 2.
    int comDigit = *(sbyte*) ((nint) _Com + 3);
    // A terminator at index 3, as in "COM", or a byte with its high bit set reads as zero or
    // negative. Such a name is rejected before any field changes.
    if (comDigit <= 0)
      return false;

    *(int*) ((nint) c + 8) = comDigit - 49;
    *(int*) ((nint) c + 4) = (int) _Baud;
    return true;
  }

  /// <summary>
  /// Parses the name the same way as the three-argument form. However, the device type at offset 12
  /// is written first, so it changes even when the name is then rejected.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool ry(CGestSerial* c, sbyte* _Com, uint _Baud, uint _DeviceType)
  {
    if (*(byte*) ((nint) c + 17) != 0)
      return false;

    *(int*) ((nint) c + 12) = (int) _DeviceType;
    int comDigit = *(sbyte*) ((nint) _Com + 3);
    if (comDigit <= 0)
      return false;

    *(int*) ((nint) c + 8) = comDigit - 49;
    *(int*) ((nint) c + 4) = (int) _Baud;
    return true;
  }

  public static void rs(CGestSerial* f, byte c)
  {
  }

  public static void rt(CGestSerial* c, sbyte* file, int line)
  {
  }

  public static void ru(CGestSerial* c, sbyte* file, int line)
  {
  }

  /// <summary>
  /// Closes the handle at offset 20 when one is present and stores ExpClosePort's return value back
  /// in that slot; sb treats zero there as no port. The result is 1 in every case, even when
  /// nothing was open.
  /// </summary>
  public static short sa(CGestSerial* c)
  {
    uint num = (uint) *(int*) ((nint) c + 20);
    if (num != 0U)
      *(int*) ((nint) c + 20) = (int) Module.ExpClosePort((void*) num);
    return 1;
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void* ExpOpenPort(_STRUCT_GEST_DEVICE_* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void* ExpClosePort(void* p0);

  /// <summary>
  /// Writes the bytes through ExpWriteData only when a handle is present. It returns true only when
  /// that call returns 0.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool sb(CGestSerial* c, byte* _Buffer, int _NbrChar)
  {
    uint num = (uint) *(int*) ((nint) c + 20);
    if (num == 0U)
      return false;
      
    return Module.ExpWriteData(_Buffer, (uint) _NbrChar, (void*) num) == 0;
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int ExpWriteData(byte* p0, uint p1, void* p2);

  /// <summary>
  /// Sets the word just after the 1024-byte data area to 1023 and the next word to 0. sd applies
  /// the same reset to an existing buffer and leaves the data bytes alone.
  /// </summary>
  [SpecialName]
  public static CComPort.CBuf* sc(CComPort.CBuf* c)
  {
    *(int*) ((nint) c + 1024) = 1023;
    *(int*) ((nint) c + 1028) = 0;
    return c;
  }

  public static void sd(CComPort.CBuf* c)
  {
    *(int*) ((nint) c + 1024) = 1023;
    *(int*) ((nint) c + 1028) = 0;
  }

  /// <summary>
  /// The byte at offset 28 is the CComPort open flag. sr refuses changes while it is set, sy
  /// refuses to queue while it is clear, and aal reports it for type-1 interfaces.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool se(CComPort* c)
  {
    return *(byte*) ((nint) c + 28) != 0;
  }

  public static void sf(CComPort* f, byte c)
  {
  }

  public static void sg(CComPort* f, byte c)
  {
  }

  public static void sh(CComPort* c)
  {
  }

  public static void si(CComPort* c, sbyte* file, int line)
  {
  }

  public static void sj(CComPort* c, sbyte* file, int line)
  {
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void delete(void* p0);

  /// <summary>
  /// Replaces the buffer at offset 92 with a new one of _Nbr + 1 bytes from abl and records _Nbr at
  /// offset 76. The old buffer goes to delete only after the new pointer is stored, and only if it
  /// was non-null. No data is carried over.
  /// </summary>
  public static void so(CComPort* c, uint _Nbr)
  {
    byte* pDumpFile;
    byte* pTmp = (byte*) Module.abl(_Nbr + 1U);
    pDumpFile = (byte*) *(int*) ((nint) c + 92);
    if (_Nbr < (uint) *(int*) ((nint) c + 76))
    {
      *(int*) ((nint) c + 76) = (int) _Nbr;
    }
    *(int*) ((nint) c + 92) = (int) pTmp;
    *(int*) ((nint) c + 76) = (int) _Nbr;
    if (pDumpFile != null)
      Module.delete((void*) pDumpFile);
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void* abl(uint p0);

  /// <summary>
  /// Accepts a new name and speed only while the port is closed (offset 28 is zero). At most 9
  /// bytes of the name go to offset 2177, and the speed goes to offset 2196.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool sr(CComPort* c, sbyte* _Com, uint _Baud)
  {
    if (*(byte*) ((nint) c + 28) != 0)
    {
      return false;
    }
    
    Module.strncpy((sbyte*) ((nint) c + 2177), _Com, 9U);
    *(int*) ((nint) c + 2196) = (int) _Baud;
    return true;
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern sbyte* strncpy(sbyte* p0, sbyte* p1, uint p2);

  /// <summary>
  /// A negative result from sq aborts with false before anything changes. Otherwise the name is
  /// replaced, a zero _Baud keeps the stored speed, and the result is true only when sp returns 0.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool ss(CComPort* c, sbyte* _Com, uint _Baud)
  {
    if (Module.sq(c) < 0)
      return false;
      
    Module.strncpy((sbyte*) ((nint) c + 2177), _Com, 9U);
    if (_Baud != 0U)
      *(int*) ((nint) c + 2196) = (int) _Baud;
    return Module.sp(c) == 0;
  }

  public static uint st(CComPort* _pComPort)
  {
    return Module.su(_pComPort);
  }

  /// <summary>
  /// Queues bytes into a 1024-byte ring that starts at offset 1144. The write index is at offset
  /// 2172, and the other index is at offset 2168.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool sy(CComPort* c, byte* _Buffer, int _NbrChar)
  {
    if (*(byte*) ((nint) c + 28) == 0)
      return false;
      
    bool flag = true;
    // Free space is the other index minus the write index, wrapped into 0..1023. With 10 at 2168
    // and 1000 at 2172 the difference is -990, plus 1024 gives 34. Equal indices give 0, so
    // nothing can be queued then.
    int num1 = *(int*) ((nint) c + 2168) - *(int*) ((nint) c + 2172);
    if (num1 < 0)
    {
      num1 = num1 + 1024;
    }
    // The request is all or nothing: if fewer slots are free than _NbrChar, no byte is copied and
    // the result is false.
    if (num1 < _NbrChar)
      flag = false;
    else
    {
      short num2 = 0;
      if (0 < _NbrChar)
      {
        // Each byte goes in at the write index, which then advances modulo 1024 and wraps back to
        // the start of the area.
        do
        {
          *(byte*) (*(int*) ((nint) c + 2172) + (nint) c + 1144) = _Buffer[num2];
          *(int*) ((nint) c + 2172) = (*(int*) ((nint) c + 2172) + 1) % 1024;
          num2 = (short) (num2 + 1);
        }
        while (num2 < _NbrChar);
      }
      
    }
    
    // The event at offset 48 is signalled after every call on an open port, whether or not the
    // bytes fitted.
    Module.SetEvent((void*) *(int*) ((nint) c + 48));
    return flag;
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int SetEvent(void* p0);

  /// <summary>
  /// The text buffer starts at the object's own address, and the cursor pair follows at offsets
  /// 2000 and 2002.
  /// </summary>
  public static byte* ta(cDosPrint* c)
  {
    return (byte*) c;
  }

  public static int tb(cDosPrint* c)
  {
    return *(short*) ((nint) c + 2000);
  }

  public static int tc(cDosPrint* c)
  {
    return *(short*) ((nint) c + 2002);
  }

  /// <summary>
  /// Stores the cursor that tb and tc read back. Values are truncated to 16 bits, so 70000 is
  /// stored as 4464.
  /// </summary>
  public static void td(cDosPrint* c, int x, int y)
  {
    *(short*) ((nint) c + 2000) = (short) x;
    *(short*) ((nint) c + 2002) = (short) y;
  }

  public static void te(cDosPrint* c, int attr)
  {
  }

  /// <summary>
  /// True when more than one reference holds the data. This is the same count-above-1 test that tw,
  /// ub and uh use to decide that the buffer cannot be written in place.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool tf(ATL.CStringData* c)
  {
    return *(int*) ((nint) c + 12) > 1;
  }

  public static void tg(CLogFile* c, sbyte* f)
  {
    Module.abm(c, f);
  }

  /// <summary>
  /// Closes the handles at offsets 12 and 8, then marks the object closed by storing -1 at offset
  /// 8. If offset 8 already holds -1, it returns 0 and closes nothing, so a repeated call does no
  /// work.
  /// </summary>
  public static int tn(CLogFile* c)
  {
    if (*(int*) ((nint) c + 8) == -1)
      return 0;
      
    Module.CloseHandle((void*) *(int*) ((nint) c + 12));
    Module.CloseHandle((void*) *(int*) ((nint) c + 8));
    *(int*) ((nint) c + 8) = -1;
    return 1;
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int CloseHandle(void* p0);

  /// <summary>
  /// Sets the flag at offset 4 to 1 while holding the mutex at offset 12, waiting with no timeout;
  /// tr clears the flag the same way. Both need that mutex handle open, and tn closes it.
  /// </summary>
  public static void tq(CLogFile* c)
  {
    Module.WaitForSingleObject((void*) *(int*) ((nint) c + 12), uint.MaxValue);
    *(int*) ((nint) c + 4) = 1;
    Module.ReleaseMutex((void*) *(int*) ((nint) c + 12));
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern uint WaitForSingleObject(void* p0, uint p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int ReleaseMutex(void* p0);

  public static void tr(CLogFile* c)
  {
    Module.WaitForSingleObject((void*) *(int*) ((nint) c + 12), uint.MaxValue);
    *(int*) ((nint) c + 4) = 0;
    Module.ReleaseMutex((void*) *(int*) ((nint) c + 12));
  }

  /// <summary>
  /// Treats a null source as an empty string of length 0 and passes the text and length to the
  /// three-argument uf. ty and the two-argument uf do the same for ATL.q.
  /// </summary>
  public static ATL.i* tt(ATL.i* c, sbyte* pszSrc)
  {
    int p1;
    if (pszSrc == null)
    {
      p1 = 0;
    }
    else
    {
      p1 = (int) Module.strlen(pszSrc);
    }
    
    Module.uf((ATL.q*) c, pszSrc, p1);
    return c;
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern uint strlen(sbyte* p0);

  public static sbyte* tv(ATL.q* c)
  {
    return (sbyte*) *(int*) c;
  }

  /// <summary>
  /// Returns a writable buffer of at least nMinBufferLength characters. The single test is negative
  /// when the count exceeds 1 or the size at offset 8 is too small. With count 1, size 10 and
  /// request 20 it gives 0 | -10, and count 2 gives -1; either case goes through uh.
  /// </summary>
  public static sbyte* tw(ATL.q* c, int nMinBufferLength)
  {
    ATL.CStringData* data = (ATL.CStringData*) (*(int*) c - 16);
    if ((1 - *(int*) ((nint) data + 12) | *(int*) ((nint) data + 8) - nMinBufferLength) < 0)
      Module.uh(c, nMinBufferLength);
    return (sbyte*) *(int*) c;
  }

  public static ATL.q* ty(ATL.q* c, sbyte* pszSrc)
  {
    int nLength;
    if (pszSrc == null)
    {
      nLength = 0;
    }
    else
    {
      nLength = (int) Module.strlen(pszSrc);
    }
    
    Module.uf(c, pszSrc, nLength);
    return c;
  }

  /// <summary>
  /// Returns the length of a C string, or 0 for a null pointer.
  /// </summary>
  public static int ua(sbyte* psz)
  {
    if (psz == null)
      return 0;
    
    return (int) Module.strlen(psz);
  }

  /// <summary>
  /// Applies the same test as tw, using nLength as the required size.
  /// </summary>
  public static sbyte* ub(ATL.q* c, int nLength)
  {
    ATL.CStringData* data = (ATL.CStringData*) (*(int*) c - 16);
    if ((1 - *(int*) ((nint) data + 12) | *(int*) ((nint) data + 8) - nLength) < 0)
      Module.uh(c, nLength);
    return (sbyte*) *(int*) c;
  }

  /// <summary>
  /// Returns the number of characters the format would produce, without the terminator, as
  /// _vscprintf does. A buffer for ue needs that count plus one.
  /// </summary>
  public static int ud(sbyte* pszFormat, sbyte* args)
  {
    return _vscprintf(pszFormat, args);
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int _vscprintf(sbyte* p0, sbyte* p1);

  /// <summary>
  /// Formats into pszBuffer with no size limit, so the buffer must already be large enough, for
  /// example sized from ud.
  /// </summary>
  public static int ue(sbyte* pszBuffer, sbyte* pszFormat, sbyte* args)
  {
    return vsprintf(pszBuffer, pszFormat, args);
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int vsprintf(sbyte* p0, sbyte* p1, sbyte* p2);

  public static void uf(ATL.q* c, sbyte* pszSrc)
  {
    int nLength;
    if (pszSrc == null)
    {
      nLength = 0;
    }
    else
    {
      nLength = (int) Module.strlen(pszSrc);
    }
    
    Module.uf(c, pszSrc, nLength);
  }

  public static sbyte* ug(ATL.q* c)
  {
    return (sbyte*) *(int*) c;
  }

  /// <summary>
  /// The request is raised to at least the current length at offset 4, so the existing text always
  /// fits.
  /// </summary>
  public static void uh(ATL.q* c, int nLength)
  {
    ATL.CStringData* data = (ATL.CStringData*) (*(int*) c - 16);
    int num = *(int*) ((nint) data + 4);
    if (num > nLength)
      nLength = num;
    // Data with a count above 1 always goes to ui, whatever its size.
    if (*(int*) ((nint) data + 12) > 1)
    {
      Module.ui(c, nLength);
    }
    else
    {
      // Unshared data grows only when the size at offset 8 is too small. Above 1024 the size grows
      // by 1024, otherwise it doubles, and then it is raised to the request if still short. For
      // example, 100 needing 150 becomes 200, 2000 needing 2100 becomes 3024, and 10 needing 50
      // becomes 50.
      int num2 = *(int*) ((nint) data + 8);
      if (num2 < nLength)
      {
        int nNewLength = num2;
        if (nNewLength > 1024)
          nNewLength += 1024;
        else
          nNewLength <<= 1;
        if (nNewLength < nLength)
          nNewLength = nLength;
        Module.uj(c, nNewLength);
      }
    }
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int _DllMainCRTStartup(void* p0, uint p1, void* p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void Sleep(uint p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern uint GetCurrentThreadId();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int RegEnumValueA(HKEY__* p0, uint p1, sbyte* p2, uint* p3, uint* p4, uint* p5, byte* p6, uint* p7);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int RegOpenKeyExA(HKEY__* p0, sbyte* p1, uint p2, uint p3, HKEY__** p4);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int _strnicmp(sbyte* p0, sbyte* p1, uint p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void* @new(uint p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void* LocalFree(void* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int fclose(_iobuf* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int fflush(_iobuf* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern uint FormatMessageA(uint p0, void* p1, uint p2, uint p3, sbyte* p4, uint p5, sbyte** p6);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern sbyte* _strtime(sbyte* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern sbyte* _strdate(sbyte* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern _iobuf* fopen(sbyte* p0, sbyte* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int _resetstkoflw();

  /// <summary>
  /// Ignores all its arguments, writes one console line and returns 1 for every reason code.
  /// </summary>
  public static int uk(HINSTANCE__* hModule, uint dwReason, void* lpvReserved)
  {
    Console.WriteLine("DllMain is called...");
    return 1;
  }

  public static short GetComNumber()
  {
    return Module.it;
  }

  /// <summary>
  /// Fills in defaults. Up to 9 bytes of Name go to offset 1, 1024 goes to offsets 12 and 16, and
  /// speed 38400 goes to offset 20. Bytes 1, 0 and 8 go to offsets 24 to 26, _Drv to 28, zero to
  /// 32, and the first byte is set to zero. ry later copies offsets 20 and 24 into a CGestSerial.
  /// </summary>
  [SpecialName]
  public static CPortParam* ul(CPortParam* c, sbyte* Name, uint _Drv)
  {
    Module.strncpy((sbyte*) ((nint) c + 1), Name, 9U);
    *(int*) ((nint) c + 12) = 1024;
    *(int*) ((nint) c + 16) = 1024;
    *(int*) ((nint) c + 20) = 38400;
    *(sbyte*) ((nint) c + 24) = (sbyte) 1;
    *(sbyte*) ((nint) c + 25) = (sbyte) 0;
    *(sbyte*) ((nint) c + 26) = (sbyte) 8;
    *(int*) ((nint) c + 28) = (int) _Drv;
    *(int*) ((nint) c + 32) = 0;
    *(sbyte*) c = (sbyte) 0;
    return c;
  }

  public static void un(cTrspPortInterface* f, byte c)
  {
  }

  public static void uo(cTrspPortSndDt* c, short Decor, short Py)
  {
  }

  public static void ut(cTrspPortSndMsg* c, uint Tag, ushort Err)
  {
  }

  public static void uu(cTrspPortSndMsg* c)
  {
  }

  public static void uv(cTrspPortSndMsg* c, short Decor, short Py)
  {
  }

  public static void uw(cTrspPortSndSyncStr* c, short Decor, short Py)
  {
  }

  public static void ux(cTrspPortSndStatus* c, short Decor, short Py)
  {
  }

  public static void uy(cTrspPortFluxAnalyse* c)
  {
  }

  /// <summary>
  /// Returns null for every NbByte.
  /// </summary>
  public static void* uz(cTrspPortFluxAnalyse* c, uint NbByte)
  {
    return (void*) ((nint) 0);
  }

  public static void va(cTrspPortFluxAnalyse* c, int MsgOk)
  {
  }

  public static void vb(cTrspPortFluxAnalyse* c)
  {
  }

  public static void vc(cTrspPortFluxAnalyse* c)
  {
  }

  public static void vd(cTrspPortFluxAnalyse* c, ushort Ver, byte _NoToOnRcv)
  {
  }

  public static void ve(cTrspPortFluxAnalyse* c, ushort Ver, byte _NoToOnRcv)
  {
  }

  /// <summary>
  /// Reads the word at offset 4720 that zn and zo test before they count a call.
  /// </summary>
  public static int vf(cTrspPortFluxAnalyse* c)
  {
    return *(int*) ((nint) c + 4720);
  }

  public static void vg(cTrspPortFluxAnalyse* c, short Decor, short Py)
  {
  }

  public static void vh(cTrspPortStateMachine* c)
  {
  }

  public static void vi(cTrspPortStateMachine* c)
  {
  }

  public static void vj(cTrspPortStateMachine* c)
  {
  }

  public static void vk(cTrspPortStateMachine* c)
  {
  }

  /// <summary>
  /// Sets the word at offset 4736 to 1; abh writes the same offset for UMTrspPort.
  /// </summary>
  public static void vl(cTrspPortStateMachine* c)
  {
    *(int*) ((nint) c + 4736) = 1;
  }

  public static void vm(cTrspPortStateMachine* c, short Decor, short Py)
  {
  }

  public static void vn(cTrspPort* c, short Decor, short Py)
  {
  }

  /// <summary>
  /// Sets the send code at offset 4572 to 1; vw, vx and vy set 2, 3 and 4. xz produces the same
  /// four codes from the status fields.
  /// </summary>
  public static void vv(cTrspPortSndDt* c)
  {
    *(sbyte*) ((nint) c + 4572) = (sbyte) 1;
  }

  public static void vw(cTrspPortSndDt* c)
  {
    *(sbyte*) ((nint) c + 4572) = (sbyte) 2;
  }

  /// <summary>
  /// Stores both version bytes at 4573 and 4574 before writing code 3 at 4572; vy does the same
  /// with code 4.
  /// </summary>
  public static void vx(cTrspPortSndDt* c, byte VerH, byte VerL)
  {
    *(byte*) ((nint) c + 4573) = VerH;
    *(byte*) ((nint) c + 4574) = VerL;
    *(sbyte*) ((nint) c + 4572) = (sbyte) 3;
  }

  public static void vy(cTrspPortSndDt* c, byte VerH, byte VerL)
  {
    *(byte*) ((nint) c + 4573) = VerH;
    *(byte*) ((nint) c + 4574) = VerL;
    *(sbyte*) ((nint) c + 4572) = (sbyte) 4;
  }

  /// <summary>
  /// Stores Resend at 4576 and sets the flag at 4575; xq writes the same pair when a pending sync
  /// request fires.
  /// </summary>
  public static void vz(cTrspPortSndDt* c, byte Resend)
  {
    *(byte*) ((nint) c + 4576) = Resend;
    *(sbyte*) ((nint) c + 4575) = (sbyte) 1;
  }

  /// <summary>
  /// Initialises one 32-byte record: seven zero words, with the element number in the last word at
  /// offset 28.
  /// </summary>
  public static void wc(sTrspPortMsgBuf* c, uint _ElemNum_U32)
  {
    *(int*) c = 0;
    *(int*) ((nint) c + 4) = 0;
    *(int*) ((nint) c + 8) = 0;
    *(int*) ((nint) c + 16) = 0;
    *(int*) ((nint) c + 12) = 0;
    *(int*) ((nint) c + 24) = 0;
    *(int*) ((nint) c + 20) = 0;
    *(int*) ((nint) c + 28) = (int) _ElemNum_U32;
  }

  [SpecialName]
  public static cTrspPortMsgBuf* wd(cTrspPortMsgBuf* c, uint _PceSize_U32)
  {
    Module.sz((cDosPrint*) c);
    sTrspPortMsgBuf* pTmp;
    int p1;
    int p0;
    uint num;
    // Builds a pool in a 4096-byte block from abl that holds 128 records of 32 bytes. Each record
    // is set up as wc would, with index 0 to 127 at offset 28. The block's start and end go to
    // offsets 2004 and 2008.
    int pEnd = (int) Module.abl(4096U);
    *(int*) ((nint) c + 2004) = pEnd;
    int num1 = pEnd + 4096;
    *(int*) ((nint) c + 2008) = num1;
    num = 0U;
    pTmp = (sTrspPortMsgBuf*) pEnd;
    // The loop steps by 32 bytes until it hits the stored end exactly, so the block size must stay
    // a multiple of 32.
    if ((nint) pTmp != num1)
    {
      do
      {
        *(int*) pTmp = 0;
        *(int*) ((nint) pTmp + 4) = 0;
        *(int*) ((nint) pTmp + 8) = 0;
        *(int*) ((nint) pTmp + 16) = 0;
        *(int*) ((nint) pTmp + 12) = 0;
        *(int*) ((nint) pTmp + 24) = 0;
        *(int*) ((nint) pTmp + 20) = 0;
        *(int*) ((nint) pTmp + 28) = (int) num;
        num = num + 1U;
        pTmp = (sTrspPortMsgBuf*) ((nint) pTmp + 32);
      }
      while ((nint) pTmp != (nint) (nuint) (uint) *(int*) ((nint) c + 2008));
    }
    
    // Offsets 2012, 2016 and 2020 point at the second record (start + 32), and offsets 2024 and
    // 2028 point at the first. Offset 2032 keeps _PceSize_U32, and the three words from 2036 are
    // cleared. wf repeats only the cursor part.
    p0 = *(int*) ((nint) c + 2004);
    p1 = p0 + 32;
    *(int*) ((nint) c + 2020) = p1;
    *(int*) ((nint) c + 2016) = p1;
    *(int*) ((nint) c + 2012) = p1;
    *(int*) ((nint) c + 2028) = p0;
    *(int*) ((nint) c + 2024) = p0;
    *(int*) ((nint) c + 2032) = (int) _PceSize_U32;
    *(int*) ((nint) c + 2036) = 0;
    *(int*) ((nint) c + 2040) = 0;
    *(int*) ((nint) c + 2044) = 0;
    return c;
  }

  /// <summary>
  /// Passes the pool to abk when one is present and then clears the pointer, so a second call
  /// passes nothing further.
  /// </summary>
  public static void we(cTrspPortMsgBuf* c)
  {
    uint num = (uint) *(int*) ((nint) c + 2004);
    if (num != 0U)
      Module.abk((void*) num);
    *(int*) ((nint) c + 2004) = 0;
  }

  /// <summary>
  /// Resets the five cursors to the layout wd sets, leaving the records, the size and the counters
  /// unchanged.
  /// </summary>
  public static void wf(cTrspPortMsgBuf* c)
  {
    int num1;
    int p0 = *(int*) ((nint) c + 2004);
    num1 = p0 + 32;
    *(int*) ((nint) c + 2020) = num1;
    *(int*) ((nint) c + 2016) = num1;
    *(int*) ((nint) c + 2012) = num1;
    *(int*) ((nint) c + 2028) = p0;
    *(int*) ((nint) c + 2024) = p0;
  }

  /// <summary>
  /// Initialises one 24-byte record: five zero words, with the element number at offset 20.
  /// </summary>
  public static void wm(sTrspPortPceBuf* c, uint _ElemNum_U32)
  {
    *(int*) c = 0;
    *(int*) ((nint) c + 4) = 0;
    *(int*) ((nint) c + 8) = 0;
    *(int*) ((nint) c + 12) = 0;
    *(int*) ((nint) c + 16) = 0;
    *(int*) ((nint) c + 20) = (int) _ElemNum_U32;
  }

  [SpecialName]
  public static cTrspPortPceBuf* wn(cTrspPortPceBuf* c)
  {
    Module.sz((cDosPrint*) c);
    sTrspPortPceBuf* pTmp;
    int p1;
    int p0;
    uint num;
    // Builds the pool the same way as wd, but 3072 bytes hold 128 records of 24 bytes, indexed at
    // offset 20.
    int pEnd = (int) Module.abl(3072U);
    *(int*) ((nint) c + 2004) = pEnd;
    int num1 = pEnd + 3072;
    *(int*) ((nint) c + 2008) = num1;
    num = 0U;
    pTmp = (sTrspPortPceBuf*) pEnd;
    if ((nint) pTmp != num1)
    {
      do
      {
        *(int*) pTmp = 0;
        *(int*) ((nint) pTmp + 4) = 0;
        *(int*) ((nint) pTmp + 8) = 0;
        *(int*) ((nint) pTmp + 12) = 0;
        *(int*) ((nint) pTmp + 16) = 0;
        *(int*) ((nint) pTmp + 20) = (int) num;
        num = num + 1U;
        pTmp = (sTrspPortPceBuf*) ((nint) pTmp + 24);
      }
      while ((nint) pTmp != (nint) (nuint) (uint) *(int*) ((nint) c + 2008));
    }
    
    // Offsets 2012 to 2020 point at the second record and offset 2024 at the first. The five words
    // from 2028 are cleared; this pool has no size field.
    p0 = *(int*) ((nint) c + 2004);
    p1 = p0 + 24;
    *(int*) ((nint) c + 2020) = p1;
    *(int*) ((nint) c + 2016) = p1;
    *(int*) ((nint) c + 2012) = p1;
    *(int*) ((nint) c + 2024) = p0;
    *(int*) ((nint) c + 2028) = 0;
    *(int*) ((nint) c + 2032) = 0;
    *(int*) ((nint) c + 2036) = 0;
    *(int*) ((nint) c + 2040) = 0;
    *(int*) ((nint) c + 2044) = 0;
    return c;
  }

  public static void wo(cTrspPortPceBuf* c)
  {
    uint num = (uint) *(int*) ((nint) c + 2004);
    if (num != 0U)
      Module.abk((void*) num);
    *(int*) ((nint) c + 2004) = 0;
  }

  /// <summary>
  /// Resets the four cursors as wn sets them; the word at 2028 and the counters keep their values.
  /// </summary>
  public static void wp(cTrspPortPceBuf* c)
  {
    int num1;
    int p0 = *(int*) ((nint) c + 2004);
    num1 = p0 + 24;
    *(int*) ((nint) c + 2020) = num1;
    *(int*) ((nint) c + 2016) = num1;
    *(int*) ((nint) c + 2012) = num1;
    *(int*) ((nint) c + 2024) = p0;
  }

  /// <summary>
  /// Copies the cursor at 2020 into 2016 and counts the call in the word at 2036.
  /// </summary>
  public static void wu(cTrspPortPceBuf* c)
  {
    *(int*) ((nint) c + 2016) = *(int*) ((nint) c + 2020);
    *(int*) ((nint) c + 2036) = *(int*) ((nint) c + 2036) + 1;
  }

  /// <summary>
  /// Releases the pool as we does, then deletes the object itself only when bit 0 of f is set. c is
  /// returned either way, so with that bit set the returned pointer no longer refers to a live
  /// object. xb does the same for the other pool.
  /// </summary>
  public static void* xa(cTrspPortMsgBuf* c, uint f)
  {
    uint num = (uint) *(int*) ((nint) c + 2004);
    if (num != 0U)
      Module.abk((void*) num);
    *(int*) ((nint) c + 2004) = 0;
    if ((f & 1U) != 0U)
      Module.delete((void*) c);
    return (void*) c;
  }

  public static void* xb(cTrspPortPceBuf* c, uint f)
  {
    uint num = (uint) *(int*) ((nint) c + 2004);
    if (num != 0U)
      Module.abk((void*) num);
    *(int*) ((nint) c + 2004) = 0;
    if ((f & 1U) != 0U)
      Module.delete((void*) c);
    return (void*) c;
  }

  /// <summary>
  /// Calls xd only while the word at 4588 is non-zero. After xh clears that word, xe does nothing
  /// and xj reports 2.
  /// </summary>
  public static void xe(cTrspPortSndMsg* c, byte _NmWait_U8)
  {
    if (*(int*) ((nint) c + 4588) == 0)
      return;
    
    Module.xd(c, _NmWait_U8);
  }

  public static void xh(cTrspPortSndMsg* c)
  {
    *(int*) ((nint) c + 4588) = 0;
  }

  public static ushort xj(cTrspPortSndMsg* c, void* _pMsgDt, uint _MsgSize_U32, uint _MsgTag_U32)
  {
    ushort num;
    // The status is also stored at 4616. A size of 0 or above 2147483647 gives 3 (counted at
    // 4604). A zero word at 4588 gives 2 (counted at 4608). A non-null result from wg on the piece
    // buffer at 4580 gives 1 (counted at 4612). Anything else gives 0, calls xc with 0 and
    // increments no counter.
    if (_MsgSize_U32 != 0U && _MsgSize_U32 <= 2147483647U)
    {
      if (*(int*) ((nint) c + 4588) == 0)
      {
        num = 2;
        *(short*) ((nint) c + 4616) = (short) 2;
        *(int*) ((nint) c + 4608) = *(int*) ((nint) c + 4608) + 1;
      }
      else if (Module.wg((cTrspPortPceBuf*) *(int*) ((nint) c + 4580), _pMsgDt, _MsgSize_U32, _MsgTag_U32) != null)
      {
        num = 1;
        *(short*) ((nint) c + 4616) = (short) 1;
        *(int*) ((nint) c + 4612) = *(int*) ((nint) c + 4612) + 1;
      }
      else
      {
        num = 0;
        *(short*) ((nint) c + 4616) = (short) 0;
        Module.xc(c, (byte) 0);
      }
      
    }
    else
    {
      num = 3;
      *(short*) ((nint) c + 4616) = (short) 3;
      *(int*) ((nint) c + 4604) = *(int*) ((nint) c + 4604) + 1;
    }
    
    return num;
  }

  /// <summary>
  /// Requests a sync only when the countdown at 4629 is zero; calls made during the countdown are
  /// dropped. Bit 0 of the pending byte at 4628 is set, and bit 1 is set too when Reply is non-zero
  /// (value 3).
  /// </summary>
  public static void xp(cTrspPortSndSyncStr* c, int Reply)
  {
    if (*(byte*) ((nint) c + 4629) != 0)
      return;
      
    *(byte*) ((nint) c + 4628) = (byte) (*(byte*) ((nint) c + 4628) | (Reply != 0 ? 3 : 1));
  }

  public static void xq(cTrspPortSndSyncStr* c)
  {
    byte num1;
    // Decrements the countdown by one per call while it is above zero; adding 255 to a byte is a
    // decrement.
    byte num2 = *(byte*) ((nint) c + 4629);
    if (num2 > 0)
      *(sbyte*) ((nint) c + 4629) = (sbyte) (num2 + 255);
    num1 = *(byte*) ((nint) c + 4628);
    // Firing copies bit 1 of the pending byte to 4576 (0 or 2) and sets 4575, as vz does. It also
    // reloads the countdown to 50, clears the pending byte and increments the 16-bit counter at
    // 4630. A request that xp made with Reply fires as 2 at 4576, and xp calls are then ignored
    // for the next 50 calls.
    if (num1 != 0)
    {
      *(sbyte*) ((nint) c + 4576) = (sbyte) (num1 & 2);
      *(sbyte*) ((nint) c + 4575) = (sbyte) 1;
      *(sbyte*) ((nint) c + 4629) = (sbyte) 50;
      *(sbyte*) ((nint) c + 4628) = (sbyte) 0;
      *(short*) ((nint) c + 4630) = (short) (*(ushort*) ((nint) c + 4630) + 1);
    }
    
    // xk runs on every call, whether or not a request fired.
    Module.xk((cTrspPortSndMsg*) c);
  }

  /// <summary>
  /// Sets the status code at 4632 to 1; xw, xx and xy set 2, 3 and 4, and xx and xy also store Ver
  /// at 4634 for xz to send.
  /// </summary>
  public static void xv(cTrspPortSndStatus* c)
  {
    *(sbyte*) ((nint) c + 4632) = (sbyte) 1;
  }

  public static void xw(cTrspPortSndStatus* c)
  {
    *(sbyte*) ((nint) c + 4632) = (sbyte) 2;
  }

  public static void xx(cTrspPortSndStatus* c, ushort Ver)
  {
    *(ushort*) ((nint) c + 4634) = Ver;
    *(sbyte*) ((nint) c + 4632) = (sbyte) 3;
  }

  public static void xy(cTrspPortSndStatus* c, ushort Ver)
  {
    *(ushort*) ((nint) c + 4634) = Ver;
    *(sbyte*) ((nint) c + 4632) = (sbyte) 4;
  }

  public static void xz(cTrspPortSndStatus* c)
  {
    ushort num1;
    ushort num2;
    // While the countdown at 4636 is above zero, the call only decrements it. At zero, the status
    // code becomes a send request and the countdown reloads to 10, so a status goes out on every
    // eleventh call. xq runs on every call.
    ushort num3 = *(ushort*) ((nint) c + 4636);
    if (num3 > 0)
      *(short*) ((nint) c + 4636) = (short) (num3 + 65535);
    else
    {
      // Codes 1 to 4 set the same fields as vv, vw, vx and vy. For codes 3 and 4, Ver is split
      // with the high byte first, so 1537 becomes 6 at 4573 and 1 at 4574. Any other code writes
      // nothing, but the countdown still reloads.
      switch (*(byte*) ((nint) c + 4632) - 1)
      {
        case 0:
          *(sbyte*) ((nint) c + 4572) = (sbyte) 1;
          break;
        case 1:
          *(sbyte*) ((nint) c + 4572) = (sbyte) 2;
          break;
        case 2:
          num2 = *(ushort*) ((nint) c + 4634);
          *(sbyte*) ((nint) c + 4573) = (sbyte) (num2 >> 8);
          *(sbyte*) ((nint) c + 4574) = (sbyte) num2;
          *(sbyte*) ((nint) c + 4572) = (sbyte) 3;
          break;
        case 3:
          num1 = *(ushort*) ((nint) c + 4634);
          *(sbyte*) ((nint) c + 4573) = (sbyte) (num1 >> 8);
          *(sbyte*) ((nint) c + 4574) = (sbyte) num1;
          *(sbyte*) ((nint) c + 4572) = (sbyte) 4;
          break;
      }
      *(short*) ((nint) c + 4636) = (short) 10;
    }
    
    Module.xq((cTrspPortSndSyncStr*) c);
  }

  public static void ye(cTrspPortFluxAnalyse* c)
  {
    *(sbyte*) ((nint) c + 4688) = (sbyte) 0;
    *(sbyte*) ((nint) c + 4689) = (sbyte) 1;
    *(int*) ((nint) c + 4648) = 1;
  }

  /// <summary>
  /// Returns 1 when the counter at 4692, which each yj call advances, exceeds Dur, using an
  /// unsigned comparison; yi does the same for the counter at 4696.
  /// </summary>
  public static int yh(cTrspPortFluxAnalyse* c, uint Dur)
  {
    return (uint) *(int*) ((nint) c + 4692) > Dur ? 1 : 0;
  }

  public static int yi(cTrspPortFluxAnalyse* c, uint Dur)
  {
    return (uint) *(int*) ((nint) c + 4696) > Dur ? 1 : 0;
  }

  /// <summary>
  /// Advances both counters and then calls xz. Each call to this method therefore runs the status,
  /// sync and xk stages in that order.
  /// </summary>
  public static void yj(cTrspPortFluxAnalyse* c)
  {
    *(int*) ((nint) c + 4692) = *(int*) ((nint) c + 4692) + 1;
    *(int*) ((nint) c + 4696) = *(int*) ((nint) c + 4696) + 1;
    Module.xz((cTrspPortSndStatus*) c);
  }

  /// <summary>
  /// Sets the byte at 4741 to 8. yp, yq and yr set 1, 2 and 4, and yq and yr also store Ver at 4746
  /// and _NoToOnRcv at 4748.
  /// </summary>
  public static void yo(cTrspPortStateMachine* c)
  {
    *(sbyte*) ((nint) c + 4741) = (sbyte) 8;
  }

  public static void yp(cTrspPortStateMachine* c)
  {
    *(sbyte*) ((nint) c + 4741) = (sbyte) 1;
  }

  public static void yq(cTrspPortStateMachine* c, ushort Ver, byte _NoToOnRcv)
  {
    *(ushort*) ((nint) c + 4746) = Ver;
    *(byte*) ((nint) c + 4748) = _NoToOnRcv;
    *(sbyte*) ((nint) c + 4741) = (sbyte) 2;
  }

  public static void yr(cTrspPortStateMachine* c, ushort Ver, byte _NoToOnRcv)
  {
    *(ushort*) ((nint) c + 4746) = Ver;
    *(byte*) ((nint) c + 4748) = _NoToOnRcv;
    *(sbyte*) ((nint) c + 4741) = (sbyte) 4;
  }

  /// <summary>
  /// Sets the word at 4732 when aai returns 0. aai returns 0 for every call, so the word is always
  /// set; zk behaves the same for cTrspPort.
  /// </summary>
  public static ushort ys(cTrspPortStateMachine* c)
  {
    ushort num;
    num = Module.aai((cTrspPortInterface*) c);
    if (num == 0)
      *(int*) ((nint) c + 4732) = 1;
    return num;
  }

  /// <summary>
  /// Clears the word at 4732 before calling aaj; zl does the same.
  /// </summary>
  public static void yt(cTrspPortStateMachine* c)
  {
    *(int*) ((nint) c + 4732) = 0;
    Module.aaj((cTrspPortInterface*) c);
  }

  /// <summary>
  /// Returns 1 only when the word at 4732 is clear and the state byte at 4740 is 1, the value yv
  /// writes; zm applies the same test.
  /// </summary>
  public static int yu(cTrspPortStateMachine* c)
  {
    int num;
    if (*(int*) ((nint) c + 4732) == 0 && *(byte*) ((nint) c + 4740) == 1)
      num = 1;
    else
      num = 0;
    return num;
  }

  /// <summary>
  /// Each of yv to za pairs a status code at 4632, which xz sends, with a single-bit state at 4740:
  /// 1, 2, 4, 8, 16 or 32. yw and yx also store 1537 at 4634 as the version that xz splits.
  /// </summary>
  public static void yv(cTrspPortStateMachine* c)
  {
    *(sbyte*) ((nint) c + 4632) = (sbyte) 2;
    *(sbyte*) ((nint) c + 4740) = (sbyte) 1;
  }

  public static void yw(cTrspPortStateMachine* c)
  {
    *(short*) ((nint) c + 4634) = (short) 1537;
    *(sbyte*) ((nint) c + 4632) = (sbyte) 3;
    *(sbyte*) ((nint) c + 4740) = (sbyte) 2;
  }

  public static void yx(cTrspPortStateMachine* c)
  {
    *(short*) ((nint) c + 4634) = (short) 1537;
    *(sbyte*) ((nint) c + 4632) = (sbyte) 4;
    *(sbyte*) ((nint) c + 4740) = (sbyte) 4;
  }

  public static void yy(cTrspPortStateMachine* c)
  {
    *(sbyte*) ((nint) c + 4632) = (sbyte) 1;
    *(sbyte*) ((nint) c + 4740) = (sbyte) 8;
  }

  public static void yz(cTrspPortStateMachine* c)
  {
    *(sbyte*) ((nint) c + 4632) = (sbyte) 1;
    *(sbyte*) ((nint) c + 4740) = (sbyte) 16;
  }

  public static void za(cTrspPortStateMachine* c)
  {
    *(sbyte*) ((nint) c + 4632) = (sbyte) 2;
    *(sbyte*) ((nint) c + 4740) = (sbyte) 32;
  }

  public static ushort zc(cTrspPortStateMachine* c)
  {
    return *(ushort*) ((nint) c + 4750);
  }

  /// <summary>
  /// Returns 1 only in state 16, the value yz writes.
  /// </summary>
  public static int zd(cTrspPortStateMachine* c)
  {
    return *(byte*) ((nint) c + 4740) == 16 ? 1 : 0;
  }

  public static ushort zk(cTrspPort* c)
  {
    ushort num;
    num = Module.aai((cTrspPortInterface*) c);
    if (num == 0)
      *(int*) ((nint) c + 4732) = 1;
    return num;
  }

  public static void zl(cTrspPort* c)
  {
    *(int*) ((nint) c + 4732) = 0;
    Module.aaj((cTrspPortInterface*) c);
  }

  public static int zm(cTrspPort* c)
  {
    int num;
    if (*(int*) ((nint) c + 4732) == 0 && *(byte*) ((nint) c + 4740) == 1)
      num = 1;
    else
      num = 0;
    return num;
  }

  /// <summary>
  /// When the word at 4720 is non-zero, counts the call in the 16-bit field at 5036, which wraps at
  /// 65536. It then returns xj's status unchanged.
  /// </summary>
  public static ushort zn(cTrspPort* c, void* pMsg, uint NbByte, uint Tag)
  {
    if (*(int*) ((nint) c + 4720) != 0)
      *(short*) ((nint) c + 5036) = (short) (*(ushort*) ((nint) c + 5036) + 1);
    return Module.xj((cTrspPortSndMsg*) c, pMsg, NbByte, Tag);
  }

  /// <summary>
  /// Counts in the field at 5038 under the same condition as zn, then calls zb.
  /// </summary>
  public static void zo(cTrspPort* c)
  {
    if (*(int*) ((nint) c + 4720) != 0)
      *(short*) ((nint) c + 5038) = (short) (*(ushort*) ((nint) c + 5038) + 1);
    Module.zb((cTrspPortStateMachine*) c);
  }

  public static void zp(cTrspPort* c, short Decor, short Py)
  {
    Module.wb((cTrspPortSndDt*) c, Decor, Py);
  }

  public static short aab(cTrspPortInterface* c, short Decor)
  {
    return 1;
  }

  /// <summary>
  /// Tags the interface as type 3 at offset 2240 and configures the CGestSerial that starts at
  /// offset 2216 of the same object. The tag is written even when ry refuses because the port is
  /// open.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool aaf(cTrspPortInterface* c, CPortParam* _PortParam)
  {
    *(sbyte*) ((nint) c + 2240) = (sbyte) 3;
    return Module.ry((CGestSerial*) ((nint) c + 2216), _PortParam);
  }

  /// <summary>
  /// Device type 0 tags type 3 and uses the embedded CGestSerial. Type 1 tags type 1 and treats the
  /// object itself as a CComPort. Any other value returns false and leaves the tag unchanged.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool aaf(cTrspPortInterface* c, sbyte* _Com, uint _Baud, uint _DeviceType)
  {
    switch (_DeviceType)
    {
      case 0:
        *(sbyte*) ((nint) c + 2240) = (sbyte) 3;
        return Module.ry((CGestSerial*) ((nint) c + 2216), _Com, _Baud, 0U);
      case 1:
        *(sbyte*) ((nint) c + 2240) = (sbyte) 1;
        return Module.sr((CComPort*) c, _Com, _Baud);
      default:
        return false;
    }
  }

  public static ushort aai(cTrspPortInterface* c)
  {
    return (ushort) 0;
  }

  public static void aaj(cTrspPortInterface* c)
  {
  }

  public static int aak(cTrspPortInterface* c)
  {
    return 0;
  }

  /// <summary>
  /// Type 1 reads the CComPort flag at 28, and type 3 reads the CGestSerial flag at 2233. Any other
  /// tag, including an unset one, reads as closed.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool aal(cTrspPortInterface* c)
  {
    byte num = *(byte*) ((nint) c + 2240);
    switch (num)
    {
      case 1:
        return *(byte*) ((nint) c + 28) != 0;
      case 3:
        return *(byte*) ((nint) c + 2233) != 0;
      default:
        return false;
    }
  }

  /// <summary>
  /// Dispatches on the same tag as aal. Type 1 returns sq's result, type 3 returns sa's result
  /// (always 1), and any other value returns -10 without touching a port.
  /// </summary>
  public static short aan(cTrspPortInterface* c)
  {
    byte num = *(byte*) ((nint) c + 2240);
    switch (num)
    {
      case 1:
        return Module.sq((CComPort*) c);
      case 3:
        return Module.sa((CGestSerial*) ((nint) c + 2216));
      default:
        return (short) -10;
    }
  }

  /// <summary>
  /// Enters the critical section at offset 2248 and ignores file and line. The section must already
  /// be initialised, and each call needs a matching aap on the same thread.
  /// </summary>
  public static void aao(cTrspPortInterface* c, sbyte* file, int line)
  {
    Module.EnterCriticalSection((_RTL_CRITICAL_SECTION*) ((nint) c + 2248));
  }

  public static void aap(cTrspPortInterface* c, sbyte* file, int line)
  {
    Module.LeaveCriticalSection((_RTL_CRITICAL_SECTION*) ((nint) c + 2248));
  }

  public static void aaq(cTrspPortInterface* c)
  {
  }

  /// <summary>
  /// Stores To at 4744; abg writes the same offset for UMTrspPort.
  /// </summary>
  public static void aas(cTrspPortStateMachine* c, ushort To)
  {
    *(ushort*) ((nint) c + 4744) = To;
  }

  public static void aav(DalnomexRouting.UMTrspPort* c)
  {
    Module.zj((cTrspPort*) c);
  }

  public static uint aaw(DalnomexRouting.UMTrspPort* c)
  {
    return (uint) *(int*) ((nint) c + 9144);
  }

  public static uint aax(DalnomexRouting.UMTrspPort* c)
  {
    return (uint) *(int*) ((nint) c + 9148);
  }

  /// <summary>
  /// Hands out the 4096-byte buffer inside the object at offset 5040 and records the size at offset
  /// 9136, where that buffer ends (5040 + 4096). Sizes above 4096 return null and leave the
  /// recorded size unchanged.
  /// </summary>
  public static void* aaz(DalnomexRouting.UMTrspPort* c, uint NbByte)
  {
    if (NbByte > 4096U)
      return (void*) ((nint) 0);
    
    *(int*) ((nint) c + 9136) = (int) NbByte;
    return (void*) ((nint) c + 5040);
  }

  public static void abg(DalnomexRouting.UMTrspPort* c, ushort To)
  {
    *(ushort*) ((nint) c + 4744) = To;
  }

  public static void abh(DalnomexRouting.UMTrspPort* c)
  {
    *(int*) ((nint) c + 4736) = 1;
  }

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void abk(void* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void abp();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, ushort* p4, int p5);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void* CreateEventA(_SECURITY_ATTRIBUTES* p0, int p1, int p2, sbyte* p3);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int PurgeComm(void* p0, uint p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int EscapeCommFunction(void* p0, uint p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int SetCommMask(void* p0, uint p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern uint WaitForMultipleObjects(uint p0, void** p1, int p2, uint p3);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int ResetEvent(void* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int SetThreadPriority(void* p0, int p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int ReadFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int ClearCommError(void* p0, uint* p1, _COMSTAT* p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int GetOverlappedResult(void* p0, _OVERLAPPED* p1, uint* p2, int p3);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int WriteFile(void* p0, void* p1, uint p2, uint* p3, _OVERLAPPED* p4);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int SetCommTimeouts(void* p0, _COMMTIMEOUTS* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int GetCommTimeouts(void* p0, _COMMTIMEOUTS* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int SetCommState(void* p0, _DCB* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int GetCommState(void* p0, _DCB* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int SetupComm(void* p0, uint p1, uint p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void* CreateFileA(sbyte* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern uint GetFileSize(void* p0, uint* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern int MoveFileExA(sbyte* p0, sbyte* p1, uint p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void* CreateMutexA(_SECURITY_ATTRIBUTES* p0, int p1, sbyte* p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void _splitpath(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern sbyte* lstrcpyA(sbyte* p0, sbyte* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern sbyte* _fullpath(sbyte* p0, sbyte* p1, uint p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern sbyte* ctime(int* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern void _ftime(_timeb* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
  public static extern uint SetFilePointer(void* p0, int p1, int* p2, uint p3);
}
