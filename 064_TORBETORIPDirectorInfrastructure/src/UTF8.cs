/*
 * Converts between strings and UTF-8 bytes with a new UTF8Encoding on each call. Malformed bytes
 * decode to the replacement character instead of throwing, and a null argument throws.
 */
using System;
using System.Text;


namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Manage conversion IP_UTF  
    /// </summary>
    public static class UTF8
    {
        public static string UTF8ByteArrayToString(byte[] characters)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(characters);
        }

        public static byte[] StringToUTF8ByteArray(String pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetBytes(pXmlString);
        }
    }
}
