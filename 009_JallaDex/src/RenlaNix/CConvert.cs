/*
 * Converts integers to and from little-endian byte arrays, and strings to and from fixed-size,
 * length-prefixed or NUL-terminated byte buffers. It also converts string arrays to and from one
 * separator-joined string, and camera letters to and from numbers. A creation time is decoded from
 * an eight-character identifier using a 64-entry table built in the static constructor. Apart from
 * that table and the shared Converter instance, the methods keep no state, so they can be called
 * in any order. Many string and camera helpers swallow exceptions and return null, an empty value
 * or a default instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TorvoLinReturnCode;
using JallaDex;
using System.Text;
using System.Collections;

namespace RenlaNix
{
   public class CConvert
   {
      /// <summary>
      /// Bit layout used by ExtractCreationDateFromMaterialId: the decoded value is shifted right
      /// by this many bits, then masked by CLIP_ID_MASK_DATE_TIME to its low 29 bits.
      /// </summary>
      private readonly byte CLIP_ID_SHIFT_DATE_TIME = 5;
      private readonly UInt32 CLIP_ID_MASK_DATE_TIME = 0x1FFFFFFF;
      /// <summary>
      /// Seconds added to the 29-bit field. Even at the mask maximum of 536870911, the sum is
      /// 1546714111, below Int32.MaxValue, so the conversion to int cannot overflow.
      /// </summary>
      private readonly int CLLIP_BASE_TIME = 1009843200;
      
      /// <summary>
      /// Shared instance created by the static constructor, so it exists before any member is used.
      /// </summary>
      public static CConvert Converter;
      /// <summary>
      /// A character's position in this 64-entry table is the 6-bit value it stands for in an
      /// identifier.
      /// </summary>
      private static byte[] m_aCharASCIIBase64;

      static CConvert()
      {
         m_aCharASCIIBase64 = new byte[64] {
            0x30,   0x31,   0x32,   0x33,   0x34,   0x35,   0x36,   0x37,   0x38,   0x39,   //'0'...'9'
            0x41,   0x42,   0x43,   0x44,   0x45,   0x46,   0x47,   0x48,   0x49,   0x4A,   //'A'...'J'
            0x4B,   0x4C,   0x4D,   0x4E,   0x4F,   0x50,   0x51,   0x52,   0x53,   0x54,   //'K'...'T'
            0x55,   0x56,   0x57,   0x58,   0x59,   0x5A,                                  //'U'...'Z'

            0x61,   0x62,   0x63,   0x64,   0x65,   0x66,   0x67,   0x68,   0x69,   0x6A,   //'a'...'j'
            0x6B,   0x6C,   0x6D,   0x6E,   0x6F,   0x70,   0x71,   0x72,   0x73,   0x74,   //'k'...'t'
            0x75,   0x76,   0x77,   0x78,   0x79,   0x7A,                                  //'u'...'z'
            0x2D,   0x2B                                                                   //'-', '+'
         };
         Converter = new CConvert();
      }

      #region Common: TryParseNullable

      /// <summary>
      /// A delegate for a TryParse method for a simple type.
      /// </summary>
      /// <typeparam name="T">The type to parse.</typeparam>
      /// <param name="value">The string value to parse.</param>
      /// <param name="result">out: The result of the parse, is the default value of T, if the parse fails.</param>
      /// <returns>True, if the TryParse was successful.</returns>
      public delegate bool TryParseDelegate<T>(string value, out T result);

      /// <summary>
      /// Static helper fo TryParse methods.
      /// Generic wrapper for the specific parse methods, that return created Nullable types.
      /// A specific method should be provided that has the same behavior as all TryParse methods.
      /// Thus, for any standard simple type T that provides a TryParse method, a Nullable TryParse can be implemented.
      /// </summary>
      /// <example>
      /// enum MyEnum { One, Two, Three };
      /// MyEnum? result;
      /// bool success = TryParseNullable <MyEnum> ("two", out result, Enum.TryParse <MyEnum>);  // success == true, result = MyEnum.Two
      /// success = TryParseNullable <MyEnum> (null, out result, Enum.TryParse <MyEnum>);        // success == false, result == MyEnum.One
      /// </example>
      /// <typeparam name="T">The simple type T to parse.</typeparam>
      /// <param name="value">The string value of T to parse.</param>
      /// <param name="result">out: As a Nullable T? the result of the parse, the default value of T if value is null or empty.</param>
      /// <param name="tryParse">A delegate for a TryParse method.</param>
      /// <returns>true, if the parse was successful.</returns>
      public static bool TryParseNullable<T>(string value, out T? result, TryParseDelegate<T> tryParse)
         where T : struct
      {
         if ((string.IsNullOrEmpty(value)))
         {
            result = default(T);
            return false;
         }
         T r;
         bool success = tryParse(value, out r);
         // The delegate's out value is assigned even when parsing fails, so result is never null;
         // callers must test the return value, not HasValue.
         result = r;
         return success;
      }
      #endregion Common: TryParseNullable

      /// <summary>
      /// Little-endian, with index 0 holding the low byte: 0x1234 gives {0x34, 0x12}. A negative
      /// value gives its two's-complement bytes, so -1 gives {0xFF, 0xFF}.
      /// </summary>
      public Byte[] Int16ToByteArray(Int16 _Value)
      {
         byte[] Value = new byte[2];

         Value[1] = Convert.ToByte((_Value & 0xFF00) >> 8);
         Value[0] = Convert.ToByte(_Value & 0xFF);

         return (Value);
      }

      /// <summary>
      /// Reads the layout Int16ToByteArray writes; null or any length other than 2 returns 0. The
      /// Int16 cast makes a high byte of 0x80 or more negative, so {0xFF, 0xFF} gives -256 + 255 =
      /// -1.
      /// </summary>
      public Int16 ByteArrayToInt16(params byte[] _ByteData)
      {
         Int16 Value = 0;

         if (_ByteData != null && _ByteData.Length == 2)
         {
            Value = Convert.ToInt16((Int16)(_ByteData[1] << 8) + _ByteData[0]);
         }

         return (Value);
      }

      /// <summary>
      /// Same little-endian layout as Int16ToByteArray.
      /// </summary>
      public Byte[] UInt16ToByteArray(UInt16 _Value)
      {
         Byte[] byteArray = new Byte[2];

         byteArray[1] = Convert.ToByte((_Value & 0xFF00) >> 8);
         byteArray[0] = Convert.ToByte(_Value & 0xFF);

         return (byteArray);
      }

      /// <summary>
      /// Null or any length other than 2 returns 0.
      /// </summary>
      public UInt16 ByteArrayToUInt16(params byte[] _ByteData)
      {
         UInt16 uValue = 0;

         if (_ByteData != null && _ByteData.Length == 2)
         {
            uValue = Convert.ToUInt16((_ByteData[1] << 8) + _ByteData[0]);
         }

         return (uValue);
      }


      /// <summary>
      /// Little-endian: 0x12345678 gives {0x78, 0x56, 0x34, 0x12}. The uint mask widens the
      /// expression to long, so negative values still yield their two's-complement bytes.
      /// </summary>
      public byte[] Int32ToByteArray(int _Value)
      {
         byte[] Value = new byte[4];

         Value[3] = Convert.ToByte((_Value & 0xFF000000) >> 24);
         Value[2] = Convert.ToByte((_Value & 0xFF0000) >> 16);
         Value[1] = Convert.ToByte((_Value & 0xFF00) >> 8);
         Value[0] = Convert.ToByte(_Value & 0xFF);

         return (Value);
      }

      /// <summary>
      /// Null or any length other than 4 returns -1, which is also what four 0xFF bytes decode to.
      /// A high byte of 0x80 or more makes the int shift produce a negative result.
      /// </summary>
      public int ByteArrayToInt32(params byte[] _ByteData)
      {
         int Value = -1;

         if (_ByteData != null && _ByteData.Length == 4)
         {
            Value = (_ByteData[3] << 24) + (_ByteData[2] << 16) + (_ByteData[1] << 8) + _ByteData[0];
         }

         return (Value);
      }


      public Byte[] UInt32ToByteArray(UInt32 _Value)
      {
         Byte[] uintByteArray = new Byte[4];

         uintByteArray[3] = Convert.ToByte((_Value & 0xFF000000) >> 24);
         uintByteArray[2] = Convert.ToByte((_Value & 0xFF0000) >> 16);
         uintByteArray[1] = Convert.ToByte((_Value & 0xFF00) >> 8);
         uintByteArray[0] = Convert.ToByte(_Value & 0xFF);

         return (uintByteArray);
      }

      /// <summary>
      /// Each shifted byte is cast to UInt32 before adding, so a high byte of 0x80 or more keeps
      /// its bit pattern. Null or a wrong length returns 0.
      /// </summary>
      public UInt32 ByteArrayToUInt32(params byte[] _ByteData)
      {
         UInt32 uValue = 0;

         if (_ByteData != null && _ByteData.Length == 4)
         {
            uValue = (UInt32)(_ByteData[3] << 24) + (UInt32)(_ByteData[2] << 16) + (UInt32)(_ByteData[1] << 8) + _ByteData[0];
         }

         return (uValue);
      }

      /// <summary>
      /// Little-endian over eight bytes. The top mask is a ulong literal, and C# has no &amp;
      /// between long and ulong, so the value is cast to UInt64 for that byte only.
      /// </summary>
      public byte[] Int64ToByteArray(Int64 _Value)
      {
         byte[] I64Value = new byte[8];

         I64Value[7] = Convert.ToByte(((UInt64)_Value & 0xFF00000000000000) >> 56);
         I64Value[6] = Convert.ToByte((_Value & 0x00FF000000000000) >> 48);
         I64Value[5] = Convert.ToByte((_Value & 0x0000FF0000000000) >> 40);
         I64Value[4] = Convert.ToByte((_Value & 0x000000FF00000000) >> 32);
         I64Value[3] = Convert.ToByte((_Value & 0x00000000FF000000) >> 24);
         I64Value[2] = Convert.ToByte((_Value & 0x0000000000FF0000) >> 16);
         I64Value[1] = Convert.ToByte((_Value & 0x000000000000FF00) >> 8);
         I64Value[0] = Convert.ToByte(_Value & 0x00000000000000FF);

         return (I64Value);
      }

      /// <summary>
      /// Reverse of Int64ToByteArray. Each byte is widened to Int64 before shifting, so the shifts
      /// are 64-bit and byte 7 reaches the sign bit. Null or a wrong length returns 0.
      /// </summary>
      public Int64 ByteArrayToInt64(params Byte[] _ByteData)
      {
         Int64 I64Value = 0;

         if (_ByteData != null && _ByteData.Length == 8)
         {
            I64Value = ((Int64)_ByteData[7] << 56) +
                       ((Int64)_ByteData[6] << 48) +
                       ((Int64)_ByteData[5] << 40) +
                       ((Int64)_ByteData[4] << 32) +
                       ((Int64)_ByteData[3] << 24) +
                       ((Int64)_ByteData[2] << 16) +
                       ((Int64)_ByteData[1] << 8) +
                       ((Int64)_ByteData[0]);
         }
         return (I64Value);
      }

      /// <summary>
      /// Same little-endian layout as Int64ToByteArray.
      /// </summary>
      public Byte[] UInt64ToByteArray(UInt64 _Value)
      {
         Byte[] ui64byteArray = new Byte[8];

         ui64byteArray[7] = Convert.ToByte((_Value & 0xFF00000000000000) >> 56);
         ui64byteArray[6] = Convert.ToByte((_Value & 0x00FF000000000000) >> 48);
         ui64byteArray[5] = Convert.ToByte((_Value & 0x0000FF0000000000) >> 40);
         ui64byteArray[4] = Convert.ToByte((_Value & 0x000000FF00000000) >> 32);
         ui64byteArray[3] = Convert.ToByte((_Value & 0x00000000FF000000) >> 24);
         ui64byteArray[2] = Convert.ToByte((_Value & 0x0000000000FF0000) >> 16);
         ui64byteArray[1] = Convert.ToByte((_Value & 0x000000000000FF00) >> 8);
         ui64byteArray[0] = Convert.ToByte(_Value & 0x00000000000000FF);

         return (ui64byteArray);
      }

      public UInt64 ByteArrayToUInt64(params Byte[] _ByteData)
      {
         UInt64 uValue = 0;

         if (_ByteData != null && _ByteData.Length == 8)
         {
            uValue = (((UInt64)_ByteData[7]) << 56) +
                     (((UInt64)_ByteData[6]) << 48) +
                     (((UInt64)_ByteData[5]) << 40) +
                     (((UInt64)_ByteData[4]) << 32) +
                     (((UInt64)_ByteData[3]) << 24) +
                     (((UInt64)_ByteData[2]) << 16) +
                     (((UInt64)_ByteData[1]) << 8) +
                     (((UInt64)_ByteData[0]));
         }

         return (uValue);
      }

      /// <summary>
      /// Builds exactly _size bytes from the UTF-16LE encoding of _value. If any character needs a
      /// high byte, _unicode is set and the raw bytes are copied, truncated or padded with 0x00.
      /// Otherwise only each character's low byte is kept, padded with spaces, so "AB" with size 4
      /// gives {0x41, 0x42, 0x20, 0x20}. A null string gives _size spaces with _unicode false.
      /// </summary>
      public byte[] StringToByteArray(string _value, int _size, out bool _unicode)
      {
         byte[] ByteArray = new byte[_size];
         _unicode = false;

         if (_value != null)
         {
            byte[] UniByteArray = new byte[_value.Length * 2];
            System.Text.Encoding.Unicode.GetBytes(_value, 0, _value.Length, UniByteArray, 0);

            // Odd indices hold each UTF-16LE code unit's high byte; a non-zero one means a
            // character above U+00FF.
            for (int i = 1; i < UniByteArray.Length; i += 2)
            {
               if (UniByteArray[i] != 0x00)
               {
                  _unicode = true;
                  break;
               }
            }

            if (_unicode == true)
            {
               // unicode
               for (int i = 0; i < _size; i++)
               {
                  // _size counts bytes, not characters, so an odd size cuts the last copied
                  // character in half.
                  if (i < UniByteArray.Length)
                  {
                     ByteArray[i] = UniByteArray[i];
                  }
                  else
                  {
                     ByteArray[i] = 0x00;
                  }
               }
            }
            else
            {
               // ascii
               for (int i = 0; i < _size; i++)
               {
                  if (i * 2 < UniByteArray.Length)
                  {
                     ByteArray[i] = UniByteArray[i * 2];
                  }
                  else
                  {
                     ByteArray[i] = 0x20;
                  }
               }

            }


         }
         else
         {
            for (int i = 0; i < _size; i++)
            {
               ByteArray[i] = Convert.ToByte(' ');
            }
         }

         return ByteArray;
      }

      /// <summary>
      /// Writes a 4-byte little-endian byte count followed by the UTF-16LE bytes, the layout the
      /// out overload of ByteArrayToString reads back. "Hi" gives {4, 0, 0, 0, 0x48, 0, 0x69, 0}.
      /// Null and the empty string both give four zero bytes, so they read back alike.
      /// </summary>
      public byte[] StringToByteArray(string _value)
      {
         List<byte> UniByteArray = new List<byte>();

         if (_value != null)
         {
            byte[] UniValueBuffer;

            // Two bytes per UTF-16 code unit, with a surrogate pair counting as two units.
            int length = _value.Length * 2;
            UniValueBuffer = new byte[length];
            UniByteArray.AddRange(Int32ToByteArray(length));
            System.Text.Encoding.Unicode.GetBytes(_value, 0, _value.Length, UniValueBuffer, 0);
            // unicode
            UniByteArray.AddRange(UniValueBuffer);
         }
         else
         {
            UniByteArray.AddRange(Int32ToByteArray(0));
         }

         return UniByteArray.ToArray();
      }


      /// <summary>
      /// In unicode mode the whole array is decoded as UTF-16LE, and only trailing NUL characters
      /// are removed. Otherwise the bytes before the first 0 byte are widened one per character
      /// with a zero high byte, so 0x80 to 0xFF become U+0080 to U+00FF, and {0x41, 0x42, 0x00,
      /// 0x43} gives "AB". A null array returns null; a leading 0 byte returns "".
      /// </summary>
      public string ByteArrayToString(bool _unicode, params byte[] _ByteData)
      {
         string Value = null;
         int NulIdx = 0;

         if (_ByteData != null)
         {
            if (_unicode == true)
            {
               // unicode
               Value = System.Text.Encoding.Unicode.GetString(_ByteData, 0, _ByteData.Length);
               Value = Value.TrimEnd(new char[] { '\0' });
            }
            else
            {
               // multibyte string (ASCII)
               // #################################################
               // bytes of _ByteData until NUL
               // #################################################
               NulIdx = Array.IndexOf(_ByteData, (byte)0);
               // Without a terminator the whole array is used.
               if (NulIdx == -1)
               {
                  NulIdx = _ByteData.Length;
               }
               if (NulIdx > 0)
               {
                  // #################################################
                  // doubling byte count for Unicode
                  // #################################################
                  byte[] UniByteArray = new byte[NulIdx * 2];
                  // #################################################
                  // 1 - paste valid data into UniByteArray
                  //       leave as 0x00, when overrun
                  // #################################################

                  for (int i = 0, j = 0; i < UniByteArray.Length; i++)
                  {
                     if (i % 2 == 0)
                     {
                        UniByteArray[i] = _ByteData[j];
                        j = j + 1;
                     }
                     else
                     {
                        UniByteArray[i] = 0x00;
                     }
                  }
                  Value = System.Text.Encoding.Unicode.GetString(UniByteArray, 0, UniByteArray.Length);
               }
               else
               {
                  Value = "";
               }

            }
         }

         return (Value);
      }

      /// <summary>
      /// Reads one length-prefixed string starting at _StartCounterSource and returns the index
      /// just past it, so calls can be chained over a buffer of several strings. The "Hi" buffer
      /// with start 0 yields "Hi" and returns 8. A null array returns the start index and "". There
      /// is no try block, so a buffer that is too short throws to the caller.
      /// </summary>
      public int ByteArrayToString(out string _Value, int _StartCounterSource, params byte[] _ByteData)
      {
         int i = _StartCounterSource;
         _Value = "";
         if (_ByteData != null)
         {
            int strLen = ByteArrayToInt32(new byte[] { _ByteData[i], _ByteData[i + 1], _ByteData[i + 2], _ByteData[i + 3] });
            i = i + 4;
            if (strLen > 0)
            {
               _Value = System.Text.Encoding.Unicode.GetString(_ByteData, i, strLen);
            }
            i = i + strLen;
         }
         return i;
      }

      /// <summary>
      /// Decodes _length bytes starting at _StartCounterSource. Unicode mode trims trailing NUL
      /// characters. The single-byte mode widens each byte and, unlike the NUL-terminated overload,
      /// keeps 0 bytes as NUL characters. A null array, a length of 0 or less, or a range past the
      /// end returns null.
      /// </summary>
      public string ByteArrayToString(byte[] _ByteData, int _StartCounterSource, int _length, bool _unicode)
      {
         string Value = null;

         try
         {
            if (_ByteData != null && _length > 0)
            {
               if (_unicode == true)
               {
                  Value = System.Text.Encoding.Unicode.GetString(_ByteData, _StartCounterSource, _length);
                  Value = Value.TrimEnd(new char[] { '\0' });
               }
               else
               {
                  byte[] UniByteArray = new byte[_length * 2];
                  for (int i = 0, j = 0; i < UniByteArray.Length; i++)
                  {
                     if (i % 2 == 0)
                     {
                        UniByteArray[i] = _ByteData[_StartCounterSource + j];
                        j = j + 1;
                     }
                     else
                     {
                        UniByteArray[i] = 0x00;
                     }
                  }
                  Value = System.Text.Encoding.Unicode.GetString(UniByteArray, 0, UniByteArray.Length);
               }
            }
         }
         catch (Exception)
         {
            Value = null;
         }
         return (Value);
      }

      public class JoinSplitter<T>
      {
         /// <summary>
         /// Resets the enumerator, appends each item's text followed by the separator, then drops
         /// the last character. That removes the trailing separator when it is one character long,
         /// so {1, 2} with "," gives "1,2". A null item throws, and any exception returns the empty
         /// string.
         /// </summary>
         internal static string Join(IEnumerator _Enumerator, string _Separator)
         {
            string Result = string.Empty;

            try
            {
               StringBuilder Builder = new StringBuilder();

               _Enumerator.Reset();

               while (_Enumerator.MoveNext())
               {
                  Builder.Append(_Enumerator.Current.ToString());
                  Builder.Append(_Separator);
               }

               if (Builder.Length > 0)
               {
                  Builder.Length -= 1;
               }

               Result = Builder.ToString();
            }
            catch (Exception)
            {
            }
            return Result;
         }

         /// <summary>
         /// A null list throws here, outside the helper's try block.
         /// </summary>
         public static string Join(List<T> _Value, string _Separator)
         {
            IEnumerator Strings = _Value.GetEnumerator();
            return JoinSplitter<T>.Join(Strings, _Separator);
         }

         public static string Join(T[] _Value, string _Separator)
         {
            IEnumerator Strings = _Value.GetEnumerator();
            return JoinSplitter<T>.Join(Strings, _Separator);
         }


      }



      /// <summary>
      /// Splits on the two-character separator backslash-pipe written by StringArrayToString.
      /// Null input gives null.
      /// </summary>
      public string[] StringToStringArray(string _value)
      {
         string[] StringArray = null;
         string SplitChar = "\\|";

         try
         {
            // StringSplitOptions.None keeps empty entries, so "" gives one empty element and two
            // adjacent separators give an empty element between them.
            StringArray = _value.Split(new string[] { SplitChar }, StringSplitOptions.None);
         }
         catch (Exception)
         {
            StringArray = null;
         }

         return StringArray;
      }

      /// <summary>
      /// Inverse of StringToStringArray. Each element has every separator occurrence removed so the
      /// join splits back at the same places, and null elements become empty strings. {"a", null,
      /// "b\|c"} gives "a\|\|bc", which splits into "a", "" and "bc". A null array returns null. An
      /// empty array returns "", which splits back into one empty element.
      /// </summary>
      public string StringArrayToString(string[] _value)
      {
         string String = null;
         string s;
         string[] Strings;
         string SplitChar = "\\|";

         try
         {
            Strings = new string[_value.Length];
            for (int i = 0; i < Strings.Length; i++)
            {
               if ((s = _value[i]) != null)
               {
                  s = string.Copy(s);
                  // string.Replace returns a new string, so the result is assigned back.
                  s = s.Replace(SplitChar, string.Empty);
               }
               else
               {
                  s = string.Empty;
               }
               Strings[i] = s;
            }
            String = string.Join(SplitChar, Strings);
         }
         catch (Exception)
         {
            String = null;
         }

         return String;
      }

      /// <summary>
      /// Reads the first eight bytes as base-64 digits: the byte at index 7-i supplies bits 6i to
      /// 6i+5, so index 7 is the least significant digit. Bytes outside the table add nothing. The
      /// value is shifted right by 5, masked to 29 bits and offset by CLLIP_BASE_TIME seconds from
      /// the Unix epoch, so eight '0' characters give exactly CLLIP_BASE_TIME seconds. Fewer than
      /// eight bytes, a null array or an exception return false and leave _creationDate at
      /// DateTime.Now.
      /// </summary>
      public bool ExtractCreationDateFromMaterialId(byte[] _MaterialId, out DateTime _creationDate)
      {
         DateTime DateTimeBase;
         bool Retval = false;
         ulong ClipIdBits = 0;
         int ClipIdTime = 0;
         int ShiftValue, FoundIndex;
         _creationDate = DateTime.Now;

         try
         {
            if (_MaterialId.Length >= 8)
            {
               // a TORVOLIN Clip ID is encoded by 8 ASCII characters:

               for (int i = 0; i < 8; i++)
               {
                  ShiftValue = 6 * i;
                  if ((FoundIndex = Array.IndexOf(m_aCharASCIIBase64, _MaterialId[7 - i])) >= 0) // FoundIndex == -1 means, has not been found
                  {
                     ClipIdBits = ClipIdBits | Convert.ToUInt64(Convert.ToUInt64(FoundIndex) << ShiftValue);
                  }
               }
               // convert the date/time value from the bit-tray to UNIX Time (seconds since 1970):
               ClipIdTime = Convert.ToInt32(((ClipIdBits >> this.CLIP_ID_SHIFT_DATE_TIME) & this.CLIP_ID_MASK_DATE_TIME) + (ulong)this.CLLIP_BASE_TIME);

               // The base has an unspecified DateTimeKind, so the result is marked neither local
               // nor UTC.
               DateTimeBase = new DateTime(1970, 1, 1);
               _creationDate = DateTimeBase.AddSeconds(ClipIdTime);

               Retval = true;
            }
         }
         catch (Exception)
         {
             // _creationDate is yet invalid
         }

         return (Retval);
      }


      /// <summary>
      /// Maps a letter in either case into three groups with gaps: A to J give 0 to 9, K to T give
      /// 16 to 25, and U to Z give 32 to 37, so 'K' gives 16. Any other character gives 0, the same
      /// as 'A'. GetCamByIndex reverses this mapping.
      /// </summary>
      public byte GetCameraIndex(char _camera)
      {
         try
         {
            if (_camera == 'A' || _camera == 'a')
            {
               return 0;
            }
            else if (_camera == 'B' || _camera == 'b')
            {
               return 1;
            }
            else if (_camera == 'C' || _camera == 'c')
            {
               return 2;
            }
            else if (_camera == 'D' || _camera == 'd')
            {
               return 3;
            }
            else if (_camera == 'E' || _camera == 'e')
            {
               return 4;
            }
            else if (_camera == 'F' || _camera == 'f')
            {
               return 5;
            }
            else if (_camera == 'G' || _camera == 'g')
            {
               return 6;
            }
            else if (_camera == 'H' || _camera == 'h')
            {
               return 7;
            }
            else if (_camera == 'I' || _camera == 'i')
            {
               return 8;
            }
            else if (_camera == 'J' || _camera == 'j')
            {
               return 9;
            }
            else if (_camera == 'K' || _camera == 'k')
            {
               return 16;
            }
            else if (_camera == 'L' || _camera == 'l')
            {
               return 17;
            }
            else if (_camera == 'M' || _camera == 'm')
            {
               return 18;
            }
            else if (_camera == 'N' || _camera == 'n')
            {
               return 19;
            }
            else if (_camera == 'O' || _camera == 'o')
            {
               return 20;
            }
            else if (_camera == 'P' || _camera == 'p')
            {
               return 21;
            }
            else if (_camera == 'Q' || _camera == 'q')
            {
               return 22;
            }
            else if (_camera == 'R' || _camera == 'r')
            {
               return 23;
            }
            else if (_camera == 'S' || _camera == 's')
            {
               return 24;
            }
            else if (_camera == 'T' || _camera == 't')
            {
               return 25;
            }
            else if (_camera == 'U' || _camera == 'u')
            {
               return 32;
            }
            else if (_camera == 'V' || _camera == 'v')
            {
               return 33;
            }
            else if (_camera == 'W' || _camera == 'w')
            {
               return 34;
            }
            else if (_camera == 'X' || _camera == 'x')
            {
               return 35;
            }
            else if (_camera == 'Y' || _camera == 'y')
            {
               return 36;
            }
            else if (_camera == 'Z' || _camera == 'z')
            {
               return 37;
            }
            else
            {
               return 0;
            }
         }
         catch
         {
            return 0;
         }
      }
      /// <summary>
      /// One-based mapping where 1 gives 'A' and 26 gives 'Z'; 0 and values above 26 give 'A'.
      /// GetCamNum reverses it.
      /// </summary>
      public char GetCamByNum(byte _num)
      {
         char _cam = 'A';
         try
         {
            switch (_num)
            {
               case 1:
                  _cam = 'A';
                  break;
               case 2:
                  _cam = 'B';
                  break;
               case 3:
                  _cam = 'C';
                  break;
               case 4:
                  _cam = 'D';
                  break;
               case 5:
                  _cam = 'E';
                  break;
               case 6:
                  _cam = 'F';
                  break;
               case 7:
                  _cam = 'G';
                  break;
               case 8:
                  _cam = 'H';
                  break;
               case 9:
                  _cam = 'I';
                  break;
               case 10:
                  _cam = 'J';
                  break;
               case 11:
                  _cam = 'K';
                  break;
               case 12:
                  _cam = 'L';
                  break;
               case 13:
                  _cam = 'M';
                  break;
               case 14:
                  _cam = 'N';
                  break;
               case 15:
                  _cam = 'O';
                  break;
               case 16:
                  _cam = 'P';
                  break;
               case 17:
                  _cam = 'Q';
                  break;
               case 18:
                  _cam = 'R';
                  break;
               case 19:
                  _cam = 'S';
                  break;
               case 20:
                  _cam = 'T';
                  break;
               case 21:
                  _cam = 'U';
                  break;
               case 22:
                  _cam = 'V';
                  break;
               case 23:
                  _cam = 'W';
                  break;
               case 24:
                  _cam = 'X';
                  break;
               case 25:
                  _cam = 'Y';
                  break;
               case 26:
                  _cam = 'Z';
                  break;
               default:
                  _cam = 'A';
                  break;
            }
         }
         catch
         {
         }
         return _cam;
      }
      /// <summary>
      /// Reverse of GetCameraIndex; indices in the gaps, such as 10 to 15, give 'A'.
      /// </summary>
      public char GetCamByIndex(byte _index)
      {
         char _cam = 'A';
         try
         {
            switch (_index)
            {
               case 0:
                  _cam = 'A';
                  break;
               case 1:
                  _cam = 'B';
                  break;
               case 2:
                  _cam = 'C';
                  break;
               case 3:
                  _cam = 'D';
                  break;
               case 4:
                  _cam = 'E';
                  break;
               case 5:
                  _cam = 'F';
                  break;
               case 6:
                  _cam = 'G';
                  break;
               case 7:
                  _cam = 'H';
                  break;
               case 8:
                  _cam = 'I';
                  break;
               case 9:
                  _cam = 'J';
                  break;
               case 16:
                  _cam = 'K';
                  break;
               case 17:
                  _cam = 'L';
                  break;
               case 18:
                  _cam = 'M';
                  break;
               case 19:
                  _cam = 'N';
                  break;
               case 20:
                  _cam = 'O';
                  break;
               case 21:
                  _cam = 'P';
                  break;
               case 22:
                  _cam = 'Q';
                  break;
               case 23:
                  _cam = 'R';
                  break;
               case 24:
                  _cam = 'S';
                  break;
               case 25:
                  _cam = 'T';
                  break;
               case 32:
                  _cam = 'U';
                  break;
               case 33:
                  _cam = 'V';
                  break;
               case 34:
                  _cam = 'W';
                  break;
               case 35:
                  _cam = 'X';
                  break;
               case 36:
                  _cam = 'Y';
                  break;
               case 37:
                  _cam = 'Z';
                  break;
               default:
                  _cam = 'A';
                  break;
            }
         }
         catch
         {
         }
         return _cam;
      }
      /// <summary>
      /// Uses only the first character and, unlike GetCameraIndex, matches upper case only. "K"
      /// gives 11, while "k" or any other character gives 1. An empty or null string throws inside
      /// the try and returns 0, a value no letter produces.
      /// </summary>
      public byte GetCamNum(string _cam)
      {
         byte _index = 0;
         try
         {
            switch (_cam[0])
            {
               case 'A':
                  _index = 1;
                  break;
               case 'B':
                  _index = 2;
                  break;
               case 'C':
                  _index = 3;
                  break;
               case 'D':
                  _index = 4;
                  break;
               case 'E':
                  _index = 5;
                  break;
               case 'F':
                  _index = 6;
                  break;
               case 'G':
                  _index = 7;
                  break;
               case 'H':
                  _index = 8;
                  break;
               case 'I':
                  _index = 9;
                  break;
               case 'J':
                  _index = 10;
                  break;
               case 'K':
                  _index = 11;
                  break;
               case 'L':
                  _index = 12;
                  break;
               case 'M':
                  _index = 13;
                  break;
               case 'N':
                  _index = 14;
                  break;
               case 'O':
                  _index = 15;
                  break;
               case 'P':
                  _index = 16;
                  break;
               case 'Q':
                  _index = 17;
                  break;
               case 'R':
                  _index = 18;
                  break;
               case 'S':
                  _index = 19;
                  break;
               case 'T':
                  _index = 20;
                  break;
               case 'U':
                  _index = 21;
                  break;
               case 'V':
                  _index = 22;
                  break;
               case 'W':
                  _index = 23;
                  break;
               case 'X':
                  _index = 24;
                  break;
               case 'Y':
                  _index = 25;
                  break;
               case 'Z':
                  _index = 26;
                  break;
               default:
                  _index = 1;
                  break;
            }
         }
         catch
         {
         }
         return _index;
      }

      /// <summary>
      /// Reverses byte order: 0x0102030405060708 becomes 0x0807060504030201. The value is split as
      /// UInt64ToByteArray does, then reassembled with byte 0 as the most significant byte.
      /// </summary>
      public ulong ReverseUInt64(ulong _Value)
      {         
          Byte[] ui64byteArray = new Byte[8];

          ui64byteArray[7] = Convert.ToByte((_Value & 0xFF00000000000000) >> 56);
          ui64byteArray[6] = Convert.ToByte((_Value & 0x00FF000000000000) >> 48);
          ui64byteArray[5] = Convert.ToByte((_Value & 0x0000FF0000000000) >> 40);
          ui64byteArray[4] = Convert.ToByte((_Value & 0x000000FF00000000) >> 32);
          ui64byteArray[3] = Convert.ToByte((_Value & 0x00000000FF000000) >> 24);
          ui64byteArray[2] = Convert.ToByte((_Value & 0x0000000000FF0000) >> 16);
          ui64byteArray[1] = Convert.ToByte((_Value & 0x000000000000FF00) >> 8);
          ui64byteArray[0] = Convert.ToByte(_Value & 0x00000000000000FF);

          ulong uValue = (((UInt64)ui64byteArray[0]) << 56) +
                         (((UInt64)ui64byteArray[1]) << 48) +
                         (((UInt64)ui64byteArray[2]) << 40) +
                         (((UInt64)ui64byteArray[3]) << 32) +
                         (((UInt64)ui64byteArray[4]) << 24) +
                         (((UInt64)ui64byteArray[5]) << 16) +
                         (((UInt64)ui64byteArray[6]) << 8) +
                         (((UInt64)ui64byteArray[7]));

         return (uValue);
      }

      
   }
}
