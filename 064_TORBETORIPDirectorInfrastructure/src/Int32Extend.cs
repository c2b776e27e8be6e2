using System;
using System.Collections.Generic;
using System.Linq;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Extension of the int32
    /// </summary>
    public static class Int32Extend
    {
        /// <summary>
        /// 
        /// Extended method that transform an int into an array of bytes
        /// 
        /// </summary>
        /// <param name="_value">The 32 bit int value to extend</param>
        /// <returns>An numeric array of byte for the source value</returns>
        public static byte[] IPD_ToByteArray(this Int32 _value)
        {
            // Little-endian: 0x12345678 becomes {0x78,0x56,0x34,0x12}.
            byte[] ret = new byte[4];

            // 0xFF000000 is a uint literal, so the sum is done in long and a negative value still
            // yields its top byte; for -1 it gives 255.
            ret[3] = Convert.ToByte((_value & 0xFF000000) >> 24);
            ret[2] = Convert.ToByte((_value & 0x00FF0000) >> 16);
            ret[1] = Convert.ToByte((_value & 0x0000FF00) >> 8);
            ret[0] = Convert.ToByte(_value & 0x000000FF);

            return ret;
        }

        /// <summary>
        /// 
        /// Extended method that transform an int and add it to an byte list
        /// 
        /// </summary>
        /// <param name="_value">The 32 bit int value to extend</param>
        /// <param name="_byteData">The list of bytes to update</param>
        public static void IPD_AddToList(this Int32 _value, List<byte> _byteData)
        {
            // Appends in little-endian order, matching IPD_ToInt32 when reading.
            _byteData.Add(Convert.ToByte(_value & 0x000000FF));
            _byteData.Add(Convert.ToByte((_value & 0x0000FF00)>> 8));
            _byteData.Add(Convert.ToByte((_value & 0x00FF0000) >> 16));
            _byteData.Add(Convert.ToByte((_value & 0xFF000000) >> 24));
        }

        /// <summary>
        /// 
        /// Extended method that insert the 32 bit int value in the list of bytes at the defined offset
        /// 
        /// </summary>
        /// <param name="_value">The 32 bit int value to extend</param>
        /// <param name="_offset">Offset in the list</param>
        /// <param name="_byteData">The list of bytes to update</param>
        public static void IPD_InsertInList(this Int32 _value, int _offset, List<byte> _byteData)
        {
            // Each insert goes to the same offset and pushes the earlier byte right, so inserting
            // high byte first leaves the low byte at _offset, giving little-endian order.
            _byteData.Insert(_offset, Convert.ToByte((_value & 0xFF000000) >> 24));
            _byteData.Insert(_offset, Convert.ToByte((_value & 0x00FF0000) >> 16));
            _byteData.Insert(_offset, Convert.ToByte((_value & 0x0000FF00) >> 8));
            _byteData.Insert(_offset, Convert.ToByte(_value & 0x000000FF));
        }

        /// <summary>
        ///     
        /// Extended method that transform an int into a TimsSpan objet in days
        ///     
        /// </summary>
        /// <param name="_value">The 32 bit int value to extend</param>
        public static TimeSpan IPD_Days(this Int32 _value)
        {
            return TimeSpan.FromDays(_value);
        }
        /// <summary>
        ///     
        /// Extended method that transform an int into a TimsSpan objet in hours
        ///     
        /// </summary>
        /// <param name="_value">The 32 bit int value to extend</param>
        public static TimeSpan IPD_Hours(this Int32 _value)
        {
            return TimeSpan.FromHours(_value);
        }
        /// <summary>
        ///     
        /// Extended method that transform an int into a TimsSpan objet in minutes
        ///     
        /// </summary>
        /// <param name="_value">The 32 bit int value to extend</param>
        public static TimeSpan IPD_Minutes(this Int32 _value)
        {
            return TimeSpan.FromMinutes(_value);
        }
        /// <summary>
        /// 
        /// Extended method that transform an int into a TimsSpan objet in seconds
        ///     
        /// </summary>
        /// <param name="_value">The 32 bit int value to extend</param>
        public static TimeSpan IPD_Seconds(this Int32 _value)
        {
            return TimeSpan.FromSeconds(_value);
        }

        /// <summary>
        /// 
        /// Extended method that reads the value from an array of bytes
        /// 
        /// </summary>
        /// <param name="_Value">Valeur le l'entier à retourner</param>
        /// <param name="_Bytes"> Tableau d'octet contenu dans le slot</param>
        /// <returns>Valeur de l'entier en fonction des parametres</returns>
        public static int IPD_FromByteArray(this Int32 _Value, params byte[] _Bytes)
        {
            // The incoming value is ignored; fewer than 4 bytes give -1.
            _Value = ByteArray4Extend.IPD_ToInt32(_Bytes);

            return _Value;
        }
    }
}
