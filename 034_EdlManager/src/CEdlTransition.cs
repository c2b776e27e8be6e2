/*
 * Holds a transition effect of an edit list and converts it to and from XML. The type is a
 * TransitionEffectEnum carried in a type attribute. The numeric settings travel inside one
 * parameter element as a flat run of key elements, each followed directly by a typed value
 * element. TryParse reads those pairs back by position, and ToXML chooses which pairs to write
 * from the transition type. Both methods catch every exception, but only TryParse reports it
 * through its return value and error list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using RenlaNix;

namespace EdlManager
{
    public partial class EdlManager
    {
        /// <summary>
        /// A CEdlItem whose item type the constructor sets to transitionEffect, so every instance
        /// TryParse creates is tagged that way.
        /// </summary>
        public class CEdlTransition : CEdlItem
        {
            public CEdlTransition()
            {
                Type = ItemType.transitionEffect;
            }

            private TransitionEffectEnum m_transitionType;
            public TransitionEffectEnum TransitionType { get { return m_transitionType; } set { m_transitionType = value; } }

            /// <summary>
            /// Length of the transition. ToXML writes it only for types other than audio_fade and
            /// dip_to_color, and only when it is above zero.
            /// </summary>
            private short m_duration;
            public short Duration { get { return m_duration; } set { m_duration = value; } }

            /// <summary>
            /// PartIn and PartOut are written only for audio_fade and dip_to_color, and then
            /// always, even when zero.
            /// </summary>
            private short m_partIn;
            public short PartIn { get { return m_partIn; } set { m_partIn = value; } }

            private short m_partOut;
            public short PartOut { get { return m_partOut; } set { m_partOut = value; } }
            
            /// <summary>
            /// Written in every output as a string parameter, using the enum name.
            /// </summary>
            private effectPosition m_position;
            public effectPosition Position { get { return m_position; } set { m_position = value; } }

            /// <summary>
            /// Parses a transition element. The element name is not checked. The return value is
            /// false only when parsing throws; other errors are reported only through _errors.
            /// </summary>
            public static bool TryParse(XmlElement _xmlElem, out CEdlTransition _transition, out List<XMLReturnCode> _errors)
            {
                bool _test = true;

                _transition = null;
                _errors = new List<XMLReturnCode>();

                try
                {
                    // The object is created before any reading, so after a caught exception
                    // _transition still holds every value parsed up to that point.
                    _transition = new CEdlTransition();

                    // Without a type attribute, TransitionType keeps its default value and no
                    // error is raised.
                    if (_xmlElem.HasAttribute("type"))
                    {
                        // Matching ignores case, so "Video_Mix" selects video_mix. An unknown name
                        // adds an error quoting the attribute text as written and leaves the
                        // default type.
                        string _strType = _xmlElem.GetAttribute("type").ToLower();

                        if (_strType == TransitionEffectEnum.audio_cut.ToString().ToLower())
                            _transition.TransitionType = TransitionEffectEnum.audio_cut;
                        else if (_strType == TransitionEffectEnum.audio_fade.ToString().ToLower())
                            _transition.TransitionType = TransitionEffectEnum.audio_fade;
                        else if (_strType == TransitionEffectEnum.audio_hard_cut.ToString().ToLower())
                            _transition.TransitionType = TransitionEffectEnum.audio_hard_cut;
                        else if (_strType == TransitionEffectEnum.audio_micro_mix.ToString().ToLower())
                            _transition.TransitionType = TransitionEffectEnum.audio_micro_mix;
                        else if (_strType == TransitionEffectEnum.audio_mix.ToString().ToLower())
                            _transition.TransitionType = TransitionEffectEnum.audio_mix;
                        else if (_strType == TransitionEffectEnum.audio_undefined.ToString().ToLower())
                            _transition.TransitionType = TransitionEffectEnum.audio_undefined;
                        else if (_strType == TransitionEffectEnum.dip_to_color.ToString().ToLower())
                            _transition.TransitionType = TransitionEffectEnum.dip_to_color;
                        else if (_strType == TransitionEffectEnum.video_cut.ToString().ToLower())
                            _transition.TransitionType = TransitionEffectEnum.video_cut;
                        else if (_strType == TransitionEffectEnum.video_mix.ToString().ToLower())
                            _transition.TransitionType = TransitionEffectEnum.video_mix;
                        else if (_strType == TransitionEffectEnum.video_undefined.ToString().ToLower())
                            _transition.TransitionType = TransitionEffectEnum.video_undefined;
                        else if (_strType == TransitionEffectEnum.video_wipe_du.ToString().ToLower())
                            _transition.TransitionType = TransitionEffectEnum.video_wipe_du;
                        else if (_strType == TransitionEffectEnum.video_wipe_lr.ToString().ToLower())
                            _transition.TransitionType = TransitionEffectEnum.video_wipe_lr;
                        else if (_strType == TransitionEffectEnum.video_wipe_rl.ToString().ToLower())
                            _transition.TransitionType = TransitionEffectEnum.video_wipe_rl;
                        else if (_strType == TransitionEffectEnum.video_wipe_ud.ToString().ToLower())
                            _transition.TransitionType = TransitionEffectEnum.video_wipe_ud;
                        else
                            _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.XMLError, _xmlElem.GetAttribute("type"), "type", string.Empty));
                    }

                    // Every parameter element is read, so a later one can overwrite values set by
                    // an earlier one. Children other than parameters are ignored.
                    foreach (XmlNode _node in _xmlElem.ChildNodes)
                    {
                        if (_node is XmlElement && _node.LocalName.ToLower() == XML_TORBETOR_EDL_PARAMETER.ToLower())
                        {
                            // The loop visits value elements as well as keys. Values fail the
                            // key-name test and are passed over, and keys with an unrecognised
                            // name are ignored too.
                            for (int _indexChild = 0; _indexChild < _node.ChildNodes.Count; _indexChild++)
                            {
                                // Children of the parameter element that are not elements, such as
                                // comments or text nodes, are skipped.
                                XmlElement _elemChild = _node.ChildNodes[_indexChild] as XmlElement;

                                if (_elemChild == null)
                                    continue;

                                if (_elemChild.LocalName.ToLower() == XML_TORBETOR_EDL_KEY.ToLower())
                                {
                                    if (_elemChild.InnerText.ToLower() == XML_TORBETOR_EDL_DURATION.ToLower())
                                    {
                                        // A key placed last, with no value after it, makes this
                                        // index go out of range; the exception is caught and
                                        // reported, and the remaining parameters are lost.
                                        XmlElement _ele = (XmlElement)_node.ChildNodes[_indexChild + 1];

                                        // The value is taken purely by position: the node right
                                        // after the key must be the integer element. If that node
                                        // is not an element, such as a comment, the cast throws
                                        // and the catch ends the parse. A value of another type is
                                        // skipped silently, leaving Duration unchanged.
                                        if (_ele.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_INTEGER.ToLower())
                                        {
                                            short? _nullableDuration = (short)0;

                                            // short.TryParse is the parser, so text outside -32768
                                            // to 32767, such as 40000, cannot be read. A failed
                                            // value adds an error and leaves Duration unchanged.
                                            if (!CConvert.TryParseNullable(_ele.InnerText, out _nullableDuration, short.TryParse))
                                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.XMLError, _ele.InnerText, XML_TORBETOR_EDL_DURATION, string.Empty));
                                            else
                                                _transition.Duration = (short)_nullableDuration;
                                        }
                                    }
                                    else if (_elemChild.InnerText.ToLower() == XML_TORBETOR_EDL_PARTIN.ToLower())
                                    {
                                        // PartIn follows the same pairing rule as duration: its
                                        // integer element must sit right after its key.
                                        XmlElement _ele = (XmlElement)_node.ChildNodes[_indexChild + 1];

                                        if (_ele.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_INTEGER.ToLower())
                                        {
                                            short? _nullablePartIn = (short)0;

                                            if (!CConvert.TryParseNullable(_ele.InnerText, out _nullablePartIn, short.TryParse))
                                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.XMLError, _ele.InnerText, XML_TORBETOR_EDL_PARTIN, string.Empty));
                                            else
                                                _transition.PartIn = (short)_nullablePartIn;
                                        }
                                    }
                                    else if (_elemChild.InnerText.ToLower() == XML_TORBETOR_EDL_PARTOUT.ToLower())
                                    {
                                        // PartOut is read the same way, and a failed value keeps
                                        // its earlier value.
                                        XmlElement _ele = (XmlElement)_node.ChildNodes[_indexChild + 1];

                                        if (_ele.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_INTEGER.ToLower())
                                        {
                                            short? _nullablePartOut = (short)0;

                                            if (!CConvert.TryParseNullable(_ele.InnerText, out _nullablePartOut, short.TryParse))
                                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.XMLError, _ele.InnerText, XML_TORBETOR_EDL_PARTOUT, string.Empty));
                                            else
                                                _transition.PartOut = (short)_nullablePartOut;
                                        }
                                    }
                                    else if (_elemChild.InnerText.ToLower() == XML_TORBETOR_EDL_TAGPOSITION.ToLower())
                                    {
                                        // The tag position value must be a string element, whose
                                        // text StrPositionToEffectPosition converts. Any other
                                        // value type is ignored without an error.
                                        XmlElement _ele = (XmlElement)_node.ChildNodes[_indexChild + 1];

                                        if (_ele.LocalName.ToLower() == XML_TORBETOR_EDL_TYPE_STRING.ToLower())
                                            _transition.Position = StrPositionToEffectPosition(_ele.InnerText);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception _e)
                {
                    // An exception is the one failure that both reaches the log and makes the
                    // return value false. Its message is reported against the parameter element
                    // name.
                    Log.CLog.Log.AddException(m_LogType, _e);
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.XMLError, _e.Message, XML_TORBETOR_EDL_PARAMETER, string.Empty));
                    _test = false;
                }

                return _test;
            }

            /// <summary>
            /// Builds the transition element in _doc without attaching it, so the caller appends
            /// it. The type attribute is always written, and one parameter element holds all the
            /// pairs.
            /// </summary>
            public static XmlElement ToXML(XmlDocument _doc, CEdlTransition _transition)
            {
                XmlElement _elem = _doc.CreateElement(XML_TORBETOR_TRANSITION);

                try
                {
                    XmlNode _eAttr = null;
                    XmlNode _eInt = null;

                    _elem.SetAttribute("type", _transition.TransitionType.ToString());
                    _eAttr = _doc.CreateElement(XML_TORBETOR_EDL_PARAMETER);

                    // audio_fade and dip_to_color carry PartIn and PartOut instead of a duration,
                    // so any duration set on them is dropped. For example, a dip_to_color with
                    // Duration 25 and PartIn 10 writes only the PartIn, PartOut and tag position
                    // pairs.
                    if (_transition.TransitionType == TransitionEffectEnum.audio_fade || _transition.TransitionType == TransitionEffectEnum.dip_to_color)
                    {
                        _eInt = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                        _eInt.InnerText = XML_TORBETOR_EDL_PARTIN;
                        _eAttr.AppendChild(_eInt);

                        _eInt = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_INTEGER);
                        _eInt.InnerText = _transition.PartIn.ToString();
                        _eAttr.AppendChild(_eInt);

                        _eInt = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                        _eInt.InnerText = XML_TORBETOR_EDL_PARTOUT;
                        _eAttr.AppendChild(_eInt);

                        _eInt = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_INTEGER);
                        _eInt.InnerText = _transition.PartOut.ToString();
                        _eAttr.AppendChild(_eInt);
                    }
                    else if (_transition.Duration > 0)
                    {
                        _eInt = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                        _eInt.InnerText = XML_TORBETOR_EDL_DURATION;
                        _eAttr.AppendChild(_eInt);

                        _eInt = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_INTEGER);
                        _eInt.InnerText = _transition.Duration.ToString();
                        _eAttr.AppendChild(_eInt);
                    }

                    // The tag position pair is written for every type and always comes last, after
                    // any integer pairs.
                    _eInt = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                    _eInt.InnerText = XML_TORBETOR_EDL_TAGPOSITION;
                    _eAttr.AppendChild(_eInt);

                    _eInt = _doc.CreateElement(XML_TORBETOR_EDL_TYPE_STRING);
                    _eInt.InnerText = _transition.Position.ToString();
                    _eAttr.AppendChild(_eInt);

                    _elem.AppendChild(_eAttr);
                }
                catch (Exception _e)
                {
                    // After a failure the element is returned as built so far. The parameter
                    // element is attached only at the very end, so it is missing then.
                    Log.CLog.Log.AddException(m_LogType, _e);
                }

                return _elem;
            }
        }
    }
}
