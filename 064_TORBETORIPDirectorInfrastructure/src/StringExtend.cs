/*
 * String extension helpers for MD5 hex hashing, null and blank checks, first-letter
 * capitalisation, single prefix or suffix removal, reversal and detecting characters above U+00FF.
 * They also cover day-month-year date parsing, splitting on a backslash-pipe pair, and packing
 * into UTF-16 little-endian byte arrays. Most methods catch their exceptions, log them through
 * LogManager.Instance.AddException and return a fallback value instead of throwing. The
 * FromByteArray overloads ignore the string they extend and return whatever the byte-array
 * IPD_ToString produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class StringExtend
    {
        private static string s_LogType = "IPStructures";

        /// <summary>
        /// Returns the MD5 digest as 32 uppercase hex characters, or "" if anything throws. A null
        /// input makes GetBytes throw, so it also yields "". The bytes come from Encoding.Default,
        /// which depends on the runtime and machine, so non-ASCII text can hash differently on
        /// different systems.
        /// </summary>
        public static string IPD_ToMD5(this string _string)
        {
            byte[] b = null;
            byte[] sByte = null;
            string result = String.Empty;
            MD5CryptoServiceProvider provider = null;

            try
            {
                provider = new MD5CryptoServiceProvider();

                sByte = System.Text.Encoding.Default.GetBytes(_string);
                b = provider.ComputeHash(sByte);
                foreach (byte val in b)
                {
                    // The "X" format drops leading zeros, so a byte such as 0x0A would print as
                    // "A". Padding keeps every byte at two digits, giving "0A".
                    if (val < 16)
                        result += "0" + val.ToString("X");
                    else
                        result += val.ToString("X");
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
                result = "";
            }
            finally
            {
                // Disposal is in finally so the provider is released even when hashing throws.
                if (provider != null)
                    ((IDisposable)provider).Dispose();
            }

            return result;
        }

        /// <summary>
        /// Determines whether the string is null or an empty string.
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public static bool IPD_IsNullOrEmpty(this string _value)
        {
            return string.IsNullOrEmpty(_value);
        }

        /// <summary>
        /// Determines whether the string is null, empty, or consists only of white-space characters.
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        public static bool IPD_IsNullEmptyOrSpaces(this string _value)
        {
            return string.IsNullOrWhiteSpace(_value);
        }

        /// <summary>
        /// Strings shorter than two characters are upper-cased whole, so "" stays "" and "a"
        /// becomes "A". Longer strings only change their first character, so "hELLO" becomes
        /// "HELLO". Both cases use the current culture's ToUpper.
        /// </summary>
        public static string IPD_CapitalizeFirstChar(this string _original)
        {
            try
            {
                if (_original == null)
                    return null;

                if (_original.Length < 2)
                    return _original.ToUpper();

                return _original.Substring(0, 1).ToUpper() + _original.Substring(1);
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
                return _original;
            }
        }

        /// <summary>
        /// Removes at most one leading occurrence, so "abcabcX" with "abc" gives "abcX".
        /// StartsWith(string) compares with the current culture. A null argument throws inside the
        /// try, which is logged, and the original string is returned.
        /// </summary>
        public static string IPD_TrimLeft(this string _original,string _param)
        {
            string returnValue=_original;
            try
            {
                if (_original.StartsWith(_param))
                    returnValue = _original.Substring(_param.Length, _original.Length - _param.Length);
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Mirror of IPD_TrimLeft for the end of the string: "Xabcabc" with "abc" gives "Xabc".
        /// Null arguments are logged and the original is returned.
        /// </summary>
        public static string IPD_TrimRight(this string _original, string _param)
        {
            string returnValue = _original;
            try
            {
                if (_original.EndsWith(_param))
                    returnValue = _original.Substring(0, _original.Length - _param.Length);
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Reversal works on UTF-16 chars. A decomposed string is first composed to FormC so that a
        /// base letter and its combining mark reverse as one char where a precomposed form exists,
        /// and is decomposed back afterwards. Plain ASCII also counts as FormD and passes through
        /// both normalisations unchanged. A null input is returned as null.
        /// </summary>
        public static string IPD_Reverse(this string _value)
        {
            bool wasNormalized = false;

            if (_value != null)
            {
                if (_value.IsNormalized(NormalizationForm.FormD))
                {
                    wasNormalized = true;
                    _value = _value.Normalize(NormalizationForm.FormC);
                }

                _value = new string(_value.Reverse().ToArray());

                if (wasNormalized)
                    _value = _value.Normalize(NormalizationForm.FormD);
            }

            return _value;
        }

        public static bool IPD_ContainsUnicodeChar(this string _value)
        {
            bool returnValue = false;
            try
            {
                if (!string.IsNullOrEmpty(_value))
                {
                    byte[] bytes = new byte[_value.Length * 2];
                    // In UTF-16 little-endian every odd index holds a character's high byte. Any
                    // non-zero high byte therefore means a character above U+00FF: "é" (U+00E9)
                    // encodes as E9 00 and gives false, while "€" (U+20AC) encodes as AC 20 and
                    // gives true.
                    Encoding.Unicode.GetBytes(_value, 0, _value.Length, bytes, 0);
                    for (int i = 1; i < bytes.Length; i += 2)
                    {
                        if (bytes[i] != 0)
                        {
                            returnValue = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the first character, or '\0' for a null or empty string.
        /// </summary>
        public static char IPD_ToChar(this string _value)
        {
            char returnValue = '\0';

            try
            {
                if (!string.IsNullOrEmpty(_value))
                {
                    returnValue = _value[0];
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Falls back to DateTime.Now for blank input, a failed parse or an exception. With
        /// _xmlFormat the text must match exactly, with no fraction or zone suffix.
        /// </summary>
        public static DateTime IPD_ToDateTime(this string _string, bool _xmlFormat = false)
        {
            DateTime dateTime = DateTime.Now;

            try
            {
                if (!_string.IPD_IsNullEmptyOrSpaces())
                {
                    if (_xmlFormat)
                    {
                        //2013-02-05T09:04:34
                        DateTime dttmp;
                        if (DateTime.TryParseExact(_string, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dttmp))
                            dateTime = dttmp;
                    }
                    else
                    {
                        // Fixed positions expect "dd?MMM?yyyy". For example, "05-Feb-2013" reads
                        // day "05", month "Feb" and year "2013", giving 5 Feb 2013 at midnight.
                        // The separator characters are not checked. Text shorter than 11
                        // characters or non-numeric digits throws, and that path is logged.
                        string month = _string.Substring(3, 3);
                        int day = Convert.ToInt32(_string.Substring(0, 2));
                        int year = Convert.ToInt32(_string.Substring(7, 4));
                        int montInt = 0;

                        switch (month.ToLower())
                        {
                            case "jan":
                                montInt = 1;
                                break;
                            case "feb":
                                montInt = 2;
                                break;
                            case "mar":
                                montInt = 3;
                                break;
                            case "apr":
                                montInt = 4;
                                break;
                            case "may":
                                montInt = 5;
                                break;
                            case "jun":
                                montInt = 6;
                                break;
                            case "jul":
                                montInt = 7;
                                break;
                            case "aug":
                                montInt = 8;
                                break;
                            case "sep":
                                montInt = 9;
                                break;
                            case "oct":
                                montInt = 10;
                                break;
                            case "nov":
                                montInt = 11;
                                break;
                            case "dec":
                                montInt = 12;
                                break;
                        }

                        // An unrecognised month abbreviation leaves montInt at 0, so DateTime.Now
                        // is returned without any log entry.
                        if (montInt != 0)
                        {
                            dateTime = new DateTime(year, montInt, day);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
                dateTime = DateTime.Now;
            }

            return dateTime;
        }

        /// <summary>
        /// Returns true with the parsed value, or false; every failure path leaves _dateTime at
        /// DateTime.MinValue. A null input throws at Contains, which is caught and logged.
        /// </summary>
        public static bool IPD_ToDateTime(this string _value, out DateTime _dateTime)
        {
            bool returnValue = false;
            _dateTime = DateTime.MinValue;

            try
            {
                if (!_value.Contains(":"))
                {
                    // Date-only text gets a midnight time appended so that it can match the two
                    // exact formats, which both require a time. For example, "05-Feb-2013" becomes
                    // "05-Feb-2013 00:00:00".
                    _value += " 00:00:00";
                }

                if (DateTime.TryParseExact(_value, "dd-MMM-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _dateTime))
                {
                    returnValue = true;
                }
                else if (DateTime.TryParseExact(_value, "MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _dateTime))
                {
                    returnValue = true;
                }
                else if (DateTime.TryParse(_value, out _dateTime))
                {
                    returnValue = true;
                }
                else
                {
                    LogManager.Instance.AddException(new Exception(String.Format("Unable to parse an TORBETOR DateTime : {0}", _value)));
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }



            return returnValue;
        }

        public static string[] IPD_ToStringArray(this string _value)
        {
            string[] sRet = null;
            // The separator is the two-character string backslash-pipe written by IPD_ToString.
            string sSeparator = "\\|";

            try
            {
                // StringSplitOptions.None keeps empty entries, so "a\|\|b" splits into "a", "" and
                // "b". A null input is caught and returns null without logging.
                sRet = _value.Split(new string[] { sSeparator }, StringSplitOptions.None);
            }
            catch (Exception)
            {
                sRet = null;
            }

            return sRet;
        }

        /// <summary>
        /// Writes a length prefix holding the byte count (characters times two), followed by the
        /// UTF-16 little-endian bytes. For example, "AB" gives a prefix for 4 and then 41 00 42 00.
        /// A null string writes only a prefix for 0, the same output as an empty string.
        /// </summary>
        public static byte[] IPD_ToByteArray(this string _value)
        {
            int iLength = 0;
            byte[] byTmpValue;
            List<byte> bRetBytes = new List<byte>();

            if (_value != null)
            {
                iLength = _value.Length * 2;
                byTmpValue = new byte[iLength];

                bRetBytes.AddRange(iLength.IPD_ToByteArray()); //Add length
                Encoding.Unicode.GetBytes(_value, 0, _value.Length, byTmpValue, 0);
                bRetBytes.AddRange(byTmpValue); //Add value
            }
            else
            {
                bRetBytes.AddRange(iLength.IPD_ToByteArray()); //Add length
            }

            return bRetBytes.ToArray();
        }

        /// <summary>
        /// Always returns exactly _size bytes and sets _unicode when any character is above U+00FF.
        /// </summary>
        public static byte[] IPD_ToByteArray(this string _value, int _size, out bool _unicode)
        {
            int i;
            byte[] b = new byte[_size];
            byte[] unicode_Bytes;
            _unicode = false;
            if (_value != null)
            {
                unicode_Bytes = new byte[_value.Length * 2];
                System.Text.Encoding.Unicode.GetBytes(_value, 0, _value.Length, unicode_Bytes, 0);

                i = 1;
                while (i < unicode_Bytes.Length)
                {
                    if (unicode_Bytes[i] != 0)
                    {
                        _unicode = true;
                        break;
                    }
                    i += 2;
                }

                // With wide characters the raw UTF-16 bytes are copied, then truncated or
                // zero-padded. For example, "€" with size 4 gives AC 20 00 00.
                if (_unicode)
                {
                    for (i = 0; i < _size; i++)
                    {
                        if (i < unicode_Bytes.Length)
                            b[i] = unicode_Bytes[i];
                        else
                            b[i] = 0x00;
                    }
                }
                else
                {
                    // Without wide characters each character's low byte is taken, one byte per
                    // character, and the rest is padded with spaces. For example, "AB" with size 4
                    // gives 41 42 20 20.
                    for (i = 0; i < _size; i++)
                    {
                        if (i * 2 < unicode_Bytes.Length)
                            b[i] = unicode_Bytes[i * 2];
                        else
                            b[i] = 0x20;
                    }
                }
            }
            else
            {
                // A null string becomes _size spaces.
                for (i = 0; i < _size; i++)
                    b[i] = Convert.ToByte(' ');
            }

            return b;
        }

        public static string IPD_FromByteArray(this string _value, bool _unicode, params byte[] _params)        
        {
            // The incoming _value is discarded; the result comes entirely from the bytes.
            _value = _params.IPD_ToString( _unicode);
            return _value;
        }

        public static string IPD_FromByteArray(this string _value, byte[] _params, int _startCounterSource,
            int _length, bool _unicode)
        {
            // Decodes _length bytes starting at _startCounterSource; the string this is called on
            // is not used.
            _value = _params.IPD_ToString(_startCounterSource, _length, _unicode);
            return _value;
        }
    }
}
