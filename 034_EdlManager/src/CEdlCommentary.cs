/*
 * Holds a commentary item (an optional guid, content text, a description and a metadata block) and
 * converts it to and from its XML element. TryParse builds a new instance from the element's
 * children and adds the nested metadata parser's errors to its own error list. ToXML writes back
 * only the members that are set, in a fixed order. CEdlTrack calls both methods and picks this
 * class by the ItemType.Commentary tag the constructor assigns. On both paths Guid.Empty and null
 * or blank strings stand for absent values.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using RenlaNix;
using TimeLineObjects;
using Log.CLog;
using CLog = Log.CLog;
namespace EdlManager
{
    public partial class EdlManager
    {
        /// <summary>
        /// Represents the EDL 'commentary'
        /// </summary>
        public class CEdlCommentary : CEdlItem
        {
            #region variable

            private string m_content;
            private string m_description;
            private CEdlCommentaryMetadata m_metadata;
            /// <summary>
            /// Guid.Empty means no guid child was read. ToXML tests for this value and then writes
            /// no guid element.
            /// </summary>
            private Guid m_guid = Guid.Empty;

            #endregion

            public CEdlCommentary()
            {
                // CEdlTrack.ToXML chooses the serializer from Type, not from the runtime class, so
                // this assignment is what sends a commentary to ToXML below.
                Type = ItemType.Commentary;
            }

            #region Properties
            /// <summary>
            /// Global unique id, not present in the base or extended Edl version
            /// </summary>
            public Guid Guid
            {
                get { return m_guid; }
                set { m_guid = value; }
            }

            /// <summary>
            /// The value of the commentary.
            /// </summary>
            public string Content
            {
                get { return m_content; }
                set { m_content = value; }
            }

            /// <summary>
            /// Description of the EDL item
            /// </summary>
            public string Description
            {
                get { return m_description; }
                set { m_description = value; }
            }
            /// <summary>
            /// Metadata elements list
            /// </summary>
            public CEdlCommentaryMetadata Metadata
            {
                get { return m_metadata; }
                set { m_metadata = value; }
            }
            #endregion Properties
            #region Methods
            /// <summary>
            /// Creates an object (element in the list) from an XmlElement node
            /// </summary>
            /// <param name="_xmlElem">XmlElement representing the TIMELINE XML element</param>
            /// <param name="_commentary">the commentary created from the XmlElement node</param>
            /// <param name="_errors">list of errors if any</param>
            /// <returns></returns>
            public static bool TryParse(XmlElement _xmlElem, out CEdlCommentary _commentary, out List<XMLReturnCode> _errors)
            {
                // ret becomes false only in the catch block. A wrong element name still returns
                // true, with a null commentary and a missingNode error in _errors.
                bool ret = true;
                List<XMLReturnCode> returnCodes = new List<XMLReturnCode>();

                _commentary = null;
                _errors = new List<XMLReturnCode>();
                try
                {
                    // The commentary element name is compared case-insensitively. The child names
                    // in the switch below must match exactly, so a child written with different
                    // casing is ignored.
                    if (_xmlElem.LocalName.ToLower() == XML_TORBETOR_COMMENTARY.ToLower())
                    {
                        _commentary = new CEdlCommentary();
                        // When a child repeats, the later value overwrites the earlier one, so the
                        // last guid, content, description or metadata wins. Errors from every
                        // metadata parse are still kept. Unknown children are skipped.
                        foreach (XmlNode node in _xmlElem.ChildNodes)
                        {
                            if (node is XmlElement)
                            {
                                XmlElement nElem = (XmlElement)node;
                                switch (nElem.LocalName)
                                {
                                    case XML_TORBETOR_EDL_GUID:
                                        // A non-empty value that is not a valid Guid throws; the
                                        // exception is logged and reported in _errors, and the
                                        // remaining children are not read.
                                        if (nElem.InnerText != "")
                                        {
                                            _commentary.Guid = new Guid(nElem.InnerText);
                                        }
                                        break;
                                    case XML_TORBETOR_COMMENTARY_CONTENT:
                                        // Content and Description are stored untrimmed, as read.
                                        // ToXML trims them only when writing.
                                        _commentary.Content = nElem.InnerText;
                                        break;
                                    case XML_TORBETOR_EDL_DESCRIPTION:
                                        _commentary.Description = nElem.InnerText;
                                        break;
                                    case XML_TORBETOR_EDL_METADATA:
                                        CEdlCommentaryMetadata metadata = null;
                                        // returnCodes is replaced by the list the metadata parser
                                        // returns. Its entries are then appended so they reach the
                                        // caller.
                                        CEdlCommentaryMetadata.TryParse(nElem, out metadata, out returnCodes);
                                        _commentary.Metadata = metadata;
                                        _errors.AddRange(returnCodes);
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error
                                                                    , XMLReturnCode.Code.missingNode
                                                                    , _xmlElem.Name, XML_TORBETOR_COMMENTARY
                                                                    , string.Empty));
                    }
                }
                catch (Exception exc)
                {
                    // ret becomes false, and any fields filled before the failure remain on the
                    // returned _commentary.
                    CLog.Log.AddException(m_LogType, exc);
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.XMLError, exc.Message, XML_TORBETOR_COMMENTARY, string.Empty));
                    ret = false;
                }
                return ret;
            }

            /// <summary>
            /// Transforms the item to a Xml Element.
            /// </summary>
            /// <param name="_doc">Xml document</param>
            /// <param name="_commentary">EDL Item to be transformed</param>
            /// <returns>Returns the Xml element corresponding to the item in parameter</returns>
            public static XmlElement ToXML(XmlDocument _doc, CEdlCommentary _commentary)
            {
                // The element is created before the try block. If an exception occurs, the caller
                // still gets it back, holding only the children appended up to the failure.
                XmlElement ret = _doc.CreateElement(XML_TORBETOR_COMMENTARY);
                try
                {

                    XmlNode node = null;
                    // Children are always written as guid, content, description, metadata,
                    // whatever order they were read in.
                    if (_commentary.Guid != Guid.Empty)
                    {
                        node = _doc.CreateElement(XML_TORBETOR_EDL_GUID);
                        node.InnerText = _commentary.Guid.ToString();
                        ret.AppendChild(node);
                    }


                    // Content is trimmed before writing, and whitespace-only text is left out. For
                    // example "  intro " is written as "intro", and "   " produces no content
                    // element at all.
                    if (_commentary.Content != null && _commentary.Content.Trim() != "")
                    {
                        node = _doc.CreateElement(XML_TORBETOR_COMMENTARY_CONTENT);
                        node.InnerText = _commentary.Content.Trim();
                        ret.AppendChild(node);
                    }
                    if (_commentary.Description != null && _commentary.Description.Trim() != "")
                    {
                        node = _doc.CreateElement(XML_TORBETOR_EDL_DESCRIPTION);
                        node.InnerText = _commentary.Description.Trim();
                        ret.AppendChild(node);
                    }
                    // Metadata serialization is handed to CEdlCommentaryMetadata.ToXML, and the
                    // element it returns is appended as is.
                    if (_commentary.Metadata != null)
                    {
                        node = CEdlCommentaryMetadata.ToXML(_doc, _commentary.Metadata);
                        ret.AppendChild(node);
                    }
                }
                catch (Exception exc)
                {
                    CLog.Log.AddException(m_LogType, exc);
                }
                return ret;
            }
            #endregion Methods
        }
    }
}
