/*
 * Splits an unsigned 64-bit value into bytes, swaps its byte order, or rebuilds it from bytes
 * through the byte-array IPD_ToUInt64. Splitting masks and shifts each byte, so every
 * Convert.ToByte argument stays at most 0xFF and cannot throw.
 */
using System;
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class UInt64Extend
    {
        /// <summary>
        /// Little-endian output: b[0] holds the least significant byte. For example,
        /// 0x0102030405060708 gives 08 07 06 05 04 03 02 01.
        /// </summary>
        public static byte[] IPD_ToByteArray(this ulong _value)
        {
            byte[] b = new byte[8];

            b[7] = Convert.ToByte((_value & 0xFF00000000000000) >> 56);
            b[6] = Convert.ToByte((_value & 0x00FF000000000000) >> 48);
            b[5] = Convert.ToByte((_value & 0x0000FF0000000000) >> 40);
            b[4] = Convert.ToByte((_value & 0x000000FF00000000) >> 32);
            b[3] = Convert.ToByte((_value & 0x00000000FF000000) >> 24);
            b[2] = Convert.ToByte((_value & 0x0000000000FF0000) >> 16);
            b[1] = Convert.ToByte((_value & 0x000000000000FF00) >> 8);
            b[0] = Convert.ToByte((_value & 0x00000000000000FF));

            return b;
        }

        public static ulong IPD_ReverseUInt64(this ulong _value)
        {
            byte[] b = new byte[8];

            b[7] = Convert.ToByte((_value & 0xFF00000000000000) >> 56);
            b[6] = Convert.ToByte((_value & 0x00FF000000000000) >> 48);
            b[5] = Convert.ToByte((_value & 0x0000FF0000000000) >> 40);
            b[4] = Convert.ToByte((_value & 0x000000FF00000000) >> 32);
            b[3] = Convert.ToByte((_value & 0x00000000FF000000) >> 24);
            b[2] = Convert.ToByte((_value & 0x0000000000FF0000) >> 16);
            b[1] = Convert.ToByte((_value & 0x000000000000FF00) >> 8);
            b[0] = Convert.ToByte((_value & 0x00000000000000FF));

            // Reassembles with b[0] as the most significant byte, which swaps the byte order:
            // 0x0102030405060708 becomes 0x0807060504030201. The shifted bytes never overlap, so
            // adding them gives the same result as OR.
            ulong newUintValue = (Convert.ToUInt64(b[0]) << 56) + (Convert.ToUInt64(b[1]) << 48) + (Convert.ToUInt64(b[2]) << 40) + (Convert.ToUInt64(b[3]) << 32) + (Convert.ToUInt64(b[4]) << 24) + (Convert.ToUInt64(b[5]) << 16) + (Convert.ToUInt64(b[6]) << 8) + (Convert.ToUInt64(b[7]));
            return newUintValue;
        }

        public static ulong IPD_FromByteArray(this ulong _Value, params byte[] _Bytes)
        {
            // The receiver value is ignored; only the bytes decide the result.
            _Value = _Bytes.IPD_ToUInt64();
            return _Value;
        }
    }
}
