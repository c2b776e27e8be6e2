using System;
using System.Collections.Generic;
using System.Xml;
using RenlaNix;
using Log.CLog;
using CLog = Log.CLog;
namespace EdlManager
{
    public partial class EdlManager
    {
        /// <summary>
        /// Class Object representing the XML Element &lt;auxiliaryTrack&gt;
        /// </summary>
        /// <remarks>
        /// <para>The auxiliary track element is an element that can be used whatever type of edl is used</para>
        /// <para>This element shall not set the attribute guid, it will be set during the EDL creation process.</para>
        /// <para>
        /// As a specific construct is present to know the final duration of the edl, 
        /// this element will not be present in the Input points or Output points inside the Edit info.
        /// The outpoint must be equal to: Input point + item duration.
        /// If the duration is not known, then the 00:00:00:00 format must be used.
        /// </para>
        /// </remarks>
        public class CEdlAuxTrack
        {
            /// <summary>
            /// xml element
            /// </summary>
            public const string XML_TORBETOR_AUXTRACK_ELEMENT = "element";
            /// <summary>
            /// xml element
            /// </summary>
            public const string XML_TORBETOR_AUXTRACK = "auxiliarytrack";

            /// <summary>
            /// Holds at most one element; during parsing, a later element child replaces an earlier
            /// one.
            /// </summary>
            private CEdlElement m_element;
            public CEdlElement Element
            {
                get { return m_element; }
                set { m_element = value; }
            }

            /// <summary>
            /// Creates an object (element in the list) from an XmlElement node
            /// </summary>
            /// <param name="_xmlElem">XmlElement representing the TIMELINE XML element</param>
            /// <param name="_auxtrack">the auxtrack created from the XmlElement node</param>
            /// <param name="_errors">list of errors if any</param>
            /// <returns></returns>
            public static bool TryParse(XmlElement _xmlElem, out CEdlAuxTrack _auxtrack, out List<XMLReturnCode> _errors)
            {
                bool ret = true;
                // Errors from the element parse go into this local list and are then copied to
                // _errors, so the caller sees them.
                List<XMLReturnCode> returnCodes = new List<XMLReturnCode>();

                _auxtrack = null;
                _errors = new List<XMLReturnCode>();
                try
                {
                    // A wrong element name leaves _auxtrack null and returns false, and unlike the
                    // other parsers no missingNode error is added.
                    if (_xmlElem.LocalName.ToLower() == XML_TORBETOR_AUXTRACK.ToLower())
                    {
                        _auxtrack = new CEdlAuxTrack();
                        foreach (XmlNode node in _xmlElem.ChildNodes)
                        {
                            if (node is XmlElement)
                            {
                                XmlElement nElem = (XmlElement)node;
                                if (nElem.LocalName.ToLower() == XML_TORBETOR_AUXTRACK_ELEMENT.ToLower())
                                {
                                    CEdlElement s = null;
                                    EdlManager.CEdlElement.TryParse(nElem, out s, out returnCodes);
                                    if (returnCodes != null)
                                        _errors.AddRange(returnCodes);
                                    _auxtrack.Element = s;
                                }
                            }
                        }
                    }
                    else
                    {
                        ret = false;
                    }
                }
                catch (Exception exc)
                {
                    CLog.Log.AddException(m_LogType, exc);
                }
                return ret;
            }


            /// <summary>
            /// Transforms the item to a Xml Element.
            /// </summary>
            /// <param name="_doc">Xml document</param>
            /// <param name="_auxTrack">EDL auxiliary track to be transformed</param>
            /// <param name="_Type">edl type</param>
            /// <returns>Returns the Xml element corresponding to the item in parameter</returns>
            public static XmlElement ToXML(XmlDocument _doc, CEdlAuxTrack _auxTrack, EdlTypeEnum _Type)
            {
                XmlElement ret = _doc.CreateElement(XML_TORBETOR_AUXTRACK);
                try
                {


                    XmlElement node = null;
                    // A null Element produces an empty auxiliarytrack element.
                    if (_auxTrack.Element != null)
                    {
                        node = CEdlElement.ToXML(_doc, _auxTrack.Element, _Type);
                        ret.AppendChild(node);
                    }
                }
                catch (Exception exc)
                {
                    CLog.Log.AddException(m_LogType, exc);
                }
                return ret;
            }
        }
    }
}
