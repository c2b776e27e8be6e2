/*
 * Loads rows from a SQL query into a three-level tree: ganged groups keyed by MSListPos, fill-key
 * groups keyed by FillKeyID, FillKeyPos and FillKeyType, and leaf elements carrying role, mode and
 * the row's data object. GetFromDB resets the tree and feeds each row to AddLast. AddLast only
 * ever compares a row with the last gang and last fill key, so the query's ORDER BY is what makes
 * each group come out whole. One element is chosen as main by a predicate, and
 * SetMainElementFirstGangChild then rotates the gang list so the main's gang sits at index 0. Next
 * and Previous move the main to a matching element in another gang, and GetMatchingElementList
 * pairs this tree's elements with another tree's by role and mode relative to both mains.
 * GangedAssets supplies the AssetItem query and static lookups of a single AssetItem ID.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using CIpRemoteDb;
using RenlaNix;
using System.Data;
using System.Data.SqlClient;
using CLog = Log.CLog;

namespace MagicManager
{
    /// <summary>
    /// The tree's state is rebuilt by each GetFromDB call, and its gang order changes whenever the
    /// main element moves, so indexes into GangedElements are only meaningful relative to the
    /// current main.
    /// </summary>
    public class LinkedTree<T> where T : IpdDataObject.DataObjectBase, new()
    {
        #region Prop
        /// <summary>
        /// Counts the elements added by AddLast since the last reset in GetFromDB;
        /// GetMatchingElementList uses it to tell whether anything beyond the main exists.
        /// </summary>
        private int m_Count = 0;
        public int Count { get { return m_Count; } }
        private List<GangedElement<T>> m_GangedElements = new List<GangedElement<T>>();
        /// <summary>
        /// Holds the first non-null MSListID read during a load; different values on later rows are
        /// ignored.
        /// </summary>
        private int? m_MSListID = null;
        public int? MSListID { get { return m_MSListID; } }
        public List<GangedElement<T>> GangedElements { get { return m_GangedElements; } }
        /// <summary>
        /// Stays null until a loaded row satisfies the main predicate; if several rows match, the
        /// last one read wins. Next and Previous replace it with elements from other gangs.
        /// </summary>
        private Element<T> m_MainElement;
        public Element<T> MainElement
        {
            get { return m_MainElement; }
        }
        #endregion
        #region Constructors
        public LinkedTree()
        {

        }

        #endregion
        #region Internal Methods
        /// <summary>
        /// Appends one row to the tail of the tree. A new gang or fill key is started only when the
        /// row differs from the last one, so rows must arrive grouped: MSListPos values 1, 2, 1
        /// yield three gangs, not two. Returns null and leaves Count unchanged if anything throws.
        /// </summary>
        internal Element<T> AddLast(byte? _MSListPos, int? _FillKeyID, byte _FillKeyType, byte? _FillKeyPos, byte _role, byte _mode, T _Element)
        {
            Element<T> returnVal = null;
            try
            {

                //find gang element identified by MSListPos or create it
                if (m_GangedElements.Count == 0 || (_MSListPos != m_GangedElements[m_GangedElements.Count - 1].MSListPos))
                {
                    // Nullable comparison treats two nulls as equal, so consecutive rows with a
                    // null MSListPos share one gang.
                    m_GangedElements.Add(new GangedElement<T>(_MSListPos));
                }

                //find FillKeyElement identified by FillKey or create it
                FillKeyElement<T> curElement = m_GangedElements[m_GangedElements.Count - 1].FillKeyElements.Count == 0 ? null : m_GangedElements[m_GangedElements.Count - 1].FillKeyElements[m_GangedElements[m_GangedElements.Count - 1].FillKeyElements.Count - 1];
                // All three keys must match the last fill key, with null equal to null; any
                // difference starts a new fill key whose parent is the current last gang, reached
                // later through GangedParent.
                if (curElement == null || curElement.FillKeyID != _FillKeyID || curElement.FillKeyPos != _FillKeyPos || curElement.FillKeyType != _FillKeyType)
                {
                    curElement = new FillKeyElement<T>(_FillKeyID, _FillKeyPos, _FillKeyType, m_GangedElements[m_GangedElements.Count - 1]);
                    m_GangedElements[m_GangedElements.Count - 1].FillKeyElements.Add(curElement);
                }

                //attach it to fill key element
                returnVal = new Element<T>(_mode, _role, _Element, curElement);

                // The element keeps its fill key as parent, which is how the main element's gang
                // and fill key are found later.
                curElement.Elements.Add(returnVal);
                m_Count++;
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
                
            }
            return returnVal;
        }

        /// <summary>
        /// Builds the element pairs and unwraps them into value pairs, with unmatched entries
        /// getting _ValueForKeyNotFound. If two paired elements hold values that T treats as equal
        /// keys, Dictionary.Add throws, the exception is logged and the pairs added so far are
        /// returned.
        /// </summary>
        internal Dictionary<T, U> GetMatchingList<U>(LinkedTree<U> _matchingtree, U _ValueForKeyNotFound, bool _applyFillKey) where U : IpdDataObject.DataObjectBase, new()
        {
            Dictionary<T, U> returnVals = new Dictionary<T, U>();

            try
            {
                Dictionary<Element<T>, Element<U>> tmpdict = GetMatchingElementList<U>(_matchingtree,_ValueForKeyNotFound,_applyFillKey);
                foreach(KeyValuePair<Element<T>,Element<U>> item in tmpdict)
                {
                    returnVals.Add(item.Key.Value, item.Value.Value);
                }
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }
            return returnVals;
        }

        /// <summary>
        /// Convenience overload that always runs the fill-key pass.
        /// </summary>
        internal Dictionary<Element<T>, Element<U>> GetMatchingElementList<U>(LinkedTree<U> _matchingtree, U _ValueForKeyNotFound) where U : IpdDataObject.DataObjectBase, new()
        {
            return GetMatchingElementList<U>(_matchingtree, _ValueForKeyNotFound, true);
        }
        /// <summary>
        /// Pairs elements in two passes. First the main elements are paired, then the other
        /// elements in the main's own fill key are paired by the first element with the same mode
        /// and role. When _ApplyFillKey is set, gangs at equal offsets from each main are walked,
        /// fill keys are paired by type and position, and their elements are paired the same way.
        /// Unmatched elements are left out, except playlist entries in a tree treated as mono,
        /// which get the shared default element.
        /// </summary>
        internal Dictionary<Element<T>, Element<U>> GetMatchingElementList<U>(LinkedTree<U> _matchingtree, U _ValueForKeyNotFound,bool _ApplyFillKey) where U : IpdDataObject.DataObjectBase, new()
        {
            Dictionary<Element<T>, Element<U>> returnVals = new Dictionary<Element<T>, Element<U>>();
            // A single default instance, with mode 0, role 0 and no fill-key parent, is reused as
            // the value for every unmatched key that gets one.
            Element<U> defaultElement = new Element<U>(0, 0, _ValueForKeyNotFound, null);
            try
            {

                if (m_MainElement != null)
                {
                    // Added first so the later passes can skip the main and not hit a duplicate
                    // key; the other tree's MainElement may be null here.
                    returnVals.Add(m_MainElement, _matchingtree.MainElement);  //place the special main elements in the list first
                }

                // With one element only the main exists, and it is already paired.
                if (Count > 1)  //nothing to match if count isn't higher than one
                {

                    //This is how it is determined if the Tree is treated like a monoTree
                    bool monotree = MainElement.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.RI;

                    //find entries in remaining elements of the fillkey where there is role/mode match
                    _matchingtree.SetMainElementFirstGangChild();
                    // Rotating both trees puts each main's gang at index 0, so index i in either
                    // list means i gangs after the main. With gangs [A,B,C] and the main in B, the
                    // list becomes [B,C,A].
                    SetMainElementFirstGangChild();
                    Element<U> matchedItem = null;
                    foreach (Element<T> curelement in MainElement.FillKeyParent.Elements)
                    {
                        // Casting to object forces a reference comparison, skipping only the main
                        // itself and not an element that merely compares equal.
                        if ((object)curelement != (object)MainElement)
                        {
                            matchedItem = null;
                            foreach (Element<U> curmatch in _matchingtree.MainElement.FillKeyParent.Elements)
                            {
                                // The first element with the same mode and role wins; later
                                // candidates are ignored, so one U element can be paired with
                                // several T elements.
                                if (curmatch.Mode == curelement.Mode && curmatch.Role == curelement.Role)
                                {
                                    matchedItem = curmatch;
                                    break;
                                }
                            }
                            if (matchedItem != null)
                            {
                                returnVals.Add(curelement, matchedItem);
                            }
                            else if (monotree  && curelement.FillKeyParent.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.Playlist)   //get RP/LP playlists
                            {
                                returnVals.Add(curelement, defaultElement);
                            }
                        }
                    }

                    // The fill-key pass covers all gangs, including the main's gang for its fill
                    // keys other than the main's own.
                    if (_ApplyFillKey)
                    {

                        //find fillkey matches
                        for (int i = 0; i < GangedElements.Count && i < _matchingtree.GangedElements.Count; i++) //only need up to shortest list
                        {

                            // Reset for every gang. It starts true only for the main's gang in a
                            // mono tree, and within a gang it can later turn true once an RI fill
                            // key is matched. It then stays set for the remaining fill keys of
                            // that gang.
                            bool keyfillelementmrp = monotree && GangedElements[i] == MainElement.FillKeyParent.GangedParent; //no need to match these, so when there aren't matches use defaultElement

                            foreach (FillKeyElement<T> finish in GangedElements[i].FillKeyElements)
                            {
                                // Fill keys are matched when the flag is set, when they are not
                                // playlists, or when the other tree's first element value is a
                                // PlaylistItem. After rotation, that first element lies in the
                                // fill key heading the other main's gang.
                                if (keyfillelementmrp || finish.FillKeyType != (byte)CIPRemoteConstants.FillAndKeyType.Playlist || _matchingtree.GangedElements[0].FillKeyElements[0].Elements[0].Value is PlaylistItem)
                                {


                                    //look to see if this table is defined in the other list
                                    FillKeyElement<U> matchitem = null;
                                    foreach (FillKeyElement<U> checkfinish in _matchingtree.GangedElements[i].FillKeyElements)
                                    {
                                        // FillKeyID is not compared; only type and position
                                        // identify the counterpart fill key in the other tree's
                                        // gang at the same offset.
                                        if (checkfinish.FillKeyType == finish.FillKeyType)
                                        {
                                            if (checkfinish.FillKeyPos == finish.FillKeyPos)
                                            {
                                                matchitem = checkfinish;
                                                break;
                                            }
                                        }
                                    }

                                    //if a match was found add the matches to the return list
                                    if (matchitem != null)
                                    {
                                        // Setting the flag here makes later playlist fill keys in
                                        // the same gang receive default pairs when they have no
                                        // counterpart.
                                        if (finish.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.RI)  //flag that we have found our mrp, once this is set get playlists
                                        {
                                            keyfillelementmrp = true;
                                        }

                                        // The main's fill key was paired in the first pass;
                                        // repeating it would call Add with keys already present
                                        // and throw.
                                        if ((object)finish != (object)MainElement.FillKeyParent)   //already processed the main element's fillkey
                                        {
                                            foreach (Element<T> curelem in finish.Elements)
                                            {
                                                Element<U> matchelem = null;
                                                foreach (Element<U> checkelem in matchitem.Elements)
                                                {
                                                    // Same first-match rule on mode and role as in the
                                                    // main fill key.
                                                    if (checkelem.Mode == curelem.Mode && checkelem.Role == curelem.Role)
                                                    {
                                                        matchelem = checkelem;
                                                        break;
                                                    }
                                                }

                                                if (matchelem != null)
                                                {
                                                    // Elements without a counterpart inside a matched
                                                    // fill key get no pair at all, not the default.
                                                    returnVals.Add(curelem, matchelem);

                                                }
                                            }
                                        }
                                    }
                                    else if (keyfillelementmrp && finish.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.Playlist)  //get playlist items for RP/LP playlist items
                                    {
                                        // A playlist fill key with no counterpart, after the flag
                                        // is set, still lists all its elements, each paired with
                                        // the default.
                                        foreach (Element<T> curelem in finish.Elements)
                                        {
                                            returnVals.Add(curelem, defaultElement);
                                        }
                                    }
                                }
                                else
                                {
                                    // Same default pairing for playlist fill keys that were not
                                    // eligible for matching under the test above.
                                    if (keyfillelementmrp && finish.FillKeyType == (byte)CIPRemoteConstants.FillAndKeyType.Playlist)  //get playlist items for RP/LP playlist items
                                    {
                                        foreach (Element<T> curelem in finish.Elements)
                                        {
                                            returnVals.Add(curelem, defaultElement);
                                        }
                                    }
                                }

                            }
                        }


                    }
                }
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }
            return returnVals;
        }
        #endregion
        #region External Methods

        /// <summary>
        /// Reloads the tree from a query whose first seven columns, in order, are MSListID,
        /// MSListPos, FillKeyID, FillKeyType, FillKeyPos, Role and Mode. The item reads its own
        /// fields from the row. Returns true only when at least one row satisfied _MatchForMain; a
        /// failed Select leaves an empty tree and returns false.
        /// </summary>
        public bool GetFromDB(string _query, Predicate<T> _MatchForMain, params object[] _parms)
        {
            bool returnval = false;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            SqlDataReader reader = null;
            try
            {
                try
                {
                    // State is cleared before the query runs, so a failed load leaves an empty
                    // tree and never the previous result.
                    m_Count = 0;
                    m_GangedElements.Clear();
                    m_MainElement = null;
                    m_MSListID = null;
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetFromDB", m_LogType);
                    if (ipRemoteDb.Select(ref reader, _query, _parms) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (reader.Read())
                        {
                            T item = new T();
                            // Each row becomes a fresh T that fills its own fields from the
                            // current reader row before the tree columns are read.
                            item.SetFieldValue(reader, false);

                            int? msListID = reader.IsDBNull(0) ? (int?)null : reader.GetInt32(0);
                            byte? msListPos = reader.IsDBNull(1) ? (byte?)null : reader.GetByte(1);
                            int? fillKeyID = reader.IsDBNull(2) ? (int?)null : reader.GetInt32(2);
                            // FillKeyType, Role and Mode are read without null checks. A null in
                            // any of them throws, ends the read, and keeps the rows added so far.
                            byte fillKeyType = reader.GetByte(3);
                            byte? fillKeyPos = reader.IsDBNull(4) ? (byte?)null : reader.GetByte(4);
                            byte role = reader.GetByte(5);
                            byte mode = reader.GetByte(6);

                            // Only the first non-null list ID is kept; MSListID reads the same
                            // field that is being set.
                            if (msListID.HasValue && !MSListID.HasValue)
                            {
                                m_MSListID = msListID;
                            }

                            Element<T> newElement = AddLast(msListPos, fillKeyID, fillKeyType, fillKeyPos, role, mode, item);
                            // The predicate sees the item after it has been added, so a later
                            // match overwrites an earlier main while the result stays true.
                            if (_MatchForMain(item))
                            {
                                m_MainElement = newElement;
                                returnval = true;
                            }
                        }
                    }
                }
                catch (Exception except)
                {
                    CLog.Log.AddException(m_LogType, except);
                }
            }
            finally
            {
                // Closing runs in the finally block, so the reader and connection are released
                // even when reading threw partway.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception except)
                {
                    CLog.Log.AddException(m_LogType, except);
                }
                // Runs after every load, full or partial, so GangedElements starts at the main's
                // gang; it does nothing when no main was found.
                SetMainElementFirstGangChild();
            }
            return returnval;
        }

        /// <summary>
        /// Rotates the gang list left until the main's gang is first, keeping the cyclic order.
        /// Gangs [A,B,C] with the main in C become [B,C,A] and then [C,A,B]. Next, Previous and
        /// GetMatchingElementList all rely on index 0 being the main's gang.
        /// </summary>
        private void SetMainElementFirstGangChild()
        {
            try
            {
                lock (m_GangedElements)
                {
                    if (m_GangedElements.Count > 0 && m_MainElement != null && m_MainElement.FillKeyParent != null)
                    {
                        // Reference comparison on the gang object; each pass moves the head gang
                        // to the tail.
                        while ((object)m_GangedElements[0] != (object)m_MainElement.FillKeyParent.GangedParent)
                        {
                            m_GangedElements.Add(m_GangedElements[0]);
                            m_GangedElements.RemoveAt(0);
                        }
                    }
                }
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }
        }

        /// <summary>
        /// Uses the exact role and mode match.
        /// </summary>
        private bool ReplaceMainElementWithGangedOne(GangedElement<T> _GangedGroup)
        {
            return ReplaceMainElementWithGangedOne(_GangedGroup, false);
        }

        /// <summary>
        /// Looks in the given gang for the fill key with the same type and position as the main's
        /// current fill key. Without from_swp it needs an element with equal role and mode; with
        /// it, any element of equal role, taking the highest mode. On success the main moves and
        /// the list rotates so that gang is first. On failure it returns false and the main stays
        /// put.
        /// </summary>
        private bool ReplaceMainElementWithGangedOne(GangedElement<T> _GangedGroup,bool from_swp)
        {
            bool returnval = false;
            try
            {
                // The delegate reads m_MainElement, so the search is always relative to the main
                // as it is before replacement.
                FillKeyElement<T> match = _GangedGroup.FillKeyElements.Find(delegate(FillKeyElement<T> _f) { return _f.FillKeyType == m_MainElement.FillKeyParent.FillKeyType && _f.FillKeyPos == m_MainElement.FillKeyParent.FillKeyPos; });
                if (match != null)
                {
                    if (!from_swp)
                    {
                        Element<T> newElement = match.Elements.Find(delegate(Element<T> _t) { return _t.Role == m_MainElement.Role && _t.Mode == m_MainElement.Mode; });
                        if (newElement != null)
                        {
                            returnval = true;
                            m_MainElement = newElement;
                            SetMainElementFirstGangChild();
                        }
                    }
                    else
                    {
                        List<Element<T>> matchlist = match.Elements.FindAll(delegate(Element<T> _t) { return _t.Role == m_MainElement.Role; });
                        if (matchlist.Count > 0)
                        {
                            // Sorts descending by mode, so modes 1, 3, 2 become 3, 2, 1 and mode 3
                            // is taken. List.Sort is not stable, so among equal modes any one may
                            // come first.
                            matchlist.Sort(ElementCompare);
                        }
                        Element<T> newElement = matchlist.Count > 0 ? matchlist[0] : null;
                        if (newElement != null)
                        {
                            returnval = true;
                            m_MainElement = newElement;
                            SetMainElementFirstGangChild();
                        }
                    }
                }
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }
            return returnval;
        }

        /// <summary>
        /// Returns 1 when x has the lower mode, which inverts the usual order and sorts highest
        /// mode first.
        /// </summary>
        private int ElementCompare(Element<T> _x, Element<T> _y)
        {
            int returnVal = 0;
            if (_x.Mode < _y.Mode) returnVal = 1;
            else if (_x.Mode > _y.Mode) returnVal = -1;
            else returnVal = 0;
            return returnVal;
        }

        /// <summary>
        /// Values come out in current gang order, which begins with the main's gang after a load or
        /// a move.
        /// </summary>
        public List<T> GetList()
        {
            List<T> returnVal = new List<T>();
            try
            {
                returnVal = GetElements().ConvertAll<T>(delegate(Element<T> p) { return p.Value; });
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }
            return returnVal;
        }

        /// <summary>
        /// Concatenates each gang's elements in list order; an exception is logged and returns
        /// whatever was gathered before it.
        /// </summary>
        public List<Element<T>> GetElements()
        {
            List<Element<T>> returnVal = new List<Element<T>>();
            try
            {
                foreach (GangedElement<T> curGang in m_GangedElements)
                {
                    returnVal.AddRange(curGang.GetElements());
                }
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }
            return returnVal;
        }

        /// <summary>
        /// Because index 0 holds the main's gang, scanning from 1 tries the following gangs in
        /// cyclic order and stops at the first with a match. With [A,B,C], the main in A and a
        /// match only in C, the main moves to C and the list becomes [C,A,B], so the next call
        /// tries A first.
        /// </summary>
        public bool Next()
        {
            bool returnval = false;
            try
            {
                for (int i = 1; i < m_GangedElements.Count && !returnval; i++)
                {
                    returnval = ReplaceMainElementWithGangedOne(m_GangedElements[i]);
                }
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }
            return returnval;
        }
        /// <summary>
        /// Scans from the last index down to 1, so it tries the gang cyclically before the main's
        /// first. With [A,B,C] and the main in A, C is tried before B.
        /// </summary>
        public bool Previous()
        {
            bool returnval = false;
            try
            {
                for (int i = m_GangedElements.Count - 1; i > 0 && !returnval; i--)
                {
                    returnval = ReplaceMainElementWithGangedOne(m_GangedElements[i]);
                }
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }
            return returnval;
        }
        /// <summary>
        /// Same scan as Next, with from_swp selecting the role-only match that takes the highest
        /// mode.
        /// </summary>
        public bool Next(bool from_swp)
        {
            bool returnval = false;
            try
            {
                for (int i = 1; i < m_GangedElements.Count && !returnval; i++)
                {
                    returnval = ReplaceMainElementWithGangedOne(m_GangedElements[i],from_swp);
                    
                }
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }
            return returnval;
        }
        /// <summary>
        /// Same scan as Previous, with from_swp selecting the role-only match that takes the
        /// highest mode.
        /// </summary>
        public bool Previous(bool from_swp)
        {
            bool returnval = false;
            try
            {
                for (int i = m_GangedElements.Count - 1; i > 0 && !returnval; i--)
                {
                    returnval = ReplaceMainElementWithGangedOne(m_GangedElements[i],from_swp);
                }
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }
            return returnval;
        }
        #endregion
        #region Data

        /// <summary>
        /// Static log category shared by every LinkedTree and GangedAssets method for CLog entries
        /// and database connections.
        /// </summary>
        protected static int m_LogType = 126;
        #endregion

        /// <summary>
        /// Linear search over every element in gang, fill key and element order. It compares
        /// PlayerID and Num of each value's clone, cast to PlayerItem, and returns the type of the
        /// fill key holding the first hit. If a value is not a PlayerItem or a compared field is
        /// null, the exception is logged and None is returned.
        /// </summary>
        public CIPRemoteConstants.FillAndKeyType GetParentType(PlayerItem elem)
        {
            CIPRemoteConstants.FillAndKeyType returnval = CIPRemoteConstants.FillAndKeyType.None;
            try
            {
                for (int i = 0; i < m_GangedElements.Count; i++)
                {
                    for (int j = 0; j < m_GangedElements[i].FillKeyElements.Count; j++)
                    {
                        for (int k = 0; k < m_GangedElements[i].FillKeyElements[j].Elements.Count; k++)
                        {
                            if (((PlayerItem)m_GangedElements[i].FillKeyElements[j].Elements[k].Value.Clone()).PlayerID.Value == elem.PlayerID.Value
                                 && ((PlayerItem)m_GangedElements[i].FillKeyElements[j].Elements[k].Value.Clone()).Num.Value == elem.Num.Value)
                            {
                                returnval = (CIPRemoteConstants.FillAndKeyType)m_GangedElements[i].FillKeyElements[j].FillKeyType;
                                return returnval;
                            }
                        }
                    }
                }
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }
            return returnval;
        }

      
    }

    /// <summary>
    /// Specializes the tree for AssetItem rows; every public load builds a WHERE clause and a main
    /// predicate and funnels into the private LoadFromDB query.
    /// </summary>
    public class GangedAssets : LinkedTree<AssetItem>
    {
        public bool LoadFromDB(int _AssetItemID)  //just a single asset load from DB
        {
            bool returnval = false;
            try
            {
                string _Where = " WHERE  MainAssetItem.ID = @1 ";
                returnval = LoadFromDB(_Where, delegate(AssetItem a){ return a.ID.Value == _AssetItemID; },_AssetItemID);
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);


            }

            return returnval;
        }

        /// <summary>
        /// Adds Mode and Type filters on the related AssetItem rows, not on the main item. Rows of
        /// other modes are therefore left out of the tree, and the main is found only if its own
        /// item passes the filters.
        /// </summary>
        public bool LoadFromDB(int _AssetItemID, CIPRemoteConstants.Mode _plMode, CIPRemoteConstants.AssetItemType _plType)  //just a single asset load from DB
        {
            bool returnval = false;
            try
            {
                string _Where = " WHERE  MainAssetItem.ID = @1 and AssetItem.Mode = @2 and AssetItem.Type = @3";
                returnval = LoadFromDB(_Where, delegate(AssetItem a) { return a.ID.Value == _AssetItemID; }, 
                    _AssetItemID, _plMode, _plType);
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }

            return returnval;
        }
        /// <summary>
        /// First finds online line-scan AssetItems sharing the given serial number, LsmID and
        /// camera. It then tries a related-assets load for each until one yields a main with the
        /// candidate's AssetID and the requested mode. Each attempt resets the tree, so on total
        /// failure the tree holds the last attempt's rows.
        /// </summary>
        public bool LoadFromDB(IDLSMEx _AssetIDLsmEx, byte _Mode)
        {
            bool returnval = false;
            try
            {

                AssetItem main = new AssetItem();
                //set our search parameters
                main.LsmSerialNum.Value = _AssetIDLsmEx.LsmSerialNum.Value;
                main.LsmID.Value = (_AssetIDLsmEx).LsmID.Value;
                main.Camera.Value = (_AssetIDLsmEx).Camera.Value;
                main.Online.Value = CIPRemoteConstants.OnlineStatus.Online;
                main.Type.Value = CIPRemoteConstants.AssetItemType.LineScan;

                //get all matching assetitems
                List<AssetItem> ai_list = new List<AssetItem>();
                // The fields set above on main act as the search template; the resulting list
                // replaces the empty one created just before.
                ai_list = main.SelectFromDB<AssetItem>(false);


                //find any of those assetitems that match our mode
                if (ai_list.Count > 0)
                {

                    // Stops at the first candidate whose load found a main.
                    for (int i = 0; !returnval && i < ai_list.Count; i++)
                    {
                        main = ai_list[i];
                        // @5 is used twice, filtering both related and main items to the same
                        // type. Arguments bind in order: @1 mode, @2 LsmID, @3 serial, @4 camera,
                        // @5 type.
                        string _Where = " WHERE AssetItem.Online = 1 "
                        + " AND AssetItem.Mode = @1 AND AssetItem.Type=@5"
                        + "           AND MainAssetItem.LsmID = @2  "
                        + "  AND MainAssetItem.LsmSerialNum = @3 AND MainAssetItem.Camera = @4 "
                        + " AND MainAssetItem.Type=@5 ";

                        // The predicate captures the loop variable main, but GetFromDB runs it
                        // synchronously inside this call, so it always sees the current candidate.
                        returnval=LoadFromDB(_Where, delegate(AssetItem a) { return a.AssetID.Value == main.AssetID.Value && (int)a.Mode.Value == _Mode; },
                            _Mode, (_AssetIDLsmEx).LsmID.Value, _AssetIDLsmEx.LsmSerialNum.Value, (_AssetIDLsmEx).Camera.Value,
                                                (byte)CIPRemoteConstants.AssetItemType.LineScan);
                    }
                }
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }
            return returnval;
        }



        /// <summary>
        /// The first seven selected columns are the ones GetFromDB reads by index, and AssetItem.*
        /// supplies the fields the item loads itself from. An asset is related to the main asset if
        /// it is the same asset, shares its MSListID, or, when both list IDs are null, shares its
        /// FillAndKeyID. The ORDER BY keeps each gang and fill key contiguous, which AddLast needs
        /// to build each group once. DISTINCT drops duplicate rows when several join paths reach
        /// the same related item.
        /// </summary>
        private bool LoadFromDB(string _Where, Predicate<AssetItem> _MatchForMain, params object[] _params)
        {
            bool returnval = false;
            try
            {
                string _Query = "SELECT DISTINCT Asset.MSListID, Asset.MSListPos,Asset.FillAndKeyID,Asset.FillAndKeyType, "
                        + " Asset.FillAndKeyPos,AssetItem.Role ,AssetItem.Mode ,  AssetItem.*  "
                        + " FROM Asset JOIN AssetItem ON AssetItem.AssetID = Asset.ID  "
                        + " JOIN ( AssetItem MainAssetItem JOIN Asset MainAsset ON MainAssetItem.AssetID = MainAsset.ID)    "
                        + " ON (  Asset.ID = MainAsset.ID "
                        + " OR MainAsset.MSListID = Asset.MSListID "
                        + " OR (MainAsset.MSListID is null AND Asset.MSListID is null AND MainAsset.FillAndKeyID = Asset.FillAndKeyID))  "
                        + _Where + " ORDER BY  Asset.MSListID, Asset.MSListPos,Asset.FillAndKeyID,Asset.FillAndKeyType, "
                        + " Asset.FillAndKeyPos,AssetItem.Role  ";

                returnval = base.GetFromDB(_Query, _MatchForMain, _params);
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);
            }
            return returnval;
        }
        /// <summary>
        /// Opens its own connection, delegates, and destroys the connection in finally. It returns
        /// 0 only when opening the connection throws; the delegate itself returns -1 when nothing
        /// is found.
        /// </summary>
        public static int GetAssetItemIDFromAssetID(int _AssetID, CIPRemoteConstants.Mode _mode, CIPRemoteConstants.Role _role) //just a single asset load from DB
        {
            int returnVal = 0;

            CIpRemoteDb.CIpRemoteDb m_ipRemoteDb = null;
            try
            {
                m_ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAssetItemIDFromAssetID", m_LogType);
                returnVal = GetAssetItemIDFromAssetID(m_ipRemoteDb, _AssetID,_mode, _role);
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);

            }
            finally
            {
                if (m_ipRemoteDb != null)
                {
                    m_ipRemoteDb.Destroy();
                    m_ipRemoteDb = null;
                }
            }
            return returnVal;
        }
        public static int GetAssetItemIDFromAssetID(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, int _AssetID, CIPRemoteConstants.Mode _mode, CIPRemoteConstants.Role _role) //just a single asset load from DB
        {
            int returnVal = -1;
            try
            {
                object Val = new object();
                if (_ipRemoteDb.ExecScalar(ref Val, "SELECT Top 1 Assetitem.ID FROM Assetitem WHERE Assetitem.AssetID = @1 AND AssetItem.Role = @2 AND AssetItem.Mode = @3", true, _AssetID, _role, _mode) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {

                    if (Val != null)
                    {
                        returnVal = (int)Val;
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "SELECT AssetItem failed AssetID = " + _AssetID + " mode = " + _mode + " role = " + _role);
                }
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);

            }
            return returnVal;
        }

        /// <summary>
        /// Same wrapper as above, with the extra type filter forwarded.
        /// </summary>
        public static int GetAssetItemIDFromAssetID(int _AssetID, CIPRemoteConstants.Mode _mode
                , CIPRemoteConstants.Role _role, CIPRemoteConstants.AssetItemType _type) //just a single asset load from DB
        {
            int returnVal = 0;

            CIpRemoteDb.CIpRemoteDb m_ipRemoteDb = null;
            try
            {
                m_ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAssetItemIDFromAssetID", m_LogType);
                returnVal = GetAssetItemIDFromAssetID(m_ipRemoteDb, _AssetID, _mode, _role, _type);
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);

            }
            finally
            {
                if (m_ipRemoteDb != null)
                {
                    m_ipRemoteDb.Destroy();
                    m_ipRemoteDb = null;
                }
            }
            return returnVal;
        }
        public static int GetAssetItemIDFromAssetID(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, int _AssetID
                , CIPRemoteConstants.Mode _mode, CIPRemoteConstants.Role _role
                , CIPRemoteConstants.AssetItemType _type) //just a single asset load from DB
        {
            int returnVal = -1;
            try
            {
                object Val = new object();
                if (_ipRemoteDb.ExecScalar(ref Val, "SELECT Top 1 Assetitem.ID FROM Assetitem "
                                   + " WHERE Assetitem.AssetID = @1 AND AssetItem.Role = @2 "
                                   + " AND AssetItem.Mode = @3 AND AssetItem.Type = @4", true
                                   , _AssetID, _role, _mode, _type) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {

                    if (Val != null)
                    {
                        returnVal = (int)Val;
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "SELECT AssetItem failed AssetID = " + _AssetID
                        + " mode = " + _mode + " role = " + _role + " type = " + _type);
                }
            }
            catch (Exception except)
            {
                CLog.Log.AddException(m_LogType, except);

            }
            return returnVal;
        }
    }
}
