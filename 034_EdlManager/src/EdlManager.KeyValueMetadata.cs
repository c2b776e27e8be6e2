/*
 * Reads and writes the key/value metadata blocks of the edl XML, where each key element is
 * followed by one value element whose name gives the value type. CEdlKeyValueMetadata holds the
 * pairs, and its Parse and Write are reused in three places: by the typed metadata classes, by the
 * group and commentary colour metadata (which keep colours as HTML hex text under two keys), and
 * by the parameter sections of events and track effects. Timelines are exported and imported by
 * reflection. Each set DataPrimitif property of a timeline, track or element, other than ID,
 * becomes an XML attribute, and it is read back by matching attribute names to property names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Xml;

using RenlaNix;
using IpdDataObject;
using CLog = Log.CLog;

namespace EdlManager
{
    /// <summary>
    /// The metadata blocks of tracks, elements, markers, media items and groups, the GPI events
    /// and track effects of the TORBETOR_EDL, and the timeline export and import.
    /// </summary>
    public partial class EdlManager
    {
        #region Key/value metadata

        /// <summary>
        /// A metadata block: key elements each followed by their typed value element
        /// (string, integer, color ...), kept in document order so that a read and write round
        /// trip gives the same block.
        /// </summary>
        public class CEdlKeyValueMetadata
        {
            /// <summary>
            /// Pairs of key and value element, in insertion order. The value element's local name
            /// is the value type and its inner text is the value. Lookups are linear scans of this
            /// list.
            /// </summary>
            private readonly List<KeyValuePair<string, XmlElement>> m_values = new List<KeyValuePair<string, XmlElement>>();
            /// <summary>
            /// Shared document used only as a factory for the detached value elements. Write copies
            /// their name and text into the target document rather than moving these nodes, so they
            /// never have to be imported.
            /// </summary>
            private static readonly XmlDocument s_store = new XmlDocument();

            /// <summary>The text of the value stored under the key, or null.</summary>
            public string GetValue(string _key)
            {
                foreach (KeyValuePair<string, XmlElement> pair in m_values)
                {
                    // Keys match ordinally and ignoring case, so "Color" and "color" are one key.
                    // SetValue keeps at most one entry per key, so the first match is the only
                    // one.
                    if (string.Equals(pair.Key, _key, StringComparison.OrdinalIgnoreCase))
                    {
                        return pair.Value.InnerText;
                    }
                }
                // Null rather than empty when the key is absent. GetColor and CEdlEvent.TryParse
                // rely on this to tell a missing key apart.
                return null;
            }

            /// <summary>Stores the value under the key, as an element of the given value type.</summary>
            public void SetValue(string _key, string _valueType, string _value)
            {
                // Replacing a key drops its old entry and appends the new one, so an updated key
                // moves after all others: setting a, b, then a again writes b before a.
                m_values.RemoveAll(p => string.Equals(p.Key, _key, StringComparison.OrdinalIgnoreCase));
                XmlElement value = s_store.CreateElement(_valueType);
                value.InnerText = _value;
                m_values.Add(new KeyValuePair<string, XmlElement>(_key, value));
            }

            /// <summary>
            /// The result is created before the try, so callers always get a non-null instance. On
            /// an exception it holds the pairs read so far and false is returned. The error list is
            /// always returned empty.
            /// </summary>
            internal static bool Parse<T>(XmlElement _xmlElem, out T _metadata, out List<XMLReturnCode> _errors) where T : CEdlKeyValueMetadata, new()
            {
                _metadata = new T();
                _errors = new List<XMLReturnCode>();
                try
                {
                    string key = null;
                    foreach (XmlNode node in _xmlElem.ChildNodes)
                    {
                        // Whitespace, comments and other non-element children are skipped and
                        // never break a pair.
                        if (!(node is XmlElement))
                        {
                            continue;
                        }
                        // A key element, name compared ignoring case, opens a pair only when none
                        // is open. Any other element seen while no key is open is ignored.
                        if (key == null && node.LocalName.ToLower() == XML_TORBETOR_EDL_KEY.ToLower())
                        {
                            key = node.InnerText;
                        }
                        else if (key != null)
                        {
                            // The next element of any name closes the pair and its name becomes
                            // the value type, so a key followed directly by another key takes that
                            // second key element as its value. A repeated key keeps its last
                            // value.
                            _metadata.SetValue(key, node.LocalName, node.InnerText);
                            key = null;
                        }
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Emits one metadata element with a key element and then a value element per pair, in
            /// list order. Each value element is rebuilt in _doc from name and text only.
            /// </summary>
            internal static XmlElement Write(XmlDocument _doc, CEdlKeyValueMetadata _metadata)
            {
                XmlElement result = _doc.CreateElement(XML_TORBETOR_EDL_METADATA);
                foreach (KeyValuePair<string, XmlElement> pair in _metadata.m_values)
                {
                    XmlElement key = _doc.CreateElement(XML_TORBETOR_EDL_KEY);
                    key.InnerText = pair.Key;
                    result.AppendChild(key);
                    XmlElement value = _doc.CreateElement(pair.Value.LocalName);
                    value.InnerText = pair.Value.InnerText;
                    result.AppendChild(value);
                }
                return result;
            }

            /// <summary>Reads an RGB channel of a colour stored under the key (0 when absent).</summary>
            protected byte GetColor(string _key, Func<Color, byte> _channel)
            {
                // With no colour stored every channel reads 0. Otherwise the HTML colour is parsed
                // and one channel returned: for "#102030", the R selector gives 0x10.
                string html = GetValue(_key);
                return string.IsNullOrEmpty(html) ? (byte)0 : _channel(ColorTranslator.FromHtml(html));
            }

            /// <summary>Replaces one RGB channel of the colour stored under the key.</summary>
            protected void SetColor(string _key, byte? _r, byte? _g, byte? _b)
            {
                // Null channels keep the current value, which starts from black when nothing is
                // stored. Example: stored "#102030" with _g = 0xFF gives FromArgb(0x10, 0xFF,
                // 0x30), written back as "#10FF30" under the colour type.
                Color current = string.IsNullOrEmpty(GetValue(_key)) ? Color.Black : ColorTranslator.FromHtml(GetValue(_key));
                Color color = Color.FromArgb(_r ?? current.R, _g ?? current.G, _b ?? current.B);
                SetValue(_key, XML_TORBETOR_EDL_TYPE_COLOR, ColorTranslator.ToHtml(color));
            }
        }

        /// <summary>
        /// A plain block. Like the next three classes, TryParse and ToXML only bind Parse and Write
        /// to this type so the out parameter is typed.
        /// </summary>
        public class CEdlTrackInfoMetadata : CEdlKeyValueMetadata
        {
            public static Boolean TryParse(XmlElement _xmlElem, out CEdlTrackInfoMetadata _metadata, out List<XMLReturnCode> _errors) { return Parse(_xmlElem, out _metadata, out _errors); }
            public static XmlElement ToXML(XmlDocument _doc, CEdlTrackInfoMetadata _metadata) { return Write(_doc, _metadata); }
        }

        public class CEdlElemInfoMetadata : CEdlKeyValueMetadata
        {
            public static Boolean TryParse(XmlElement _xmlElem, out CEdlElemInfoMetadata _metadata, out List<XMLReturnCode> _errors) { return Parse(_xmlElem, out _metadata, out _errors); }
            public static XmlElement ToXML(XmlDocument _doc, CEdlElemInfoMetadata _metadata) { return Write(_doc, _metadata); }
        }

        public class CEdlMarkerMetadata : CEdlKeyValueMetadata
        {
            public static Boolean TryParse(XmlElement _xmlElem, out CEdlMarkerMetadata _metadata, out List<XMLReturnCode> _errors) { return Parse(_xmlElem, out _metadata, out _errors); }
            public static XmlElement ToXML(XmlDocument _doc, CEdlMarkerMetadata _metadata) { return Write(_doc, _metadata); }
        }

        public class CEdlMediaItemMetadata : CEdlKeyValueMetadata
        {
            public static Boolean TryParse(XmlElement _xmlElem, out CEdlMediaItemMetadata _metadata, out List<XMLReturnCode> _errors) { return Parse(_xmlElem, out _metadata, out _errors); }
            public static XmlElement ToXML(XmlDocument _doc, CEdlMediaItemMetadata _metadata) { return Write(_doc, _metadata); }
        }

        /// <summary>A group's text and background colours, as foreground_color and background_color keys.</summary>
        public class CEdlGroupMetadata : CEdlKeyValueMetadata
        {
            /// <summary>
            /// Each setter rewrites the whole stored colour and keeps the other two channels.
            /// Setting R, G and B one by one takes three parse-and-write round trips, and the first
            /// set on an absent key creates it with the other channels at 0.
            /// </summary>
            public byte ForeColor_R { get { return GetColor(XML_TORBETOR_EDL_FORECOLOR, c => c.R); } set { SetColor(XML_TORBETOR_EDL_FORECOLOR, value, null, null); } }
            public byte ForeColor_G { get { return GetColor(XML_TORBETOR_EDL_FORECOLOR, c => c.G); } set { SetColor(XML_TORBETOR_EDL_FORECOLOR, null, value, null); } }
            public byte ForeColor_B { get { return GetColor(XML_TORBETOR_EDL_FORECOLOR, c => c.B); } set { SetColor(XML_TORBETOR_EDL_FORECOLOR, null, null, value); } }
            public byte BackColor_R { get { return GetColor(XML_TORBETOR_EDL_BACKCOLOR, c => c.R); } set { SetColor(XML_TORBETOR_EDL_BACKCOLOR, value, null, null); } }
            public byte BackColor_G { get { return GetColor(XML_TORBETOR_EDL_BACKCOLOR, c => c.G); } set { SetColor(XML_TORBETOR_EDL_BACKCOLOR, null, value, null); } }
            public byte BackColor_B { get { return GetColor(XML_TORBETOR_EDL_BACKCOLOR, c => c.B); } set { SetColor(XML_TORBETOR_EDL_BACKCOLOR, null, null, value); } }

            public static Boolean TryParse(XmlElement _xmlElem, out CEdlGroupMetadata _metadata, out List<XMLReturnCode> _errors) { return Parse(_xmlElem, out _metadata, out _errors); }
            public static XmlElement ToXML(XmlDocument _doc, CEdlGroupMetadata _metadata) { return Write(_doc, _metadata); }
        }

        public partial class CEdlCommentaryMetadata
        {
            /// <summary>Reads the foreground_color and background_color keys of a commentary's metadata.</summary>
            public static Boolean TryParse(XmlElement _xmlElem, out CEdlCommentaryMetadata _metadata, out List<XMLReturnCode> _errors)
            {
                // Commentary colours are read through a CEdlGroupMetadata, so they use the same
                // two keys and HTML format, and any other keys in the block are dropped. Since
                // Parse always assigns colors, a failed parse still copies the channels read so
                // far and then returns false.
                CEdlGroupMetadata colors;
                bool result = CEdlKeyValueMetadata.Parse(_xmlElem, out colors, out _errors);
                _metadata = new CEdlCommentaryMetadata();
                _metadata.ForeColor_R = colors.ForeColor_R; _metadata.ForeColor_G = colors.ForeColor_G; _metadata.ForeColor_B = colors.ForeColor_B;
                _metadata.BackColor_R = colors.BackColor_R; _metadata.BackColor_G = colors.BackColor_G; _metadata.BackColor_B = colors.BackColor_B;
                return result;
            }

            public static XmlElement ToXML(XmlDocument _doc, CEdlCommentaryMetadata _metadata)
            {
                // The six channels fill a fresh group block, so the output always holds the
                // foreground colour and then the background colour, each as "#RRGGBB". This holds
                // even when they were absent on read, in which case they are written as "#000000".
                CEdlGroupMetadata colors = new CEdlGroupMetadata();
                colors.ForeColor_R = _metadata.ForeColor_R; colors.ForeColor_G = _metadata.ForeColor_G; colors.ForeColor_B = _metadata.ForeColor_B;
                colors.BackColor_R = _metadata.BackColor_R; colors.BackColor_G = _metadata.BackColor_G; colors.BackColor_B = _metadata.BackColor_B;
                return CEdlKeyValueMetadata.Write(_doc, colors);
            }
        }

        #endregion

        #region Events and track effects

        /// <summary>
        /// Keys of an event's parameter block. They are looked up ignoring case on read, through
        /// GetValue.
        /// </summary>
        private const string XML_TORBETOR_EDL_GPINUMBER = "gpi_number";
        private const string XML_TORBETOR_EDL_GPITYPE = "gpi_type";
        private const string XML_TORBETOR_EDL_PULSEDURATION = "pulse_duration";
        private const string XML_TORBETOR_EDL_DELAYTYPE = "delay_type";
        private const string XML_TORBETOR_EDL_DELAYADVANCE = "delay_advance";

        /// <summary>
        /// A GPI or UDP event of an element: &lt;event type="gpi"&gt; with its tag offset and a
        /// parameter block of key/value pairs, written like the effects of CEdlEffect.
        /// </summary>
        public class CEdlEvent
        {
            public eventType Type { get; set; }
            public int TcOffset { get; set; }
            public CIPRemoteConstants.MacroCommandeLinkType Position { get; set; }
            public CIPRemoteConstants.MacroCommandeDelayType DelayType { get; set; }
            public int DelayAdvance { get; set; }
            public string Description { get; set; }
            public string Param { get; set; }
            public short NumGPI { get; set; }
            public CIPRemoteConstants.GPIType GpiType { get; set; }
            public short PulseDuration { get; set; }

            /// <summary>
            /// Builds an event element with the type name as attribute, a tag offset child, then a
            /// parameter child that holds the key and value elements directly. The metadata wrapper
            /// from Write is left out by copying only its children.
            /// </summary>
            public static XmlElement ToXML(XmlDocument _doc, CEdlEvent _event)
            {
                XmlElement node = _doc.CreateElement(XML_TORBETOR_EVENT);
                node.SetAttribute("type", _event.Type.ToString());
                XmlElement offset = _doc.CreateElement(XML_TORBETOR_EDL_TAGOFFSET);
                offset.InnerText = _event.TcOffset.ToString();
                node.AppendChild(offset);

                CEdlKeyValueMetadata parameters = new CEdlKeyValueMetadata();
                // Enums are written by name, and TryParse reads them back with a case-sensitive
                // Enum.Parse, so the names must match exactly.
                parameters.SetValue(XML_TORBETOR_EDL_TAGPOSITION, XML_TORBETOR_EDL_TYPE_STRING, _event.Position.ToString());
                parameters.SetValue(XML_TORBETOR_EDL_DELAYTYPE, XML_TORBETOR_EDL_TYPE_STRING, _event.DelayType.ToString());
                parameters.SetValue(XML_TORBETOR_EDL_DELAYADVANCE, XML_TORBETOR_EDL_TYPE_INTEGER, _event.DelayAdvance.ToString());
                parameters.SetValue(XML_TORBETOR_EDL_GPINUMBER, XML_TORBETOR_EDL_TYPE_INTEGER, _event.NumGPI.ToString());
                parameters.SetValue(XML_TORBETOR_EDL_GPITYPE, XML_TORBETOR_EDL_TYPE_STRING, _event.GpiType.ToString());
                parameters.SetValue(XML_TORBETOR_EDL_PULSEDURATION, XML_TORBETOR_EDL_TYPE_INTEGER, _event.PulseDuration.ToString());
                // Written only when non-empty, so an empty description reads back as null.
                if (!string.IsNullOrEmpty(_event.Description))
                {
                    parameters.SetValue(XML_TORBETOR_EDL_DESCRIPTION, XML_TORBETOR_EDL_TYPE_STRING, _event.Description);
                }
                if (_event.Param != null)
                {
                    // Base64 of the UTF-16 bytes keeps any char, control chars included, as plain
                    // text: "A" is bytes 41 00 and becomes "QQA=".
                    parameters.SetValue(XML_TORBETOR_EDL_PARAMETER, XML_TORBETOR_EDL_TYPE_STRING, Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(_event.Param)));
                }
                XmlElement parameterNode = _doc.CreateElement(XML_TORBETOR_EDL_PARAMETER);
                // Each child is cloned because appending the original would detach it from the
                // ChildNodes list being iterated and cut the loop short.
                foreach (XmlNode child in CEdlKeyValueMetadata.Write(_doc, parameters).ChildNodes)
                {
                    parameterNode.AppendChild(child.CloneNode(true));
                }
                node.AppendChild(parameterNode);
                return node;
            }

            public static Boolean TryParse(XmlElement _xmlElem, out CEdlEvent _event, out List<XMLReturnCode> _errors)
            {
                _event = new CEdlEvent();
                _errors = new List<XMLReturnCode>();
                try
                {
                    if (_xmlElem.HasAttribute("type"))
                    {
                        // The type is parsed ignoring case. Without the attribute, Type keeps its
                        // enum default.
                        _event.Type = (eventType)Enum.Parse(typeof(eventType), _xmlElem.GetAttribute("type"), true);
                    }
                    foreach (XmlNode child in _xmlElem.ChildNodes)
                    {
                        // Child names are compared ignoring case and other children are ignored. A
                        // non-numeric offset throws and the event fails.
                        if (child.LocalName.ToLower() == XML_TORBETOR_EDL_TAGOFFSET.ToLower())
                        {
                            _event.TcOffset = Convert.ToInt32(child.InnerText);
                        }
                        else if (child.LocalName.ToLower() == XML_TORBETOR_EDL_PARAMETER.ToLower())
                        {
                            CEdlKeyValueMetadata parameters;
                            List<XMLReturnCode> errors;
                            // Parse's result and errors are not checked; the lookups below decide.
                            // A missing position, delay type or GPI type key passes null to
                            // Enum.Parse, which throws, so the event fails with the later fields
                            // unset. Missing integer keys read as 0, because Convert of a null
                            // string gives 0.
                            CEdlKeyValueMetadata.Parse((XmlElement)child, out parameters, out errors);
                            _event.Position = (CIPRemoteConstants.MacroCommandeLinkType)Enum.Parse(typeof(CIPRemoteConstants.MacroCommandeLinkType), parameters.GetValue(XML_TORBETOR_EDL_TAGPOSITION));
                            _event.DelayType = (CIPRemoteConstants.MacroCommandeDelayType)Enum.Parse(typeof(CIPRemoteConstants.MacroCommandeDelayType), parameters.GetValue(XML_TORBETOR_EDL_DELAYTYPE));
                            _event.DelayAdvance = Convert.ToInt32(parameters.GetValue(XML_TORBETOR_EDL_DELAYADVANCE));
                            _event.NumGPI = Convert.ToInt16(parameters.GetValue(XML_TORBETOR_EDL_GPINUMBER));
                            _event.GpiType = (CIPRemoteConstants.GPIType)Enum.Parse(typeof(CIPRemoteConstants.GPIType), parameters.GetValue(XML_TORBETOR_EDL_GPITYPE));
                            _event.PulseDuration = Convert.ToInt16(parameters.GetValue(XML_TORBETOR_EDL_PULSEDURATION));
                            _event.Description = parameters.GetValue(XML_TORBETOR_EDL_DESCRIPTION);
                            string param = parameters.GetValue(XML_TORBETOR_EDL_PARAMETER);
                            // An absent parameter stays null, matching ToXML, which writes none
                            // for a null Param.
                            _event.Param = (param == null) ? null : System.Text.Encoding.Unicode.GetString(Convert.FromBase64String(param));
                        }
                    }
                }
                catch (Exception e)
                {
                    // The partly filled event still reaches the caller through the out parameter,
                    // with false.
                    CLog.Log.AddException(m_LogType, e);
                    return false;
                }
                return true;
            }
        }

        /// <summary>An effect applied to a whole track: its type attribute and its parameter block.</summary>
        public class CEdlTrackEffect
        {
            /// <summary>
            /// Free text taken from the type attribute, not an enum.
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// Initialised so that a new effect writes an empty parameter element instead of
            /// passing null to Write.
            /// </summary>
            public CEdlKeyValueMetadata Parameters { get; set; } = new CEdlKeyValueMetadata();

            public static XmlElement ToXML(XmlDocument _doc, CEdlTrackEffect _effect)
            {
                XmlElement node = _doc.CreateElement(XML_TORBETOR_TRACKEFFECT);
                // A null type is written as an empty attribute. GetAttribute also returns "" for a
                // missing one, so both read back as "".
                node.SetAttribute("type", _effect.Type ?? string.Empty);
                XmlElement parameterNode = _doc.CreateElement(XML_TORBETOR_EDL_PARAMETER);
                foreach (XmlNode child in CEdlKeyValueMetadata.Write(_doc, _effect.Parameters).ChildNodes)
                {
                    parameterNode.AppendChild(child.CloneNode(true));
                }
                node.AppendChild(parameterNode);
                return node;
            }

            /// <summary>
            /// Always returns true and catches nothing itself. With several parameter children the
            /// last one wins, and Parse's errors are appended to the caller's list.
            /// </summary>
            public static Boolean TryParse(XmlElement _xmlElem, out CEdlTrackEffect _effect, out List<XMLReturnCode> _errors)
            {
                _effect = new CEdlTrackEffect();
                _errors = new List<XMLReturnCode>();
                _effect.Type = _xmlElem.GetAttribute("type");
                foreach (XmlNode child in _xmlElem.ChildNodes)
                {
                    if (child.LocalName.ToLower() == XML_TORBETOR_EDL_PARAMETER.ToLower())
                    {
                        CEdlKeyValueMetadata parameters;
                        List<XMLReturnCode> errors;
                        CEdlKeyValueMetadata.Parse((XmlElement)child, out parameters, out errors);
                        _effect.Parameters = parameters;
                        _errors.AddRange(errors);
                    }
                }
                return true;
            }
        }

        #endregion

        #region Timeline export and import

        private const string XML_TORBETOR_EDL_TIMELINE = "timeline";
        private const string XML_TORBETOR_EDL_TL_TRACK = "track";
        private const string XML_TORBETOR_EDL_TL_ELEMENT = "element";

        public static XmlDocument ExportTimeline(int _timelineID)
        {
            // Uses the classical export mode.
            return ExportTimeline(_timelineID, CIPRemoteConstants.EdlExportMode.EdlExportMode_Classical);
        }

        /// <summary>The timeline with its tracks and elements, loaded from the database, as an edl document.</summary>
        public static XmlDocument ExportTimeline(int _timelineID, CIPRemoteConstants.EdlExportMode _exportMode)
        {
            try
            {
                // Loads through a new database object. A missing timeline returns null, and so
                // does any exception, which is logged.
                Timeline timeline = TimeLineObjects.TimeLineDBManager.TimeLineDBMgr.doLoadTimeLine(_timelineID, new CIpRemoteDb.CIpRemoteDb("ExportTimeline", m_LogType));
                if (timeline == null)
                {
                    return null;
                }
                XmlDocument doc = new XmlDocument();
                XmlElement edl = doc.CreateElement(XML_TORBETOR_EDL);
                // The root edl element has version "0" and a single timeline child.
                edl.SetAttribute(XML_TORBETOR_EDL_version, "0");
                edl.AppendChild(CreateTimelineNode(timeline, doc, _exportMode));
                doc.AppendChild(edl);
                return doc;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        /// <summary>
        /// A timeline node: the timeline's fields as attributes, then one track node per track
        /// holding one element node per element, each with its fields as attributes.
        /// </summary>
        public static XmlElement CreateTimelineNode(Timeline _timeline, XmlDocument _xmlDoc, CIPRemoteConstants.EdlExportMode _exportMode)
        {
            // Timeline, tracks and elements become nested elements carrying their fields as
            // attributes. Null Tracks or Elems lists just produce no children.
            XmlElement timelineNode = _xmlDoc.CreateElement(XML_TORBETOR_EDL_TIMELINE);
            WriteFields(timelineNode, _timeline);
            if (_timeline.Tracks != null)
            {
                foreach (TimelineTrack track in _timeline.Tracks)
                {
                    XmlElement trackNode = _xmlDoc.CreateElement(XML_TORBETOR_EDL_TL_TRACK);
                    WriteFields(trackNode, track);
                    if (track.Elems != null)
                    {
                        foreach (TimelineElem elem in track.Elems)
                        {
                            XmlElement elemNode = _xmlDoc.CreateElement(XML_TORBETOR_EDL_TL_ELEMENT);
                            WriteFields(elemNode, elem);
                            trackNode.AppendChild(elemNode);
                        }
                    }
                    timelineNode.AppendChild(trackNode);
                }
            }
            return timelineNode;
        }

        /// <summary>The timelines of an edl document written by ExportTimeline, with their tracks and elements.</summary>
        public static List<Timeline> ImportTimelines(XmlDocument _xml)
        {
            List<Timeline> timelines = new List<Timeline>();
            // GetElementsByTagName finds timeline elements at any depth, in document order, so one
            // document can yield several timelines. Names are case-sensitive.
            foreach (XmlElement timelineNode in _xml.GetElementsByTagName(XML_TORBETOR_EDL_TIMELINE))
            {
                Timeline timeline = new Timeline();
                ReadFields(timelineNode, timeline);
                // Tracks and Elems are always new lists, so a timeline with no tracks comes back
                // with an empty list rather than null.
                timeline.Tracks = new List<TimelineTrack>();
                foreach (XmlNode trackNode in timelineNode.ChildNodes)
                {
                    // Only direct children named exactly track are read; anything else is skipped.
                    if (trackNode.LocalName != XML_TORBETOR_EDL_TL_TRACK)
                    {
                        continue;
                    }
                    TimelineTrack track = new TimelineTrack();
                    ReadFields((XmlElement)trackNode, track);
                    track.Elems = new List<TimelineElem>();
                    foreach (XmlNode elemNode in trackNode.ChildNodes)
                    {
                        if (elemNode.LocalName == XML_TORBETOR_EDL_TL_ELEMENT)
                        {
                            TimelineElem elem = new TimelineElem();
                            ReadFields((XmlElement)elemNode, elem);
                            track.Elems.Add(elem);
                        }
                    }
                    timeline.Tracks.Add(track);
                }
                timelines.Add(timeline);
            }
            return timelines;
        }

        /// <summary>Each non-null DataPrimitif property but the row's ID as an attribute; a timecode as its 64-bit serial form.</summary>
        private static void WriteFields(XmlElement _node, object _dataObject)
        {
            // Only public properties whose type derives from DataPrimitif<T> and that take no
            // index are written.
            foreach (PropertyInfo property in _dataObject.GetType().GetProperties())
            {
                Type primitif = DataPrimitifType(property.PropertyType);
                // the row's key stays in its database: an imported timeline is saved as a new one
                if (primitif == null || property.GetIndexParameters().Length > 0 || property.Name == "ID")
                {
                    continue;
                }
                // A null property, or one whose IsNull is true, gets no attribute, and ReadFields
                // then leaves it at the new object's default. IsNull and Value are read through
                // the DataPrimitif<T> base type.
                object data = property.GetValue(_dataObject, null);
                // the DataPrimitif's own members: a DataEnum hides Value with the enum's
                if (data == null || (bool)primitif.GetProperty("IsNull").GetValue(data, null))
                {
                    continue;
                }
                object value = primitif.GetProperty("Value").GetValue(data, null);
                // A value type with a parameterless SerializeUint64, such as a timecode, is
                // written as that number. ReadFields needs a matching UnSerializeUInt64(ulong) and
                // a parameterless constructor on the same type.
                MethodInfo serialize = value.GetType().GetMethod("SerializeUint64", Type.EmptyTypes);
                string text;
                if (serialize != null)
                {
                    text = serialize.Invoke(value, null).ToString();
                }
                else if (value is DateTime)
                {
                    // DateTime is written as ticks. ReadFields rebuilds it from the ticks alone,
                    // so its Kind comes back Unspecified.
                    text = ((DateTime)value).Ticks.ToString();
                }
                else if (value is Enum)
                {
                    // Enums are written as their number, so a member with value 3 gives "3"
                    // whatever its name.
                    text = Convert.ToInt64(value).ToString();
                }
                else if (value is IDataEnumWrapper)
                {
                    text = Convert.ToInt64(((IDataEnumWrapper)value).ValueObject).ToString();
                }
                else
                {
                    // Invariant culture keeps decimals as "." in both directions. A Guid becomes
                    // its standard text, which ReadFields parses with new Guid.
                    text = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                }
                _node.SetAttribute(property.Name, text);
            }
        }

        private static void ReadFields(XmlElement _node, object _dataObject)
        {
            foreach (XmlAttribute attribute in _node.Attributes)
            {
                // The property is found by the exact, case-sensitive attribute name. Unknown
                // attributes and non-DataPrimitif properties are ignored, while an ID attribute,
                // which WriteFields never writes, is read if present.
                PropertyInfo property = _dataObject.GetType().GetProperty(attribute.Name);
                Type primitif = (property == null) ? null : DataPrimitifType(property.PropertyType);
                if (primitif == null)
                {
                    continue;
                }
                // The T of DataPrimitif<T> picks the conversion, and the branch order mirrors
                // WriteFields.
                Type valueType = primitif.GetGenericArguments()[0];
                object value;
                MethodInfo unserialize = valueType.GetMethod("UnSerializeUInt64", new Type[] { typeof(ulong) });
                if (unserialize != null)
                {
                    value = Activator.CreateInstance(valueType);
                    unserialize.Invoke(value, new object[] { Convert.ToUInt64(attribute.Value) });
                }
                else if (valueType == typeof(DateTime))
                {
                    value = new DateTime(Convert.ToInt64(attribute.Value));
                }
                else if (valueType == typeof(Guid))
                {
                    value = new Guid(attribute.Value);
                }
                else if (valueType.IsEnum)
                {
                    value = Enum.ToObject(valueType, Convert.ToInt64(attribute.Value));
                }
                else if (typeof(IDataEnumWrapper).IsAssignableFrom(valueType))
                {
                    // The wrapper type must be generic, with the enum as its first type argument
                    // and a constructor taking that enum. The stored number is turned back into
                    // that enum first.
                    value = Activator.CreateInstance(valueType, Enum.ToObject(valueType.GetGenericArguments()[0], Convert.ToInt64(attribute.Value)));
                }
                else
                {
                    // Every other type goes through ChangeType. Text it cannot convert throws, and
                    // neither this method nor ImportTimelines catches it.
                    value = Convert.ChangeType(attribute.Value, valueType, System.Globalization.CultureInfo.InvariantCulture);
                }
                // The value is written into the DataPrimitif instance the property already holds,
                // so the object must have created it; a null one makes SetValue throw.
                object data = property.GetValue(_dataObject, null);
                primitif.GetProperty("Value").SetValue(data, value, null);
            }
        }

        /// <summary>The DataPrimitif&lt;T&gt; base of a property type, or null.</summary>
        private static Type DataPrimitifType(Type _type)
        {
            // Walks from the type up its base chain and matches by generic definition name only.
            // It returns the closed base, for example DataPrimitif<int> for a class deriving from
            // it.
            for (Type t = _type; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition().Name == "DataPrimitif`1")
                {
                    return t;
                }
            }
            return null;
        }

        #endregion
    }
}
