/*
 * Loads a ganged group of asset items from the database into the inherited LinkedTree. Each public
 * LoadFromDB overload builds a WHERE clause and a predicate that picks out the main item. The
 * private LoadFromDB then wraps that clause in a SELECT and passes the SQL, the predicate and the
 * positional parameters to the inherited GetFromDB. The SELECT joins every asset that shares the
 * main asset's MS list, or, when neither asset has one, its fill-and-key ID.
 * LinkedTreeFillKeyElement is one fill/key node, holding the tree elements under a ganged parent.
 * Static helpers resolve an asset item ID from an asset ID and return -1 when the lookup fails.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;

    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// One fill/key node: an optional ID and position, a type byte, its parent ganged element, and
    /// the tree elements it holds. The backing fields are public besides the get-only properties,
    /// so other code can write them directly.
    /// </summary>
    internal class LinkedTreeFillKeyElement<T> : IDALinkedTreeFillKeyElement<T> where T : IDAGangable<T> 
    {
        public byte              m_FillKeyType ;
        public IDAGangedElement<T>   m_GangedParent;

        public int?  FillKeyID
        {
            get
            {
                return m_FillKeyID;
            }
        }

        public byte FillKeyType
        {
            get
            {
                return m_FillKeyType;
            }
        }

        public byte? FillKeyPos
        {
            get
            {
                return m_FillKeyPos;
            }
        }

        public IDAGangedElement<T> GangedParent
        {
            get
            {

                return m_GangedParent;
            }
        }

        public List<IDALinkedTreeElement<T>>  Elements
        {
            get
            {
                return m_Elements;
            }
        }

        /// <summary>
        /// Stores the four values; the element list is not a parameter and stays empty until
        /// callers add entries to m_Elements.
        /// </summary>
        public LinkedTreeFillKeyElement(int?                _FillKeyID, 
                                        byte?               _FillKeyPos, 
                                        byte                _FillKeyType, 
                                        IDAGangedElement<T>   _gangedParent)
        {
            m_FillKeyID = _FillKeyID;
            m_FillKeyPos = _FillKeyPos;
            m_FillKeyType = _FillKeyType;
            m_GangedParent = _gangedParent;
        }

        public int?  m_FillKeyID = null;
        public byte? m_FillKeyPos = null;
       
        
        public List<IDALinkedTreeElement<T>> m_Elements = new List<IDALinkedTreeElement<T>>();
    
    }
    
    internal class GangedAssets : LinkedTree<IDAAssetItem,AssetItem>, IDAGangedAssets 
    {
        public ReturnCodeGeneric<bool> LoadFromDB (int _AssetItemID)
        {
            ReturnCodeGeneric<bool> lRetVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                string lWhere = " WHERE MainAssetItem.ID = @1 ";

                lRetVal = LoadFromDB(lWhere, new FilterById(_AssetItemID).Filter, _AssetItemID);
            }
            catch (Exception e)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                lRetVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
               
            }

            return lRetVal;
        }

        public ReturnCodeGeneric<bool> LoadFromDB(int _AssetItemID, CIPRemoteConstants.Mode _plMode, CIPRemoteConstants.AssetItemType _plType) 
        {
            ReturnCodeGeneric<bool> lRetVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                string lWhere = " WHERE MainAssetItem.ID = @1 and AssetItem.Mode = @2 and AssetItem.Type = @3";

                lRetVal = LoadFromDB(lWhere,
                                       new FilterById(_AssetItemID).Filter,
                                       _AssetItemID,
                                       _plMode,
                                       _plType);


            }
            catch (Exception e)
            {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                lRetVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            }

            return lRetVal;
        }   

        /// <summary>
        /// Finds the group from an LSM identity in two steps. A template item selects the online
        /// GROUP asset items that have the given serial number, LSM ID and camera. Each candidate
        /// is then tried as the main item in turn.
        /// </summary>
        public ReturnCodeGeneric<bool> LoadFromDB (IDAIDLSMEx _AssetIDLsmEx, byte _Mode)
        {
            ReturnCodeGeneric<bool> lRetVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            List<IDAAssetItem>      lListMainAssetItem;

            try
            {
                IDAAssetItem        lAssetItem ;
            
                lAssetItem = DAFactory.Instance.CreateIDAAssetItem("LoadFromDB");
                lAssetItem.LsmSerialNum.Value = _AssetIDLsmEx.LsmSerialNum.Value;
                lAssetItem.LsmID       .Value = _AssetIDLsmEx.LsmID       .Value;
                lAssetItem.Camera      .Value = _AssetIDLsmEx.Camera      .Value;
                // Besides the LSM fields, the template's Online and Type values are set, so the
                // selection uses only online GROUP items as candidates.
                lAssetItem.Online      .Value = CIPRemoteConstants.OnlineStatus.ON;
                lAssetItem.Type        .Value = CIPRemoteConstants.AssetItemType.GROUP;

                lListMainAssetItem = lAssetItem.SelectFromDB(false).ReturnValue;

                // With no candidates the loop is skipped, and the method returns the initial
                // NOT_OK with false.
                if (lListMainAssetItem.Count > 0)
                {
                    // The loop stops at the first candidate whose load returns true. For example,
                    // with three candidates where the second succeeds, the third is never tried.
                    // If none succeeds, the result is the last candidate's attempt.
                    for(int lIndx = 0 
                                    ; 
                             lRetVal.ReturnValue == false 
                          && lIndx < lListMainAssetItem .Count
                          ; 
                             lIndx++)
                    {
                        lAssetItem = lListMainAssetItem[lIndx];

                        // The placeholders are positional: @1 is the mode, @2 the LSM ID, @3 the
                        // serial number, @4 the camera, and @5 the GROUP type, which filters both
                        // the member rows and the main item. The arguments passed below must stay
                        // in this order.
                        string  lWhere = " WHERE AssetItem.Online = 1 " +
                                         " AND AssetItem.Mode = @1 AND AssetItem.Type=@5  " +
                                         "    \r\n" +
                                         "            AND MainAssetItem.LsmID = @2   AND MainAssetItem.LsmSerialNum = @3 AND MainAssetItem.Camera = @4 "
                                         +
                                         "  AND MainAssetItem.Type=@5  " 
                                          ;

                        // The predicate receives _Mode cast to CIPRemoteConstants.Mode and marks
                        // the candidate's own ID in that mode as main, while the raw byte is bound
                        // to @1.
                        lRetVal = LoadFromDB(lWhere, new FilterByIdMode(lAssetItem.ID.Value
                                                                        ,(CIPRemoteConstants.Mode) _Mode).Filter 
                                                                    
                                                                    ,_Mode
                                                                    , _AssetIDLsmEx.LsmID.Value
                                                                    , _AssetIDLsmEx.LsmSerialNum.Value
                                                                    ,  _AssetIDLsmEx.Camera.Value
                                                                    ,  (byte) CIPRemoteConstants.AssetItemType.GROUP
                                                                   );
                    }
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                lRetVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            }

            return lRetVal;
        }

        /// <summary>
        /// Builds the final query. It selects the grouping columns (MS list, position, fill-and-key
        /// ID, type and position, role, mode) plus every AssetItem column, and joins each row to
        /// the main asset in one of three ways: same asset, same MS list, or both MS lists null
        /// with an equal fill-and-key ID. The third branch is needed because in SQL a comparison
        /// with NULL is never true. _Where is inserted between the joins and ORDER BY, so it must
        /// begin with WHERE. The ORDER BY controls the row order that GetFromDB receives.
        /// </summary>
        private ReturnCodeGeneric<bool> LoadFromDB (string                      _Where,
                                                    Predicate<IDAAssetItem>       _MatchForMain, 
                                                    params Object[]             _params)
        {
            ReturnCodeGeneric<bool> lRetVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            try
            {
                string lSelect = "SELECT DISTINCT Asset.MSListID, Asset.MSListPos,Asset.FillAndKeyID,Asset.FillAndKeyType, " +
                   "\r\n" +
                   "\t\t Asset.FillAndKeyPos,AssetItem.Role ,AssetItem.Mode , AssetItem.* " +
                   "\r\n" +
                   "                  FROM Asset JOIN AssetItem ON AssetItem.AssetID = Asset.ID " +
                   "\r\n" +
                   "                                                            JOIN ( AssetItem MainAssetItem JOIN Asset MainAsset ON MainAssetItem.AssetID = MainAsset.ID) " +
                   "\r\n" +
                   "\t\t\t\t\tON (  Asset.ID = MainAsset.ID " +
                   "\r\n" +
                   "\t\t\t\t\t\t\tOR MainAsset.MSListID = Asset.MSListID   " +
                   "\r\n" +
                   "\t\t\t\t\t\t\tOR (MainAsset.MSListID is null AND Asset.MSListID is null AND MainAsset.FillAndKeyID = Asset.FillAndKeyID))" +
                   "\r\n" +
                   "" +
                   "\r\n" +
                   _Where +
                   "\r\n" +
                   " ORDER BY  Asset.MSListID, Asset.MSListPos,Asset.FillAndKeyID,Asset.FillAndKeyType,  " +
                   "\r\n" +
                   "\t\t Asset.FillAndKeyPos,AssetItem.Role   " +
                   "\r\n" +
                   "                  ";

                lRetVal = GetFromDB(lSelect, _MatchForMain, _params);

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                lRetVal = new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);

            }

            return lRetVal;
        }


        /// <summary>
        /// Asks DAStatic for the asset item ID of this asset, mode and role. It returns -1 when the
        /// lookup is not OK, when it returns null, or when it throws. The first two cases are also
        /// logged as an error.
        /// </summary>
        public static int GetAssetItemIDFromAssetID    (int                                _AssetID, 
                                                         CIPRemoteConstants.Mode           _mode,
                                                         CIPRemoteConstants.Role           _role)
        {
            int  lAssetItemID = -1;

            try
            {
                object                          loAssetItem  = new object ();
     
                ReturnCodeGeneric<int?>         lResult =  DAStatic.Instance.AssetItemStatic.
                                                                 GetAssetItemId (_AssetID, _mode, _role);

                if (lResult == ReturnCode.OK && lResult.ReturnValue != null)
                {
                    lAssetItemID = (int)lResult.ReturnValue;
                }

                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType,
                                                            "SELECT AssetItem failed " +
                                                            "AssetID = " +  _AssetID  + 
                                                            " mode = " + _mode + 
                                                            " role = " + _role);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lAssetItemID;
        }

        /// <summary>
        /// Adds the asset item type to the lookup. Unlike the three-argument overload, an OK result
        /// with a null value returns -1 without logging an error; only a non-OK result is logged.
        /// </summary>
        public static int GetAssetItemIDFromAssetID    (int                                _AssetID,
                                                         CIPRemoteConstants.Mode           _mode,
                                                         CIPRemoteConstants.Role           _role,
                                                         CIPRemoteConstants.AssetItemType   _type)
        {
            int lAssetItemID =  -1;

            try
            {
                object                              loAssetItem  = new object ();

                ReturnCodeGeneric<int?>     lResult = DAStatic.Instance.AssetItemStatic.
                                                        GetAssetItemId (_AssetID, _mode, _role, _type);

                if (lResult == ReturnCode.OK)
                {

                    if (lResult.ReturnValue != null)
                    {
                        lAssetItemID = (int)lResult.ReturnValue;
                    }
                }

                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType,
                                                            "SELECT AssetItem failed " +
                                                            "AssetID = " + _AssetID +
                                                            " mode = " + _mode +
                                                            " role = " + _role +
                                                            " type = " + _type);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lAssetItemID;
        }


        /// <summary>
        /// A predicate that is true for the item whose ID equals the stored ID. Filter is virtual
        /// so that FilterByIdMode can narrow it.
        /// </summary>
        private class FilterById {
            private int m_AssetItemID;

            public FilterById(int _AssetItemID) {
                m_AssetItemID = _AssetItemID;
            }

            public virtual bool Filter(IDAAssetItem a) {
                return a.ID.Value == m_AssetItemID;
            }
        }
        /// <summary>
        /// Also requires the item's Mode to equal the stored mode, so a row with the right ID in
        /// another mode is not taken as main.
        /// </summary>
        private class FilterByIdMode : FilterById {
            private CIPRemoteConstants.Mode m_Mode;

            public FilterByIdMode(int _AssetItemID, CIPRemoteConstants.Mode _Mode)
                : base(_AssetItemID) {
                m_Mode = _Mode;
            }

            public override bool Filter(IDAAssetItem a) {
                return base.Filter(a) && a.Mode.Value == m_Mode;
            }
        }
    }
}
