/*
 * Builds a 20-character prefix for XML file names, reads it back, and writes or reads objects as
 * XML files. A prefix is either the current time or the first 20 characters of a unique ID, and
 * GetUniqueIDFromFileName cuts the same 20 characters back off. Every method catches its
 * exceptions, logs them under log type 52 and returns a fallback value instead of throwing.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Xml;

using Log.CLog;

namespace Evnetro
{
    public static class XML_SERIAL
    {
        public static string PutDateBeforeFileName(string fileName)
        {
            try
            {
                // This pattern is seven two-digit fields joined by six dashes, 14 digits plus 6
                // dashes, so the prefix is always 20 characters long, the length
                // GetUniqueIDFromFileName strips.
                string format = @"yy-MM-dd-HH-mm-ss-ff";
                string sDate = DateTime.Now.ToString(format);

                return sDate + fileName;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return "";
            }
        }
        
        public static string PutDateBeforeFileName(string fileName, string uniqueID)
        {
            try
            {
                string sUnique;
                // IDs shorter than 20 characters are replaced by a fixed 20-character text, so the
                // prefix length stays 20 in both branches; a null ID throws, is logged and gives
                // an empty string.
                if (uniqueID.Length < 20)
                    sUnique = "PutDateBeforeFileNam";
                else
                    sUnique = uniqueID.Substring(0, 20);

                return sUnique + fileName;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return "";
            }
        }

        public static string GetUniqueIDFromFileName(string fileName)
        {
            try
            {
                if (!fileName.ToUpper().EndsWith(".XML"))
                    throw new ApplicationException(fileName + " does not have an XML extension");

                // 25 is the 20-character prefix plus at least one name character and the
                // 4-character extension; a 25-character name such as a 20-character ID followed by
                // "x.xml" yields that ID. On failure a fixed 20-character text is returned.
                if (fileName.Length < 25)
                    throw new ApplicationException(fileName + " is a file name which is too short");

                return fileName.Substring(0, 20);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return "GetUniqueIDFromFileN";
            }
        }

        public static void Serialize(string file, object obj)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(obj.GetType());

                //The following removes the xml namespaces from the serializer
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");

                // The output is ISO-8859-1 encoded and indented, and the using block disposes the
                // writer even if serialization throws.
                using (XmlTextWriter xmlWriter = new XmlTextWriter(file, System.Text.Encoding.GetEncoding("ISO-8859-1")))
                {
                    xmlWriter.Formatting = Formatting.Indented;

                    serializer.Serialize(xmlWriter, obj, ns);

                    xmlWriter.Flush();
                    xmlWriter.Close();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public static void DeSerialize(string file, ref object obj)
        {
            try
            {
                if (obj == null)
                    throw new ApplicationException("object c is null in method DeSerialize");

                // The serializer is built from the runtime type of the object passed in, so the
                // caller must pass an instance of the expected type; it is replaced by the
                // deserialized object, and left unchanged if reading fails.
                XmlSerializer serializer = new XmlSerializer(obj.GetType());

                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");

                using (TextReader reader = new StreamReader(file, System.Text.Encoding.Default))
                {
                    obj = serializer.Deserialize(reader);
                    reader.Close();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        private static int m_LogType = 52;
    }
}
