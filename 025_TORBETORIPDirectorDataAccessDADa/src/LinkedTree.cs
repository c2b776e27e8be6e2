/*
 * Holds values of type T as a three-level tree: groups keyed by MSListPos, fill key elements keyed
 * by FillKeyID, FillKeyType and FillKeyPos, and elements tagged with Role and Mode. GetFromDB
 * fills it from sorted query rows through AddLast, which only extends the last group and its last
 * fill key element, and marks one element as the main element. SetMainElementFirstGangChild keeps
 * the main element's group at index 0, which Next, Previous and GetMatchingElementList depend on.
 * Next and Previous move the main element into another group, and GetMatchingElementList pairs
 * this tree's elements with a second tree's.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// managing a linked tree of elements when a player is ganged with other channels
    /// </summary>
    /// <typeparam name="T">IDAPlayerItem</typeparam>
    /// <typeparam name="V">Type implementing IDAGangable and DataObjectBase</typeparam>
    internal class LinkedTree<T, V> : IDAPrivateLinkedTree<T>
        where T : IDAGangable<T>
        where V : DataObjectBase<T, V>, T, new()
    {   

        /// <summary>
        /// Log category passed with each logged exception. GetFromDB and the derived loaders reach
        /// it through GangedPlayers, which inherits it.
        /// </summary>
        protected static string m_LogType = "DADataObject";


        /// <summary>
        /// Top level of the tree, one entry per group. AddLast appends groups in row order, and
        /// SetMainElementFirstGangChild later rotates them so the main element's group is first.
        /// </summary>
        private List<IDAGangedElement<T>> m_GangedElements = new List<IDAGangedElement<T>>();

        public int Count
        {
            get { return m_Count; }
        }

        /// <summary>
        /// Number of elements added by AddLast since GetFromDB last reset the tree.
        /// </summary>
        private int m_Count;

        public int? MSListID { get { return m_MSListID; } }

        /// <summary>
        /// First positive MSListID seen during the last load, or null if no row had one.
        /// </summary>
        private int? m_MSListID = null;

        /// <summary>
        /// ganged element groups in player tree
        ///
        /// ordered by msListPos asc, fillKeyType asc, fillKeyPos asc, Role asc, Mode asc
        /// </summary>
        public List<IDAGangedElement<T>> GangedElements { get { return m_GangedElements; } }

        /// <summary>
        /// the main element from our linked tree
        /// </summary>
        public IDALinkedTreeElement<T> MainElement
        {
            get
            {
                return m_MainElement;
            }
        }

        /// <summary>
        /// Element that GetFromDB's predicate accepted, later replaced by Next and Previous. It is
        /// null when no row matched.
        /// </summary>
        private IDALinkedTreeElement<T> m_MainElement;

        public LinkedTree()
        {

        }

        /// <summary>
        /// add to last position in linked tree structure
        /// </summary>
        /// <param name="_MSListPos">msListPos</param>
        /// <param name="_FillKeyID">fillKeyID</param>
        /// <param name="_FillKeyType">fillKeyType</param>
        /// <param name="_FillKeyPos">fillKeyPos</param>
        /// <param name="_role">role</param>
        /// <param name="_mode">mode</param>
        /// <param name="_Element">Element to be added</param>
        internal IDALinkedTreeElement<T> AddLast(byte? _MSListPos, int? _FillKeyID, byte _FillKeyType,
                                                 byte? _FillKeyPos, byte _role, byte _mode,
                                                 T _Element)
        {
            // Returns the new element, or null after a logged exception, in which case Count is
            // not increased.
            LinkedTreeElement<T> m_LinkedTreeElement = null;
            try
            {
                IDALinkedTreeFillKeyElement<T> m_LinkedTreeFillKeyElement = null;
                // Nulls compare equal here, so consecutive rows without a list position share one
                // group. Example: MSListPos 1, 1, 2 gives two groups, but 1, 2, 1 would give
                // three, which is why rows must arrive sorted.
                if (m_GangedElements.Count == 0)
                {  //if it is the first element - add gangedparent and fill key
                    m_GangedElements.Add(new GangedElement<T>(_MSListPos));

                }

                else if (_MSListPos != m_GangedElements[m_GangedElements.Count - 1].MSListPos)
                {
                    m_GangedElements.Add(new GangedElement<T>(_MSListPos));
                }

                // The fill key element to extend is the last one in the last group, or null when
                // that group is still empty.
                m_LinkedTreeFillKeyElement = (m_GangedElements[m_GangedElements.Count - 1].FillKeyElements.Count == 0) ?
                (null) : (m_GangedElements[m_GangedElements.Count - 1].FillKeyElements[m_GangedElements[m_GangedElements.Count - 1].FillKeyElements.Count - 1]);


                // A row stays under the previous fill key element only if its FillKeyID,
                // FillKeyPos and FillKeyType all match that element's. Otherwise a new fill key
                // element is appended to the last group.
                if (m_LinkedTreeFillKeyElement == null || //if no FillKeyParent exists in ganged group - add fill key     
                   m_LinkedTreeFillKeyElement.FillKeyID != _FillKeyID ||
                   m_LinkedTreeFillKeyElement.FillKeyPos != _FillKeyPos ||
                   m_LinkedTreeFillKeyElement.FillKeyType != _FillKeyType)
                {
                    m_LinkedTreeFillKeyElement = new LinkedTreeFillKeyElement<T>(_FillKeyID, _FillKeyPos,
                                                                             _FillKeyType, m_GangedElements[m_GangedElements.Count - 1]);
                    m_GangedElements[m_GangedElements.Count - 1].FillKeyElements.Add(m_LinkedTreeFillKeyElement);
                }

                // Each element refers to its fill key element, and each fill key element to its
                // group. This chain is how MainElement.FillKeyParent.GangedParent leads back to
                // the group list.
                m_LinkedTreeElement = new LinkedTreeElement<T>(_mode, _role, _Element, m_LinkedTreeFillKeyElement);
                m_LinkedTreeFillKeyElement.Elements.Add(m_LinkedTreeElement);
                m_Count++;
            }

            catch (Exception infraException)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, infraException);

            }

            return m_LinkedTreeElement;

        }
        /// <summary>
        /// Does the same pairing as GetMatchingElementList but returns the values the paired
        /// elements hold. If two paired elements hold equal values, Dictionary.Add throws; the
        /// exception is logged and the pairs added before it are returned.
        /// </summary>
        public Dictionary<T, U> GetMatchingList<U>(IDALinkedTree<U> _matchingtree,
                                                   U _ValueForKeyNotFound, bool _applyFillKey)
            where U : IDAGangable<U>
        {
            Dictionary<T, U> ret_Dict = new Dictionary<T, U>();
            try
            {
                Dictionary<IDALinkedTreeElement<T>, IDALinkedTreeElement<U>> tmpDict =
                    GetMatchingElementList<U>(_matchingtree, _ValueForKeyNotFound, _applyFillKey);

                foreach (KeyValuePair<IDALinkedTreeElement<T>, IDALinkedTreeElement<U>> pair in tmpDict)
                {
                    ret_Dict.Add(pair.Key.Value, pair.Value.Value);
                }
            }
            catch (Exception infraException)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, infraException);

            }


            return ret_Dict;
        }

        public Dictionary<IDALinkedTreeElement<T>, IDALinkedTreeElement<U>>
            GetMatchingElementList<U>(IDALinkedTree<U> _matchingtree,
                                                   U _ValueForKeyNotFound)
            where U : IDAGangable<U>
        {

            // Pairing across fill key elements beyond the main one is switched on by default.
            return GetMatchingElementList<U>(_matchingtree, _ValueForKeyNotFound, true);
        }
        /// <summary>
        /// Maps elements of this tree to elements of _matchingtree at the same place. It pairs the
        /// two main elements first, then the main element's siblings with equal Mode and Role,
        /// then, with _ApplyFillKey, elements of groups at equal index under fill key elements with
        /// equal FillKeyType and FillKeyPos. Some unmatched elements map to a shared placeholder,
        /// and others get no entry. Any exception, including a duplicate key in Dictionary.Add, is
        /// logged and the partial dictionary is returned.
        /// </summary>
        public Dictionary<IDALinkedTreeElement<T>, IDALinkedTreeElement<U>>
            GetMatchingElementList<U>(IDALinkedTree<U> _matchingtree,
                                                   U _ValueForKeyNotFound, bool _ApplyFillKey)
            where U : IDAGangable<U>
        {

            Dictionary<IDALinkedTreeElement<T>, IDALinkedTreeElement<U>> ret_Dict =
                new Dictionary<IDALinkedTreeElement<T>, IDALinkedTreeElement<U>>();
            // One placeholder, with Mode and Role 0 and no fill key parent, serves every unmatched
            // entry.
            IDALinkedTreeElement<U> dummyElement = new LinkedTreeElement<U>(0, 0, _ValueForKeyNotFound, null);
            try
            {

                // The pair is added even when _matchingtree has no main element; the value is then
                // null.
                if (m_MainElement != null)
                    ret_Dict.Add(m_MainElement, _matchingtree.MainElement);

                // Everything below dereferences MainElement, so a tree with several elements but
                // no main element throws at once and returns only the main pair.
                if (Count > 1)
                {
                    // These flags record whether the main element sits under a template or an item
                    // fill key. The placeholder rules below use them to drop the other kind from
                    // the main element's group.
                    bool isMainTemplate = (MainElement.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.TemplateCGElementDataOffset);
                    bool isMainItem = (MainElement.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.ItemDataOffset);

                    ((IDAPrivateLinkedTree<U>)_matchingtree).SetMainElementFirstGangChild();
                    // Both trees are rotated so that gangIdx 0 holds each tree's main group. This
                    // makes the index-by-index pairing below relative to each main element.
                    SetMainElementFirstGangChild();

                    //check elements in same FillkeyParent as MainElement
                    foreach (LinkedTreeElement<T> element in MainElement.FillKeyParent.Elements)
                    {
                        // Siblings of the main element pair with the first element of the matching
                        // main fill key element that has the same Mode and Role. Several siblings
                        // can therefore map to one target.
                        if (element != MainElement)
                        {
                            LinkedTreeElement<U> mtcElement = null;
                            //iterate through all elements in MainElements FillKeyParent  
                            foreach (LinkedTreeElement<U> target in _matchingtree.MainElement.FillKeyParent.Elements)
                            {
                                if (target.Mode == element.Mode && target.Role == element.Role)
                                {

                                    mtcElement = target;
                                    break;
                                }
                            }

                            if (mtcElement != null)
                            {
                                ret_Dict.Add(element, mtcElement);
                                continue;
                            }
                            else
                            {//we didn't find it => remove it later
                                if (isMainTemplate &&
                                   element.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.ItemDataOffset)
                                {
                                    ret_Dict.Add(element, dummyElement);
                                }
                                else if (isMainItem &&
                                          element.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.TemplateCGElementDataOffset)
                                {
                                    ret_Dict.Add(element, dummyElement);
                                }
                            }
                        }

                    }


                    // Without _ApplyFillKey only the main fill key element is paired.
                    if (_ApplyFillKey)
                    {

                        //create Dictionary of ganged group structure
                        for (int gangIdx = 0; gangIdx < GangedElements.Count &&
                            gangIdx < _matchingtree.GangedElements.Count; gangIdx++)
                        {
                            // Both flags start true only at index 0, the main group after
                            // rotation.
                            bool isTemplateAndStillSameAsset = isMainTemplate &&
                                GangedElements[gangIdx] == MainElement.FillKeyParent.GangedParent;
                            bool isItem_and_FrameNum_CheckNeeded = isMainItem &&
                                GangedElements[gangIdx] == MainElement.FillKeyParent.GangedParent;

                            // Fill key types other than item are always looked up. An item fill
                            // key is looked up only in a group where isTemplateAndStillSameAsset
                            // holds, or when the matching tree's first element holds an
                            // IpdBasedPlaylistItem.
                            foreach (LinkedTreeFillKeyElement<T> elementFillKey in GangedElements[gangIdx].FillKeyElements)
                            {

                                //! AssetItem_TC (11.2010): change for Matching List with Playlists
                                if (isTemplateAndStillSameAsset || elementFillKey.FillKeyType != (byte)CIPRemoteConstants.FillAndKeyType.ItemDataOffset ||
                                    _matchingtree.GangedElements[0].FillKeyElements[0].Elements[0].Value is IpdBasedPlaylistItem)
                                {
                                    // The counterpart is the first fill key element in the
                                    // matching group at the same index with equal FillKeyType and
                                    // FillKeyPos. FillKeyID is not compared.
                                    LinkedTreeFillKeyElement<U> tmpElement = null;
                                    //iterate through matching tree fillkeyelements of current ganged element
                                    foreach (LinkedTreeFillKeyElement<U> target in
                                        _matchingtree.GangedElements[gangIdx].FillKeyElements)
                                    {
                                        if (target.FillKeyType == elementFillKey.FillKeyType &&
                                            target.FillKeyPos == elementFillKey.FillKeyPos)
                                        {
                                            tmpElement = target;
                                            break;

                                        }

                                    }

                                    if (tmpElement != null)
                                    {
                                        // A template that finds a counterpart sets
                                        // isTemplateAndStillSameAsset for the rest of this group.
                                        // Item fill key elements visited after it in the group are
                                        // then looked up, and mapped to the placeholder if they
                                        // have no counterpart.
                                        if (elementFillKey.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.TemplateCGElementDataOffset)
                                            isTemplateAndStillSameAsset = true;

                                        // The main fill key element was already paired above.
                                        // Skipping it keeps Dictionary.Add from receiving its
                                        // elements twice.
                                        if (elementFillKey != MainElement.FillKeyParent)
                                        {
                                            foreach (LinkedTreeElement<T> element in elementFillKey.Elements)
                                            {
                                                LinkedTreeElement<U> mtcElement = null;
                                                //iterate through all elements in current FillKeyParent in Matching LinkedTree  
                                                foreach (LinkedTreeElement<U> target in tmpElement.Elements)
                                                {
                                                    if (target.Mode == element.Mode && target.Role == element.Role)
                                                    {

                                                        mtcElement = target;
                                                        break;
                                                    }

                                                }

                                                // Elements with no equal Mode and Role in the
                                                // counterpart get no entry.
                                                if (mtcElement != null)
                                                {
                                                    ret_Dict.Add(element, mtcElement);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {

                                        //remove all elements with item as fillkeytype
                                        //to prevent unsynchronized CGs
                                        if (isTemplateAndStillSameAsset &&
                                           elementFillKey.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.ItemDataOffset)
                                        {
                                            // An unmatched item fill key element in a
                                            // template-flagged group sends all its elements to the
                                            // placeholder. The continue then skips the item check
                                            // below.
                                            foreach (LinkedTreeElement<T> element in elementFillKey.Elements)
                                            {
                                                ret_Dict.Add(element, dummyElement);
                                            }
                                            continue;
                                        }


                                        // In the main group of an item main element, an unmatched
                                        // template fill key element sends all its elements to the
                                        // placeholder.
                                        if (isItem_and_FrameNum_CheckNeeded &&
                                            elementFillKey.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.TemplateCGElementDataOffset)
                                        {
                                            foreach (LinkedTreeElement<T> element in elementFillKey.Elements)
                                            {
                                                ret_Dict.Add(element, dummyElement);
                                            }

                                        }

                                    }

                                }
                                else
                                {
                                    //remove all elements with item as fillkeytype
                                    //to prevent unsynchronized CGs
                                    if (isTemplateAndStillSameAsset &&
                                      elementFillKey.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.ItemDataOffset)
                                    {
                                        // Reached for item fill key elements that were not looked
                                        // up. The same placeholder checks as in the unmatched case
                                        // are applied.
                                        foreach (LinkedTreeElement<T> element in elementFillKey.Elements)
                                        {
                                            ret_Dict.Add(element, dummyElement);
                                        }

                                        continue;
                                    }


                                    if (isItem_and_FrameNum_CheckNeeded &&
                                        elementFillKey.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.TemplateCGElementDataOffset)
                                    {
                                        foreach (LinkedTreeElement<T> element in elementFillKey.Elements)
                                        {
                                            ret_Dict.Add(element, dummyElement);
                                        }

                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception infraException)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, infraException);

            }

            return ret_Dict;
        }



        /// <summary>
        /// load the tree from the database
        /// </summary>
        /// <returns>
        /// returns false and ReturnCode OK if there was no matching Main Element
        /// </returns>
        public ReturnCodeGeneric<bool> GetFromDB(string _query,
                                                 Predicate<T> _MatchForMain,
                                                 params object[] _parms)
        {
            // The code becomes OK only after all rows are read. The value becomes true only when
            // _MatchForMain accepted a row.
            ReturnCodeGeneric<bool> ReturnValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            IInfraRemoteDb irdb = null;
            SqlDataReader reader = null;

            try
            {

                // The database object comes from the factory and is handed back to it in the
                // finally block.
                irdb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdatePlayerTrainLive", m_LogType);
                // Count, groups, main element and list ID from an earlier load are reset.
                m_Count = 0;
                // Old contents are dropped before the query runs, so a failed load leaves an empty
                // or partly filled tree rather than the previous one.
                m_GangedElements.Clear();
                m_MainElement = null;
                m_MSListID = null;

                // If Select does not return OK, no rows are read and its code is returned with
                // false.
                ReturnValue.ReturnCode = irdb.Select(ref reader, _query, _parms);
                if (ReturnValue == ReturnCode.OK)
                {
                    while (reader.Read())
                    {
                        // Each row becomes a new V filled by SetFieldValue. The first seven
                        // columns are read by position and must be, in order, MSListID, MSListPos,
                        // FillKeyID, FillKeyType, FillKeyPos, Role and Mode, as both loaders'
                        // SELECT lists give them.
                        V curPlayer = new V();
                        curPlayer.SetFieldValue(reader, false);
                        int? MSListID = (!reader.IsDBNull(0)) ? (int?)reader.GetInt32(0) : (int?)null;
                        byte? MSListPos = (!reader.IsDBNull(1)) ? (byte?)reader.GetByte(1) : (byte?)null;

                        int? FillKeyID = (!reader.IsDBNull(2)) ? (int?)reader.GetInt32(2) : (int?)null;
                        // FillKeyType, Role and Mode have no null check, so a null there throws
                        // and the load ends NOT_OK.
                        byte FillKeyType = reader.GetByte(3);
                        byte? FillKeyPos = (!reader.IsDBNull(4)) ? (byte?)reader.GetByte(4) : (byte?)null;
                        byte Role = reader.GetByte(5);
                        byte Mode = reader.GetByte(6);

                        // Only the first positive list ID is kept; zero, negative and null values
                        // are skipped.
                        if (MSListID != null && MSListID.Value > 0 && m_MSListID == null)
                            m_MSListID = MSListID;

                        IDALinkedTreeElement<T> currentNode = AddLast(MSListPos,
                                                                      FillKeyID, FillKeyType, FillKeyPos,
                                                                      Role, Mode,
                                                                      curPlayer);
                        // If several rows pass the predicate, the last one becomes the main
                        // element.
                        if (_MatchForMain(curPlayer))
                        {
                            m_MainElement = currentNode;
                            ReturnValue.ReturnValue = true;
                        }
                    }

                    ReturnValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(GangedPlayers.m_LogType, exc);
                ReturnValue = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            }
            finally
            {
                // Rotation runs on every exit, including after an exception, so a main element
                // found before the failure still has its group first.
                SetMainElementFirstGangChild();
                // The reader and the database object are released in separate guarded blocks, so a
                // failure in one is only logged and the other still runs.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(GangedPlayers.m_LogType, exc);
                }
                try
                {
                    if (irdb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(irdb);
                        irdb = null;
                    }
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(GangedPlayers.m_LogType, exc);
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Sets the first ganged child of the main element to the first in the list
        /// </summary>
        public void SetMainElementFirstGangChild()
        {
            // Moves the front group to the end one step at a time until the main element's group
            // is first, keeping the cyclic order. Example: groups A, B, C with the main element in
            // C become C, A, B. Nothing happens with no groups or no main element.
            lock (m_GangedElements)
            {
                try
                {
                    if (m_GangedElements.Count > 0 &&
                        m_MainElement != null && m_MainElement.FillKeyParent != null)
                    {
                        while (m_GangedElements[0] != m_MainElement.FillKeyParent.GangedParent)
                        {
                            m_GangedElements.Add(m_GangedElements[0]);
                            m_GangedElements.RemoveAt(0);
                        }
                    }
                }
                catch (Exception infraException)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, infraException);

                }
            }
        }

        /// <summary>
        /// replace the main element with matching instead of the actual main element
        ///
        /// if matching fails the actual main element will be used
        /// </summary>
        /// <param name="_GangedGroup"></param>
        /// <returns>
        /// 
        /// returns true if matching succeeded
        ///        false otherwise
        /// </returns>
        private bool ReplaceMainElementWithGangedOne(IDAGangedElement<T> _GangedGroup)
        {
            return ReplaceMainElementWithGangedOne(_GangedGroup, false);
        }

        /// <summary>
        /// Finds the fill key element in _GangedGroup with the main element's FillKeyType and
        /// FillKeyPos, then an element there with the same Role and Mode. With from_swp only Role
        /// must match, and the highest Mode is chosen. On a match that element becomes the main
        /// element and its group is rotated to the front; otherwise nothing changes and false is
        /// returned.
        /// </summary>
        private bool ReplaceMainElementWithGangedOne(IDAGangedElement<T> _GangedGroup, bool from_swp)
        {
            bool retval = false;
            IDALinkedTreeElement<T> elementmtc;
            List<IDALinkedTreeElement<T>> elementsmtc;
            try
            {
                IDALinkedTreeFillKeyElement<T> currentFK = _GangedGroup.FillKeyElements.Find(delegate(IDALinkedTreeFillKeyElement<T> _f)
                {

                    return _f.FillKeyType == m_MainElement.FillKeyParent.FillKeyType &&
                             _f.FillKeyPos == m_MainElement.FillKeyParent.FillKeyPos;
                    //! AssetItem_TC (1.2011) : FillKeyID is not really set anymore in the new asset xchange tables for elements,
                    //so it should not be necessary to test it
                });

                if (currentFK != null)
                {
                    if (!from_swp)
                    {
                        elementmtc = currentFK.Elements.Find(delegate(IDALinkedTreeElement<T> _t)
                        {

                            return _t.Role == m_MainElement.Role && _t.Mode == m_MainElement.Mode;
                        });

                    }
                    else
                    {
                        elementsmtc = currentFK.Elements.FindAll(delegate(IDALinkedTreeElement<T> _t)
                        {
                            return _t.Role == m_MainElement.Role;
                        });
                        if (elementsmtc.Count > 0)
                        {
                            // Sorting puts higher Mode first. Example: modes 0, 2 and 1 yield the
                            // element with Mode 2.
                            elementsmtc.Sort(ElementCompare);
                        }

                        elementmtc = (elementsmtc.Count > 0) ? elementsmtc[0] : null;
                    }
                    if (elementmtc != null)
                    {
                        retval = true;

                        m_MainElement = elementmtc;
                        SetMainElementFirstGangChild();
                    }
                }
            }
            catch (Exception infraException)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, infraException);

            }

            return retval;
        }
        /// <summary>
        /// Returns 1 when _x has the lower Mode and -1 when it has the higher, giving descending
        /// order by Mode alone.
        /// </summary>
        private int ElementCompare(IDALinkedTreeElement<T> _x, IDALinkedTreeElement<T> _y)
        {
            int retVal = 0;
            if (_x.Mode < (_y.Mode))
            {
                retVal = 1;
            }
            else if (_x.Mode > (_y.Mode))
            {
                retVal = -1;
            }
            else
            {
                retVal = 0;
            }
            return retVal;
        }


        /// <summary>
        /// convert structure to D-Type list 
        /// </summary>
        public List<T> GetList()
        {
            // Values come in GetElements order, so after a load or move the main element's group
            // comes first.
            List<T> list = new List<T>();
            try
            {
                list = GetElements().ConvertAll<T>(delegate(IDALinkedTreeElement<T> p) { return p.Value; });

            }
            catch (Exception infraException)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, infraException);

            }

            return list;
        }

        /// <summary>
        ///  get list of D-Type with ganged group hierachy
        /// </summary>
        public List<IDALinkedTreeElement<T>> GetElements()
        {
            // Flattens the groups in current list order, each adding what its own GetElements
            // returns. After an exception, the elements gathered so far are returned.
            List<IDALinkedTreeElement<T>> ret_elements = new List<IDALinkedTreeElement<T>>();

            try
            {

                foreach (GangedElement<T> gangedElement in m_GangedElements)
                {
                    ret_elements.AddRange(gangedElement.GetElements());
                }

            }
            catch (Exception infraException)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, infraException);

            }

            return ret_elements;
        }

        ///<summary>
        ///
        /// returns false if no matching available
        /// </summary>
        public bool Next()
        {
            // The body is empty. Each pass checks i and retVal, then the iterator calls
            // ReplaceMainElementWithGangedOne for group i, so groups 1, 2 and onward are tried
            // until one succeeds. Example: with groups A, B, C and the main element in A, a match
            // in B leaves B, C, A.
            bool retVal = false;
            try
            {
                for (int i = 1; i < m_GangedElements.Count && !retVal;
                            retVal = ReplaceMainElementWithGangedOne(m_GangedElements[i]), i++)

                {
                }
            }
            catch (Exception infraException)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, infraException);

            }

            return retVal;
        }

        public bool Previous()
        {
            bool retVal = false;
            try
            {
                // Tries groups from the last back to index 1 and stops at the first success.
                // Example: with groups A, B, C and the main element in A, C is tried first, and a
                // match there leaves C, A, B.
                for (int i = m_GangedElements.Count - 1; i > 0 && !retVal; i--)
                {
                    retVal = ReplaceMainElementWithGangedOne(m_GangedElements[i]);
                }
            }
            catch (Exception infraException)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, infraException);

            }


            return retVal;
        }

        public bool Next(bool from_swp)
        {
            bool retVal = false;
            try
            {

                // Same walk as Next, but from_swp is passed on so a match needs only the main
                // element's Role and prefers the highest Mode.
                for (int i = 1; i < m_GangedElements.Count && !retVal;
                                retVal = ReplaceMainElementWithGangedOne(m_GangedElements[i], from_swp), i++)
                {
                    ;
                }
            }
            catch (Exception infraException)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, infraException);

            }

            return retVal;
        }

        public bool Previous(bool from_swp)
        {
            bool retVal = false;
            try
            {

                // Same walk as Previous, with from_swp passed on.
                for (int i = m_GangedElements.Count - 1; i > 0 && !retVal; i--)
                {
                    retVal = ReplaceMainElementWithGangedOne(m_GangedElements[i], from_swp);
                }

            }
            catch (Exception infraException)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, infraException);

            }

            return retVal;
        }



        /// <summary>
        /// Fill and key type of the group holding the player item (same PlayerID and Num); None when
        /// no group holds it or the elements are not player items.
        /// </summary>
        public CIPRemoteConstants.FillAndKeyType GetParentType(IDAPlayerItem elem)
        {
            try
            {
                // The first element, in current group order, whose value is an IDAPlayerItem with
                // equal PlayerID and Num decides the result. LsmSerialNum is not compared, and an
                // exception is logged and yields None.
                foreach (IDAGangedElement<T> ganged in m_GangedElements)
                    foreach (IDALinkedTreeFillKeyElement<T> fillKey in ganged.FillKeyElements)
                        foreach (IDALinkedTreeElement<T> element in fillKey.Elements)
                        {
                            IDAPlayerItem item = element.Value as IDAPlayerItem;
                            if (item != null && item.PlayerID.Value == elem.PlayerID.Value && item.Num.Value == elem.Num.Value)
                                return (CIPRemoteConstants.FillAndKeyType)fillKey.FillKeyType;
                        }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            return CIPRemoteConstants.FillAndKeyType.None;
        }
    }
}
