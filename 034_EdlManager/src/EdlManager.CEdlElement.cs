/*
 * Reads and writes one EDL element as XML. TryParse builds a CEdlElement from a matching XML
 * element, and ToXML turns one back into an element created in a given document. TryParse walks
 * the direct children, fills scalar fields from their text, and hands info, media, effect, marker
 * and event children to the nested class's own TryParse, gathering every reported problem into one
 * error list. ToXML appends children in a fixed order and leaves out fields holding the values it
 * treats as empty, such as uint.MaxValue for insertion and duration or a zero speed denominator.
 * Both methods catch any exception, log it with m_LogType and still hand back what they built so
 * far.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Xml;
using RenlaNix;
using IpdDataObject;

namespace EdlManager
{
    public partial class EdlManager
    {
        // CEdlElement class 
        public partial class CEdlElement : CEdlItem
        {
            /// <summary>
            /// Fills _elem from _xmlElem and reports problems in _errors. returnValue starts true
            /// and no path changes it, so callers learn the outcome from _errors and from whether
            /// _elem is null. _elem stays null only when the root name does not match or the
            /// exception happens before it is created.
            /// </summary>
            public static bool TryParse(XmlElement _xmlElem, out CEdlElement _elem, out List<XMLReturnCode> _errors )
            {
                bool returnValue = true;
                _elem = null;
                _errors = new List<XMLReturnCode>();

                try
                {
                    // The root tag is compared case-insensitively. The child tags in the switch
                    // below are compared exactly, so a child whose case differs from the constant
                    // is silently ignored.
                    if (_xmlElem.LocalName.ToLower() == XML_TORBETOR_ELEMENT.ToLower())
                    {
                        // The object is created before any child is read, so an exception partway
                        // through leaves _elem partly filled rather than null.
                        _elem = new CEdlElement();

                        XmlElement elem;
                        // Only direct children are visited. Text, comment and other non-element
                        // nodes are skipped by the type test below, and tags that match no case
                        // are ignored without an error.
                        foreach (XmlNode node in _xmlElem.ChildNodes)
                        {
                            if (node is XmlElement)
                            {
                                elem = (XmlElement)node;
                                string Name = elem.LocalName;
                                switch (Name)
                                {
                                    case XML_TORBETOR_ELEMINFO:
                                        List<XMLReturnCode> temperrors = new List<XMLReturnCode>();
                                        CEdlElementInfo tempelementInfo = null;
                                        // The nested parser's return value is not checked. Its out
                                        // object is stored as is and its errors are appended. A
                                        // second info tag replaces the first, and media below
                                        // works the same way.
                                        CEdlElementInfo.TryParse(elem, out tempelementInfo, out temperrors);
                                        _elem.EltInfo = tempelementInfo;
                                        _errors.AddRange(temperrors);
                                        break;

                                    case XML_TORBETOR_MEDIA:
                                        List<XMLReturnCode> tempMediaErrors = new List<XMLReturnCode>();
                                        CEdlMedia tempMedia = null;
                                        CEdlMedia.TryParse(elem, out tempMedia, out tempMediaErrors);
                                        _elem.Media = tempMedia;
                                        _errors.AddRange(tempMediaErrors);
                                        break;

                                    case XML_TORBETOR_EDL_INSERTION:
                                        uint? insertionValue = uint.MaxValue;
                                        // On success the parsed value replaces Insertion. On
                                        // failure an error carrying the bad text and the tag name
                                        // is recorded, and continue moves to the next child with
                                        // Insertion left unchanged. The uint.MaxValue initializer
                                        // is overwritten by the out parameter either way.
                                        if (!CConvert.TryParseNullable(elem.InnerText, out insertionValue, uint.TryParse))
                                        {
                                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.error, XMLReturnCode.Code.badparameter,
                                                elem.InnerText, XML_TORBETOR_EDL_INSERTION, string.Empty));
                                            continue;
                                        }
                                        _elem.Insertion = insertionValue.Value;
                                        break;

                                    case XML_TORBETOR_IN:
                                        uint? inValue = uint.MaxValue;
                                        if (!CConvert.TryParseNullable(elem.InnerText, out inValue, uint.TryParse))
                                        {
                                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.error, XMLReturnCode.Code.badparameter,
                                                elem.InnerText, XML_TORBETOR_IN, string.Empty));
                                            continue;
                                        }
                                        _elem.In = inValue.Value;
                                        break;

                                    case XML_TORBETOR_EDL_DURATION:
                                        int? durationValue = 0;
                                        // Duration is read as a signed int and then cast. In the
                                        // default unchecked context, text "-1" becomes 4294967295,
                                        // which is uint.MaxValue, so ToXML would then omit the
                                        // duration element.
                                        if (!CConvert.TryParseNullable(elem.InnerText, out durationValue, int.TryParse))
                                        {
                                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.error, XMLReturnCode.Code.badparameter,
                                                elem.InnerText, XML_TORBETOR_EDL_DURATION, string.Empty));
                                            continue;
                                        }
                                        _elem.Duration = (uint)durationValue.Value;
                                        break;

                                    case XML_TORBETOR_STARTMODE:
                                        // The type attribute is optional, and StringToStartMode
                                        // maps its text. The children below are matched
                                        // case-insensitively, and the last time or gpi child wins.
                                        if (elem.HasAttribute("type"))
                                            _elem.StartModeType = StringToStartMode(elem.GetAttribute("type"));
                                        if (elem.HasChildNodes)
                                        {
                                            foreach (XmlNode childNode in elem.ChildNodes)
                                            {
                                                if (childNode is XmlElement)
                                                {
                                                    if (childNode.LocalName.ToLower() == XML_TORBETOR_STARTMODE_TIME.ToLower())
                                                    {
                                                        TimeCode tTime = new TimeCode();
                                                        byte tcsystem = 0;
                                                        // This reads childNode.InnerText, the text of the time
                                                        // child only. The timecode system
                                                        // returned here is discarded.
                                                        GetTcValue(childNode.InnerText, out tTime, ref tcsystem);
                                                        _elem.StartModeTime = tTime;
                                                    }
                                                    else if (childNode.LocalName.ToLower() == "gpi")
                                                    {
                                                        byte gpiValue;
                                                        // A gpi text that is not a byte from 0 to 255 is
                                                        // dropped without adding an error, leaving
                                                        // StartModeGpi unchanged.
                                                        if (byte.TryParse(childNode.InnerText, out gpiValue))
                                                            _elem.StartModeGpi = gpiValue;
                                                    }
                                                }
                                            }
                                        }
                                        break;

                                    case XML_TORBETOR_STOPMODE:
                                        // StringToStopMode maps the optional type attribute. The
                                        // only child read is TransitionTimer, matched
                                        // case-insensitively, so the lowercase "transitiontimer"
                                        // written by ToXML parses back.
                                        if (elem.HasAttribute("type"))
                                            _elem.StopModeType = StringToStopMode(elem.GetAttribute("type"));
                                        if (elem.HasChildNodes)
                                        {
                                            foreach (XmlNode childNode in elem.ChildNodes)
                                            {
                                                if (childNode is XmlElement)
                                                {
                                                    if (childNode.LocalName.ToLower() == ("TransitionTimer").ToLower())
                                                    {
                                                        // Convert.ToInt16 throws on text that is not a
                                                        // number or lies outside -32768..32767. That jumps
                                                        // straight to the outer catch, so every child after
                                                        // this one is not parsed.
                                                        _elem.TransitionTimer = Convert.ToInt16(childNode.InnerText);
                                                    }
                                                }
                                            }
                                        }
                                        break;

                                    case XML_TORBETOR_SPEED:
                                        // Unlike the other cases, the speed children are matched
                                        // with childNode.Name, not LocalName, so a prefixed tag will
                                        // not match.
                                        foreach (XmlNode childNode in node.ChildNodes)
                                        {
                                            if (childNode is XmlElement)
                                            {
                                                // Both names are tested for every child. The
                                                // continue after a failed parse applies to this
                                                // inner loop, so it only skips the denominator test
                                                // for the same child.
                                                if (childNode.Name == XML_TORBETOR_SPEED_NUM)
                                                {
                                                    Int16? nSpeedValue = 0;
                                                    if (!CConvert.TryParseNullable(childNode.InnerText, out nSpeedValue, Int16.TryParse))
                                                    {
                                                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.error, XMLReturnCode.Code.badparameter,
                                                            childNode.InnerText, XML_TORBETOR_SPEED_NUM, string.Empty));
                                                        continue;
                                                    }
                                                    else
                                                        _elem.SpeedN = nSpeedValue.Value;
                                                }
                                                if (childNode.Name == XML_TORBETOR_SPEED_DEN)
                                                {
                                                    Int16? dSpeedValue = 0;
                                                    if (!CConvert.TryParseNullable(childNode.InnerText, out dSpeedValue, Int16.TryParse))
                                                    {
                                                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.error, XMLReturnCode.Code.badparameter,
                                                            childNode.InnerText, XML_TORBETOR_SPEED_DEN, string.Empty));
                                                        continue;
                                                    }
                                                    else
                                                        _elem.SpeedD = dSpeedValue.Value;
                                                }
                                            }
                                        }
                                        break;

                                    case XML_TORBETOR_EFFECT:
                                        // Effects, markers and events are kept in lists created on
                                        // first use. Each occurrence appends one entry, so
                                        // repeated tags accumulate in document order, and the list
                                        // stays null when no such tag appears.
                                        if (_elem.Effect == null)
                                            _elem.Effect = new List<CEdlEffect>();
                                        CEdlEffect efct = null;
                                        List<XMLReturnCode> effectErrors = new List<XMLReturnCode>();
                                        CEdlEffect.TryParse(elem, out efct, out effectErrors);
                                        _elem.Effect.Add(efct);
                                        _errors.AddRange(effectErrors);
                                        break;
                                    // parse Marker
                                    case XML_TORBETOR_MARKER:
                                        if (_elem.Marker == null)
                                            _elem.Marker = new List<CEdlMarker>();
                                        CEdlMarker tMarker = null;
                                        List<XMLReturnCode> tMarkerErrors = new List<XMLReturnCode>();
                                        CEdlMarker.TryParse(elem, out tMarker, out tMarkerErrors);
                                        _elem.Marker.Add(tMarker);
                                        _errors.AddRange(tMarkerErrors);
                                        break;

                                    // parse Event
                                    case XML_TORBETOR_EVENT:
                                        if (_elem.EltEvent == null)
                                            _elem.EltEvent = new List<CEdlEvent>();
                                        CEdlEvent tEvent = null;
                                        List<XMLReturnCode> tEvtErrors = new List<XMLReturnCode>();
                                        CEdlEvent.TryParse(elem, out tEvent, out tEvtErrors);
                                        _elem.EltEvent.Add(tEvent);
                                        _errors.AddRange(tEvtErrors);
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // For a wrong root, the actual qualified name is reported against the
                        // expected tag, and _elem stays null.
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.error, XMLReturnCode.Code.badparameter,
                            _xmlElem.Name, XML_TORBETOR_ELEMENT, string.Empty));
                    }

                }
                catch (Exception Ex)
                {
                    // The exception is only logged. No entry is added to _errors, and _elem keeps
                    // whatever was filled before the failure.
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
                return returnValue;
            }

            /// <summary>
            /// Builds the XML for _elem inside _doc and returns it. _Type is used only for effects.
            /// Name checks in TryParse are exact or case-insensitive, while these tags are written
            /// in the constants' own case.
            /// </summary>
            public static XmlElement ToXML(
                XmlDocument _doc,
                CEdlElement _elem,
                EdlTypeEnum _Type
                )
            {
                // CreateElement makes the node in _doc but does not insert it. The caller must
                // append the returned element where it belongs.
                XmlElement retElem = _doc.CreateElement(XML_TORBETOR_ELEMENT);

                try
                {
                    XmlElement elem = null;

                    // info
                    if (_elem.EltInfo != null)
                    {
                        elem = CEdlElementInfo.ToXML(_doc, _elem.EltInfo);
                        retElem.AppendChild(elem);
                    }

                    //media
                    if (_elem.Media != null)
                    {
                        elem = CEdlMedia.ToXML(_doc, _elem.Media);
                        retElem.AppendChild(elem);
                    }

                    // uint.MaxValue is treated as "no insertion", so a parsed insertion of
                    // 4294967295 is not written back.
                    if (_elem.Insertion != uint.MaxValue)
                    {
                        elem = _doc.CreateElement(XML_TORBETOR_EDL_INSERTION);
                        elem.InnerText = _elem.Insertion.ToString();
                        retElem.AppendChild(elem);
                    }

                    // In has no such check and is always written, even when it is 0.
                    elem = _doc.CreateElement(XML_TORBETOR_IN);
                    elem.InnerText = _elem.In.ToString();
                    retElem.AppendChild(elem);

                    // Only the uint.MaxValue test can exclude the element, so a duration of 0 is
                    // still written.
                    if ((_elem.Duration >= 0) && (_elem.Duration != uint.MaxValue))
                    {
                        elem = _doc.CreateElement(XML_TORBETOR_EDL_DURATION);
                        elem.InnerText = _elem.Duration.ToString();
                        retElem.AppendChild(elem);
                    }

                    // startMode
                    if ((_elem.StartModeType != CIPRemoteConstants.ElemPlsStartMode.Immediate))
                    {
                        // Immediate start mode writes nothing. Every other mode writes the type
                        // attribute, and only GPI, AutoTcam and AbsTime add a child.
                        elem = _doc.CreateElement(XML_TORBETOR_STARTMODE);
                        elem.SetAttribute("type", StartModeToString(_elem.StartModeType));

                        if (_elem.StartModeType == CIPRemoteConstants.ElemPlsStartMode.GPI)
                        {
                            // The tag "gpi" matches the case-insensitive name TryParse looks for.
                            XmlElement temp = _doc.CreateElement("gpi");
                            temp.InnerText = _elem.StartModeGpi.ToString();
                            elem.AppendChild(temp);
                        }
                        else if ((_elem.StartModeType == CIPRemoteConstants.ElemPlsStartMode.AutoTcam) || (_elem.StartModeType == CIPRemoteConstants.ElemPlsStartMode.AbsTime))
                        {
                            XmlElement temp = _doc.CreateElement(XML_TORBETOR_STARTMODE_TIME);
                            // The time is formatted with the DateTimeStrTorbetor format. TryParse
                            // reads it back through GetTcValue, which also accepts a timecode
                            // system value that is then discarded.
                            temp.InnerText = _elem.StartModeTime.ToStringTorbetorMetadata(RenlaNix.CIPRemoteConstants.TorbetorMetadataDateTimeFormat.DateTimeStrTorbetor);
                            elem.AppendChild(temp);
                        }
                        retElem.AppendChild(elem);
                    }

                    // stopMode
                    if (_elem.StopModeType != CIPRemoteConstants.ElemPlsStillMode.Free)
                    {
                        // Free stop mode writes nothing. Any other mode writes the type attribute
                        // via StillModeToString.
                        elem = _doc.CreateElement(XML_TORBETOR_STOPMODE);
                        elem.SetAttribute("type", StillModeToString(_elem.StopModeType));

                        // The timer child is written only for Transitional mode with a nonzero
                        // timer. A timer parsed under another mode, or a value of 0, is not
                        // written back.
                        if ((_elem.TransitionTimer != 0) && (_elem.StopModeType == (CIPRemoteConstants.ElemPlsStillMode.Transitional)))
                        {
                            XmlNode tempElem = _doc.CreateElement("transitiontimer");
                            tempElem.InnerText = _elem.TransitionTimer.ToString();
                            elem.AppendChild(tempElem);
                        }

                        retElem.AppendChild(elem);
                    }

                    // speed
                    if (_elem.SpeedD != 0)
                    {
                        // A zero denominator suppresses the whole speed element, numerator
                        // included. When written, both children always appear, numerator first.
                        elem = _doc.CreateElement(XML_TORBETOR_SPEED);
                        XmlNode tempElem = _doc.CreateElement(XML_TORBETOR_SPEED_NUM);
                        tempElem.InnerText = _elem.SpeedN.ToString();
                        elem.AppendChild(tempElem);
                        tempElem = _doc.CreateElement(XML_TORBETOR_SPEED_DEN);
                        tempElem.InnerText = _elem.SpeedD.ToString();
                        elem.AppendChild(tempElem);
                        retElem.AppendChild(elem);
                    }

                    // effect
                    if (_elem.Effect != null && _elem.Effect.Count > 0)
                    {
                        foreach (CEdlEffect effect in _elem.Effect)
                        {
                            // Each effect is serialized with the same _Type, while markers and
                            // events below take no type.
                            elem = CEdlEffect.ToXML(_doc, effect, _Type);
                            retElem.AppendChild(elem);
                        }
                    }

                    // marker
                    if (_elem.Marker != null && _elem.Marker.Count > 0)
                    {
                        foreach (CEdlMarker marker in _elem.Marker)
                        {
                            elem = CEdlMarker.ToXML(_doc, marker);
                            retElem.AppendChild(elem);
                        }
                    }

                    // event
                    if (_elem.EltEvent != null && _elem.EltEvent.Count > 0)
                    {
                        foreach (CEdlEvent eltEvent in _elem.EltEvent)
                        {
                            elem = CEdlEvent.ToXML(_doc, eltEvent);
                            retElem.AppendChild(elem);
                        }
                    }
                }
                catch (Exception Ex)
                {
                    // On an exception, retElem is still returned with the children appended so
                    // far, so the output can be silently truncated.
                    Log.CLog.Log.AddException(m_LogType, Ex);
                }
                return retElem;
            }
        }
    }
}
