/*
 * Managed layout of the Win32 NETRESOURCE structure; sequential layout keeps the fields in
 * declared order so marshaling matches the native struct.
 */
using System;
using System.Runtime.InteropServices;

namespace RenlaNix
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct NETRESOURCE
    {
        public Scope dwScope;
        public Type dwType;
        public DisplayType dwDisplayType;
        public Usage dwUsage;
        /// <summary>
        /// With no CharSet on StructLayout, these string fields marshal as ANSI.
        /// </summary>
        public string lpLocalName;
        public string lpRemoteName;
        public string lpComment;
        public string lpProvider;

        /// <summary>
        /// The nested enums are uint-based so each of the first four fields is 32 bits wide,
        /// matching the native DWORD fields.
        /// </summary>
        public enum Scope : uint
        {
            RESOURCE_CONNECTED = 0x00000001,
            RESOURCE_GLOBALNET = 0x00000002,
            RESOURCE_REMEMBERED = 0x00000003,
        }

        public enum Type : uint
        {
            RESOURCETYPE_ANY = 0x00000000,
            RESOURCETYPE_DISK = 0x00000001,
            RESOURCETYPE_PRINT = 0x00000002,
        }

        public enum Usage : uint
        {
            /// <summary>
            /// RESOURCEUSAGE_CONNECTABLE = 0x00000001
            /// </summary>
            RESOURCEUSAGE_CONNECTABLE = 0x00000001,
            /// <summary>
            /// RESOURCEUSAGE_CONTAINER = 0x00000002
            /// </summary>
            RESOURCEUSAGE_CONTAINER = 0x00000002,
        }

        public enum DisplayType : uint
        {
            RESOURCEDISPLAYTYPE_GENERIC = 0x00000000,
            RESOURCEDISPLAYTYPE_DOMAIN = 0x00000001,
            RESOURCEDISPLAYTYPE_SERVER = 0x00000002,
            RESOURCEDISPLAYTYPE_SHARE = 0x00000003,
        }
    }  
    
}
