/*
 * Holds the outcome of saving a clip into the database. It carries the asset and asset item IDs,
 * the linked asset items, and a flag for each kind of change the save made, such as a timecode
 * restripe, a retrim or a name change. The properties have protected setters and are filled once
 * by the constructor.
 */
#region using

using TORBETOR.IPDirector.DataAccess.DADataObject;
using System.Collections.Generic;

#endregion




namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class ClipSaveIntoDBReturnValue : ILogicClipSaveIntoDBReturnValue
    {
        #region public properties

        public int AssetID { get; protected set; }

        public int AssetItemId { get; protected set; }

        public List<IDAAssetItem> LinkedAssetItem { get; protected set; }

        public bool ModifyTcIn { get; protected set; }

        public bool TCRestripped { get; protected set; }

        public bool VarIDChanged { get; protected set; }

        public bool ClipRetrimmed { get; protected set; }

        public bool FillAndKeyTypeChanged { get; protected set; }

        public bool LimitInChanged { get; protected set; }

        public bool IPClipNameChanged { get; protected set; }

        public bool ClipLouthIDChanged { get; protected set; }

        #endregion




        #region constructor

        /// <summary>
        /// The nine values after the list are all bools passed by position, with the fill-and-key
        /// flag ahead of the limit-in flag, so a swapped argument still compiles. The list argument
        /// is kept as the same reference, not copied.
        /// </summary>
        public ClipSaveIntoDBReturnValue(int _assetID, int _assetItemId, List<IDAAssetItem> _linkedAssetItem, bool _modifyTcIn,
            bool _tcRestripped, bool _varIDChanged, bool _clipRetrimmed, bool _fillAndKeyTypeChanged, bool _LimitInChanged,
            bool _IPClipNameChanged, bool _ClipLouthIDChanged)
        {
            AssetID = _assetID;
            AssetItemId = _assetItemId;
            LinkedAssetItem = _linkedAssetItem;
            ModifyTcIn = _modifyTcIn;
            TCRestripped = _tcRestripped;
            VarIDChanged = _varIDChanged;
            ClipRetrimmed = _clipRetrimmed;
            FillAndKeyTypeChanged = _fillAndKeyTypeChanged;
            LimitInChanged = _LimitInChanged;
            IPClipNameChanged = _IPClipNameChanged;
            ClipLouthIDChanged = _ClipLouthIDChanged;
        }

        #endregion
    }
}
