/*
 * Carries one queued XML document together with its prefix, directory and queue data type, plus an
 * optional task ID and task description.
 */
using RenlaNix;
using System.Xml;

namespace XFileManager
{
    internal class QueueData
    {
        public System.Xml.XmlDocument doc;
        public string Prefix;
        public string Directory;
        public QueueDataTypes QueueDataType;

        public int TaskID;
        public string TaskDesc;
        /// <summary>
        /// Without task details, TaskID becomes -1 and TaskDesc becomes an empty string.
        /// </summary>
        public QueueData(System.Xml.XmlDocument _doc, string _Prefix, string _Directory, QueueDataTypes _QueueDataType)
            : this(_doc, _Prefix, _Directory, _QueueDataType, -1, string.Empty)
        {
        }

        public QueueData(System.Xml.XmlDocument _doc, string _Prefix, string _Directory, QueueDataTypes _QueueDataType, int _TaskID, string _TaskDesc)
        {
            this.doc = _doc;
            this.Prefix = _Prefix;
            this.Directory = _Directory;
            this.QueueDataType = _QueueDataType;
            this.TaskID = _TaskID;
            this.TaskDesc = _TaskDesc;
        }
    }
}
