/*
 * Carries the result of saving an asset item to the database. It holds the asset and asset item
 * IDs, the linked asset items, and flags saying which clip attributes the save changed. Every
 * setter is protected, so values are fixed by the constructor unless a subclass assigns them.
 */
#region using

using TORBETOR.IPDirector.DataAccess.DADataObject;
using System.Collections.Generic;

#endregion




namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class AssetItemSaveIntoDBReturnValue : ILogicAssetItemStaticSaveIntoDBReturnValue
    {
        #region public properties

        public int AssetID { get; protected set; }

        public int AssetItemId { get; protected set; }

        public List<IDAAssetItem> LinkedAssetItems { get; protected set; }

        public bool ModifyTcIn { get; protected set; }

        public bool TCRestripped { get; protected set; }

        public bool VarIDChanged { get; protected set; }

        public bool ClipRetrimmed { get; protected set; }

        public bool LimitInChanged { get; protected set; }

        public bool IPClipNameChanged { get; protected set; }

        public bool FillAndKeyTypeChanged { get; protected set; }

        public bool ClipLouthIDChanged { get; protected set; }

        #endregion




        #region constructor

        /// <summary>
        /// The bools are passed by position, and the fill-and-key flag comes before the limit-in
        /// flag, unlike the property order, so swapping them still compiles. The list is stored as
        /// the same reference, so later changes the caller makes to it show through
        /// LinkedAssetItems.
        /// </summary>
        public AssetItemSaveIntoDBReturnValue(int _assetID, int _assetItemId, List<IDAAssetItem> _linkedAssetItems, bool _modifyTcIn,
            bool _tcRestripped, bool _varIDChanged, bool _clipRetrimmed, bool _fillAndKeyTypeChanged, bool _LimitInChanged,
            bool _IPClipNameChanged, bool _ClipLouthIDChanged)
        {
            AssetID = _assetID;
            AssetItemId = _assetItemId;
            LinkedAssetItems = _linkedAssetItems;
            ModifyTcIn = _modifyTcIn;
            TCRestripped = _tcRestripped;
            VarIDChanged = _varIDChanged;
            ClipRetrimmed = _clipRetrimmed;
            LimitInChanged = _LimitInChanged;
            FillAndKeyTypeChanged = _fillAndKeyTypeChanged;
            IPClipNameChanged = _IPClipNameChanged;
            ClipLouthIDChanged = _ClipLouthIDChanged;
        }

        #endregion
    }
}
