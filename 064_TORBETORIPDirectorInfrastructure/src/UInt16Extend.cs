using System;
using System.Linq;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Extentsion de methodes
    /// </summary>
    public static class UInt16Extend
    {
        public static byte[] IPD_ToByteArray(this UInt16 _Value)
        {
            byte[] ret = new byte[2];

            // Little-endian: 0xABCD becomes {0xCD,0xAB}.
            ret[1] = Convert.ToByte((_Value & 0xFF00) >> 8);
            ret[0] = Convert.ToByte(_Value & 0x00FF);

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
        public static UInt16 IPD_FromByteArray(this UInt16 _Value, params byte[] _Bytes)
        {
            // The incoming value is ignored; anything other than 2 bytes gives 0.
            _Value = ByteArray4Extend.IPD_ToUInt16(_Bytes);

            return _Value;
        }
    }
}
