/*
 * Holds a resume status and a resume item type as one filter token value. It writes the pair as a
 * "status#type" text of two integers and reads it back. CompareTo only reports whether both fields
 * match.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    class AssetItemResume : IDAAssetItemResume, IComparable
    {
        public DAAssetItemResumeStatus AssetItemResumeStatus { get; set; }
        public CIPRemoteConstants.ResumeAssetItem Type { get; set; }

        public AssetItemResume()
        { }

        public AssetItemResume(CIPRemoteConstants.ResumeAssetItem _Type, DAAssetItemResumeStatus _AssetItemResumeStatus)
        {
            Type = _Type;
            AssetItemResumeStatus = _AssetItemResumeStatus;
        }

        public string Serialize()
        {
            // Both enums are written as their integer values, so status 2 and type 5 give "2#5".
            return ((int)AssetItemResumeStatus).ToString() + "#" + ((int)Type).ToString();
        }

        public void UnSerialize(string _value)
        {
            try
            {
                string[] splitedStr = _value.Split("#".ToCharArray());
                // Text without exactly two parts leaves both properties unchanged. A non-numeric
                // part throws and is logged below; if only the second part fails, the status has
                // already been replaced.
                if (splitedStr != null && splitedStr.Length == 2)
                {
                    AssetItemResumeStatus = (DAAssetItemResumeStatus)int.Parse(splitedStr[0]);
                    Type = (CIPRemoteConstants.ResumeAssetItem)int.Parse(splitedStr[1]);
                }
            }
            catch (Exception ex) 
            {
                InfraStaticPublic.Instance.Log.AddException("DAFilter", ex);
            }
        }
        public int CompareTo(object obj)
        {
            // Returns 0 only when obj is an IDAAssetItemResume with equal status and type, and -1
            // otherwise, so callers can use it as an equality test but not for ordering.
            int returnValue = -1;
            try
            {
                if (obj is IDAAssetItemResume
                    && ((IDAAssetItemResume)obj).AssetItemResumeStatus == AssetItemResumeStatus
                    && ((IDAAssetItemResume)obj).Type == Type)
                {
                    returnValue = 0;
                }
            }
            catch (Exception ex) {
                InfraStaticPublic.Instance.Log.AddException("DAFilter", ex);
            }
            return returnValue;
        }
    }
}
