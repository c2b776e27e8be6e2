/*
 * Maps a timeline track to and from its XML element. TryParse reads the optional type attribute,
 * then walks the children and hands each recognized one to the matching track-info, item or
 * track-effect parser, merging their error lists into one. ToXML goes the other way: the type
 * attribute unless the EDL is the base type, then the track info, every item in list order, and
 * finally the track effects. Items are dispatched by the Type tag each item's constructor sets.
 * The EDL type is passed only to the element, group and loop serializers.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TimeLineObjects;
using RenlaNix;
using static RenlaNix.CUtilities;
using Log.CLog;
using CLog = Log.CLog;
namespace EdlManager
{
    public partial class EdlManager
    {
        /// <summary>
        /// Timeline Track Object Mapping.
        /// </summary>
        public class CEdlTrack
        {
            /// <summary>
            /// Xml track type
            /// </summary>
            public const string XML_TORBETOR_TRACK_TYPE = "type";

            /// <summary>
            /// TrackType keeps its enum default when the type attribute is missing or its value is
            /// not recognized.
            /// </summary>
            private TimeLineConstants.TimeLineTrackType m_trackType;
            private CEdlTrackInfo m_trackInfo;
            /// <summary>
            /// ItemList stays null until the first item child is parsed, so a track with no item
            /// children has a null list rather than an empty one. ToXML accepts both.
            /// </summary>
            private List<CEdlItem> m_itemList;
            private List<CEdlTrackEffect> m_trackEffect;
            private bool m_trackWithOffElem;
            /// <summary>
            /// List of items on the track
            /// </summary>
            public List<CEdlItem> ItemList
            {
                get { return m_itemList; }
                set { m_itemList = value; }
            }

            /// <summary>
            /// Edl track type
            /// </summary>
            public TimeLineConstants.TimeLineTrackType TrackType
            {
                get { return m_trackType; }
                set { m_trackType = value; }
            }

            /// <summary>
            /// Track information with overlay values
            /// </summary>
            public CEdlTrackInfo TrackInfo
            {
                get { return m_trackInfo; }
                set { m_trackInfo = value; }
            }

            /// <summary>
            /// Track effect options
            /// </summary>
            /// <remarks>
            /// <para>The track effect option must not be set for base version.</para>
            /// <para>The trackEffect attribute must appear at least one time for extended version.</para>
            /// </remarks>
            public List<CEdlTrackEffect> TrackEffect
            {
                get { return m_trackEffect; }
                set { m_trackEffect = value; }
            }

            /// <summary>
            /// True indicates that this track will contains at least 
            /// one item with the <see cref="CEdlItemInfo.OFF"/> flag set to on.
            /// </summary>
            public bool TrackWithOffElem
            {
                get { return m_trackWithOffElem; }
                set { m_trackWithOffElem = value; }
            }


            /// <summary>
            /// Creates an object (element in the list) from an XmlElement node
            /// </summary>
            /// <param name="_xmlElem">XmlElement representing the TIMELINE XML element</param>
            /// <param name="_track">the track created from the XmlElement node</param>
            /// <param name="_errors">list of errors if any</param>
            /// <returns></returns>
            public static bool TryParse(XmlElement _xmlElem, out CEdlTrack _track, out List<XMLReturnCode> _errors)
            {
                // Problems are reported through _errors. The returned value stays true on every
                // path through this method, including the catch block.
                bool ret = true;

                _track = null;
                _errors = new List<XMLReturnCode>();
                try
                {
                    // The track element name is compared case-insensitively. On a mismatch, _track
                    // stays null and a missingNode error naming the element found is added.
                    if (_xmlElem.LocalName.ToLower() == XML_TORBETOR_TRACK.ToLower())
                    {
                        _track = new CEdlTrack();

                        // The type attribute is optional, and its absence raises no error. The
                        // value is compared case-insensitively with the enum names, so
                        // "videotrack" and "VideoTrack" both give VideoTrack. Any other text, for
                        // example "subtitle", adds a valueNotRecognized error and leaves the
                        // default type.
                        if (CUtil.HasNodeAttribute(_xmlElem, XML_TORBETOR_TRACK_TYPE))
                        {
                            string typeStr = CUtil.GetAttributeValue(_xmlElem, XML_TORBETOR_TRACK_TYPE);
                            if (typeStr.ToLower() == (TimeLineConstants.TimeLineTrackType.VideoTrack).ToString().ToLower())
                            {
                                _track.TrackType = TimeLineConstants.TimeLineTrackType.VideoTrack;
                            }
                            else if (typeStr.ToLower() == (TimeLineConstants.TimeLineTrackType.AudioTrack).ToString().ToLower())
                            {
                                _track.TrackType = TimeLineConstants.TimeLineTrackType.AudioTrack;
                            }
                            else
                            {
                                _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.valueNotRecognized, typeStr, XML_TORBETOR_TRACK_TYPE, string.Empty));
                            }
                        }
                        // Children are handled in document order, and items are appended in that
                        // order. Child names must equal the constants exactly. Anything unmatched,
                        // including comments or text, falls through or is skipped by the
                        // XmlElement check.
                        foreach (XmlNode node in _xmlElem.ChildNodes)
                        {
                            if (node is XmlElement)
                            {
                                XmlElement nElem = (XmlElement)node;
                                switch (nElem.LocalName)
                                {
                                    case XML_TORBETOR_EDL_TRACKINFO:
                                        CEdlTrackInfo infos = null;
                                        List<XMLReturnCode> infoErrors = null;
                                        // If the track has several trackinfo children, each
                                        // replaces the previous one and only the last is kept, but
                                        // the errors from every parse are added.
                                        CEdlTrackInfo.TryParse(nElem, out infos, out infoErrors);
                                        _track.TrackInfo = infos;
                                        _errors.AddRange(infoErrors);
                                        break;
                                    case XML_TORBETOR_COMMENTARY:
                                        // Each item case creates ItemList on first use and appends
                                        // the parsed item. ItemList therefore holds commentaries,
                                        // elements, loops, markers, transitions, groups and edit
                                        // references mixed together, in XML order.
                                        if (_track.ItemList == null) { _track.ItemList = new List<CEdlItem>(); }
                                        CEdlCommentary commentary = null;
                                        List<XMLReturnCode> commentaryErrors = null;
                                        CEdlCommentary.TryParse(nElem, out commentary, out commentaryErrors);
                                        _track.ItemList.Add(commentary);
                                        _errors.AddRange(commentaryErrors);
                                        break;
                                    case XML_TORBETOR_EDITREF:
                                        if (_track.ItemList == null) { _track.ItemList = new List<CEdlItem>(); }
                                        CEdlEditRef edit = null;
                                        List<XMLReturnCode> editErrors = null;
                                        CEdlEditRef.TryParse(nElem, out edit, out editErrors);
                                        _track.ItemList.Add(edit);
                                        _errors.AddRange(editErrors);
                                        break;
                                    case XML_TORBETOR_ELEMENT:
                                        if (_track.ItemList == null) { _track.ItemList = new List<CEdlItem>(); }
                                        CEdlElement element = null;
                                        List<XMLReturnCode> elementErrors = null;
                                        CEdlElement.TryParse(nElem, out element, out elementErrors);
                                        _track.ItemList.Add(element);
                                        _errors.AddRange(elementErrors);
                                        break;
                                    case XML_TORBETOR_EDL_LOOP:
                                        if (_track.ItemList == null) { _track.ItemList = new List<CEdlItem>(); }
                                        CEdlLoop loop = null;
                                        List<XMLReturnCode> loopErrors = null;
                                        // The loop parser is reached through this switch, so loops
                                        // nested on a track are parsed with the same error
                                        // collection as the other items.
                                        CEdlLoop.TryParse(nElem, out loop, out loopErrors);
                                        _track.ItemList.Add(loop);
                                        _errors.AddRange(loopErrors);
                                        break;
                                    case XML_TORBETOR_MARKER:
                                        if (_track.ItemList == null) { _track.ItemList = new List<CEdlItem>(); }
                                        CEdlMarker marker = null;
                                        List<XMLReturnCode> markErrors = null;
                                        CEdlMarker.TryParse(nElem, out marker, out markErrors);
                                        _track.ItemList.Add(marker);
                                        _errors.AddRange(markErrors);
                                        break;
                                    case XML_TORBETOR_TRANSITION:
                                        if (_track.ItemList == null) { _track.ItemList = new List<CEdlItem>(); }
                                        CEdlTransition transition = null;
                                        List<XMLReturnCode> transErrors = null;
                                        CEdlTransition.TryParse(nElem, out transition, out transErrors);
                                        _track.ItemList.Add(transition);
                                        _errors.AddRange(transErrors);
                                        break;
                                    case XML_TORBETOR_EDL_GROUP:
                                        if (_track.ItemList == null) { _track.ItemList = new List<CEdlItem>(); }
                                        CEdlGroup group = null;
                                        List<XMLReturnCode> groupErrors = null;
                                        CEdlGroup.TryParse(nElem, out group, out groupErrors);
                                        _track.ItemList.Add(group);
                                        _errors.AddRange(groupErrors);
                                        break;
                                    case XML_TORBETOR_TRACKEFFECT:
                                        // Track effects go into their own list, apart from the
                                        // items. This is why ToXML writes them after every item.
                                        if (_track.TrackEffect == null) { _track.TrackEffect = new List<CEdlTrackEffect>(); }
                                        CEdlTrackEffect trackEffect = null;
                                        List<XMLReturnCode> trackEffectErrors = null;
                                        CEdlTrackEffect.TryParse(nElem, out trackEffect, out trackEffectErrors);
                                        _track.TrackEffect.Add(trackEffect);
                                        _errors.AddRange(trackEffectErrors);
                                        break;
                                    default :
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        _errors .Add (new XMLReturnCode(XMLReturnCode.Severity .Error , XMLReturnCode.Code .missingNode ,_xmlElem .Name ,XML_TORBETOR_TRACK ,string .Empty ));
                    }
                }
                catch (Exception exc)
                {
                    // An exception ends the child loop early. The track parsed so far stays in
                    // _track, and the exception is only logged, with no entry added to _errors.
                    CLog.Log.AddException(m_LogType, exc);
                }
                return ret;
            }
            /// <summary>
            /// Creates an Xml {Track} element from the current track 
            /// </summary>
            /// <param name="_doc">the Xml document from wich the {Track} will be created</param>
            /// <param name="_track">Current track</param>
            /// <param name="_Type">Edl type (tested to ensure that the type attribute will be present or not)</param>
            /// <returns></returns>
            public static XmlElement ToXML(XmlDocument _doc, CEdlTrack _track,EdlTypeEnum _Type)
            {
                // The element is created before the try block, so a failure part-way still returns
                // the element with what was appended so far.
                XmlElement ret = _doc.CreateElement(XML_TORBETOR_TRACK);
                try
                {

                    // Base-type EDLs get no type attribute. Other types get the lowercase enum
                    // name, for example "audiotrack", which TryParse reads back because its
                    // comparison ignores case.
                    if ( _Type != EdlTypeEnum.base_type)
                    {
                        ret.SetAttribute(XML_TORBETOR_TRACK_TYPE, _track.TrackType.ToString().ToLower());
                    }

                    XmlElement elem = null;
                    // The track info element always comes first, before any item or effect.
                    elem = CEdlTrackInfo.ToXML(_doc, _track.TrackInfo);
                    ret.AppendChild(elem);

                    if (_track.ItemList != null && _track.ItemList.Count > 0)
                    {
                        // Dispatch uses the Type tag, and each branch casts to the class that
                        // matches it. An item whose tag matches none of the branches produces no
                        // output and is silently skipped.
                        foreach (CEdlItem item in _track.ItemList)
                        {
                            if (item.Type == ItemType.Commentary)
                            {
                                elem = CEdlCommentary.ToXML(_doc, (CEdlCommentary)item);
                                ret.AppendChild(elem);
                            }
                            else if (item.Type == ItemType.editReference)
                            {
                                elem = CEdlEditRef.ToXML(_doc, (CEdlEditRef)item);
                                ret.AppendChild(elem);
                            }
                            else if (item.Type == ItemType.element)
                            {
                                // Element, group and loop serializers receive the EDL type. The
                                // commentary, edit-reference, transition and marker serializers
                                // are not passed it.
                                elem = CEdlElement.ToXML(_doc, (CEdlElement)item, _Type);
                                ret.AppendChild(elem);
                            }
                            else if (item.Type == ItemType.group)
                            {
                                elem = CEdlGroup.ToXML(_doc, (CEdlGroup)item, _Type);
                                ret.AppendChild(elem);
                            }
                            else if (item.Type == ItemType.loop)
                            {
                                elem = CEdlLoop.ToXML(_doc, (CEdlLoop)item, _Type);
                                ret.AppendChild(elem);
                            }
                            else if (item.Type == ItemType.transitionEffect)
                            {
                                elem = CEdlTransition.ToXML(_doc, (CEdlTransition)item);
                                ret.AppendChild(elem);
                            }
                            else if (item.Type == ItemType.marker)
                            {
                                elem = CEdlMarker.ToXML(_doc, (CEdlMarker)item);
                                ret.AppendChild(elem);
                            }

                        }
                    }
                    // Effects are appended after all items. If the source XML interleaved items
                    // and effects, the written track has them regrouped, items first.
                    if (_track.TrackEffect != null && _track.TrackEffect.Count > 0)
                    {
                        foreach (CEdlTrackEffect trackEffect in _track.TrackEffect)
                        {
                            elem = CEdlTrackEffect.ToXML(_doc, trackEffect);
                            ret.AppendChild(elem);
                        }                        
                    }
                }
                catch (Exception exc)
                {
                    // The exception is logged, and the partial element built so far is returned.
                    CLog.Log.AddException(m_LogType, exc);
                }
                return ret;
            }
        }
    }
}
