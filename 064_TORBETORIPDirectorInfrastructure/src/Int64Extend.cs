using System;
using System.Linq;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Extends the managment for long (Int64)
    /// </summary>
    public static class Int64Extend
    {
        /// <summary>
        /// Extended methodthat trasfom an int64 into a byte array
        /// </summary>
        public static byte[] IPD_ToByteArray(this Int64 _value)
        {
            byte[] ret = new byte[8];

            // The cast to UInt64 keeps the mask and shift unsigned, so negative values split
            // without sign extension.
            ret[7] = Convert.ToByte(((UInt64)_value & 0xFF00000000000000) >> 56);
            ret[6] = Convert.ToByte(((UInt64)_value & 0x00FF000000000000) >> 48);
            ret[5] = Convert.ToByte(((UInt64)_value & 0x0000FF0000000000) >> 40);
            ret[4] = Convert.ToByte(((UInt64)_value & 0x000000FF00000000) >> 32);
            ret[3] = Convert.ToByte(((UInt64)_value & 0x00000000FF000000) >> 24);
            ret[2] = Convert.ToByte(((UInt64)_value & 0x0000000000FF0000) >> 16);
            ret[1] = Convert.ToByte(((UInt64)_value & 0x000000000000FF00) >> 8);
            ret[0] = Convert.ToByte((UInt64)_value & 0x00000000000000FF);

            return ret;
        }

        /// <summary>
        /// 
        /// Extended method that reads the value from an array of bytes
        /// 
        /// </summary>
        /// <param name="_Value">Valeur le l'entier à retourner</param>
        /// <param name="_Bytes"> Tableau d'octet contenu dans le slot</param>
        /// <returns>Valeur de l'entier en fonction des parametres</returns>
        public static Int64 IPD_FromByteArray(this Int64 _Value, params byte[] _Bytes)
        {
            // The incoming value is ignored; anything other than 8 bytes gives 0.
            _Value = ByteArray4Extend.IPD_ToInt64(_Bytes);

            return _Value;
        }
    }
}
