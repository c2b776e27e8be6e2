/*
 * Serializes edit information into one XML element whose children follow a fixed order:
 * application, name, id, guid, VarId, UmId, video type, video ratio, video system, creation date,
 * description and metadata. Each optional child is written only when its value differs from an
 * unset marker. The field defaults here (Guid.Empty, -1, DateTime.MinValue) are exactly such
 * markers. Numeric video ratio and video system codes are turned into text by fixed mappings. The
 * metadata child comes from CEdlEditInfoMetadata.ToXML.
 */
using System;
using static RenlaNix.CUtilities;
using System.Xml;
using Log.CLog;
using CLog = Log.CLog;

namespace EdlManager
{
    public partial class EdlManager
    {
        /// <summary>
        /// Represents the EDL editing information.
        /// <para>A creation date can be also associated to this EDL.</para>
        /// </summary>
        public partial class CEdlEditInfo
        {
            private Guid m_guid = Guid.Empty;
            /// <summary>
            /// -1 fails the &gt; 0 test in ToXML, so a ratio that was never set writes no ratio
            /// element.
            /// </summary>
            private int m_videoRatio = -1;
            /// <summary>
            /// DateTime.MinValue marks an unset creation date, and ToXML writes no date element for
            /// it.
            /// </summary>
            private DateTime m_creationDate = DateTime.MinValue;

            /// <summary>
            /// Xml serialization of the object
            /// </summary>
            /// <param name="_doc"></param>
            /// <param name="_editInfo"></param>
            /// <returns></returns>
            public static XmlElement ToXML(XmlDocument _doc, CEdlEditInfo _editInfo)
            {
                // The element is created outside the try block. On an exception the caller still
                // receives it, holding the children added before the failure.
                XmlElement ret = _doc.CreateElement(XML_TORBETOR_EDITINFO);
                try
                {
                    XmlElement node;
                    #region Application information
                    // The application element is written on every call. Its name and version go in
                    // attributes, not in child text.
                    node = _doc.CreateElement(XML_TORBETOR_EDITINFO_APPLICATION);
                    node.SetAttribute("name", _editInfo.ApplicationName);
                    node.SetAttribute("version", _editInfo.ApplicationVersion);
                    ret.AppendChild(node);
                    #endregion

                    // Whitespace-only names are left out. A kept name is written trimmed, so "
                    // cut1 " becomes "cut1".
                    if (_editInfo.Name != null && _editInfo.Name.Trim() != string.Empty)
                    {
                        node = _doc.CreateElement("name");
                        node.InnerText = _editInfo.Name.Trim();
                        ret.AppendChild(node);
                    }
                    // Only positive ids are written. An id of 0 or below produces no id element.
                    if (_editInfo.Id > 0)
                    {
                        node = _doc.CreateElement(XML_TORBETOR_EDL_ID);
                        node.InnerText = _editInfo.Id.ToString();
                        ret.AppendChild(node);
                    }
                    if (_editInfo.Guid != Guid.Empty)
                    {
                        node = _doc.CreateElement(XML_TORBETOR_EDL_GUID);
                        node.InnerText = _editInfo.Guid.ToString();
                        ret.AppendChild(node);
                    }
                    if (_editInfo.VarId != null && _editInfo.VarId.Trim() != string.Empty)
                    {
                        node = _doc.CreateElement(XML_TORBETOR_EDL_VARID);
                        node.InnerText = _editInfo.VarId.Trim();
                        ret.AppendChild(node);
                    }
                    if (_editInfo.UmId != null && _editInfo.UmId.Trim() != string.Empty)
                    {
                        node = _doc.CreateElement(XML_TORBETOR_EDITINFO_UMID);
                        node.InnerText = _editInfo.UmId.Trim();
                        ret.AppendChild(node);
                    }
                    if (_editInfo.VideoType != null && _editInfo.VideoType.Trim() != string.Empty)
                    {
                        node = _doc.CreateElement(XML_TORBETOR_EDITINFO_VIDEOTYPE);
                        node.InnerText = _editInfo.VideoType;
                        ret.AppendChild(node);
                    }
                    // Codes map as follows: 4 to the 1_0 constant, 2 to 16_9, 5 to 2_21_1, and
                    // both 3 and 1 to 4_3. Any other positive code, such as 6, still appends the
                    // ratio element, but with empty text.
                    if (_editInfo.VideoRatio > 0)
                    {
                        node = _doc.CreateElement(XML_TORBETOR_EDITINFO_VIDEORATIO);
                        if (_editInfo.VideoRatio == 4)
                        {
                            node.InnerText = TORBETOR_EDL_VIDEORATIO_1_0;
                        }
                        else if (_editInfo.VideoRatio == 2)
                        {
                            node.InnerText = TORBETOR_EDL_VIDEORATIO_16_9;
                        }
                        else if (_editInfo.VideoRatio == 5)
                        {
                            node.InnerText = TORBETOR_EDL_VIDEORATIO_2_21_1;
                        }
                        else if (_editInfo.VideoRatio == 3 || _editInfo.VideoRatio == 1)
                        {
                            node.InnerText = TORBETOR_EDL_VIDEORATIO_4_3;
                        }

                        ret.AppendChild(node);
                    }
                    // 1 is written as the pal name, and 2 or 4 as ntsc. Any other positive value,
                    // such as 3, appends an empty videosystem element.
                    if (_editInfo.VideoSystem > 0)
                    {
                        node = _doc.CreateElement(XML_TORBETOR_EDITINFO_VIDEOSYSTEM);
                        if (_editInfo.VideoSystem == 1)
                        {
                            node.InnerText = videoSystem.pal.ToString();
                        }
                        else if (_editInfo.VideoSystem == 2 || _editInfo.VideoSystem == 4)
                        {
                            node.InnerText = videoSystem.ntsc.ToString();
                        }
                        ret.AppendChild(node);
                    }
                    if (_editInfo.CreationDate != DateTime.MinValue)
                    {
                        node = _doc.CreateElement(XML_TORBETOR_EDL_CREATIONDATE);
                        node.InnerText = CUtil.DateTimeToXmlString(_editInfo.CreationDate);
                        ret.AppendChild(node);
                    }

                    // Description is tested without trimming, so a whitespace-only value passes
                    // the test and is written after Trim as an empty element.
                    if (_editInfo.Description != null && _editInfo.Description != string.Empty)
                    {
                        node = _doc.CreateElement(XML_TORBETOR_EDL_DESCRIPTION);
                        node.InnerText = _editInfo.Description.Trim();
                        ret.AppendChild(node);
                    }

                    if (_editInfo.Metadata != null)
                    {
                        node = CEdlEditInfoMetadata.ToXML(_doc, _editInfo.Metadata);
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
