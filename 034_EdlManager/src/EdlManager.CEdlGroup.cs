/*
 * Turns a group element of the EDL XML into a CEdlGroup: an ordered list of child items
 * (commentaries, edit references, elements, loops, markers and transitions) plus an optional guid,
 * description and metadata. TryParse first walks the children and hands each known child to the
 * matching type's TryParse, merging all their errors into one list. It then derives GroupIn and
 * GroupOut from the first and last non-transition items, looking one level into a loop found at
 * either end. A commentary supplies its own Guid and an element supplies the Guid inside its
 * EltInfo. The method's return value is always true, so callers must judge the outcome from the
 * error list and from whether the group is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenlaNix;
using System.Xml;

namespace EdlManager
{
    public partial class EdlManager
    {
        /// <summary>
        /// EDL group management
        /// </summary>
        public partial class CEdlGroup : CEdlItem
        {
            /// <summary>
            /// Group Guid
            /// </summary>
            private Guid m_Guid = Guid.Empty;

            /// <summary>
            /// Group In Guid
            /// </summary>
            private Guid m_groupIn = Guid.Empty;
            /// <summary>
            /// The group's own identifier. It stays Guid.Empty unless TryParse reads a non-empty
            /// guid child.
            /// </summary>
            public Guid Guid
            {
                get { return m_Guid; }
                set { m_Guid = value; }
            }

            /// <summary>
            /// Group Out Guid
            /// </summary>
            private Guid m_groupOut = Guid.Empty;
            /// <summary>
            /// Guid of the commentary or element that opens the group. TryParse fills it only after
            /// all children are read, and it stays Guid.Empty when no such item is found at the
            /// start.
            /// </summary>
            public Guid GroupIn
            {
                get { return m_groupIn; }
                set { m_groupIn = value; }
            }

            /// <summary>
            /// Group item list
            /// </summary>
            private List<CEdlItem> m_itemList;
            /// <summary>
            /// Guid of the commentary or element that closes the group. It follows the same rules
            /// as GroupIn, but is taken from the end of ItemList.
            /// </summary>
            public Guid GroupOut
            {
                get { return m_groupOut; }
                set { m_groupOut = value; }
            }

            /// <summary>
            /// Group description
            /// </summary>
            private String m_description;
            /// <summary>
            /// Child items in document order. This is null, not empty, until the first item child
            /// is parsed, so callers must check for null before reading Count.
            /// </summary>
            public List<CEdlItem> ItemList
            {
                get { return m_itemList; }
                set { m_itemList = value; }
            }

            /// <summary>
            /// Group metadata
            /// </summary>
            private CEdlGroupMetadata m_metadata;
            /// <summary>
            /// Holds the text of the description child. When several are present, the last one
            /// wins.
            /// </summary>
            public String Description
            {
                get { return m_description; }
                set { m_description = value; }
            }

            /// <summary>
            /// Parsed group metadata. It is kept apart from ItemList, and a later metadata child
            /// replaces an earlier one.
            /// </summary>
            public CEdlGroupMetadata Metadata
            {
                get { return m_metadata; }
                set { m_metadata = value; }
            }

            /// <summary>
            /// Construct a CEdlGroup model
            /// </summary>
            public CEdlGroup():base()
            {
                // The base constructor runs first, so this line decides the Type. The in/out scan
                // in TryParse relies on Type to tell groups apart from loops, elements and
                // commentaries.
                this.Type = ItemType.group;
            }

            /// <summary>
            /// Parsed an XmlElement to a CEdlGroup managed objet
            /// </summary>
            /// <param name="_xmlElem"></param>
            /// <param name="_group"></param>
            /// <param name="_errors"></param>
            /// <returns></returns>
            public static bool
            TryParse(XmlElement _xmlElem, out CEdlGroup _group, out List<XMLReturnCode> _errors)
            {
                // Always true; callers must check _errors and whether _group is null.
                bool rtnVal = true;
                // Both outputs are set before the try. Callers therefore always get a non-null
                // error list, and a null group if the very first access to _xmlElem throws.
                _group = null;
                _errors = new List<XMLReturnCode>();

                try
                {
                    // The root name is compared without regard to case. Child names in the switch
                    // below must match exactly, so a child written in other casing falls through
                    // and is ignored without an error.
                    if ( _xmlElem.LocalName.ToLower() == XML_TORBETOR_EDL_GROUP.ToLower())
                    {
                        _group = new CEdlGroup();

                        #region Parsed sub element in group

                        // The group is read from the same child names as a loop, plus description
                        // and metadata, except that groups may hold loops and loops may hold
                        // groups.
                        foreach(XmlNode node in _xmlElem.ChildNodes)
                        {
                            // Text, comment and whitespace nodes are skipped. Only elements reach
                            // the switch.
                            if ( node is XmlElement)
                            {
                                XmlElement childElem = (XmlElement)node;

                                // LocalName drops any namespace prefix, so a prefixed child still
                                // matches. A child whose name is not listed is ignored silently.
                                switch (childElem.LocalName)
                                {
                                    case XML_TORBETOR_EDL_GUID:
                                        {
                                            // A badly formed Guid throws here and ends the whole
                                            // parse through the catch, keeping what was already
                                            // read.
                                            if (childElem.InnerText != "")
                                                _group.Guid = new Guid(childElem.InnerText);
                                        }
                                        break;

                                    case XML_TORBETOR_COMMENTARY:
                                        {
                                            // The list is created on the first item child. A group
                                            // holding only a guid, description or metadata
                                            // therefore keeps ItemList null.
                                            if (_group.ItemList == null)
                                            {
                                                _group.ItemList = new List<CEdlItem>();
                                            }
                                            CEdlCommentary tmpCommentary = null;
                                            List<XMLReturnCode> tmpErrs = null;
                                            CEdlCommentary.TryParse(childElem, out tmpCommentary, out tmpErrs);

                                            // Items are appended in document order. That order
                                            // alone decides which items become GroupIn and
                                            // GroupOut below.
                                            _group.ItemList.Add(tmpCommentary);
                                            _errors.AddRange(tmpErrs);
                                        }
                                        break;

                                    case XML_TORBETOR_EDITREF:
                                        {
                                            if (_group.ItemList == null)
                                            {
                                                _group.ItemList = new List<CEdlItem>();
                                            }

                                            CEdlEditRef tmpEditRef = null;
                                            List<XMLReturnCode> tmpErrs = null;
                                            CEdlEditRef.TryParse(childElem, out tmpEditRef, out tmpErrs);

                                            _group.ItemList.Add(tmpEditRef);
                                            _errors.AddRange(tmpErrs);
                                        }
                                        break;

                                    case XML_TORBETOR_ELEMENT:
                                        {
                                            if (_group.ItemList == null)
                                            {
                                                _group.ItemList = new List<CEdlItem>();
                                            }

                                            CEdlElement tmpElement = null;
                                            List<XMLReturnCode> tmpErrs = null;
                                            CEdlElement.TryParse(childElem, out tmpElement, out tmpErrs);

                                            _group.ItemList.Add(tmpElement);
                                            _errors.AddRange(tmpErrs);

                                        }
                                        break;

                                    // Loops are stored as single items, so their contents are not
                                    // flattened into this list. The edge scan below opens a loop
                                    // only when it is the first or last non-transition item.
                                    case XML_TORBETOR_EDL_LOOP:
                                        {
                                            if (_group.ItemList == null)
                                            {
                                                _group.ItemList = new List<CEdlItem>();
                                            }

                                            CEdlLoop tmpLoop = null;
                                            List<XMLReturnCode> tmpErrs = null;

                                            // A nested loop works out its own LoopIn and LoopOut
                                            // before it is added, so they are ready for use by the
                                            // group's caller.
                                            CEdlLoop.TryParse(childElem, out tmpLoop, out tmpErrs);
                                            _group.ItemList.Add(tmpLoop);
                                            _errors.AddRange(tmpErrs);
                                        }
                                        break;

                                    case XML_TORBETOR_MARKER:
                                        {
                                            if (_group.ItemList == null)
                                            {
                                                _group.ItemList = new List<CEdlItem>();
                                            }

                                            CEdlMarker tmpMarker = null;
                                            List<XMLReturnCode> tmpErrs = null;
                                            CEdlMarker.TryParse(childElem, out tmpMarker, out tmpErrs);

                                            _group.ItemList.Add(tmpMarker);
                                            _errors.AddRange(tmpErrs);
                                        }
                                        break;

                                    case XML_TORBETOR_TRANSITION:
                                        {
                                            if (_group.ItemList == null)
                                            {
                                                _group.ItemList = new List<CEdlItem>();
                                            }
                                            CEdlTransition tmpTransition = null;
                                            List<XMLReturnCode> tmpErrs = null;
                                            CEdlTransition.TryParse(childElem, out tmpTransition, out tmpErrs);

                                            _group.ItemList.Add(tmpTransition);
                                            _errors.AddRange(tmpErrs);
                                        }
                                        break;

                                    case XML_TORBETOR_EDL_DESCRIPTION:
                                        {
                                            // Description is not an item and does not affect
                                            // GroupIn or GroupOut.
                                            _group.Description = childElem.InnerText;
                                        }
                                        break;

                                    case XML_TORBETOR_EDL_METADATA:
                                        {
                                            CEdlGroupMetadata tmpMetadata = null;
                                            List<XMLReturnCode> tmpErrs = null;
                                            CEdlGroupMetadata.TryParse(childElem, out tmpMetadata, out tmpErrs);

                                            // Metadata is stored on the group, not in ItemList, so
                                            // it never takes part in the edge scan.
                                            _group.Metadata = tmpMetadata;
                                            // Unlike the marker reader, metadata errors are passed
                                            // on to the caller.
                                            _errors.AddRange(tmpErrs);
                                        }
                                        break;
                                }// End switch sub element name

                            }// End if Node is a XmlElement
                        }// End foreach sub node
                        #endregion


                        #region Extract group In/Out Guid  from ItemList

                        // GroupIn and GroupOut stay Guid.Empty when the group has no items.
                        if (_group.ItemList != null && _group.ItemList.Count > 0)
                        {
                            // Both scans search the same list for items that are not transitions.
                            // Either both find one, or both stay null, which the early return
                            // below relies on.
                            CEdlItem _itemIn = null;
                            CEdlItem _itemOut = null;

                            // Get first valid item
                            foreach (CEdlItem _item in _group.ItemList)
                            {
                                // Only transitions are passed over. A marker, edit reference or
                                // group stops the scan and becomes _itemIn. For example, in
                                // [transition, marker, element] the marker is chosen, none of the
                                // branches below match it, and GroupIn stays empty.
                                if (_item.Type != ItemType.transitionEffect)
                                {
                                    _itemIn = _item;
                                    break;
                                }
                            }

                            // Get last valid item
                            for (int i = _group.ItemList.Count - 1; i >= 0; i--)
                            {
                                // Scans backward from the last index. For [element A, transition
                                // T], _itemOut is A.
                                CEdlItem _item = _group.ItemList[i];

                                if (_item.Type != ItemType.transitionEffect)
                                {
                                    _itemOut = _item;
                                    break;
                                }
                            }

                            #region Extract group in item
                            // A group made only of transitions leaves _itemIn and _itemOut null
                            // here, so GroupIn and GroupOut stay empty. Markers, edit references
                            // and groups at the edge leave GroupIn empty.
                            if (_itemIn == null)
                                return rtnVal;

                            // Each item type keeps its guid in a different place. A commentary
                            // carries its own Guid, while an element holds it in EltInfo.
                            if (_itemIn.Type == ItemType.commentary)
                            {
                                CEdlCommentary elt = (CEdlCommentary)_itemIn;
                                _group.GroupIn = elt.Guid;
                            }
                            else if (_itemIn.Type == ItemType.element)
                            {
                                CEdlElement elt = (CEdlElement)_itemIn;
                                // The element's EltInfo is read directly. It is set only when the
                                // element's XML had an info child.
                                _group.GroupIn = elt.EltInfo.Guid;
                            }
                            else if (_itemIn.Type == ItemType.loop && ((CEdlLoop)_itemIn).ItemList != null && ((CEdlLoop)_itemIn).ItemList.Count > 0)
                            {
                                // A loop found at the edge is looked into one level only; its
                                // first item, or the first element or commentary after a leading
                                // transition, becomes GroupIn.
                                List<EdlManager.CEdlItem> loopItemList = ((CEdlLoop)_itemIn).ItemList;
                                // A loop with no items is skipped above, leaving GroupIn empty.
                                _itemIn = ((CEdlLoop)_itemIn).ItemList[0];

                                // Only the loop's first item is checked here. If it is a marker,
                                // edit reference, group or nested loop, GroupIn stays empty and no
                                // deeper search is made.
                                if (_itemIn.Type == ItemType.commentary)
                                {
                                    CEdlCommentary elt = (CEdlCommentary)_itemIn;
                                    _group.GroupIn = elt.Guid;
                                }
                                else if (_itemIn.Type == ItemType.element)
                                {
                                    CEdlElement elt = (CEdlElement)_itemIn;
                                    _group.GroupIn = elt.EltInfo.Guid;
                                }
                                else if (_itemIn.Type == ItemType.transitionEffect)
                                {// Loop in is a transition effect get next object

                                    // The scan starts at index 0, which is the leading transition
                                    // itself. It returns the first element or commentary anywhere
                                    // in the loop, passing over markers, edit references and
                                    // nested loops. For example, in [transition T, marker M,
                                    // element E], GroupIn becomes E's EltInfo Guid.
                                    foreach (CEdlItem transitionItem in loopItemList)
                                    {
                                        if (transitionItem.Type == ItemType.element)
                                        {
                                            CEdlElement elt = (CEdlElement)transitionItem;
                                            _group.GroupIn = elt.EltInfo.Guid;
                                            break;

                                        }
                                        else if (transitionItem.Type == ItemType.commentary)
                                        {
                                            CEdlCommentary elt = (CEdlCommentary)transitionItem;
                                            _group.GroupIn = elt.Guid;
                                            break;
                                        }
                                    }
                                }
                            }
                            #endregion

                            #region Extract group out item

                            // _itemOut cannot be null here. The early return above already covered
                            // the case where every item is a transition, and otherwise both scans
                            // found an item.
                            if (_itemOut.Type == ItemType.commentary)
                            {
                                CEdlCommentary elt = (CEdlCommentary)_itemOut;
                                _group.GroupOut = elt.Guid;
                            }
                            else if (_itemOut.Type == ItemType.element)
                            {
                                CEdlElement elt = (CEdlElement)_itemOut;
                                _group.GroupOut = elt.EltInfo.Guid;
                            }
                            else if (_itemOut.Type == ItemType.loop && ((CEdlLoop)_itemOut).ItemList != null && ((CEdlLoop)_itemOut).ItemList.Count > 0)
                            {
                                // The loop's item list is kept so the backward search below can
                                // walk past a trailing transition.
                                List<EdlManager.CEdlItem> loopItemList = ((CEdlLoop)_itemOut).ItemList;
                                // Mirror of the in case, taking the loop's last item; an empty
                                // nested loop is skipped the same way.
                                _itemOut  = ((CEdlLoop)_itemOut).ItemList[((CEdlLoop)_itemOut).ItemList.Count - 1];

                                // Mirror of the in case: a commentary gives its own Guid and an
                                // element gives its EltInfo Guid. Any other type except transition
                                // leaves GroupOut empty.
                                if (_itemOut.Type == ItemType.commentary)
                                {
                                    CEdlCommentary elt = (CEdlCommentary)_itemOut;
                                    _group.GroupOut = elt.Guid;
                                }
                                else if (_itemOut.Type == ItemType.element)
                                {
                                    CEdlElement elt = (CEdlElement)_itemOut;
                                    _group.GroupOut = elt.EltInfo.Guid;
                                }
                                else if (_itemOut.Type == ItemType.transitionEffect)
                                {// Loop out is a transition effect get previous object

                                    // Walks backward past transitions, markers and edit references
                                    // to the last element or commentary; if none is found GroupOut
                                    // stays empty.
                                    for ( int j = loopItemList.Count - 1; j >= 0; j--)
                                    {
                                        // For example, in [element A, commentary C, transition T],
                                        // j=2 skips T and j=1 finds C. GroupOut becomes C's Guid,
                                        // and A is never reached.
                                        CEdlItem transitionItem = loopItemList[j];

                                        if (transitionItem.Type == ItemType.element)
                                        {
                                            CEdlElement elt = (CEdlElement)transitionItem;
                                            _group.GroupOut = elt.EltInfo.Guid;
                                            break;

                                        }
                                        else if (transitionItem.Type == ItemType.commentary)
                                        {
                                            CEdlCommentary elt = (CEdlCommentary)transitionItem;
                                            _group.GroupOut = elt.Guid;
                                            break;
                                        }
                                    }
                                }
                            }

                            #endregion
                        }
                        #endregion
                    }// End if current node is a group
                    else
                    {
                        // Reached on a wrong element name; _group stays null, yet the method
                        // returns true.
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR,
                                                        XMLReturnCode.Code.INVALID_TYPE,
                                                        _xmlElem.Name, XML_TORBETOR_EDL_GROUP,
                                                        string.Empty
                                                        ));
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and swallowed; _group may be partly filled, with
                    // GroupIn and GroupOut possibly unset.
                    Log.CLog.Log.AddException(m_LogType, ex);
                }

                // The same true is returned after a full parse, after a wrong root name, after the
                // early return and after a logged exception.
                return rtnVal;
            }
        }
    }
}
