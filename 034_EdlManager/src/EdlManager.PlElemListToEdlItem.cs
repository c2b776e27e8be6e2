/*
 * Turns one flat, ordered list of playlist elements into a single EDL tree node, either a CEdlLoop
 * or a CEdlGroup. A first pass over the list decides which of the two the outer node is. A second
 * pass then walks the list with one shared index: it opens a nested CEdlGroup for each group
 * element and a nested CEdlLoop for each run of elements sharing a loop ID, and moves the index
 * past the members each one takes. PlElemToEdlTransition runs only for transition elements, with
 * the default transitions passed along, while PlElemToEdlItem runs for every element. A null or
 * empty list, or any exception, yields null.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using RenlaNix;
using IpdDataObject;
using CLog = Log.CLog;
using System;
using System.Collections.Generic;

namespace EdlManager
{
    public partial class EdlManager
    {
        /// <summary>
        /// converti les element d'un groupe play list en un CEdlItem
        /// </summary>
        /// <param name="_elemList">liste d'element d'une play list</param>
        /// <param name="_exportMode">mode d'edl</param>
        /// <param name="_defaultTransition">liste des transition par default</param>
        private static CEdlItem PlEltListToEdlItem(List<DataObject<PlaylistCtrlPlaylistElem>> _elemList, CIPRemoteConstants.EdlExportMode _exportMode, List<CEdlTransition> _defaultTransition)
        {
            // Shared by every branch below to hold the transitions made for the current element;
            // it is reassigned before each use, so nothing carries over from one element to the
            // next.
            List<CEdlTransition> _edlTransList;
            try
            {
                // With a null or empty list nothing is built, and control falls through to the
                // final return null.
                if (_elemList != null && _elemList.Count > 0)
                {
                    // Starts true, so a first element that has no loop ID and is not a group keeps
                    // the outer node a loop, with nbIterate left at 0 and hence Iteration 0.
                    bool _isLoop = true;
                    int nbIterate = 0;
                    // The first element already carries a loop ID, so the whole list becomes one
                    // loop and its run count comes from that element.
                    if (_elemList[0].Value.IDLoop.Value > 0)
                    {
                        _isLoop = true;
                        // Only the first element is read here; no later element's loop ID is
                        // compared with it.
                        nbIterate = _elemList[0].Value.NbRunLoop.Value;
                    }
                    else if (_elemList[0].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elmGrp)
                    {
                        // The first element is a group, so the list is a loop only if the group
                        // members met by the scan below all share the loop ID of the first
                        // transition element.
                        int IDGroup = _elemList[0].Value.ID.Value;

                        //on recupere l'element non group
                        int cpt = 1;
                        // Starts at index 1 and stops at the first transition element; if there is
                        // none, cpt ends equal to Count and the else branch makes the list a plain
                        // group.
                        for (; cpt < _elemList.Count; cpt++)
                        {
                            if (_elemList[cpt].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elmTrans)
                            {
                                break;
                            }
                        }

                        // The bounds check comes first, so a list with no transition element never
                        // indexes past its end.
                        if (cpt < _elemList.Count && _elemList[cpt].Value.IDLoop.Value > 0)
                        {
                            //on est dans une loop
                            int _loopId = (int)_elemList[cpt].Value.IDLoop.Value;
                            nbIterate = _elemList[cpt].Value.NbRunLoop.Value;
                            // Starts at the transition itself, not at index 1, so members placed
                            // before it are not compared. Example: group ID 5, then a transition
                            // with IDLoop 7 and NbRunLoop 2, then members with IDLoop 7 and 7
                            // gives a loop of 2 iterations; a later member of group 5 with IDLoop
                            // 0 makes it a group instead.
                            for (int cptInnerLoop = cpt; cptInnerLoop < _elemList.Count; cptInnerLoop++)
                            {
                                PlaylistElem _elm = _elemList[cptInnerLoop];
                                // Elements whose IsInGroupID is another group are skipped, so only
                                // members of the first group can cancel the loop.
                                if (_elm.IsInGroupID == IDGroup)
                                {
                                    if (_elm.IDLoop.Value != _loopId)
                                    {
                                        //toute les IsInstackedGroupID ne sont pas les meme pour en etre sur on regarde par IDLoop
                                        _isLoop = false;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            _isLoop = false;
                        }
                    }
                    // From here the list is walked again to build the tree. The loop case keeps
                    // element 0 inside the loop, while the group case uses element 0 only for the
                    // group's own description, GUID and colours.
                    if (_isLoop)
                    {

                        //groupe
                        CEdlLoop _ret = new CEdlLoop();
                        // Narrowed to ushort for CEdlLoop.Iteration; nbIterate is 0 when no loop
                        // ID was found.
                        _ret.Iteration = (ushort)nbIterate;
                        _ret.ItemList = new List<CEdlItem>();

                        // Index 0 is included, so in the loop case the first element is converted
                        // like all the others.
                        for (int cptLoop = 0; cptLoop < _elemList.Count; cptLoop++)
                        {
                            DataObject<PlaylistCtrlPlaylistElem> _elt = _elemList[cptLoop];

                            // A group element opens a nested CEdlGroup, which takes the element's
                            // comment, GUID and colours and then takes in the elements that follow
                            // it.
                            if (_elt.Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elmGrp)
                            {
                                //on est dans un group de group
                                int IDELeme = _elt.Value.ID.Value;

                                CEdlGroup _ccGroup = new CEdlGroup();
                                _ccGroup.Description = _elt.Value.Comment.Value;
                                _ccGroup.Guid = _elt.Value.ElemGuid.Value;
                                _ccGroup.Metadata = new CEdlGroupMetadata();
                                _ccGroup.Metadata.BackColor_B = (byte)_elt.Value.BackColor_B;
                                _ccGroup.Metadata.BackColor_G = (byte)_elt.Value.BackColor_G;
                                _ccGroup.Metadata.BackColor_R = (byte)_elt.Value.BackColor_R;
                                _ccGroup.Metadata.ForeColor_B = (byte)_elt.Value.ForeColor_B;
                                _ccGroup.Metadata.ForeColor_G = (byte)_elt.Value.ForeColor_G;
                                _ccGroup.Metadata.ForeColor_R = (byte)_elt.Value.ForeColor_R;
                                _ccGroup.ItemList = new List<CEdlItem>();

                                // Moves to the first possible member; the group element itself
                                // yields no leaf item.
                                cptLoop++;

                                // Members must follow the group element without a gap. Collection
                                // stops at the first element whose IsInGroupID differs, or at the
                                // end of the list, and each member is converted on its own without
                                // further nesting.
                                while (cptLoop < _elemList.Count && _elemList[cptLoop].Value.IsInGroupID.Value == IDELeme)
                                {
                                    //get in sub group
                                    if (_elemList[cptLoop].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elmTrans)
                                    {
                                        // A transition element first adds its transitions and
                                        // then, like any other element, whatever PlElemToEdlItem
                                        // returns, so one element can add several items.
                                        _edlTransList = PlElemToEdlTransition(_elemList[cptLoop], _defaultTransition);
                                        if (_edlTransList != null && _edlTransList.Count > 0)
                                        {
                                            foreach (CEdlTransition _edlTrans in _edlTransList)
                                            {
                                                _ccGroup.ItemList.Add(_edlTrans);
                                            }
                                        }
                                    }
                                    // As in the other branches, the result is added only when it
                                    // is not null.
                                    CEdlItem _edlItem = PlElemToEdlItem(_elemList[cptLoop], _exportMode);
                                    if (_edlItem != null)
                                    {
                                        _ccGroup.ItemList.Add(_edlItem);
                                    }
                                    cptLoop++;
                                }
                                // The while loop leaves cptLoop on the first non-member; stepping
                                // back one lets the for loop's increment land on it instead of
                                // skipping it.
                                cptLoop--;

                                // The group is appended only after all its members are collected,
                                // so it sits in the loop's list at the place of its group element.
                                _ret.ItemList.Add(_ccGroup);
                            }
                            else
                            {
                                // An element outside any nested group adds its transitions, if
                                // any, and its item straight into the loop.
                                if (_elt.Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elmTrans)
                                {
                                    _edlTransList = PlElemToEdlTransition(_elt, _defaultTransition);
                                    if (_edlTransList != null && _edlTransList.Count > 0)
                                    {
                                        foreach (CEdlTransition _edlTrans in _edlTransList)
                                        {
                                            _ret.ItemList.Add(_edlTrans);
                                        }
                                    }

                                }
                                CEdlItem _edlItem = PlElemToEdlItem(_elt, _exportMode);
                                if (_edlItem != null)
                                {
                                    _ret.ItemList.Add(_edlItem);
                                }
                            }

                        }
                        // The loop is returned even when its item list ended up empty.
                        return _ret;
                    }
                    else
                    {
                        //groupe
                        CEdlGroup _ret = new CEdlGroup();
                        // Element 0 is always a group element on this path, since only the group
                        // case sets _isLoop to false. It supplies the outer group's properties and
                        // is not itself converted to an item.
                        _ret.Description = _elemList[0].Value.Comment.Value;
                        _ret.Guid = _elemList[0].Value.ElemGuid.Value;
                        _ret.ItemList = new List<CEdlItem>();
                        _ret.Metadata = new CEdlGroupMetadata();
                        _ret.Metadata.BackColor_B = (byte)_elemList[0].Value.BackColor_B;
                        _ret.Metadata.BackColor_G = (byte)_elemList[0].Value.BackColor_G;
                        _ret.Metadata.BackColor_R = (byte)_elemList[0].Value.BackColor_R;
                        _ret.Metadata.ForeColor_B = (byte)_elemList[0].Value.ForeColor_B;
                        _ret.Metadata.ForeColor_G = (byte)_elemList[0].Value.ForeColor_G;
                        _ret.Metadata.ForeColor_R = (byte)_elemList[0].Value.ForeColor_R;

                        for (int cpt = 1; cpt < _elemList.Count; cpt++)
                        {
                            DataObject<PlaylistCtrlPlaylistElem> _elt = _elemList[cpt];
                            // A loop ID opens a nested CEdlLoop, which takes every following
                            // consecutive element with the same loop ID.
                            if (_elt.Value.IDLoop.Value > 0)
                            {
                                //next element is in a loop, we creat it and fill it with element

                                uint idLoop = _elt.Value.IDLoop.Value;
                                CEdlLoop _ccLoop = new CEdlLoop();
                                _ccLoop.Iteration = _elt.Value.NbRunLoop.Value;

                                _ccLoop.ItemList = new List<CEdlItem>();
                                // Carries on from the element that opened the loop, so that
                                // element is the loop's first item. Example: after the group
                                // element come A (no loop), B and C (IDLoop 7, NbRunLoop 3), then
                                // D (no loop); the result is Group{A, Loop(3){B, C}, D}.
                                for (; cpt < _elemList.Count; cpt++)
                                {

                                    DataObject<PlaylistCtrlPlaylistElem> _elt2 = _elemList[cpt];
                                    // The first element with another loop ID ends the loop and
                                    // leaves cpt pointing at it.
                                    if (_elt2.Value.IDLoop.Value != idLoop)
                                    {
                                        break;
                                    }
                                    // A nested group inside the loop is built as in the loop
                                    // branch above; its members are gathered by IsInGroupID alone,
                                    // and their loop IDs are not checked.
                                    if (_elt2.Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elmGrp)
                                    {
                                        //on est dans un group de group
                                        int IDELeme = _elt2.Value.ID.Value;

                                        CEdlGroup _ccGroup = new CEdlGroup();
                                        _ccGroup.Description = _elt2.Value.Comment.Value;
                                        _ccGroup.Guid = _elt2.Value.ElemGuid.Value;
                                        _ccGroup.Metadata = new CEdlGroupMetadata();
                                        _ccGroup.Metadata.BackColor_B = (byte)_elt2.Value.BackColor_B;
                                        _ccGroup.Metadata.BackColor_G = (byte)_elt2.Value.BackColor_G;
                                        _ccGroup.Metadata.BackColor_R = (byte)_elt2.Value.BackColor_R;
                                        _ccGroup.Metadata.ForeColor_B = (byte)_elt2.Value.ForeColor_B;
                                        _ccGroup.Metadata.ForeColor_G = (byte)_elt2.Value.ForeColor_G;
                                        _ccGroup.Metadata.ForeColor_R = (byte)_elt2.Value.ForeColor_R;
                                        _ccGroup.ItemList = new List<CEdlItem>();

                                        cpt++;

                                        while (cpt < _elemList.Count && _elemList[cpt].Value.IsInGroupID.Value == IDELeme)
                                        {
                                            //get in sub group
                                            if (_elemList[cpt].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elmTrans)
                                            {
                                                _edlTransList = PlElemToEdlTransition(_elemList[cpt], _defaultTransition);
                                                if (_edlTransList != null && _edlTransList.Count > 0)
                                                {
                                                    foreach (CEdlTransition _edlTrans in _edlTransList)
                                                    {
                                                        _ccGroup.ItemList.Add(_edlTrans);
                                                    }
                                                }
                                            }
                                            CEdlItem _edlItem = PlElemToEdlItem(_elemList[cpt], _exportMode);
                                            if (_edlItem != null)
                                            {
                                                _ccGroup.ItemList.Add(_edlItem);
                                            }
                                            cpt++;
                                        }
                                        _ccLoop.ItemList.Add(_ccGroup);
                                        // Steps back past the overshoot of the member scan, so the
                                        // inner for loop's increment reaches the next element.
                                        cpt--;
                                    }
                                    else
                                    {
                                        if (_elt2.Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elmTrans)
                                        {
                                            _edlTransList = PlElemToEdlTransition(_elt2, _defaultTransition);
                                            if (_edlTransList != null && _edlTransList.Count > 0)
                                            {
                                                foreach (CEdlTransition _edlTrans in _edlTransList)
                                                {
                                                    _ccLoop.ItemList.Add(_edlTrans);
                                                }
                                            }
                                        }
                                        // Every non-group element of the loop, transition or not,
                                        // also goes through PlElemToEdlItem.
                                        CEdlItem _edlItem = PlElemToEdlItem(_elt2, _exportMode);
                                        if (_edlItem != null)
                                        {
                                            _ccLoop.ItemList.Add(_edlItem);
                                        }

                                    }
                                }
                                // cpt points at the element that ended the loop, or equals Count;
                                // stepping back lets the outer for loop's increment visit it next.
                                cpt--;
                                _ret.ItemList.Add(_ccLoop);
                            }
                            else
                            {
                                // A plain element of the outer group adds its transitions, if any,
                                // and then its item.
                                if (_elt.Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.elmTrans)
                                {
                                    _edlTransList = PlElemToEdlTransition(_elt, _defaultTransition);
                                    if (_edlTransList != null && _edlTransList.Count > 0)
                                    {
                                        foreach (CEdlTransition _edlTrans in _edlTransList)
                                        {
                                            _ret.ItemList.Add(_edlTrans);
                                        }
                                    }
                                }
                                CEdlItem _edlItem = PlElemToEdlItem(_elt, _exportMode);
                                if (_edlItem != null)
                                {
                                    _ret.ItemList.Add(_edlItem);
                                }
                            }

                        }

                        // Returned even when no items were added; for example, a list holding only
                        // the group element gives an empty group.
                        return _ret;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception during the conversion is logged under m_LogType and the partly
                // built node is dropped, so the method returns null.
                CLog.Log.AddException(m_LogType, ex);
            }
            // Reached for a null or empty list and after a logged exception.
            return null;
        }
    }
}
