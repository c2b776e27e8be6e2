/*
 * Holds one marker item of an EDL and converts it to and from XML. Most fields start at values
 * that mean "not set": -1 for id, insertion and duration, Guid.Empty, DateTime.MinValue, 0 for
 * interest, and null for the strings and metadata. ToXML leaves such values out, so a marker
 * reloaded from its own output gets those same defaults back. TryParse fills a new marker from
 * child elements in any order, ToXML writes them in a fixed order, and both hand metadata to
 * CEdlMarkerMetadata.
 */
using static RenlaNix.CUtilities;
using System;
using System.Collections.Generic;
using RenlaNix;
using System.Xml;

namespace EdlManager
{
    public  partial class EdlManager
    {
        /// <summary>
        /// Managed EDL information for a log commentary(Marker)
        /// </summary>
        public class CEdlMarker : CEdlItem
        {
            #region Private member attributes

            /// <summary>
            /// Marker name
            /// </summary>
            private String m_name;

            /// <summary>
            /// Marker id
            /// </summary>
            private Int32 m_id = -1;

            /// <summary>
            /// Marker guid
            /// </summary>
            private Guid m_guid = Guid.Empty;

            /// <summary>
            /// Marker file insertion time
            /// </summary>
            private Int32 m_insertion = -1;

            /// <summary>
            /// Marker duration
            /// </summary>
            private Int32 m_duration = -1;

            /// <summary>
            /// Marker interest level
            /// </summary>
            private Int32 m_interest;
            
            /// <summary>
            /// Marker creation date
            /// </summary>
            private DateTime m_creationDate = DateTime.MinValue;

            /// <summary>
            /// Description
            /// </summary>
            private String m_description;

            /// <summary>
            /// Marker metadata
            /// </summary>
            private CEdlMarkerMetadata m_metadata;
            #endregion

            #region Public properties
            /// <summary>
            /// Marker name
            /// </summary>
            public String Name
            {
                get { return m_name; }
                set { m_name = value; }
            }

            /// <summary>
            /// Marker id
            /// </summary>
            public Int32 Id
            {
                // -1 means no id. ToXML writes the id only when it is greater than 0, so an id of
                // 0 is dropped on save and reloads as -1.
                get { return m_id; }
                set { m_id = value; }
            }

            /// <summary>
            /// Marker guid
            /// </summary>
            public Guid Guid
            {
                get { return m_guid; }
                set { m_guid = value; }
            }

            /// <summary>
            /// Marker file insertion time
            /// </summary>
            public Int32 Insertion
            {
                // -1 means unset. ToXML writes any value from 0 up, so an insertion of 0 survives
                // a round trip, unlike an id or duration of 0.
                get { return m_insertion; }
                set { m_insertion = value; }
            }

            /// <summary>
            /// Marker duration
            /// </summary>
            public Int32 Duration
            {
                // -1 means unset. ToXML writes only values above 0, so a duration of 0 reloads as
                // -1.
                get { return m_duration; }
                set { m_duration = value; }
            }

            /// <summary>
            /// Marker interest level
            /// </summary>
            public Int32 Interest
            {
                // Defaults to 0, which ToXML treats as unset; negative values are still written.
                get { return m_interest; }
                set { m_interest = value; }
            }
            
            /// <summary>
            /// Marker creation date
            /// </summary>
            public DateTime CreationDate 
            { 
                // DateTime.MinValue marks a missing creation date and keeps the element out of
                // ToXML's output.
                get { return m_creationDate; }
                set { m_creationDate = value; }
            }

            /// <summary>
            /// Description
            /// </summary>
            public String Description
            {
                get { return m_description; }
                set { m_description = value; }
            }

            /// <summary>
            /// Marker metadata
            /// </summary>
            public CEdlMarkerMetadata Metadata
            {
                // A null value means no metadata element is written.
                get { return m_metadata; }
                set { m_metadata = value; }
            }

            #endregion

            /// <summary>
            /// Setting Type here is what lets CEdlLoop write this item through CEdlMarker.ToXML and
            /// pass over it when choosing LoopIn and LoopOut.
            /// </summary>
            public CEdlMarker():base()
            {
                this.Type = ItemType.marker;
            }

            /// <summary>
            /// Unlike CEdlLoop.TryParse, an exception here is only logged and never added to
            /// _errors; the result is then false, while _marker keeps the partly filled object.
            /// </summary>
            public static bool
            TryParse(XmlElement _xmlElem, out CEdlMarker _marker, out List<XMLReturnCode> _errors)
            {
                // True only when a marker element was parsed completely; a wrong element name
                // leaves _marker null without adding any error.
                bool rtnVal = false;
                // Metadata parse errors land here and are copied to _errors.
                List<XMLReturnCode> tmpErrors = new List<XMLReturnCode>();
                _marker = null;
                _errors = new List<XMLReturnCode>();

                try
                {
                    // Check if the node is a marker node
                    if (_xmlElem.LocalName.ToLower() == XML_TORBETOR_MARKER.ToLower())
                    {
                        _marker = new CEdlMarker();

                        //loop marker attributes
                        foreach (XmlNode node in _xmlElem.ChildNodes)
                        {
                            // Non-element nodes are skipped and unknown child names are ignored; a
                            // repeated child overwrites the value set by an earlier one.
                            if( node is XmlElement)
                            {
                                XmlElement childElt = (XmlElement)node;

                                switch (childElt.LocalName)
                                {
                                    // Matched as an exact, case-sensitive literal, the same name
                                    // ToXML writes.
                                    case "name":
                                        {
                                            _marker.Name = childElt.InnerText;
                                        }
                                        break;

                                    case XML_TORBETOR_EDL_ID:
                                        {
                                            // Convert.ToInt32 throws on empty or non-numeric text
                                            // such as "" or "12a", which ends the parse in the
                                            // catch with a false result; insertion, duration and
                                            // interest behave the same way.
                                            _marker.Id = Convert.ToInt32(childElt.InnerText);
                                        }
                                        break;

                                    case XML_TORBETOR_EDL_GUID:
                                        {
                                            // An empty guid element is skipped; text that is not a
                                            // valid guid throws and ends the parse.
                                            if (childElt.InnerText != "")
                                            {
                                                _marker.Guid = new Guid(childElt.InnerText);
                                            }
                                        }
                                        break;

                                    case XML_TORBETOR_EDL_INSERTION:
                                        {
                                            _marker.Insertion = Convert.ToInt32(childElt.InnerText);
                                        }
                                        break;

                                    case XML_TORBETOR_EDL_DURATION:
                                        {
                                            _marker.Duration = Convert.ToInt32(childElt.InnerText);
                                        }
                                        break;

                                    // ToXML writes Interest only when it is not 0, the default.
                                    case XML_TORBETOR_EDL_INTEREST:
                                        {
                                            _marker.Interest = Convert.ToInt32(childElt.InnerText);
                                        }
                                        break;

                                    case XML_TORBETOR_EDL_CREATIONDATE:
                                        {
                                            // Reads the text form that ToXML produces with
                                            // CUtil.DateTimeToDateAndTimeString.
                                            _marker.CreationDate = CUtil.StringToDateTime(childElt.InnerText);
                                        }
                                        break;

                                    case XML_TORBETOR_EDL_DESCRIPTION:
                                        {
                                            _marker.Description = childElt.InnerText;
                                        }
                                        break;

                                    case XML_TORBETOR_EDL_METADATA:
                                        {
                                            CEdlMarkerMetadata tmpMetadata = null;
                                            // tmpErrors is replaced by whatever list the metadata
                                            // parse hands back, hence the null check before
                                            // merging.
                                            CEdlMarkerMetadata.TryParse(childElt, out tmpMetadata, out tmpErrors);
                                            if (tmpErrors != null)
                                            {
                                                _errors.AddRange(tmpErrors);
                                            }

                                            // Assigned even when the nested parse gave back null,
                                            // which ToXML then treats as no metadata.
                                            _marker.Metadata = tmpMetadata;
                                        }
                                        break;
                                }

                            }// END if node is an element
                        }// END foreach child node
                        // Reached only when every child was read without an exception.
                        rtnVal = true;
                    }// END if Node is a marker
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }

                return rtnVal;
            }

            
            static public XmlElement ToXML(XmlDocument _doc, CEdlMarker _marker)
            {
                // Created outside the try, so on an exception the caller still receives the marker
                // element with the children appended before it.
                XmlElement rtnVal = _doc.CreateElement(XML_TORBETOR_MARKER);

                try
                {
                    XmlNode elem = null;

                    #region Marker name
                    // Whitespace-only names are skipped, but a name that is written keeps its
                    // surrounding spaces, since the untrimmed text is stored.
                    if (_marker.Name != null && _marker.Name.Trim() != "")
                    {
                        elem = _doc.CreateElement("name");

                        elem.InnerText = _marker.Name;
                        rtnVal.AppendChild(elem);
                    }
                    #endregion

                    #region Marker ID
                    if (_marker.Id > 0)
                    {
                        elem = _doc.CreateElement(XML_TORBETOR_EDL_ID);

                        elem.InnerText = _marker.Id.ToString();
                        rtnVal.AppendChild(elem);
                    }
                    #endregion

                    #region Marker guid
                    if (_marker.Guid != Guid.Empty)
                    {
                        elem = _doc.CreateElement(XML_TORBETOR_EDL_GUID);

                        elem.InnerText = _marker.Guid.ToString();
                        rtnVal.AppendChild(elem);
                    }
                    #endregion

                    #region Marker insertion time
                    if (_marker.Insertion >= 0)
                    {
                        elem = _doc.CreateElement(XML_TORBETOR_EDL_INSERTION);

                        elem.InnerText = _marker.Insertion.ToString();
                        rtnVal.AppendChild(elem);
                    }
                    #endregion

                    #region Marker duration
                    if (_marker.Duration > 0)
                    {
                        elem = _doc.CreateElement(XML_TORBETOR_EDL_DURATION);

                        elem.InnerText = _marker.Duration.ToString();
                        rtnVal.AppendChild(elem);
                    }
                    #endregion
                    
                    #region Creation Date
                    if (_marker.CreationDate != DateTime.MinValue)
                    {
                        elem = _doc.CreateElement(XML_TORBETOR_EDL_CREATIONDATE);

                        elem.InnerText = CUtil.DateTimeToDateAndTimeString(_marker.CreationDate);
                        rtnVal.AppendChild(elem);
                    }
                    #endregion

                    #region Description
                    // Same rule as the name: blank text is left out, while written text is stored
                    // untrimmed.
                    if (_marker.Description != null && _marker.Description.Trim() != "")
                    {
                        elem = _doc.CreateElement(XML_TORBETOR_EDL_DESCRIPTION);

                        elem.InnerText = _marker.Description;
                        rtnVal.AppendChild(elem);
                    }

                    #endregion

                    #region Interest
                    // Interest is written after the description here, but TryParse matches
                    // children by name, so the order does not matter when reading.
                    if (_marker.Interest != 0)
                    {
                        elem = _doc.CreateElement(XML_TORBETOR_EDL_INTEREST);

                        elem.InnerText = _marker.Interest.ToString();
                        rtnVal.AppendChild(elem);
                    }
                    #endregion

                    #region Metadata
                    if (_marker.Metadata != null)
                    {
                        // The metadata object builds its own element, which becomes the marker's
                        // last child.
                        elem = CEdlMarkerMetadata.ToXML(_doc, _marker.Metadata);
                        rtnVal.AppendChild(elem);
                    }
                    #endregion

                }
                catch (Exception ex)
                {
                    // Logged only; no error code reaches the caller, who gets the element as far
                    // as it was built.
                    Log.CLog.Log.AddException(m_LogType, ex);
                }

                return rtnVal;
            }
        }
    }
}
