using System;
using System.Linq;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Extends the managment for short (Int16)
    /// </summary>
    public static class Int16Extend
    {
        /// <summary>
        /// Extended methodthat trasfom an int16 into a byte array
        /// </summary>
        public static byte[] IPD_ToByteArray(this Int16 _Value)
        {
            // Little-endian: 0x1234 becomes {0x34,0x12}.
            byte[] ret = new byte[2];

            ret[1] = Convert.ToByte((_Value & 0xFF00) >> 8);
            ret[0] = Convert.ToByte(_Value & 0x00FF);

            return ret;
        }

        /// <summary>
        /// Extended method that reads the value from an array of bytes
        /// </summary>
        /// <param name="_Value">Valeur le l'entier à retourner</param>
        /// <param name="_Bytes"> Tableau d'octet contenu dans le slot</param>
        /// <returns>Valeur de l'entier en fonction des parametres</returns>
        public static Int16 IPD_FromByteArray(this Int16 _Value, params byte[] _Bytes)
        {
            // The incoming value is ignored; it only selects the overload. Anything other than 2
            // bytes gives 0.
            _Value = ByteArray4Extend.IPD_ToInt16(_Bytes);

            return _Value;
        }
    }
}
