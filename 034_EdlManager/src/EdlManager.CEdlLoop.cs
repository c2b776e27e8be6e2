/*
 * Converts an EDL loop between its XML element form and a CEdlLoop object. TryParse reads an
 * optional iteration attribute, then walks the child elements in document order. It hands each
 * recognised item to that item type's own TryParse and merges the nested errors into one list.
 * Last, it derives LoopIn and LoopOut from the first and last playable items. ToXML goes the other
 * way, writing the iteration, the guid and each item through the item type's own ToXML; LoopIn and
 * LoopOut are not written, so a reload rebuilds them from the items.
 */
using static RenlaNix.CUtilities;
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
        /// Manage an EDL loop
        /// </summary>
        public partial class CEdlLoop : CEdlItem
        {
            ///
            /// <summary>
            /// Convert XmlElement to CEdlLoop class object
            /// </summary>
            /// <param name="_xmlElem">XmlElement to convert</param>
            /// <param name="_loop">Variable to set with loop converted</param>
            /// <param name="_errors"></param>
            /// <returns></returns>
            ///
            public static bool TryParse(XmlElement _xmlElem, out CEdlLoop _loop, out List<XMLReturnCode> _errors)
            {
                // True unless an exception stops the parse, which is then reported in _errors too;
                // other parse problems are only reported in _errors.
                bool rtnVal = true;
                List<XMLReturnCode> tmpErrors = new List<XMLReturnCode>();
                _loop = null;
                _errors = new List<XMLReturnCode>();

                try
                {
                    // The loop name is compared case-insensitively here, while the child names in
                    // the switch below must match exactly, including case.
                    if (_xmlElem.LocalName.ToLower() == XML_TORBETOR_EDL_LOOP.ToLower())
                    {
                        // The loop object is only ever created here; when the element name does
                        // not match, _loop stays null and the caller gets just the INVALID_TYPE
                        // error added in the else branch.
                        _loop = new CEdlLoop();
                                                
                        #region Iteration parsing
                        // UInt16.MaxValue stands for "no iteration count" in all three fallback
                        // paths below (missing, empty or out of range), and ToXML leaves the
                        // attribute out when it sees that value.
                        if (CUtil.HasNodeAttribute(_xmlElem, XML_TORBETOR_LOOP_ITERATION))
                        {
                            String strValue = CUtil.GetAttributeValue(_xmlElem, XML_TORBETOR_LOOP_ITERATION);

                            if (strValue != "")
                            {
                                int? iTmpIteration = 0;

                                // A failed conversion is only recorded as an error; the range
                                // check below still runs on whatever value the helper left in
                                // iTmpIteration.
                                if (CConvert.TryParseNullable(strValue, out iTmpIteration, int.TryParse) == false)
                                {
                                    // This error carries the raw attribute text and the attribute
                                    // name, so the caller can tell which value failed to convert.
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR,
                                                                XMLReturnCode.Code.XML_CONVERSION_ERROR,
                                                                strValue, XML_TORBETOR_LOOP_ITERATION,
                                                                string.Empty
                                                                ));
                                }

                                // A negative or over-65535 value is recorded as an error and read
                                // as "no iteration". A null result from the parse would throw
                                // here and end up in the catch.
                                if (iTmpIteration.Value < 0 || iTmpIteration.Value > UInt16.MaxValue)
                                {
                                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR,
                                                                XMLReturnCode.Code.XML_CONVERSION_ERROR,
                                                                strValue, XML_TORBETOR_LOOP_ITERATION,
                                                                string.Empty
                                                                ));
                                    _loop.Iteration = UInt16.MaxValue;
                                }
                                else
                                {
                                    // Example: "12" gives Iteration 12, and "70000" or "-1" gives
                                    // an error and 65535. A literal "65535" passes the range check
                                    // but equals the no-iteration value, so ToXML omits it and a
                                    // reload still yields 65535.
                                    _loop.Iteration = (UInt16)iTmpIteration.Value;
                                }

                            }// End if node not empty
                            else
                            {
                                // An empty attribute is treated like a missing one, and no error
                                // is added for it.
                                _loop.Iteration = UInt16.MaxValue;
                            }
                        }
                        else
                        {// Node not present
                            _loop.Iteration = UInt16.MaxValue;
                        }
                        #endregion

                        #region Sub EDL object parsing

                        // Child elements are visited in document order, and that order becomes the
                        // ItemList order, which the LoopIn/LoopOut search below depends on. Text,
                        // comment and other non-element nodes are skipped. Elements with
                        // unrecognised names fall through the switch and are ignored.
                        foreach (XmlNode node in _xmlElem.ChildNodes)
                        {
                            if (node is XmlElement)
                            {
                                XmlElement childElem = (XmlElement)node;

                                switch (childElem.LocalName)
                                {
                                    case XML_TORBETOR_EDL_GUID:
                                        {
                                            // An empty guid element leaves Guid unchanged. Text
                                            // that is not a valid guid makes the Guid constructor
                                            // throw, which ends the whole parse in the catch. A
                                            // repeated guid element overwrites the earlier value.
                                            if (childElem.InnerText != "")
                                                _loop.Guid = new Guid(childElem.InnerText);
                                        }
                                        break;

                                    case XML_TORBETOR_COMMENTARY:
                                        {
                                            // ItemList is created on the first item child; every
                                            // item case repeats this check because any of them may
                                            // come first.
                                            if (_loop.ItemList == null)
                                            {
                                                _loop.ItemList = new List<CEdlItem>();
                                            }

                                            CEdlCommentary tmpCommentary = null;
                                            List<XMLReturnCode> tmpErrs = null;
                                            // The nested parse fills its own error list; the item
                                            // it returns is appended to ItemList next, and its
                                            // errors are merged into this loop's list so the
                                            // caller sees one combined list.
                                            CEdlCommentary.TryParse(childElem, out tmpCommentary, out tmpErrs);

                                            _loop.ItemList.Add(tmpCommentary);
                                            _errors.AddRange(tmpErrs);
                                        }
                                        break;

                                    case XML_TORBETOR_EDITREF:
                                        {
                                            if (_loop.ItemList == null)
                                            {
                                                _loop.ItemList = new List<CEdlItem>();
                                            }
                                            CEdlEditRef tmpEditRef = null;
                                            List<XMLReturnCode> tmpErrs = null;
                                            // Same pattern as the commentary case: parse the
                                            // child, append the item in document order, merge its
                                            // errors.
                                            CEdlEditRef.TryParse(childElem, out tmpEditRef, out tmpErrs);

                                            _loop.ItemList.Add(tmpEditRef);
                                            _errors.AddRange(tmpErrs);
                                        }
                                        break;

                                    case XML_TORBETOR_ELEMENT:
                                        {
                                            if (_loop.ItemList == null)
                                            {
                                                _loop.ItemList = new List<CEdlItem>();
                                            }
                                            
                                            CEdlElement tmpElement = null;
                                            List<XMLReturnCode> tmpErrs = null;
                                            // Elements are parsed without the EdlTypeEnum that
                                            // ToXML passes when writing them.
                                            CEdlElement.TryParse(childElem, out tmpElement, out tmpErrs);

                                            _loop.ItemList.Add(tmpElement);
                                            _errors.AddRange(tmpErrs);

                                        }
                                        break;

                                    case XML_TORBETOR_MARKER:
                                        {
                                            if (_loop.ItemList == null)
                                            {
                                                _loop.ItemList = new List<CEdlItem>();
                                            }
                                            
                                            CEdlMarker tmpMkr = null;
                                            List<XMLReturnCode> tmpErrs = null;
                                            // CEdlMarker.TryParse always assigns a new list to its
                                            // error output, so this AddRange receives a list even
                                            // when the marker parse fails.
                                            CEdlMarker.TryParse(childElem, out tmpMkr, out tmpErrs);

                                            _loop.ItemList.Add(tmpMkr);
                                            _errors.AddRange(tmpErrs);


                                        }
                                        break;

                                    case XML_TORBETOR_TRANSITION:
                                        {
                                            if (_loop.ItemList == null)
                                            {
                                                _loop.ItemList = new List<CEdlItem>();
                                            }
                                            
                                            CEdlTransition tmpTransition = null;
                                            List<XMLReturnCode> tmpErrs = null;
                                            CEdlTransition.TryParse(childElem, out tmpTransition, out tmpErrs);

                                            _loop.ItemList.Add(tmpTransition);
                                            _errors.AddRange(tmpErrs);
                                        }
                                        break;

                                    case XML_TORBETOR_EDL_GROUP:
                                        {
                                            if (_loop.ItemList == null)
                                            {
                                                _loop.ItemList = new List<CEdlItem>();
                                            }
                                            
                                            CEdlGroup tmpGroup = null;
                                            List<XMLReturnCode> tmpErrs = null;

                                            // A nested group is kept as a single item in this
                                            // list; its own children matter here only to the
                                            // LoopIn/LoopOut search, which looks one level into
                                            // it.
                                            CEdlGroup.TryParse(childElem, out tmpGroup, out tmpErrs);
                                            _loop.ItemList.Add(tmpGroup);
                                            _errors.AddRange(tmpErrs);
                                        }
                                        break;
                                }
                            }// End if current node is XmlElement
                        }// End foreach sub element
                        #endregion

                        #region Extract loop In/Out Guid  from ItemList

                        // LoopIn and LoopOut are derived only when at least one item was parsed;
                        // otherwise both keep the values they already had.
                        if ( _loop.ItemList != null && _loop.ItemList.Count > 0)
                        {
                            CEdlItem _itemIn = null;
                            CEdlItem _itemOut = null;

                            // Get first valid item
                            foreach ( CEdlItem _item in _loop.ItemList)
                            {
                                // Transitions, markers and edit references are skipped; the first
                                // other item is the in candidate.
                                if (_item.Type != ItemType.transitionEffect && _item.Type != ItemType.marker && _item.Type != ItemType.editReference)
                                {
                                    _itemIn = _item;
                                    break;
                                }
                            }

                            // Get last valid item
                            for( int i = _loop.ItemList.Count - 1; i >= 0 ; i--)
                            {
                                // Scanning backwards finds the last item that is not a transition,
                                // marker or edit reference. For [element A, transition, element B,
                                // marker] this picks B, while the forward scan above picked A.
                                CEdlItem _item = _loop.ItemList[i];

                                if ( _item.Type != ItemType.transitionEffect && _item.Type != ItemType.marker && _item.Type != ItemType.editReference)
                                {
                                    _itemOut = _item;
                                    break;
                                }
                            }

                            #region Extract loopIn item
                            // If every item is a transition, marker or edit reference, _itemIn is
                            // still null here and LoopIn stays empty.
                            if (_itemIn == null)
                            {
                            }
                            else if (_itemIn.Type == ItemType.commentary)
                            {
                                CEdlCommentary elt = (CEdlCommentary)_itemIn;
                                // Commentaries contribute their own Guid, whereas elements
                                // contribute the guid of their EltInfo.
                                _loop.LoopIn = elt.Guid;
                            }
                            else if (_itemIn.Type == ItemType.group && ((CEdlGroup)_itemIn).ItemList != null && ((CEdlGroup)_itemIn).ItemList.Count > 0)
                            {
                                // For a group, the in point is taken from the group's first child,
                                // only one level deep. A nested group, marker or edit reference in
                                // first place leaves LoopIn unchanged, and so does an empty group
                                // or one with a null ItemList, because it matches none of the
                                // branches.
                                List<EdlManager.CEdlItem> groupItemList = ((CEdlGroup)_itemIn).ItemList;
                                _itemIn = ((CEdlGroup)_itemIn).ItemList[0];

                                if (_itemIn.Type == ItemType.commentary)
                                {
                                    CEdlCommentary elt = (CEdlCommentary)_itemIn;
                                    _loop.LoopIn = elt.Guid;
                                }
                                else if (_itemIn.Type == ItemType.element)
                                {
                                    CEdlElement elt = (CEdlElement)_itemIn;
                                    _loop.LoopIn = elt.EltInfo.Guid;
                                }
                                else if (_itemIn.Type == ItemType.transitionEffect)
                                {// Group in is a transition effect get next object

                                    // The scan starts at the transition itself, which matches
                                    // neither branch, so it yields the first element or commentary
                                    // in the group. Example: [transition, element A, element B]
                                    // gives LoopIn = A's EltInfo.Guid; a group holding only
                                    // transitions and markers sets nothing.
                                    foreach (CEdlItem transitionItem in groupItemList)
                                    {
                                        if (transitionItem.Type == ItemType.element)
                                        {
                                            CEdlElement elt = (CEdlElement)transitionItem;
                                            _loop.LoopIn = elt.EltInfo.Guid;
                                            break;

                                        }
                                        else if (transitionItem.Type == ItemType.commentary)
                                        {
                                            CEdlCommentary elt = (CEdlCommentary)transitionItem;
                                            _loop.LoopIn = elt.Guid;
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (_itemIn.Type == ItemType.element)
                            {
                                CEdlElement elt = (CEdlElement)_itemIn;
                                _loop.LoopIn = elt.EltInfo.Guid;
                            }
                            #endregion

                            #region Extract loopOut item
                            // LoopOut mirrors the LoopIn logic from the other end: a group
                            // contributes its last child, and a trailing transition makes the
                            // search walk backwards through the group.
                            if (_itemOut == null)
                            {
                            }
                            else if (_itemOut.Type == ItemType.commentary)
                            {
                                CEdlCommentary elt = (CEdlCommentary)_itemOut;
                                _loop.LoopOut = elt.Guid;
                            }
                            else if (_itemOut.Type == ItemType.element)
                            {
                                CEdlElement elt = (CEdlElement)_itemOut;
                                _loop.LoopOut = elt.EltInfo.Guid;
                            }
                            else if (_itemOut.Type == ItemType.group && ((CEdlGroup)_itemOut).ItemList != null && ((CEdlGroup)_itemOut).ItemList.Count > 0)
                            {
                                List<EdlManager.CEdlItem> groupItemList = ((CEdlGroup)_itemOut).ItemList;
                                // Only the group's last child is examined here; a nested group,
                                // marker or edit reference in last place leaves LoopOut unchanged.
                                _itemOut = ((CEdlGroup)_itemOut).ItemList[((CEdlGroup)_itemOut).ItemList.Count - 1];

                                if (_itemOut.Type == ItemType.commentary)
                                {
                                    CEdlCommentary elt = (CEdlCommentary)_itemOut;
                                    _loop.LoopOut = elt.Guid;
                                }
                                else if (_itemOut.Type == ItemType.element)
                                {
                                    CEdlElement elt = (CEdlElement)_itemOut;
                                    _loop.LoopOut = elt.EltInfo.Guid;
                                }
                                else if (_itemOut.Type == ItemType.transitionEffect)
                                {// Group out is a transition effect get previous object

                                    // Example: [element A, element B, transition] gives LoopOut =
                                    // B's EltInfo.Guid. The loop begins at the transition itself
                                    // and moves toward index 0, stopping at the first element or
                                    // commentary it meets.
                                    for (int j = groupItemList.Count - 1; j >= 0; j--)
                                    {
                                        CEdlItem transitionItem = groupItemList[j];

                                        if (transitionItem.Type == ItemType.element)
                                        {
                                            CEdlElement elt = (CEdlElement)transitionItem;
                                            _loop.LoopOut = elt.EltInfo.Guid;
                                            break;

                                        }
                                        else if (transitionItem.Type == ItemType.commentary)
                                        {
                                            CEdlCommentary elt = (CEdlCommentary)transitionItem;
                                            _loop.LoopOut = elt.Guid;
                                            break;
                                        }
                                    }
                                }
                            }
                            #endregion

                        }
                        #endregion
                    }// End XmlElement is a loop
                    else
                    {
                        // Reports the element's qualified Name, prefix included, against the
                        // expected loop name.
                        _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR,
                                                        XMLReturnCode.Code.INVALID_TYPE,
                                                        _xmlElem.Name, XML_TORBETOR_EDL_LOOP,
                                                        string.Empty
                                                        ));
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and reported as an error with a false result; the
                    // caller still gets the loop as far as it was filled.
                    Log.CLog.Log.AddException(m_LogType, ex);
                    _errors.Add(new XMLReturnCode(XMLReturnCode.Severity.Error, XMLReturnCode.Code.XMLError, ex.Message, XML_TORBETOR_EDL_LOOP, string.Empty));
                    rtnVal = false;
                }

                return rtnVal;
            }

            ///
            /// <summary>
            /// Convert CEdlLoop to XmlElement
            /// </summary>
            /// <param name="_doc">Description - xml document</param>
            /// <param name="_loop">Description - EDL loop to convert to XmlElement</param>
            /// <param name="_Type"></param>
            /// <returns></returns>
            ///
            public static XmlElement ToXML(XmlDocument _doc, CEdlLoop _loop, EdlTypeEnum _Type)
            {
                // The loop element is created before the try, so once this line succeeds the
                // caller always receives an element. If a nested ToXML throws, the exception is
                // only logged and the element comes back holding the children appended so far.
                XmlElement rtnVal = _doc.CreateElement(XML_TORBETOR_EDL_LOOP);

                try
                {
                    XmlNode elem = null;

                    #region Iteration loop attribute 
                    // 65535 is the no-iteration value TryParse assigns, so leaving the attribute
                    // out lets a reload restore the same value.
                    if ( _loop.Iteration != UInt16.MaxValue )
                    {
                        rtnVal.SetAttribute(XML_TORBETOR_LOOP_ITERATION, _loop.Iteration.ToString());
                    }
                    #endregion

                    #region Guid
                    // An empty Guid produces no guid child, and TryParse then leaves Guid at its
                    // default.
                    if (_loop.Guid != Guid.Empty)
                    {
                        elem = _doc.CreateElement(XML_TORBETOR_EDL_GUID);

                        elem.InnerText = _loop.Guid.ToString();
                        rtnVal.AppendChild(elem);
                    }
                    #endregion

                    // Items are written in ItemList order, so a reload rebuilds the same order and
                    // therefore derives the same LoopIn and LoopOut.
                    if ( _loop.ItemList != null )
                    {
                        foreach(EdlManager.CEdlItem _item in _loop.ItemList)
                        {
                            // Each item is dispatched on its Type value and cast to the matching
                            // class; an item whose Type is none of these six is skipped without
                            // any log entry.
                            if ( _item.Type == ItemType.commentary)
                            {
                                elem = CEdlCommentary.ToXML(_doc, (CEdlCommentary)_item);
                                rtnVal.AppendChild(elem);
                            }
                            else if (_item.Type == ItemType.editReference)
                            {
                                elem = CEdlEditRef.ToXML(_doc, (CEdlEditRef)_item);
                                rtnVal.AppendChild(elem);
                            }
                            else if (_item.Type == ItemType.element)
                            {
                                // Only elements and groups receive the EDL type, which they pass
                                // on to their own serialisation.
                                elem = CEdlElement.ToXML(_doc, (CEdlElement)_item, _Type);
                                rtnVal.AppendChild(elem);
                            }
                            else if (_item.Type == ItemType.group)
                            {
                                elem = CEdlGroup.ToXML(_doc, (CEdlGroup)_item, _Type);
                                rtnVal.AppendChild(elem); 
                            }
                            else if (_item.Type == ItemType.marker )
                            {
                                elem = CEdlMarker.ToXML(_doc, (CEdlMarker)_item);
                                rtnVal.AppendChild(elem);
                            }
                            else if (_item.Type == ItemType.transitionEffect)
                            {
                                elem = CEdlTransition.ToXML(_doc, (CEdlTransition)_item);
                                rtnVal.AppendChild(elem);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }

                return rtnVal;
            }
        }
    }
}
