using System;
using System.Collections.Generic;
using System.Linq;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Extend les valeurs unsigned int
    /// </summary>
    public static class UInt32Extend
    {
        /// <summary>
        /// 
        /// Fonction extend qui permet de transformer un unsigned long en un tableau d'octets
        /// 
        /// </summary>
        /// <param name="_value">La valeur unsignée de 32 bits a transformer</param>
        /// <returns>un tableau de byte representant la valeur initiale</returns>
        public static byte[] IPD_ToByteArray(this UInt32 _value)
        {
            byte[] ret = new byte[4];

            // Little-endian layout, the same as the Int32 version.
            ret[3] = Convert.ToByte((_value & 0xFF000000) >> 24);
            ret[2] = Convert.ToByte((_value & 0x00FF0000) >> 16);
            ret[1] = Convert.ToByte((_value & 0x0000FF00) >> 8);
            ret[0] = Convert.ToByte(_value & 0x000000FF);

            return ret;
        }

        /// <summary>
        /// 
        /// Fonction extend qui permet de transformer un unsigned long en un tableau d'octets et de l'ajouter dans la liste d'octets
        /// 
        /// </summary>
        /// <param name="_value">La valeur unsignée de 32 bits a ajouter</param>
        public static void IPD_AddToList(this UInt32 _value, List<byte> _byteData)
        {
            _byteData.Add(Convert.ToByte(_value & 0x000000FF));
            _byteData.Add(Convert.ToByte((_value & 0x0000FF00)>> 8));
            _byteData.Add(Convert.ToByte((_value & 0x00FF0000) >> 16));
            _byteData.Add(Convert.ToByte((_value & 0xFF000000) >> 24));
        }

        /// <summary>
        /// 
        /// Fonction extend qui permet de transformer un unsigned long en un tableau d'octets et de l'ajouter dans la liste d'octets
        /// 
        /// </summary>
        /// <param name="_value">La valeur unsignée de 32 bits a ajouter</param>
        /// <param name="_offset">Débin de l'insertion</param>
        public static void IPD_InsertInList(this UInt32 _value, int _offset, List<byte> _byteData)
        {
            // Inserting the high byte first at the same offset leaves little-endian order, low
            // byte at _offset.
            _byteData.Insert(_offset, Convert.ToByte((_value & 0xFF000000) >> 24));
            _byteData.Insert(_offset, Convert.ToByte((_value & 0x00FF0000) >> 16));
            _byteData.Insert(_offset, Convert.ToByte((_value & 0x0000FF00) >> 8));
            _byteData.Insert(_offset, Convert.ToByte(_value & 0x000000FF));
        }

        /// <summary>
        /// 
        /// Extended method that reads the value from an array of bytes
        /// 
        /// </summary>
        /// <param name="_Value">Valeur le l'entier à retourner</param>
        /// <param name="_Bytes"> Tableau d'octet contenu dans le slot</param>
        /// <returns>Valeur de l'entier en fonction des parametres</returns>
        public static UInt32 IPD_FromByteArray(this UInt32 _Value, params byte[] _Bytes)
        {
            // The incoming value is ignored; fewer than 4 bytes give 0.
            _Value = ByteArray4Extend.IPD_ToUInt32(_Bytes);

            return _Value;
        }
    }
}
