/*
 * Pairs one source-by-take record with the list of asset item bloc data behind it. It answers two
 * questions about that list: how many distinct assets it covers, and which asset ID to use for an
 * XT or Stream source. Both methods return a ReturnCodeGeneric<int> whose value starts at 0. Each
 * logs any exception instead of throwing.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class DCSourceByTakeBlocData : IDADCSourceByTakeBlocData
    {
        public IDADC_SourceByTake SourceByTake { get; set; }

        public List<IDAAssetItemBlocDCData> BlocDataList { get; set; }

        /// <summary>
        /// Logger category for exceptions caught in both methods.
        /// </summary>
        protected string m_LogType = "DADataObject";

        /// <summary>
        /// Counts the distinct AssetID values in BlocDataList, skipping null entries. For example,
        /// items with asset IDs 5, 5 and 7 give 2. A null or empty list gives 0 with ReturnCode OK.
        /// </summary>
        public ReturnCodeGeneric<int> GetNbAssetFromAssetItemList()
        {
            ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(0);
            // Used only as a set of asset IDs already seen; the stored value 0 is never read.
            Dictionary<int, int> assetIds = null;
            try
            {
                if (this.BlocDataList != null && this.BlocDataList.Count > 0)
                {
                    assetIds = new Dictionary<int, int>();
                    foreach (IDAAssetItemBlocDCData assetItem in this.BlocDataList)
                    {
                        if (
                            assetItem != null &&
                            !assetIds.ContainsKey(assetItem.AssetID)
                            )
                        {
                            assetIds.Add(assetItem.AssetID, 0);
                        }
                    }
                    result.ReturnValue = assetIds.Count;
                }
                result.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return (result);
        }

        /// <summary>
        /// Picks one asset ID from BlocDataList. With both flags set, the first item's ID is taken
        /// whatever its type; with only _XT, the first VIDEO item's ID; with only _Stream, the
        /// first AUDIO item's ID. For a list [AUDIO id 3, VIDEO id 9], both flags give 3, _XT alone
        /// gives 9 and _Stream alone gives 3. If nothing matches or both flags are false, the value
        /// stays 0 with ReturnCode OK. A null or empty list leaves ReturnCode as the constructor
        /// set it.
        /// </summary>
        public ReturnCodeGeneric<int> GetAssetIDFromAssetItemList(bool _XT, bool _Stream)
        {
            ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(0);
            try
            {
                if (this.BlocDataList != null && this.BlocDataList.Count > 0)
                {
                    bool sourceFound = false;
                    // XT and Stream not equal to false
                    if (_XT == _Stream && _XT == true)
                    {
                        // If both are true : use first item of list
                        // XT : doesn't mind Video or Audio and get Source ID (User details)
                        // Stream : doesn't mind Video or Audio and get Source ID (Stream details)
                        foreach (IDAAssetItemBlocDCData assetItem in this.BlocDataList)
                        {
                            result.ReturnValue = assetItem.AssetID;
                            sourceFound = true;
                            break;
                        }
                    }
                    //If XT is true and Stream false
                    if (_XT && sourceFound == false)
                    {
                        foreach (IDAAssetItemBlocDCData blocData in this.BlocDataList)
                        {
                            //Find First Video from XT DR=>get Item List=>first Video ==>Source ID
                            if (blocData.Type == CIPRemoteConstants.AssetItemType.VIDEO)
                            {
                                result.ReturnValue = blocData.AssetID;
                                sourceFound = true;
                                break;
                            }
                        }
                    }
                    // If Stream is true and XT false
                    if (_Stream && sourceFound == false)
                    {
                        foreach (IDAAssetItemBlocDCData blocData in this.BlocDataList)
                        {
                            //Find First audio from XT DR=>get Item List=>first audio==>Source ID
                            if (blocData.Type == CIPRemoteConstants.AssetItemType.AUDIO)
                            {
                                result.ReturnValue = blocData.AssetID;
                                break;
                            }
                        }
                    }
                    result.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return (result);
        }
    }
}
