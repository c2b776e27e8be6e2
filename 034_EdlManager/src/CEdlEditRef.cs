/*
 * Represents an edit-reference item on a track. Its constructor tags it ItemType.editReference,
 * and CEdlTrack uses that tag to route it to these methods. ToXML writes an empty element named by
 * XML_TORBETOR_EDITREF. TryParse reads nothing from its element and returns true with a null item
 * and an empty error list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using RenlaNix;
using TimeLineObjects;
using Log.CLog;
namespace EdlManager
{
    public partial class EdlManager
    {
        /// <summary>
        /// using this item is <b>not allowed</b>
        /// </summary>
        public class CEdlEditRef : CEdlItem
        {
            public CEdlEditRef()
            {
                Type = ItemType.editReference;
            }

            public static bool TryParse(XmlElement _xmlElem, out CEdlEditRef _editRef, out List<XMLReturnCode> _errors)
            {
                bool ret = true;
                List<XMLReturnCode> returnCodes = new List<XMLReturnCode>();

                _editRef = null;
                _errors = new List<XMLReturnCode>();
                return ret;
            }

            public static XmlElement ToXML(XmlDocument _doc, CEdlEditRef _editRef)
            {
                XmlElement ret = _doc.CreateElement(XML_TORBETOR_EDITREF);

                return ret;
            }
        }
    }
}
