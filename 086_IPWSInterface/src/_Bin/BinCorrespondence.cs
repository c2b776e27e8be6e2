/*
 * Translates bin types between wsBinType_V01 and CIPRemoteConstants.BinType in both directions.
 * The static constructor registers the two pairs in EnumCorrespondence, and each overload looks up
 * its argument's partner, falling back to the bin value when the lookup yields null.
 */
using RenlaNix;

namespace IPWSInterface.Bin
{
    public class BinCorrespondence
    {
        /// <summary>
        /// Runs once before either lookup, so both pairs are registered by then.
        /// </summary>
        static BinCorrespondence()
        {
            EnumCorrespondence.AddCorrespondence(wsBinType_V01.Bin, CIPRemoteConstants.BinType.BIN);
            EnumCorrespondence.AddCorrespondence(wsBinType_V01.Directory, CIPRemoteConstants.BinType.DIRECTORY);
        }

        public static wsBinType_V01 GetCorrespondenceBinType(CIPRemoteConstants.BinType _BinType)
        {
            wsBinType_V01 lret = wsBinType_V01.Bin;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_BinType);
            if (enumToEnum != null)
            {
                lret = (wsBinType_V01)enumToEnum;
            }

            return lret;
        }

        public static CIPRemoteConstants.BinType GetCorrespondenceBinType(wsBinType_V01 _BinType)
        {
            CIPRemoteConstants.BinType lret = CIPRemoteConstants.BinType.BIN;

            object enumToEnum = EnumCorrespondence.GetCorrespondence(_BinType);
            if (enumToEnum != null)
            {
                lret = (CIPRemoteConstants.BinType)enumToEnum;
            }

            return lret;
        }
    }
}
