/*
 * Computes and holds yes/no answers about what the current user may do with a selection of assets
 * or asset items. These answers draw on user rights, data-access lookups, the position in the
 * client tree and the bin the selection sits in. An instance is either filled from a data-access
 * object through From or left empty, and then Initialize is called with the selected elements, the
 * position and the bin. On its first call, Initialize builds the list of selected IDs from a
 * non-empty element list and caches facts about the selection: the general copy right, the
 * fill-with-key state and the protection state. It then computes the flags that depend only on the
 * selection and marks the instance initialized, so those flags are never recomputed. Every call,
 * including later ones, recomputes copy, key-clip, protect, link, unlink and the bin-dependent
 * flags; each setter catches and logs its own exceptions, so a failed check leaves that flag at
 * its previous value.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.DataAccess.DAUserManager;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic.LogicFilter;
    using TORBETOR.IPDirector.Logic.LogicDragDropManagement;
    using TORBETOR.IPDirector.Logic.LogicUserManager;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Caches the rights and status indicators of a clip selection
    /// </summary>
    internal class ClipStatusProviderCache : ILogicClipStatusProviderCacheInternal
    {        
        #region Properties

        /// <summary>
        /// indicator of 'Can I Publish'
        /// </summary>
        public bool CanIPublish { get; private set; }

        /// <summary>
        /// indicator of 'Can I Delete'
        /// </summary>
        public bool CanIDelete { get; private set; }

        /// <summary>
        /// indicator of 'Can I Edit'
        /// </summary>
        public bool CanIEdit { get; private set; }

        /// <summary>
        /// indicator of 'Can I view Keyclip'
        /// </summary>
        public bool CanIViewKeyClip { get; private set; }

        /// <summary>
        /// indicator of 'Can I Duplicate'
        /// </summary>
        public bool CanIDuplicate { get; private set; }

        /// <summary>
        /// indicator of 'Can I Move'
        /// </summary>
        public bool CanIMove { get; private set; }
        
        /// <summary>
        /// indicator of 'Can I Paste'
        /// </summary>
        public bool CanIPaste { get; private set; }

        /// <summary>
        /// indicator of 'Can I cut'
        /// </summary>
        public bool CanICut { get; private set; }

        /// <summary>
        /// indicator of 'Can I Copy'
        /// </summary>
        public bool CanICopy { get; private set; }

        /// <summary>
        /// indicator of 'Can I Protect'
        /// </summary>
        public bool CanIProtect { get; private set; }

        /// <summary>
        /// indicator of 'Can I UnProtect'
        /// </summary>
        public bool CanIUnprotect { get; private set; }

        /// <summary>
        /// indicator of 'Can I Link'
        /// </summary>
        public bool CanILink { get; private set; }

        /// <summary>
        /// indicator of 'Can I UnLink'
        /// </summary>
        public bool CanIUnlink { get; private set; }

        /// <summary>
        /// indicator of 'Can I CopyByGBe'
        /// </summary>
        public bool CanICopyByGBe { get; private set; }

        /// <summary>
        /// indicator of 'Can I Backup to Nearline'
        /// </summary>
        public bool CanIBackupToNearline { get; private set; }

        /// <summary>
        /// indicator of 'Can I Restore to XT'
        /// </summary>
        public bool CanIRestoreToXT { get; private set; }

        /// <summary>
        /// indicator of 'Can I Send to'
        /// </summary>
        public bool CanISendTo { get; private set; }

        /// <summary>
        /// indicator of 'Can I Send to Only Default'
        /// </summary>
        public bool CanISendToOnlyDefault { get; private set; }

        /// <summary>
        /// indicator of 'Can I Send to Train with In and Out'
        /// </summary>
        public bool CanISendToTrainWithInAndOut { get; private set; }

        /// <summary>
        /// indicator of 'Can I View Properties'
        /// </summary>
        public bool CanIViewProperties { get; private set; }

        /// <summary>
        /// indicator of 'Can I Delete From Bin Only'
        /// </summary>
        public bool CanIDeleteFromBinOnly { get; private set; }

        /// <summary>
        /// indicator of 'Can I Delete Selected Clip Element'
        /// </summary>
        public bool CanIDeleteSelectedClipElement { get; private set; }

        /// <summary>
        /// indicator of 'Can I Edit or Modify TC IN Date'
        /// </summary>
        public bool CanIEditModifyTCINDate { get; private set; }

        /// <summary>
        /// indicator of 'Can I Generate XML Metadata'
        /// </summary>
        public bool CanIGenerateXMLMetadata { get; private set; }

        /// <summary>
        /// indicator of 'IsThereALightHiXt'
        /// </summary>
        private bool IsThereALightHiXt { get; set; }

        //Clip props attribut

        /// <summary>
        /// Get or Set AssetID
        /// </summary>
        public int AssetID
        {
            // Starts at Int32.MinValue until From or a caller sets it; Initialize reads it from
            // the first selected element to fetch that asset's items and its fill-with-key state.
            get { return this.m_AssetID; }
            set { this.m_AssetID = value; }
        }

        /// <summary>
        /// Get or Set ASSET_ITEM_ID
        /// </summary>
        public int AssetItemID
        {
            // Collected into the ID list when the selection is made of asset items, and used as
            // the single rights target for duplicate and move.
            get { return this.m_AssetItemID; }
            set { this.m_AssetItemID = value; }
        }

        /// <summary>
        /// Get or Set ASSET_ITEM_IDs
        /// </summary>
        public List<int> AssetItemIDs
        {
            get { return this.m_AssetItemIDs; }
            set { this.m_AssetItemIDs = value; }
        }

        /// <summary>
        /// Get or Set the group ID
        /// </summary>
        public int MSListID
        {
            // Link and unlink treat only positive values as membership of a group; the
            // Int32.MinValue start value counts as no group.
            get { return this.m_MSListID; }
            set { this.m_MSListID = value; }
        }

        /// <summary>
        /// Get or Set the fill  ID
        /// </summary>
        public int FillAndKeyID
        {
            // Checked with the same positive-means-linked rule as MSListID in the link and unlink
            // checks.
            get { return this.m_FillAndKeyID; }
            set { this.m_FillAndKeyID = value; }
        }

        /// <summary>
        /// Get or Set ASSET_ITEM_TYPE
        /// </summary>
        public CIPRemoteConstants.AssetItemType AssetItemType
        {
            // Duplicate reads this instance's own value and needs Video; copy-by-GBe and the light
            // check read the value of each selected element instead.
            get { return this.m_AssetItemType; }
            set { this.m_AssetItemType = value; }
        }

        /// <summary>
        /// Get or Set AssetItemTypes
        /// </summary>
        public List<CIPRemoteConstants.AssetItemType> AssetItemTypes
        {
            // Restore to XT scans this list on the first selected element only, looking for
            // ArchiveLight.
            get { return this.m_AssetItemTypes; }
            set { this.m_AssetItemTypes = value; }
        }

        /// <summary>
        /// Get or Set the mode of assetItemType
        /// </summary>
        public CIPRemoteConstants.Mode AssetItemMode
        {
            // Duplicate tests this instance's mode, while move and copy-by-GBe test the mode of
            // the selected elements.
            get { return this.m_AssetItemMode; }
            set { this.m_AssetItemMode = value; }
        }
        
        /// <summary>
        /// Get or Set the status of assetItem
        /// </summary>
        public CIPRemoteConstants.OnlineStatus AssetItemOnlineStatus
        {
            // The light check and move consider a single asset item only when it is Online.
            get { return this.m_AssetItemOnlineStatus; }
            set { this.m_AssetItemOnlineStatus = value; }
        }

        /// <summary>
        /// Get or Set IP_PROTECTED
        /// </summary>
        public CIPRemoteConstants.LsmClipProtectedStatus Protected
        {
            // Copied by From; the protect and unprotect flags use the separate lookup held in
            // isIPProtected.
            get { return this.m_Protected; }
            set { this.m_Protected = value; }
        }

        /// <summary>
        /// Get or Set LogicElementType
        /// </summary>
        public LogicElementType ElementType
        {
            // Chooses between asset and asset-item rights in most checks; a value other than ASSET
            // or ASSETITEM leaves those checks false.
            get { return this.m_ElementType; }
            set { this.m_ElementType = value; }
        }

        /// <summary>
        /// Get or Set Name
        /// </summary>
        public string Name
        {
            get { return this.m_Name; }
            set { this.m_Name = value; }
        }

        /// <summary>
        /// Gets Initialized
        /// </summary>
        public bool Initialized
        {
            // Becomes true at the end of the first Initialize call that reaches its once-only
            // block, and stays true afterwards.
            get { return this.m_Initialized; }
        }
        #endregion

        #region Private attributs

        /// <summary>
        /// Int32.MinValue marks an ID that has not been set.
        /// </summary>
        private int m_AssetItemID = System.Int32.MinValue;

        private int m_AssetID = System.Int32.MinValue;
     
        private List<int> m_AssetItemIDs = null;

        private CIPRemoteConstants.AssetItemType m_AssetItemType;

        private List<CIPRemoteConstants.AssetItemType> m_AssetItemTypes = null;

        /// <summary>
        /// Starts in Edit mode, so an instance never filled by From passes the mode test in
        /// SetCanIDuplicate.
        /// </summary>
        private CIPRemoteConstants.Mode m_AssetItemMode = CIPRemoteConstants.Mode.Edit;

        private CIPRemoteConstants.OnlineStatus m_AssetItemOnlineStatus;
        
        /// <summary>
        /// Same unset marker as the other IDs; any value at or below zero counts as no group in the
        /// link and unlink checks.
        /// </summary>
        private int m_MSListID = System.Int32.MinValue;
        
        private int m_FillAndKeyID = System.Int32.MinValue;

        private CIPRemoteConstants.LsmClipProtectedStatus m_Protected;

        private LogicElementType m_ElementType;
        
        private string m_Name = string.Empty;

        /// <summary>
        /// Category passed with every exception and error this class logs.
        /// </summary>
        protected string m_LogType = "LogicData";

        /// <summary>
        /// IDs of the selection, either AssetIDs or AssetItemIDs depending on ElementType; built
        /// once on the first Initialize with a non-empty list, and null until then.
        /// </summary>
        private List<int> iDs;

        /// <summary>
        /// Fill-with-key state of the first selected element's asset, read once and copied into
        /// CanIViewKeyClip on each call.
        /// </summary>
        private bool isFillAssetWithKey;

        /// <summary>
        /// Looked up only when the selection holds exactly one ID; with several IDs it stays false
        /// and protect and unprotect do not consult it.
        /// </summary>
        private bool isIPProtected;

        /// <summary>
        /// Copy right checked once against the fixed target { -1 } rather than the selection;
        /// SetCanICopy narrows it with the copyability of the selected IDs.
        /// </summary>
        private bool canICopy;

        /// <summary>
        /// Bin passed to the latest Initialize call, replaced every time, including by null; the
        /// paste, cut and bin-only delete checks read it.
        /// </summary>
        private ILogicBin m_tempBin;

        private bool m_Initialized;
        
        #endregion


        #region Constructors
        /// <summary>
        /// parameterless constructor
        /// </summary>
        public ClipStatusProviderCache()
        {
        }

        /// <summary>
        /// Fills the clip properties from the data-access object; an exception is logged and leaves
        /// the instance with whatever fields were already set.
        /// </summary>
        public ClipStatusProviderCache(IDAClipStatusProviderCache _Da)
        {
            try
            {
                this.From(_Da);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }
        #endregion

        /// <summary>
        /// Copies the data-access fields one by one and converts the element type through the
        /// filter enum conversion. A null source changes nothing, and an exception part-way leaves
        /// the earlier fields copied and is logged.
        /// </summary>
        public void From(IDAClipStatusProviderCache _Da)
        {
            try
            {
                if (_Da != null)
                {
                    this.AssetID = _Da.AssetID;
                    this.AssetItemID = _Da.AssetItemID;
                    this.AssetItemIDs = _Da.AssetItemIDs;
                    this.AssetItemMode = _Da.AssetItemMode;
                    this.AssetItemOnlineStatus = _Da.AssetItemOnlineStatus;
                    this.AssetItemType = _Da.AssetItemType;
                    this.AssetItemTypes = _Da.AssetItemTypes;
                    // This converted type is what Initialize switches on when it is given a single
                    // element.
                    this.ElementType = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicElementType(_Da.ElementType);
                    this.MSListID = _Da.MSListID;
                    this.FillAndKeyID = _Da.FillAndKeyID;
                    this.Name = _Da.Name;
                    this.Protected = _Da.Protected;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

        }

        /// <summary>
        /// Initializor function for filling the class's attrbiute
        /// </summary>
        /// <returns>return OK or NOT_OK </returns>
        public ReturnCode Initialize(List<ILogicClipStatusProviderCacheInternal> _Initializor, CIPRemoteConstants.ClientDBTreeNodeType _Position, ILogicBin _Bin)
        {
            // NOT_OK is returned only when an exception reaches this method's own catch, in
            // practice from a lookup in the once-only block; that also skips setting Initialized,
            // so the next call retries the setup.
            ReturnCode l_Return = ReturnCode.NOT_OK;
            // Filled only for an asset selection on the first call; the high-media list is passed
            // to the light, move and copy-by-GBe checks, and the unfiltered list is passed to
            // duplicate.
            List<int> assetItemsIDsFromAsset = null;
            List<int> assetItemsIDsFromAssetWithFillKey = null;
            try
            {
                // Stored before the initialized test so the bin-dependent flags always use the bin
                // of this call.
                m_tempBin = _Bin;

                // The once-only setup runs only for a non-null, non-empty list. A first call
                // without elements skips it yet still marks the instance initialized further down,
                // so iDs stays null from then on.
                if (!this.Initialized && _Initializor!=null && _Initializor.Count>0)
                {
                    iDs = new List<int>();

                    // With several elements, the first element's type decides which IDs are
                    // collected; with one element, the switch uses the type this instance already
                    // holds, and the assignment after the switch takes the first element's type in
                    // both cases.
                    if (_Initializor.Count > 1)
                        this.ElementType = _Initializor[0].ElementType;
                    switch (this.ElementType)
                    {
                        case LogicElementType.ASSET:
                            {
                                // Items of the first selected asset only, once restricted to high
                                // media and once unfiltered; with several assets, the other
                                // assets' items are not fetched.
                                assetItemsIDsFromAsset = DAStatic.Instance.AssetStatic.GetAssetItemIDFromAsset(_Initializor[0].AssetID, CIPRemoteConstants.AssetItemTypeModeFilter.HIGH_MEDIA, false).ReturnValue;
                                assetItemsIDsFromAssetWithFillKey = DAStatic.Instance.AssetStatic.GetAssetItemIDFromAsset(_Initializor[0].AssetID, CIPRemoteConstants.AssetItemTypeModeFilter.ALL, false).ReturnValue;
                            
                                foreach (ILogicClipStatusProviderCacheInternal element in _Initializor)
                                {
                                    // Example: three selected assets with AssetIDs 10, 11 and 12
                                    // give iDs [10, 11, 12], and the rights checks below then run
                                    // on all three.
                                    iDs.Add(element.AssetID);
                                }
                            } 
                            break;
                        case LogicElementType.ASSETITEM:
                            {                                
                                foreach (ILogicClipStatusProviderCacheInternal element in _Initializor)
                                {
                                    iDs.Add(element.AssetItemID);
                                }
                            } 
                           break;
                    }

                    // From here on, ElementType matches the first selected element, whatever it
                    // held before.
                    ElementType = _Initializor[0].ElementType;
                    // Read from the first element only, also for multi-selections.
                    isFillAssetWithKey = DAStatic.Instance.ClipStatusProviderCacheStatic.IsFillAssetWithKey(_Initializor[0].AssetID).ReturnValue;

                    // Checked against the fixed array { -1 } rather than the selected IDs; the
                    // result is cached for the copy and copy-by-GBe checks.
                    canICopy = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET_ITEM.COPY,  new int[] { -1 });
                    // Protection is looked up only for a single ID; with several IDs, protect and
                    // unprotect depend on rights alone.
                    if (iDs.Count == 1)
                        isIPProtected = DAStatic.Instance.ClipStatusProviderCacheStatic.IsIPProtected(iDs[0], LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAElementType(this.ElementType)).ReturnValue;
                }
                // Runs on every call and before the once-only block, because SetCanICopyByGBe
                // combines its own test with CanICopy.
                this.SetCanICopy();

                // These flags depend only on the selection and the position, so they are computed
                // once; a later call with a different element list or position leaves them as they
                // are.
                if(!this.Initialized)
                {
                    this.SetCanIPublish();
                    this.SetCanIDelete();
                    this.SetCanIEdit(_Initializor);
                    // Must run before duplicate and move, which both read IsThereALightHiXt.
                    this.SetIsThereALightHiXt(_Initializor, assetItemsIDsFromAsset);                
                    this.SetCanIDuplicate(_Initializor, assetItemsIDsFromAssetWithFillKey);
                    this.SetCanIMove(_Initializor, assetItemsIDsFromAsset);
                    this.SetCanIGenerateMetadata();
                    this.SetCanISendTo();
                    this.SetCanISendToOnlyDefault();
                    this.SetCanISendToTrainWithInAndOut();
                    // The tree position alone can refuse copy-by-GBe and backup, whatever the
                    // rights.
                    this.SetCanICopyByGBe(_Initializor, _Position, assetItemsIDsFromAsset);
                    this.SetCanIBackupToNearline(_Position);
                    this.SetCanIRestoreToXT(_Initializor, _Position);
                    this.SetCanIViewProperties();
                    this.m_Initialized = true;
                }
                 
                // The flags from here on are recomputed on each call, with the bin of this call
                // but with the IDs and protection state cached on the first one.
                this.SetCanIViewKeyClip();
                this.SetCanIUnprotect();
                this.SetCanIProtect();
                // Link and unlink read group IDs from the list passed in this call, while their
                // rights checks use the IDs stored on the first call.
                this.SetCanILink(_Initializor);
                this.SetCanIUnlink(_Initializor);
                this.SetCanIDeleteFromBinOnly();
                this.SetCanIPaste();
                this.SetCanICut();

               
                l_Return = ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return l_Return;
        }
        
        /// <summary>
        /// set indicator of 'Can I Publish'
        /// </summary>
        private void SetCanIPublish()
        {
            // False when there are no IDs or ElementType is neither ASSET nor ASSETITEM; otherwise
            // the PUBLISH right of the matching family is asked for all IDs at once.
            bool l_Return = false;
            try
            {
                if (this.iDs != null && this.iDs.Count > 0)
                {
                    switch (this.ElementType)
                    {
                        case LogicElementType.ASSET:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET.PUBLISH, this.iDs.ToArray());
                            break;
                        case LogicElementType.ASSETITEM:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET_ITEM.PUBLISH, this.iDs.ToArray());
                            break;
                    }
                }

                this.CanIPublish = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Delete'
        /// </summary>
        private void SetCanIDelete()
        {
            bool l_Return = false;
            try
            {
                if (this.iDs != null && this.iDs.Count > 0)
                {
                    switch (this.ElementType)
                    {
                        case LogicElementType.ASSET:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET.DELETE, this.iDs.ToArray());
                            break;
                        case LogicElementType.ASSETITEM:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET_ITEM.DELETE, this.iDs.ToArray());
                            break;
                    }
                }

                this.CanIDelete = l_Return;

                // Deleting a selected clip element also needs the HiLo browser setting of the user
                // manager; it is always false when plain delete is refused.
                if (l_Return && LogicStaticInternal.Instance.UserManagerStatic.DAUserManager.IsHiLoBrowser)
                    this.CanIDeleteSelectedClipElement = true;
                else
                    this.CanIDeleteSelectedClipElement = false;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Edit'
        /// </summary>
        private void SetCanIEdit(List<ILogicClipStatusProviderCacheInternal> _Initializor)
        {
            // Asset selections need the asset EDIT right on iDs. Asset-item selections are checked
            // with the asset-item DELETE right, sent the parent AssetIDs of the selected elements
            // rather than iDs.
            bool l_Return = false;
            try
            {
                if (_Initializor != null && _Initializor.Count > 0)
                {
                    List<int> l_AssetIds;
                    switch (this.ElementType)
                    {
                        case LogicElementType.ASSET:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET.EDIT, this.iDs.ToArray());
                            break;
                        case LogicElementType.ASSETITEM:
                            // Example: asset items 501 and 502 from asset 40 give the array [40,
                            // 40], with duplicates kept.
                            l_AssetIds = new List<int>();

                            foreach (ILogicClipStatusProviderCacheInternal element in _Initializor)
                            {
                                l_AssetIds.Add(element.AssetID);
                            }

                            if (l_AssetIds.Count > 0)
                            {
                                l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET_ITEM.DELETE, l_AssetIds.ToArray());
                            }

                            break;
                    }
                }

                this.CanIEdit = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Duplicate'
        /// </summary>
        private void SetCanIDuplicate(List<ILogicClipStatusProviderCacheInternal> _Initializor, List<int> _assetItemIDsFromAsset)
        {
            // Only a single element that is not a light item can be duplicated; the COPY right is
            // asked for the first collected asset item ID only.
            bool l_Return = false;
            List<int> assetItemIDForRights = null;

            try
            {
                assetItemIDForRights = new List<int>();
                if (this.IsThereALightHiXt == false)
                {
                    if (_Initializor != null && _Initializor.Count == 1)
                    {
                        switch (this.ElementType)
                        {
                            case LogicElementType.ASSET:
                                // For an asset this is the unfiltered item list of that asset, so
                                // its first entry is the item the right is asked for.
                                assetItemIDForRights = _assetItemIDsFromAsset;
                                break;
                            case LogicElementType.ASSETITEM:
                                assetItemIDForRights.Add(_Initializor[0].AssetItemID);
                                break;
                        }


                        // An asset without items leaves the list empty and the flag false.
                        if (assetItemIDForRights.Count > 0)
                        {

                            if (this.IsThereALightHiXt == false)
                            {
                                // Besides the right, this instance must be in Edit mode with type
                                // Video and the client must not be in JobMode; for an asset-item
                                // selection the element itself must also be Video.
                                l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET_ITEM.COPY, new int[] { assetItemIDForRights[0] }) &&
                                        this.AssetItemMode == CIPRemoteConstants.Mode.Edit &&
                                        this.AssetItemType == CIPRemoteConstants.AssetItemType.Video &&
                                        DAStatic.Instance.UserManager.ClipMode != CIPRemoteConstants.Mode.JobMode &&// not in sendTO (reassign job)
                                        (this.ElementType == LogicElementType.ASSET || _Initializor[0].AssetItemType == CIPRemoteConstants.AssetItemType.Video);
                            }
                        }
                    }
                }

                this.CanIDuplicate = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// Sets IsThereALightHiXt: true when any considered item of a single-element selection is a
        /// light item or its light status cannot be read; several elements always give false.
        /// </summary>
        private void SetIsThereALightHiXt(List<ILogicClipStatusProviderCacheInternal> _Initializor, List<int> _assetItemIDsFromAsset)
        {
            bool l_Return = false;
            List<int> assetItemIDForRights = null;
            try
            {
                assetItemIDForRights = new List<int>();
                
                if (_Initializor != null && _Initializor.Count == 1)
                {
                    
                    switch (this.ElementType)
                    {
                        case LogicElementType.ASSET:
                            // For an asset, every high-media item of it is checked.
                            assetItemIDForRights = _assetItemIDsFromAsset;
                            break;
                        case LogicElementType.ASSETITEM:
                            // A single asset item is considered only when it is Video and Online;
                            // any other item gives false without a lookup.
                            if (_Initializor[0].AssetItemType == CIPRemoteConstants.AssetItemType.Video &&
                                _Initializor[0].AssetItemOnlineStatus == CIPRemoteConstants.OnlineStatus.Online)
                            {
                                assetItemIDForRights.Add(_Initializor[0].AssetItemID);
                            }
                            break;
                    }

                    if (assetItemIDForRights != null && assetItemIDForRights.Count > 0)
                    {
                        for (int i = 0; i < assetItemIDForRights.Count; i++)
                        {
                            // The loop stops at the first item reported light; a null value counts
                            // as not light and the loop goes on.
                            ReturnCodeGeneric<bool?> getValue = DAStatic.Instance.AssetItemStatic.GetIsLightAssetItem(assetItemIDForRights[i]);

                            // The return code converts to true on a successful lookup, and only
                            // then is its value read.
                            if (getValue)
                            {
                                if (getValue.ReturnValue.GetValueOrDefault(false))
                                {
                                   l_Return = true;
                                    break;   
                                }
                            }
                            else
                            {
                                // A failed lookup is logged and counts as light, so duplicate and
                                // move are refused.
                                InfraStaticPublic.Instance.Log.AddError(this.m_LogType, "fail to get light status for assetitem --> duplicate will be refused!");

                                // There is no break here, so the remaining items are still looked
                                // up and any further failures logged.
                                l_Return = true;
                            }
                        }
                    }
                }

                this.IsThereALightHiXt = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Move'
        /// </summary>
        private void SetCanIMove(List<ILogicClipStatusProviderCacheInternal> _Initializor, List<int> _assetItemIDsFromAsset)
        {
            // Mirrors the duplicate check with the MOVE right: one element, no light item, the
            // first collected item ID, and the client not in JobMode.
            bool l_Return = false;
            List<int> assetItemIDForRights = null;
            try
            {
                assetItemIDForRights = new List<int>();

                if (_Initializor != null && _Initializor.Count == 1)
                {
                    switch (this.ElementType)
                    {
                        case LogicElementType.ASSET:
                            // Asset selections use the high-media item list here, unlike
                            // duplicate, which uses the unfiltered one.
                            assetItemIDForRights = _assetItemIDsFromAsset;
                            break;
                        case LogicElementType.ASSETITEM:
                            // A single asset item must itself be in Edit mode, Video and Online
                            // before any right is asked.
                            if (_Initializor[0].AssetItemMode == CIPRemoteConstants.Mode.Edit &&
                                _Initializor[0].AssetItemType == CIPRemoteConstants.AssetItemType.Video &&
                                _Initializor[0].AssetItemOnlineStatus == CIPRemoteConstants.OnlineStatus.Online)
                            {
                                assetItemIDForRights.Add(_Initializor[0].AssetItemID);
                            }
                            break;
                    }

                    if (assetItemIDForRights != null && assetItemIDForRights.Count > 0)
                    {
                        if (this.IsThereALightHiXt == false)
                        {
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET_ITEM.MOVE, new int[] { assetItemIDForRights[0] }) &&
                                !(DAStatic.Instance.UserManager.ClipMode == CIPRemoteConstants.Mode.JobMode); // not in sendTO (reassign job)
                        }
                    }
                }

                this.CanIMove = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I View Keyclip'
        /// </summary>
        private void SetCanIViewKeyClip()
        {
            try
            {

                // Reads the value cached on the first call, so it follows the first selected
                // asset's fill-with-key state.
                this.CanIViewKeyClip = this.isFillAssetWithKey;

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Copy'
        /// </summary>
        private void SetCanICopy()
        {
            bool l_Return = false;
            try
            {
                // Starts from the general copy right cached in canICopy; only when that holds does
                // IsCopyAble run on the whole ID list.
                l_Return = this.canICopy;

                if (l_Return)
                    l_Return = DAStatic.Instance.ClipStatusProviderCacheStatic.IsCopyAble(this.iDs, LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAElementType(this.ElementType)).ReturnValue; 

                this.CanICopy = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Send to'
        /// </summary>
        private void SetCanISendTo()
        {
            // Uses the ROUTE right of the matching family on all IDs.
            bool l_Return = false;
            try
            {
                if (this.iDs != null && this.iDs.Count > 0)
                {
                    switch (this.ElementType)
                    {
                        case LogicElementType.ASSET:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET.ROUTE, this.iDs.ToArray());
                            break;
                        case LogicElementType.ASSETITEM:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET_ITEM.ROUTE, this.iDs.ToArray());
                            break;
                    }
                }

                this.CanISendTo = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Send to Only Default'
        /// </summary>
        private void SetCanISendToOnlyDefault()
        {
            // The inverse of the same ROUTE check, limited to a non-empty selection of known type:
            // without IDs this flag and CanISendTo are both false, otherwise exactly one of them
            // is true.
            bool l_Return = false;
            try
            {
                if (this.iDs != null && this.iDs.Count > 0)
                {
                    switch (this.ElementType)
                    {
                        case LogicElementType.ASSET:
                            l_Return = !(LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET.ROUTE, this.iDs.ToArray()));
                            break;
                        case LogicElementType.ASSETITEM:
                            l_Return = !(LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET_ITEM.ROUTE, this.iDs.ToArray()));
                            break;
                    }
                }

                this.CanISendToOnlyDefault = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Send to Train with In and Out'
        /// </summary>
        private void SetCanISendToTrainWithInAndOut()
        {
            // Asks the user manager's dedicated in-and-out checks for each family instead of a
            // single right.
            bool l_Return = false;
            try
            {
                if (this.iDs != null && this.iDs.Count > 0)
                {
                    switch (this.ElementType)
                    {
                        case LogicElementType.ASSET:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanISendToAssetWithInAndOut(this.iDs.ToArray());
                            break;
                        case LogicElementType.ASSETITEM:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanISendToAssetItemWithInAndOut(this.iDs.ToArray());
                            break;
                    }
                }

                this.CanISendToTrainWithInAndOut = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Delete From Bin Only'
        /// </summary>
        private void SetCanIDeleteFromBinOnly()
        {
            // Needs IDs and a bin. For user bins, playlists and basket bins, the PASTE right on
            // that bin decides; for any other bin, the PASTE right on every bin below it decides.
            bool l_Return = false;
            try
            {
                if (this.iDs != null &&
                   this.iDs.Count > 0 &&
                   this.m_tempBin != null)
                {
                    // Type and ID are read through .Value, and the bin is cast to ILogicSendTo for
                    // its ID; a null value or a failed cast ends in the catch and leaves the flag
                    // unchanged.
                    if (this.m_tempBin.Type.Value == CIPRemoteConstants.BinType.UserBin ||
                        this.m_tempBin.Type.Value == CIPRemoteConstants.BinType.Playlist ||
                        this.m_tempBin.Type.Value == CIPRemoteConstants.BinType.BasketBin)
                    {
                        l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DABIN.PASTE, new int[] { ((ILogicSendTo)this.m_tempBin).ID.Value });
                    }
                    else
                    {
                        // An empty descendant list, including one for a bin not found in the
                        // hierarchy, gives false.
                        IList<ILogicBin> l_SonList = this.getSonListRecursivForBin();
                        if (l_SonList != null && l_SonList.Count > 0)
                        {
                            l_Return = true;
                            // Example: descendants A and B, with PASTE allowed on A and refused on
                            // B, give true && true && false = false; the loop does not stop early,
                            // so every descendant is asked.
                            foreach (ILogicBin logicBin in l_SonList)
                            {
                                l_Return = l_Return && LogicStaticInternal.Instance.UserManagerStatic.CanI(DABIN.PASTE, new int[] { ((ILogicSendTo)logicBin).ID.Value });
                            }
                        }
                    }
                }

                this.CanIDeleteFromBinOnly = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Paste'
        /// </summary>
        private void SetCanIPaste()
        {
            
            // True when the PASTE right is granted on the current bin; unlike cut, it does not
            // require any selected IDs.
            bool l_Return = false;
            try
            {

                if (this.m_tempBin != null)
                {
                    if (LogicStaticInternal.Instance.UserManagerStatic.CanI(DABIN.PASTE, new int[] { ((ILogicSendTo)this.m_tempBin).ID.Value }))
                    {
                        l_Return = true;
                    }
                }

                this.CanIPaste = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Cut'
        /// </summary>
        private void SetCanICut()
        {
            // Uses the same PASTE right on the current bin as paste, but also needs a non-empty
            // selection.
            bool l_Return = false;
            try
            {
                if (this.iDs != null &&
                   this.iDs.Count > 0 &&
                   this.m_tempBin != null)
                {
                    if (LogicStaticInternal.Instance.UserManagerStatic.CanI(DABIN.PASTE, new int[] { ((ILogicSendTo)this.m_tempBin).ID.Value }))
                    {
                        l_Return = true;
                    }
                }

                this.CanICut = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Protect'
        /// </summary>
        private void SetCanIProtect()
        {
            // With the EDIT right, several IDs always allow protecting, and a single ID only when
            // it is not protected yet.
            bool l_Return = false;
            try
            {
                if (this.iDs != null && this.iDs.Count > 0)
                {
                    switch (this.ElementType)
                    {
                        case LogicElementType.ASSET:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET.EDIT, this.iDs.ToArray());
                            break;

                        case LogicElementType.ASSETITEM:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET_ITEM.EDIT, this.iDs.ToArray());
                            break;
                    }

                    // Example: one ID with isIPProtected true gives false here and true in
                    // SetCanIUnprotect, so with one ID at most one of the two flags is set.
                    if (l_Return)
                    {
                        if (this.iDs.Count > 1)
                        {
                            l_Return = true;
                        }
                        else if(this.isIPProtected == false)
                        {
                            l_Return = true;
                        }
                        else
                        {
                            l_Return = false;
                        }
                    }
                }

                this.CanIProtect = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I UnProtect'
        /// </summary>
        private void SetCanIUnprotect()
        {
            // Same EDIT check as protect; a single ID must already be protected, while several IDs
            // pass on the right alone.
            bool l_Return = false;
            try
            {
                if (this.iDs != null && this.iDs.Count > 0)
                {
                    switch (this.ElementType)
                    {
                        case LogicElementType.ASSET:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET.EDIT, this.iDs.ToArray());
                            break;

                        case LogicElementType.ASSETITEM:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET_ITEM.EDIT, this.iDs.ToArray());
                            break;
                    }

                    if (l_Return)
                    {
                        if (this.iDs.Count > 1)
                        {
                            l_Return = true;
                        }
                        else if (this.isIPProtected == true)
                        {
                            l_Return = true;
                        }
                        else
                        {
                            l_Return = false;
                        }
                    }
                }

                this.CanIUnprotect = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Link'
        /// </summary>
        private void SetCanILink(List<ILogicClipStatusProviderCacheInternal> _Initializor)
        {
            // Needs at least two IDs and the EDIT right on all of them, then no element already in
            // a group, then a positive IsLinkAble answer for the whole ID list.
            bool l_Return = false;
            List<int> l_AssetIds = null;
            List<int> l_msListIds = null;

            try
            {

                if (this.iDs != null && this.iDs.Count > 1 && _Initializor != null && _Initializor.Count > 0)
                {
                    switch (this.ElementType)
                    {
                        case LogicElementType.ASSET:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET.EDIT, this.iDs.ToArray());
                            break;
                        case LogicElementType.ASSETITEM:
                            l_Return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET_ITEM.EDIT, this.iDs.ToArray());
                            break;
                    }

                    if (l_Return)
                    {
                        l_AssetIds = new List<int>();
                        l_msListIds = new List<int>();                        

                        foreach (ILogicClipStatusProviderCacheInternal element in _Initializor)
                        {
                            l_AssetIds.Add(element.AssetID);
                            // l_msListIds is never added to, so Contains is false for every
                            // element: any element with a positive MSListID or FillAndKeyID
                            // rejects the link. Example: two elements with MSListID 0 and 12 stop
                            // at the second.
                            if (element.MSListID > 0 || element.FillAndKeyID > 0)
                            {
                                if (!l_msListIds.Contains(element.MSListID))
                                {
                                    l_Return = false;
                                    break;
                                }
                            }
                        }

                        if (l_Return)
                        {
                            // The data-access layer gives the final answer once rights and
                            // grouping pass.
                            l_Return = DAStatic.Instance.ClipStatusProviderCacheStatic.IsLinkAble(this.iDs, LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAElementType(this.ElementType)).ReturnValue;
                        }
                    }

                }

                this.CanILink = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I UnLink'
        /// </summary>
        private void SetCanIUnlink(List<ILogicClipStatusProviderCacheInternal> _Initializor)
        {
            // The selection may span at most one distinct positive MSListID and at most one
            // distinct positive FillAndKeyID, with at least one of them present; it then needs the
            // EDIT right on some ID and a positive IsUnLinkAble answer.
            bool l_Return = false;
            List<int> l_msListIds = null;
            List<int> l_fillKeyIds = null;
            // Hold the last distinct positive value seen; they only tell the later test whether
            // any group was found.
            int l_msListId = 0; 
            int l_keyFillID = 0;

            try
            {

                if (this.iDs != null && this.iDs.Count > 0 && _Initializor != null && _Initializor.Count > 0)
                {
                    l_msListIds = new List<int>();
                    l_fillKeyIds = new List<int>();
                    for (int i = 0; i < _Initializor.Count; i++)
                    {
                        if (_Initializor[i].MSListID > 0 || _Initializor[i].FillAndKeyID > 0)
                        {

                            if (_Initializor[i].MSListID > 0 && !l_msListIds.Contains(_Initializor[i].MSListID))
                            {
                                l_msListIds.Add(_Initializor[i].MSListID);
                                l_msListId = _Initializor[i].MSListID;
                            }

                            if (_Initializor[i].FillAndKeyID > 0 && !l_fillKeyIds.Contains(_Initializor[i].FillAndKeyID))
                            {
                                l_fillKeyIds.Add(_Initializor[i].FillAndKeyID);
                                l_keyFillID = _Initializor[i].FillAndKeyID;
                            }
                            
                        }
                    }

                    // Example: MSListIDs 7, 7 and 0 give one distinct group and pass; 7 and 9 give
                    // two and refuse; no positive IDs at all leave the flag false.
                    if (l_msListIds.Count > 1 || l_fillKeyIds.Count > 1)
                    {
                        l_Return = false;
                    }
                    else if (l_msListIds.Count == 1 || l_fillKeyIds.Count == 1)
                    {
                        l_Return = true; // to get IS_UNLINKABLE value....
                    }

                    if (l_Return)
                    {
                        // Reset so that only a confirmed unlinkable answer sets the flag back to
                        // true.
                        l_Return = false;
                        if (l_msListId > 0 || l_keyFillID > 0)
                        {
                            bool l_Right = false;
                            // Each ID is tried in turn for the EDIT right. The first permitted one
                            // triggers IsUnLinkAble on the whole list, and if that result does not
                            // convert to true, the next permitted ID repeats the same query.
                            for (int i = 0; i < this.iDs.Count; i++)
                            {
                                switch (this.ElementType)
                                {
                                    case LogicElementType.ASSET:
                                        l_Right = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET.EDIT, new int[] { this.iDs[i] });
                                        break;
                                    case LogicElementType.ASSETITEM:
                                        l_Right = LogicStaticInternal.Instance.UserManagerStatic.CanI(DAASSET_ITEM.EDIT, new int[] { this.iDs[i] });
                                        break;
                                }
                                if (l_Right)
                                {
                                    ReturnCodeGeneric<bool> returnValue = DAStatic.Instance.ClipStatusProviderCacheStatic.IsUnLinkAble(this.iDs, LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAElementType(this.ElementType));
                                    if (returnValue)
                                    {
                                        l_Return = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                this.CanIUnlink = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I CopyByGBe'
        /// </summary>
        private void SetCanICopyByGBe(List<ILogicClipStatusProviderCacheInternal> _Initializor, CIPRemoteConstants.ClientDBTreeNodeType _Position, List<int> _assetItemIDsFromAsset)
        {
            // Refused outright for the listed source browser and source media positions in their
            // loading, error and preparation states. Elsewhere it needs the cached copy right,
            // IDs, CanICopy, and every element being Video in Edit mode.
            bool l_Return = false;
            bool l_assetItemTypeArchiveNRTOrArchive = true;
            try
            {
                switch (_Position)
                {
                    case CIPRemoteConstants.ClientDBTreeNodeType.SourceBrowserIn:
                    case CIPRemoteConstants.ClientDBTreeNodeType.SourceBrowserOut:
                    case CIPRemoteConstants.ClientDBTreeNodeType.SourceMediaCurrentIn:
                    case CIPRemoteConstants.ClientDBTreeNodeType.SourceMediaCurrentOut:
                    case CIPRemoteConstants.ClientDBTreeNodeType.SourceBrowserInBeingLoaded:
                    case CIPRemoteConstants.ClientDBTreeNodeType.SourceBrowserOutBeingLoaded:
                    case CIPRemoteConstants.ClientDBTreeNodeType.SourceMediaCurrentInBeingLoaded:
                    case CIPRemoteConstants.ClientDBTreeNodeType.SourceMediaCurrentOutBeingLoaded:
                    case CIPRemoteConstants.ClientDBTreeNodeType.SourceBrowserInInError:
                    case CIPRemoteConstants.ClientDBTreeNodeType.SourceBrowserOutInError:
                    case CIPRemoteConstants.ClientDBTreeNodeType.SourceMediaCurrentInInError:
                    case CIPRemoteConstants.ClientDBTreeNodeType.SourceMediaCurrentOutInError:
                    case CIPRemoteConstants.ClientDBTreeNodeType.SourceBrowserInInPreparation:
                        l_Return = false;
                       
                        break;
                    default:

                        if (this.canICopy)
                        {
                            if (this.iDs != null && this.iDs.Count > 0)
                            {

                                // Example: two elements, one Video in Edit mode and one Video in
                                // another mode, stop at the second and give false.
                                for (int i = 0; i < _Initializor.Count; i++)
                                {
                                    if (_Initializor[i].AssetItemType != CIPRemoteConstants.AssetItemType.Video ||
                                        _Initializor[i].AssetItemMode != CIPRemoteConstants.Mode.Edit)
                                    {
                                        l_assetItemTypeArchiveNRTOrArchive = false;
                                        break;
                                    }
                                }

                                // CanICopy was set by SetCanICopy earlier in the same Initialize
                                // call.
                                l_Return = this.CanICopy && l_assetItemTypeArchiveNRTOrArchive;
                            }


                        }
                        break;
                }
                this.CanICopyByGBe = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Backup to Nearline'
        /// </summary>
        private void SetCanIBackupToNearline(CIPRemoteConstants.ClientDBTreeNodeType _Position)
        {
            // True for any non-empty selection unless the position is one of the same source
            // positions that block copy-by-GBe; no user right is asked.
            bool l_Return = false;
            try
            {
                if (this.iDs != null && this.iDs.Count > 0)
                {
                    switch (_Position)
                    {
                        case CIPRemoteConstants.ClientDBTreeNodeType.SourceBrowserIn:
                        case CIPRemoteConstants.ClientDBTreeNodeType.SourceBrowserOut:
                        case CIPRemoteConstants.ClientDBTreeNodeType.SourceMediaCurrentIn:
                        case CIPRemoteConstants.ClientDBTreeNodeType.SourceMediaCurrentOut:
                        case CIPRemoteConstants.ClientDBTreeNodeType.SourceBrowserInBeingLoaded:
                        case CIPRemoteConstants.ClientDBTreeNodeType.SourceBrowserOutBeingLoaded:
                        case CIPRemoteConstants.ClientDBTreeNodeType.SourceMediaCurrentInBeingLoaded:
                        case CIPRemoteConstants.ClientDBTreeNodeType.SourceMediaCurrentOutBeingLoaded:
                        case CIPRemoteConstants.ClientDBTreeNodeType.SourceBrowserInInError:
                        case CIPRemoteConstants.ClientDBTreeNodeType.SourceBrowserOutInError:
                        case CIPRemoteConstants.ClientDBTreeNodeType.SourceMediaCurrentInInError:
                        case CIPRemoteConstants.ClientDBTreeNodeType.SourceMediaCurrentOutInError:
                        case CIPRemoteConstants.ClientDBTreeNodeType.SourceBrowserInInPreparation:
                            l_Return = false;
                            break;
                        default:
                            l_Return = true;
                            break;
                    }
                }

                this.CanIBackupToNearline = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I View Properties'
        /// </summary>
        private void SetCanIViewProperties()
        {
            // Allowed only for exactly one selected ID.
            try
            {
                if (this.iDs != null && this.iDs.Count == 1)
                {
                    CanIViewProperties = true;
                }
                else
                {
                    CanIViewProperties = false;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Generate XML Metadata'
        /// </summary>
        private void SetCanIGenerateMetadata()
        {
            // Only ever sets true; with no IDs the flag keeps its earlier value, which is false on
            // a new instance.
            try
            {
                if (this.iDs != null && this.iDs.Count > 0)
                {
                    CanIGenerateXMLMetadata = true;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }

        /// <summary>
        /// set indicator of 'Can I Restore to XT'
        /// </summary>
        private void SetCanIRestoreToXT(List<ILogicClipStatusProviderCacheInternal> _Initializor, CIPRemoteConstants.ClientDBTreeNodeType _Position)
        {
            // Needs ArchiveLight among the item types of the first selected element and the
            // FromArchiveLightToXT right on all IDs; the types of the other elements are not
            // looked at.
            bool l_Return = false;
            try
            {
                if (this.iDs != null && this.iDs.Count > 0)
                {
                    bool l_withLightArchiveMode = false;
                    
                    foreach (CIPRemoteConstants.AssetItemType assetItemType in _Initializor[0].AssetItemTypes)
                    {
                        if (assetItemType == CIPRemoteConstants.AssetItemType.ArchiveLight)
                        {
                            l_withLightArchiveMode = true;
                            break;
                        }
                    }

                    l_Return = l_withLightArchiveMode &&
                                LogicStaticInternal.Instance.UserManagerStatic.CanI(DAXTOPERATION.FromArchiveLightToXT, this.iDs.ToArray());
                }

                CanIRestoreToXT = l_Return;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }
        }




        /// <summary>
        /// Is Data In Clipboard func.
        /// </summary>
        /// <returns>Is Data In Clipboard</returns>
        private bool IsDataInClipBoard()
        {
            // True when the clipboard holds bin exchange objects cut or copied from another bin
            // that may be pasted into the current one: COPY needs only the PASTE right on the
            // current bin, while CUT also needs the PASTE right on the source bin.
            bool l_return = false;
            IDataObject l_dataObject = null;
            try
            {
                if (this.m_tempBin != null)
                {
                    if (LogicStaticInternal.Instance.UserManagerStatic.CanI(DABIN.PASTE, new int[] { ((ILogicSendTo)this.m_tempBin).ID.Value }))
                    {
                        // Windows Forms clipboard access needs an STA thread; a thread-state
                        // exception ends in the catch and the method returns false.
                        l_dataObject = Clipboard.GetDataObject();
                        if (l_dataObject != null)
                        {
                            // Only the first format of the data object is read.
                            object l_tempObject = l_dataObject.GetData(l_dataObject.GetFormats()[0]);
                            if (l_tempObject is ILogicExchangeObjects)//indicates coming from bin view
                            {
                                List<ILogicExchangeObject> l_exchangeObjectList = (List<ILogicExchangeObject>)l_tempObject;
                                // Only the first exchange object's type and parameters are
                                // examined.
                                if (l_exchangeObjectList[0].Type == LogicExchangeObjectType.BIN ||
                                    l_exchangeObjectList[0].Type == LogicExchangeObjectType.BINROOT ||
                                    l_exchangeObjectList[0].Type == LogicExchangeObjectType.BINNODE)
                                {
                                    if (l_exchangeObjectList[0].Params != null && l_exchangeObjectList[0].Params != null)
                                    {
                                        object[] l_Params = l_exchangeObjectList[0].Params;
                                        // Params must hold exactly two entries, an operation name
                                        // and the bin ID the PASTE right is later asked for; data
                                        // whose bin ID equals the current bin gives false.
                                        if (l_Params.Length == 2 &&
                                            System.Convert.ToInt32(l_Params[1]) != ((ILogicSendTo)this.m_tempBin).ID.Value)
                                        {
                                            // Any operation name other than CUT or COPY leaves the
                                            // result false.
                                            if (l_Params[0].ToString() == "CUT")
                                            {
                                                l_return = LogicStaticInternal.Instance.UserManagerStatic.CanI(DABIN.PASTE, new int[] { (int)l_Params[1] });
                                            }
                                            else if (l_Params[0].ToString() == "COPY")
                                            {
                                                l_return = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return l_return;
        }
      
        /// <summary>
        /// Gets SonList Recursiv For Bin used in 'Delete from BIN ONLY'
        /// </summary>
        /// <returns>bin list</returns>
        private IList<ILogicBin> getSonListRecursivForBin()
        {
            // Starts empty and is returned even on error, so callers never get null.
            IList<ILogicBin> l_tempBinList = new List<ILogicBin>();

            try
            {
                if (LogicStatic.Instance.BinManager.BinHierarchy != null)
                {
                    // The current bin is located in the hierarchy by ID before its descendants are
                    // gathered; if it is not found, the list stays empty.
                    ILogicNestedSetTreeNode<ILogicBin> nodeToCompare = this.getNodeRecursiv(LogicStatic.Instance.BinManager.BinHierarchy.Root, this.m_tempBin);
                    if (nodeToCompare != null)
                    {
                        // The root's GetSonListRecursiv is handed the found node and the list to
                        // fill.
                        LogicStatic.Instance.BinManager.BinHierarchy.Root.GetSonListRecursiv(nodeToCompare, l_tempBinList);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return l_tempBinList;
        }

        /// <summary>
        /// Get NodeRecursiv for bin
        /// </summary>
        /// <param name="_CurrentNode"></param>
        /// <param name="_ItemToFound"></param>
        /// <returns>ILogicNestedSetTreeNode<ILogicBin></returns>
        private ILogicNestedSetTreeNode<ILogicBin> getNodeRecursiv(ILogicNestedSetTreeNode<ILogicBin> _CurrentNode, ILogicBin _ItemToFound)
        {
            // Depth-first search from _CurrentNode that compares bins by their ILogicSendTo ID and
            // returns the first match, visiting children in order; it returns null when nothing
            // matches or the node is null.
            ILogicNestedSetTreeNode<ILogicBin> l_tempNode = null;
            try
            {
                if (_CurrentNode != null)
                {
                    // Both bins are cast to ILogicSendTo and their IDs read through .Value; a
                    // failed cast or null ID is logged, this call returns null, and the caller
                    // moves on to the next sibling.
                    if (((ILogicSendTo)_CurrentNode.Item).ID.Value == ((ILogicSendTo)_ItemToFound).ID.Value)
                    {
                        l_tempNode = _CurrentNode;
                    }
                    else
                    {
                        if (_CurrentNode.Childs != null &&
                            _CurrentNode.Childs.Count > 0)
                        {
                            for (int i = 0; i < _CurrentNode.Childs.Count; i++)
                            {
                                // Example: with root R, children A and B, and B's child C sought,
                                // R and A do not match, A's subtree is searched, then B's subtree
                                // returns C and the loop stops.
                                ILogicNestedSetTreeNode<ILogicBin> node = this.getNodeRecursiv(_CurrentNode.Childs[i], _ItemToFound);
                                if (node != null) 
                                { 
                                    l_tempNode = node;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return l_tempNode;
        }
    }
}
