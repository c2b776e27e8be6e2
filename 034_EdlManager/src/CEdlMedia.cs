/*
 * Converts a media entry of an edit list between XML and a CEdlMedia object. TryParse walks the
 * children of a media element and fills either the virtual-clip settings or a list of media items,
 * plus markers and a camera id. It hands each item and marker to that type's own TryParse and
 * gathers their errors into one list. ToXML does the reverse: it uses the isVirtual flag to choose
 * between the virtual element and the media items, then writes markers, logs with their colour and
 * profile metadata, and the camera id. Both methods catch every exception and only log it, so a
 * caller gets a partly filled result instead of a throw.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using IpdDataObject;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using RenlaNix;
using CIpRemoteDb;

namespace EdlManager
{
    public partial class EdlManager
    {
        public partial class CEdlMedia
        {
            /// <summary>
            /// Returns true on every path, even after a caught exception or a wrong root name, so
            /// callers must check _errors and whether _media is null. A root other than the media
            /// element adds one error and leaves _media null. The Id attribute and the log elements
            /// that ToXML writes are not read here.
            /// </summary>
            public static bool TryParse(XmlElement _xmlElem, out CEdlMedia _media, out List<XMLReturnCode> _errors)
            {
                bool _test = true;

                _media = null;
                _errors = new List<XMLReturnCode>();

                try
                {
                    // The root name is compared without regard to case, but the child names in the
                    // switch below must match their constants exactly.
                    if (_xmlElem.LocalName.ToLower() == XML_TORBETOR_MEDIA.ToLower())
                    {
                        _media = new CEdlMedia();

                        foreach (XmlNode _node in _xmlElem.ChildNodes)
                        {
                            // Text, comment and whitespace nodes are skipped. Element children
                            // with an unknown name fall through the switch and are ignored.
                            if (_node is XmlElement)
                            {
                                XmlElement _elem = (XmlElement)_node;

                                switch (_elem.LocalName)
                                {
                                    case XML_TORBETOR_VIRTUALMEDIAITEM:
                                        {
                                            // A media counts as virtual only when this element
                                            // carries a type attribute. A virtual element without
                                            // one leaves isVirtual false, though its VarID and
                                            // boundary mode are still read below.
                                            if (_elem.HasAttribute("type"))
                                            {
                                                _media.isVirtual = true;

                                                string _str = _elem.GetAttribute("type");
                                                // Type names match without regard to case, so
                                                // "BlackClip" selects blackclip. An unrecognised
                                                // value keeps isVirtual true but leaves VirtualType
                                                // unchanged, and no error is reported.
                                                if (_str.ToLower() == virtuelTypeEnum.blackclip.ToString().ToLower())
                                                    _media.VirtualType = virtuelTypeEnum.blackclip;
                                                else if (_str.ToLower() == virtuelTypeEnum.virtualclip.ToString().ToLower())
                                                    _media.VirtualType = virtuelTypeEnum.virtualclip;
                                                else if (_str.ToLower() == virtuelTypeEnum.whiteclip.ToString().ToLower())
                                                    _media.VirtualType = virtuelTypeEnum.whiteclip;
                                            }

                                            if (_elem.ChildNodes != null)
                                            {
                                                foreach (XmlNode _child in _elem.ChildNodes)
                                                {
                                                    if (_child is XmlElement)
                                                    {
                                                        // If either child appears more than once, the last
                                                        // one wins.
                                                        if (_child.LocalName.ToLower() == XML_TORBETOR_EDL_BOUNDARYMODE.ToLower())
                                                            _media.BoundaryMode = StringToBoundaryMode(_child.InnerText);
                                                        else if (_child.LocalName.ToLower() == XML_TORBETOR_EDL_VARID.ToLower())
                                                            _media.VarID = _child.InnerText;
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    case XML_TORBETOR_MEDIAITEM:
                                        {
                                            // The list is created on the first media item, so a
                                            // media with none keeps MediaItem null, which ToXML
                                            // treats as nothing to write.
                                            if (_media.MediaItem == null)
                                                _media.MediaItem = new List<CEdlMediaItem>();

                                            List<XMLReturnCode> _tmpErrors = new List<XMLReturnCode>();
                                            CEdlMediaItem _item = null;
                                            // The nested parse result is not checked: its errors
                                            // are merged and the item is added as returned, so the
                                            // list keeps the XML order.
                                            CEdlMediaItem.TryParse(_elem, out _item, out _tmpErrors);
                                            _errors.AddRange(_tmpErrors);
                                            _media.MediaItem.Add(_item);

                                            break;
                                        }
                                    case XML_TORBETOR_MARKER:
                                        {
                                            if (_media.Marker == null)
                                                _media.Marker = new List<CEdlMarker>();

                                            CEdlMarker _marker = null;
                                            List<XMLReturnCode> _tmpErrors = new List<XMLReturnCode>();
                                            CEdlMarker.TryParse(_elem, out _marker, out _tmpErrors);

                                            _media.Marker.Add(_marker);
                                            _errors.AddRange(_tmpErrors);

                                            break;
                                        }
                                    case XML_TORBETOR_EDITINFO_CAMERAID:
                                        // A repeated camera element overwrites the earlier value,
                                        // and the text is kept untrimmed.
                                        _media.CameraId = _elem.InnerText;
                                        break;
                                }
                            }
                        }
                    }
                    else
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.XMLError, _xmlElem.Name, XML_TORBETOR_MEDIA, string.Empty));
                }
                catch (Exception _e)
                {
                    // The exception is logged but not added to _errors, so a caller can see an
                    // empty error list together with a partly built _media.
                    global::Log.CLog.Log.AddException(m_LogType, _e);
                }

                return _test;
            }

            /// <summary>
            /// Builds a new element in _doc without attaching it, so the caller must append it. A
            /// null _media throws inside the try and yields an empty media element.
            /// </summary>
            public static XmlElement ToXML(XmlDocument _doc, CEdlMedia _media)
            {
                XmlElement _elem = _doc.CreateElement(XML_TORBETOR_MEDIA);

                try
                {
                    // An Id of zero or below counts as unset, and no id attribute is written.
                    if (_media.Id > 0)
                        _elem.SetAttribute(XML_TORBETOR_EDL_ID, _media.Id.ToString());

                    XmlElement _elemMedia = null;

                    // Virtual and real media are exclusive on output: when isVirtual is set, no
                    // MediaItem entries are written.
                    if (_media.isVirtual)
                    {
                        // c'est un trou
                        _elemMedia = _doc.CreateElement(XML_TORBETOR_VIRTUALMEDIAITEM);
                        _elemMedia.SetAttribute("type", _media.VirtualType.ToString());

                        // VarID and boundary mode are written only for virtualclip; black and
                        // white clips carry just the type attribute. An empty VarID element is
                        // still written when VarID is null.
                        if (_media.VirtualType == virtuelTypeEnum.virtualclip)
                        {
                            XmlElement _ele = _doc.CreateElement(XML_TORBETOR_EDL_VARID);

                            if (_media.VarID != null)
                                XmlTools.SetElementValue(_ele, _media.VarID.Trim());

                            _elemMedia.AppendChild(_ele);

                            _ele = _doc.CreateElement(XML_TORBETOR_EDL_BOUNDARYMODE);
                            _ele.InnerText = BoundaryModeToStr(_media.BoundaryMode);

                            _elemMedia.AppendChild(_ele);
                        }

                        _elem.AppendChild(_elemMedia);
                    }
                    else
                    {
                        if (_media.MediaItem != null)
                        {
                            // fichier video
                            foreach (CEdlMediaItem _item in _media.MediaItem)
                            {
                                _elemMedia = CEdlMediaItem.ToXML(_doc, _item);

                                _elem.AppendChild(_elemMedia);
                            }
                        }
                    }

                    // Null entries in the marker list are skipped, whereas media items above go to
                    // CEdlMediaItem.ToXML as they are.
                    if (_media.Marker != null && _media.Marker.Count > 0)
                    {
                        foreach (CEdlMarker _marker in _media.Marker)
                        {
                            if (_marker != null)
                            {
                                _elemMedia = CEdlMarker.ToXML(_doc, _marker);
                                _elem.AppendChild(_elemMedia);
                            }
                        }
                    }

                    // Each log becomes one log element holding, in order, an optional GUID, an
                    // optional insertion time code, the description, the interest level and
                    // optional metadata.
                    if (_media.Log != null && _media.Log.Count > 0)
                    {
                        XmlElement _eAttr = null;

                        foreach (IpdDataObject.Log _log in _media.Log)
                        {
                            XmlElement _logElem = _doc.CreateElement(XML_TORBETOR_LOG);

                            if (_log.Guid != null && _log.Guid.Value != Guid.Empty)
                            {
                                _eAttr = _doc.CreateElement(XML_TORBETOR_EDL_GUID);
                                _eAttr.InnerText = _log.Guid.Value.ToString();
                                _logElem.AppendChild(_eAttr);
                            }

                            // An empty time code means no insertion point. Otherwise the time code
                            // is written as its IRQ count from ToIRQ.
                            if (((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCode>)_log.TimeCodePrimary).Value != TimeCode.Empty)
                            {
                                _eAttr = _doc.CreateElement(XML_TORBETOR_EDL_INSERTION);
                                _eAttr.InnerText = ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<TimeCode>)_log.TimeCodePrimary).Value.ToIRQ().ToString();
                                _logElem.AppendChild(_eAttr);
                            }

                            _eAttr = _doc.CreateElement(XML_TORBETOR_COMMENTARY_CONTENT);
                            _eAttr.InnerText = _log.Description.Value;
                            _logElem.AppendChild(_eAttr);

                            _eAttr = _doc.CreateElement(XML_TORBETOR_EDL_INTEREST);
                            _eAttr.InnerText = _log.InterestLevel.Value.ToString();
                            _logElem.AppendChild(_eAttr);

                            XmlElement _eMetadata = null;

                            _eAttr = null;
                            // The colour block and the profile block below share one metadata
                            // element per log. It is attached only if one of them fills it, and
                            // attaching it twice keeps a single copy because AppendChild moves a
                            // node that already has a parent.
                            _eMetadata = _doc.CreateElement(XML_TORBETOR_EDL_METADATA);

                            Color _logColor = IpdColors.GetLogColor((CIPRemoteConstants.LogColor)_log.HighlightColor, true);

                            // A Transparent colour means the log has no highlight, and nothing is
                            // added for it.
                            if (_logColor != Color.Transparent)
                            {
                                _eAttr = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                                _eAttr.InnerText = XML_TORBETOR_EDL_FORECOLOR;
                                _eMetadata.AppendChild(_eAttr);

                                _eAttr = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_COLOR);
                                _eAttr.InnerText = System.Drawing.ColorTranslator.ToHtml(_logColor);
                                _eMetadata.AppendChild(_eAttr);

                                _logElem.AppendChild(_eMetadata);
                            }

                            if (_log.ProfileID > 0)
                            {
                                MetadataII.MetadataController _mdc = new MetadataII.MetadataController();
                                
                                // Both loads must succeed, and the values load only after the
                                // profile does. The entries are then key/value pairs: a profile
                                // key before the encoded profile, and a user-field key before its
                                // data.
                                if (_mdc.LoadProfile(_log.ProfileID, CIPRemoteConstants.ProfileType.metadataLogCB) && _mdc.LoadValues(_log.ID.Value))
                                {
                                    _eAttr = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                                    _eAttr.InnerText = XML_TORBETOR_EDL_PROFILE;
                                    _eMetadata.AppendChild(_eAttr);
                                    _eMetadata.AppendChild(_mdc.CurrentProfile.EncodeXMLV2(_mdc, _doc));

                                    _eAttr = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                                    _eAttr.InnerText = XML_TORBETOR_EDL_USERFIELD;
                                    _eMetadata.AppendChild(_eAttr);
                                    _eMetadata.AppendChild(_mdc.CurrentProfile.EncodeDataXMLV2(_mdc, _doc));

                                    _logElem.AppendChild(_eMetadata);
                                }
                            }

                            _elem.AppendChild(_logElem);
                        }
                    }

                    // A camera id that is null or only whitespace is omitted; otherwise it is
                    // written untrimmed.
                    if (_media.CameraId != null && _media.CameraId.Trim() != "")
                    {
                        XmlElement _ele = _doc.CreateElement(XML_TORBETOR_EDITINFO_CAMERAID);
                        _ele.InnerText = _media.CameraId;
                        _elem.AppendChild(_ele);
                    }
                }
                catch (Exception _e)
                {
                    // After a failure the partly built element is still returned, so it can lack
                    // later parts such as logs or the camera id.
                    global::Log.CLog.Log.AddException(m_LogType, _e);
                }

                return _elem;
            }
        }
    }
}
