/*
 * Holds one asset row joined with its fill-and-key link, its item and limit timecodes, its protect
 * and borne values, and its clip name and Louth identifier. The constructor sets all thirteen
 * properties once, and the protected setters leave later changes to subclasses.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class AssetIDVarIDFKIDFKTypeFKPosTCInTcOut : IDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut
    {
        /// <summary>
        /// The IDs, the fill-and-key members and the protect and borne values are nullable, so a
        /// missing value is null and stays separate from a real 0.
        /// </summary>
        public Int32? AssetID
        {
            get;
            protected set;
        }

        public String VarID
        {
            get;
            protected set;
        }

        public Int32? FillAndKeyID
        {
            get;
            protected set;
        }

        public CIPRemoteConstants.FillAndKeyType? FillAndKeyType
        {
            get;
            protected set;
        }

        /// <summary>
        /// When a position is present, it is a byte, so it lies between 0 and 255.
        /// </summary>
        public Byte? FillAndKeyPos
        {
            get;
            protected set;
        }
        
        public TimeCode AssetItemTodTCIn
        {
            get;
            protected set;
        }

        public TimeCode AssetItemUserTCIn
        {
            get;
            protected set;
        }

        public Int32? AssetItemProtectOut
        {
            get;
            protected set;
        }

        public Int32? AssetItemBorneIn
        {
            get;
            protected set;
        }

        public Int32? AssetItemBorneOut
        {
            get;
            protected set;
        }

        public TimeCode AssetLimitIn
        {
            get;
            protected set;
        }

        public String ClipName
        {
            get;
            protected set;
        }

        public String ClipLouthID
        {
            get;
            protected set;
        }

        /// <summary>
        /// The arguments are positional and include five Int32? parameters and three String
        /// parameters. Swapping two arguments of the same type still compiles, so keep each call
        /// site in this exact order.
        /// </summary>
        public AssetIDVarIDFKIDFKTypeFKPosTCInTcOut(
            Int32? _assetID,
            String _varID,
            Int32? _fillAndKeyID,
            CIPRemoteConstants.FillAndKeyType? _fillAndKeyType,
            Byte? _fillAndKeyPos,
            TimeCode _assetItemTodTCIn,
            TimeCode _assetItemUserTCIn,
            Int32? _assetItemProtectOut,
            Int32? _assetItemBorneIn,
            Int32? _assetItemBorneOut,
            TimeCode _assetLimitIn,
            String _clipName,
            String _ClipLouthID)
        {
            this.AssetID = _assetID;
            this.VarID = _varID;
            this.FillAndKeyID = _fillAndKeyID;
            this.FillAndKeyType = _fillAndKeyType;
            this.FillAndKeyPos = _fillAndKeyPos;
            this.AssetItemTodTCIn = _assetItemTodTCIn;
            this.AssetItemUserTCIn = _assetItemUserTCIn;
            this.AssetItemProtectOut = _assetItemProtectOut;
            this.AssetItemBorneIn = _assetItemBorneIn;
            this.AssetItemBorneOut = _assetItemBorneOut;
            this.AssetLimitIn = _assetLimitIn;
            this.ClipName = _clipName;
            this.ClipLouthID = _ClipLouthID;
        }
    }
}
