/*
 * Holds one keyword attached to an asset: the asset and keyword IDs, the keyword text, its type, a
 * number and an interest level. The constructor sets every property, and the protected setters
 * leave later changes to subclasses.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class AssetIDKWIDKWValueKWTypeKWNumKWIL : IDAAssetIDKWIDKWValueKWTypeKWNumKWIL
    {
        public Int32 AssetID 
        {
            get;
            protected set;
        }

        public Int32 KeywordID 
        {
            get;
            protected set;
        }

        public String KeywordValue 
        {
            get;
            protected set;
        }

        public CIPRemoteConstants.KeywordType KeywordType 
        {
            get;
            protected set;
        }

        public Int32 KeywordNum 
        {
            get;
            protected set;
        }

        /// <summary>
        /// The interest level is a single byte, so it can only range from 0 to 255.
        /// </summary>
        public Byte KeywordInterestLevel 
        {
            get;
            protected set;
        }

        /// <summary>
        /// Copies each argument into its property without checking it, so a null keyword value is
        /// kept as null.
        /// </summary>
        public AssetIDKWIDKWValueKWTypeKWNumKWIL(
            Int32 _assetID, 
            Int32 _keywordID, 
            String _keywordValue, 
            CIPRemoteConstants.KeywordType _keywordType, 
            Int32 _keywordNum, 
            Byte _keywordInterestLevel)
        {
            this.AssetID = _assetID;
            this.KeywordID = _keywordID;
            this.KeywordValue = _keywordValue;
            this.KeywordType = _keywordType;
            this.KeywordNum = _keywordNum;
            this.KeywordInterestLevel = _keywordInterestLevel;
        }
    }
}
