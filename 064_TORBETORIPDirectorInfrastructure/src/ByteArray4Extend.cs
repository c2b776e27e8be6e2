using System;
using System.Collections.Generic;
using System.Text;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Manage extension to convert a byte[] into simple value
    /// </summary>
    public static class ByteArray4Extend
    {
        /// <summary>
        /// Extended method of a byte array that transform it into an 16 bit value, Little Indian
        /// </summary>
        public static short IPD_ToInt16(this byte[] _value)
        {
            // Returns 0 unless exactly 2 bytes are given; byte 0 is low. Example {0x34,0x12} gives
            // 0x1234.
            short ret = 0;

            if (_value != null && _value.Length == 2)
            {
                // Convert.ToInt16 throws OverflowException when the sum exceeds 32767, e.g. for
                // {0x00,0x80}.
                ret = Convert.ToInt16(((Int16)(_value[1] << 8)) + _value[0]);
            }

            return ret;
        }

        /// <summary>
        /// Extended method of a byte array that transform it into an unsigned 16 bit value, Little Indian
        /// </summary>
        public static UInt16 IPD_ToUInt16(this byte[] _value)
        {
            UInt16 ret = 0;

            if (_value != null && _value.Length == 2)
            {
                ret = Convert.ToUInt16(((UInt16)(_value[1] << 8)) + _value[0]);
            }

            return ret;
        }

        /// <summary>
        /// Extended method of a byte array that transform it into an 32 bit value, Little Indian
        /// </summary>
        public static int IPD_ToInt32(this byte[] _value)
        {
            return IPD_ToInt32(_value, 0);
        }

        /// <summary>
        /// Extended method of a byte array that transform it into an 32 bit value, 
        /// with counter precisation (used to specifiy an offset)
        /// </summary>
        public static int IPD_ToInt32(this byte[] _value, int _offset)
        {
            // Returns -1 when fewer than 4 bytes remain after the offset, so -1 cannot be told
            // apart from a real value.
            int ret = -1;

            if (_value != null && _value.Length >= (_offset + 4))
            {
                // Little-endian: {0x78,0x56,0x34,0x12} gives 0x12345678; a high byte of 0x80 or
                // more gives a negative result.
                ret = (_value[_offset + 3] << 24) +
                      (_value[_offset + 2] << 16) +
                      (_value[_offset + 1] << 8) +
                      _value[_offset];
            }

            return ret;
        }

        /// <summary>
        /// Extended method of a byte array that transform it into an unsigned 32 bit value, Little Indian
        /// </summary>
        public static UInt32 IPD_ToUInt32(this byte[] _value)
        {
            return IPD_ToUInt32(_value, 0);
        }

        /// <summary>
        /// Extended method of a byte array that transform it into an unsigned 32 bit value, 
        /// with counter precisation (used to specifiy an offset)
        /// </summary>
        public static UInt32 IPD_ToUInt32(this byte[] _value, int _offset)
        {
            // Returns 0 when fewer than 4 bytes remain after the offset.
            UInt32 ret = 0;

            if (_value != null && _value.Length >= (_offset + 4))
            {
                ret = (((UInt32)_value[_offset + 3]) << 24) +
                      (((UInt32)_value[_offset + 2]) << 16) +
                      (((UInt32)_value[_offset + 1]) << 8) +
                       _value[_offset];
            }

            return ret;
        }

        /// <summary>
        /// Extended method of a byte list that transform it into an 32 bit value,        
        /// </summary>
        public static int IPD_ToInt32(this List<byte> _value, int _offset)
        {
            // Same layout and -1 result as the array overload.
            int ret = -1;
            if (_value != null && _value.Count >= (_offset + 4))
            {
                ret = (_value[_offset + 3] << 24) +
                      (_value[_offset + 2] << 16) +
                      (_value[_offset + 1] << 8) +
                      _value[_offset];
            }

            return ret;
        }

        /// <summary>
        /// Extended method of a byte list that transform it into an unsigned 32 bit value,         
        /// </summary>
        public static UInt32 IPD_ToUInt32(this List<byte> _value, int _offset)
        {
            UInt32 ret = 0;
            if (_value != null && _value.Count >= (_offset + 4))
            {
                ret = (((UInt32)_value[_offset + 3]) << 24) +
                      (((UInt32)_value[_offset + 2]) << 16) +
                      (((UInt32)_value[_offset + 1]) << 8) +
                       _value[_offset];
            }

            return ret;
        }

        /// <summary>
        /// Extended method of a byte array that transform it into an 64 bit value, 
        /// </summary>
        public static Int64 IPD_ToInt64(this byte[] _value)
        {
            Int64 ret = 0;
            if (_value != null && _value.Length == 8)
            {
                // Little-endian 8 bytes; any other length returns 0.
                ret = Convert.ToInt64((Int64)_value[7] << 56)     +
                      ((Int64)_value[6] << 48) +
                      ((Int64)_value[5] << 40) +
                      ((Int64)_value[4] << 32) +
                      ((Int64)_value[3] << 24) +
                      ((Int64)_value[2] << 16) +
                      ((Int64)_value[1] << 8) +
                      _value[0];
            }

            return ret;
        }

        /// <summary>
        /// Extended method of a byte array that transform it into an unsigned 64 bit value, 
        /// </summary>
        public static UInt64 IPD_ToUInt64(this byte[] _value)
        {
            UInt64 ret = 0;
            if (_value != null && _value.Length == 8)
            {
                ret = Convert.ToUInt64((UInt64)_value[7] << 56) +
                      ((UInt64)_value[6] << 48) +
                      ((UInt64)_value[5] << 40) +
                      ((UInt64)_value[4] << 32) +
                      ((UInt64)_value[3] << 24) +
                      ((UInt64)_value[2] << 16) +
                      ((UInt64)_value[1] << 8) +
                      _value[0];
            }

            return ret;
        }

        /// <summary>
        /// Extended method that transform a byte array as an strig with unicode conversion,
        /// Reading at a defined offset assuming that the 4 first bytes at the offset correspond to the string size 
        /// to know where to stop. This offset will be raise after the call
        /// </summary>
        public static int IPD_ToString(this byte[] _ByteData, int _StartCounterSource, out string _Value)
        {
            int length;
            int counter = _StartCounterSource;
            _Value = string.Empty;

            if (_ByteData != null)
            {
                // Throws IndexOutOfRangeException if fewer than 4 bytes remain at the counter.
                length = IPD_ToInt32(new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
                counter += 4;
                if (length > 0)
                {
                    _Value = Encoding.Unicode.GetString(_ByteData, counter, length);
                }
                // A zero or negative length still moves the counter by that amount, so a negative
                // length moves it backwards.
                counter += length;
            }

            return counter;
        }

        /// <summary>
        /// Extended method that transform a byte array as an strig with unicode conversion,
        /// Reading at a defined offset assuming that the 4 first bytes at the offset correspond to the string size 
        /// to know where to stop. This offset will be raise after the call
        /// </summary>
        public static int IPD_ToString(this List<byte> _ByteData, int _StartCounterSource, out string _Value)
        {
            int length;
            int counter = _StartCounterSource;
            _Value = string.Empty;

            if (_ByteData != null)
            {
                // Same frame layout as the array overload; the bytes are copied out first because
                // Encoding needs an array.
                length = IPD_ToInt32(new byte[] { _ByteData[counter], _ByteData[counter + 1], _ByteData[counter + 2], _ByteData[counter + 3] });
                counter += 4;
                if (length > 0)
                {
                    byte[] data = new byte[length];
                    _ByteData.CopyTo(counter, data, 0, length);
                    _Value = Encoding.Unicode.GetString(data, 0, length);
                }
                counter += length;
            }

            return counter;
        }

        /// <summary>
        /// Extended method to add a byte[] into the List of Bytes
        /// </summary>
        public static void IPD_AddRange(this List<byte> _ByteData, byte[] _sourceArray, int _StartCounterSource, int _lenght)
        {
            // special case. use the old method
            if ((_StartCounterSource == 0) && (_lenght == _sourceArray.Length))
            {
                _ByteData.AddRange(_sourceArray);
            }
            else
            {
                // general case. use a custom light collection wrapper that enumerate only the 
                // few requested bytes
                _ByteData.AddRange(new LightSubArrayCollection(_sourceArray, _StartCounterSource, _lenght));
            }
        }

        /// <summary>
        /// 
        /// Extended method convert a byte[] into a string unicode
        /// 
        /// </summary>
        /// <param name="_byteData">Array of byte to convert</param>
        /// <param name="_unicode">True if string to convert are unicode</param>
        public static string IPD_ToString(this byte[] _byteData, bool _unicode)
        {
            string returnValue = null;
            int positionStop = 0;

            if (_byteData != null)
            {
                if (_unicode)
                {
                    // The whole array is decoded as UTF-16LE; trailing NUL characters are removed,
                    // embedded ones are kept.
                    returnValue = System.Text.Encoding.Unicode.GetString(_byteData, 0, _byteData.Length).TrimEnd('\0');
                }
                else
                {
                    // Non-unicode mode: single-byte text ends at the first 0 byte or at the array
                    // end.
                    positionStop = System.Array.IndexOf(_byteData, (byte)0);

                    if (positionStop == -1)
                    {
                        positionStop = _byteData.Length;
                    }

                    if (positionStop > 0)
                    {
                        // Each byte is widened to a UTF-16LE code unit with a zero high byte, so
                        // only values 0 to 255 map one to one. Example {0x41,0x42} becomes
                        // {0x41,0,0x42,0} and decodes as "AB".
                        byte[] empty = new byte[positionStop * 2];
                        int counter2 = 0;
                        int counter = 0;
                        for (; counter < empty.Length; ++counter)
                        {
                            if ((counter % 2) == 0)
                            {
                                empty[counter] = _byteData[counter2];
                                ++counter2;
                            }
                            else
                            {
                                empty[counter] = 0;
                            }
                        }
                        returnValue = System.Text.Encoding.Unicode.GetString(empty, 0, empty.Length);
                    }
                    else
                    {
                        returnValue = string.Empty;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 
        /// Extended method convert a byte[] into a string unicode
        /// 
        /// </summary>
        /// <param name="_ByteData">Source des octets</param>
        /// <param name="_StartCounterSource">Position de démarage</param>
        /// <param name="_unicode">indique que la copie des octets doit se faire en unicode</param>
        public static string IPD_ToString(this byte[] _ByteData, int _StartCounterSource, int _length, bool _unicode)
        {
            // Returns null for a null array, a length of 0 or less, or any out-of-range read,
            // because the catch swallows it.
            string returnValue = null;

            try
            {
                if (_ByteData != null && _length > 0)
                {
                    if (_unicode)
                    {
                        returnValue = Encoding.Unicode.GetString(_ByteData, _StartCounterSource, _length).TrimEnd(new char[] { '\0' });
                    }
                    else
                    {
                        // Same byte-widening as the overload above, but it reads exactly _length
                        // bytes and does not stop at a 0 byte.
                        byte[] empty = new byte[_length * 2];
                        int counter = 0;
                        int counter2 = 0;
                        for (; counter < empty.Length; ++counter)
                        {
                            if (counter % 2 == 0)
                            {
                                empty[counter] = _ByteData[_StartCounterSource + counter2];
                                ++counter2;
                            }
                            else
                            {
                                empty[counter] = 0;
                            }
                        }
                        returnValue = System.Text.Encoding.Unicode.GetString(empty, 0, empty.Length);
                    }
                }
            }
            catch (Exception)
            {
                returnValue = null;
            }

            return returnValue;
        }

        /// <summary>
        /// 
        /// Prend un masque de champ et vérifie si un bit est levé à partir de son indice
        /// 
        /// </summary>
        /// <param name="_fieldSelector">le tableau d'octets correspondant aux masque de champ contenu dans une trame d'un plugin (FDU)</param>
        /// <param name="_posBit">l'indice du champ que l'on souhaite vérifier</param>
        /// <returns>true si le champ désigné par l'indice est lévé, sinon false</returns>
        public static bool IPD_IsBitRised(this byte[] _fieldSelector, int _posBit)
        {
            bool returnValue = false;

            //On recherche l'octet sur lequel se trouve le bit
            int indexByte = (_posBit % 8);
            int fieldSelectorIndex = _posBit / 8;

            // An index beyond the mask returns false instead of throwing; a negative _posBit is
            // not guarded.
            if (fieldSelectorIndex < _fieldSelector.Length)
            {
                if ((_fieldSelector[_fieldSelector.Length - fieldSelectorIndex - 1] & (1 << indexByte)) != 0)
                {
                    returnValue = true;
                }
            }

            return returnValue;
        }


        /// <summary>
        /// 
        /// Force le bit de position _posBit
        /// 
        /// </summary>
        /// <param name="_fieldSelector">le tableau d'octets correspondant aux masque de champ contenu dans une trame d'un plugin (FDU)</param>
        /// <param name="_posBit">La position du bit à forcer</param>
        public static bool IPD_RiseBit(this byte[] _fieldSelector, int _posBit)
        {
            bool returnValue = false;

            //On recherche l'octet sur lequel se trouve le bit
            int indexByte = (_posBit % 8);
            int fieldSelectorIndex = _posBit / 8;

            // Returns false and changes nothing when the bit lies outside the mask.
            if (fieldSelectorIndex < _fieldSelector.Length)
            {
                _fieldSelector[_fieldSelector.Length - fieldSelectorIndex - 1] = Convert.ToByte(_fieldSelector[_fieldSelector.Length - fieldSelectorIndex - 1] | (1 << indexByte));
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// small lightweight subarray collection 
        /// </summary>
        private class LightSubArrayCollection : ICollection<byte>
        {
            private byte[] m_sourceArray;
            private int m_StartCounterSource;
            private int m_lenght;

            public LightSubArrayCollection(byte[] _sourceArray, int _StartCounterSource, int _lenght)
            {
                m_sourceArray = _sourceArray;
                m_StartCounterSource = _StartCounterSource;
                m_lenght = _lenght;
            }

            #region ICollection<byte> Members

            public int Count
            {
                get { return m_lenght; }
            }

            public bool IsReadOnly
            {
                get { return true; }
            }

            public void CopyTo(byte[] array, int arrayIndex)
            {
                Array.Copy(m_sourceArray, m_StartCounterSource, array, arrayIndex, m_lenght);
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // The non-generic enumerator is skipped to the start offset but is not limited to
                // the length.
                System.Collections.IEnumerator enumerator = m_sourceArray.GetEnumerator();
                for (int i = 0; i < m_StartCounterSource && enumerator.MoveNext(); i++)
                {
                }
                return enumerator;
            }

            #endregion

            #region IEnumerable<byte> Members

            public IEnumerator<byte> GetEnumerator()
            {
                for (int i = 0; i < m_lenght; i++)
                {
                    yield return m_sourceArray[m_StartCounterSource + i];
                }
            }


            #endregion

            #region ICollection<byte> Members


            public void Add(byte item)
            {
                throw new NotSupportedException();
            }

            public void Clear()
            {
                throw new NotSupportedException();
            }

            public bool Contains(byte item)
            {
                throw new NotSupportedException();
            }

            public bool Remove(byte item)
            {
                throw new NotSupportedException();
            }
            #endregion
        }
    }
}
