/*
 * Read-only cache view of one entry's status: asset and asset item identifiers, the fill-and-key
 * link, type, mode, online and protected state, element type and name. Initialize is the only
 * member that takes input. It takes a list of other cache entries, a client tree node position and
 * a bin, and reports its outcome as a ReturnCode.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary; 
using TORBETOR.IPDirector.Logic.LogicBin;
using TORBETOR.IPDirector.Logic.LogicFilter;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicClipStatusProviderCacheInternal : ILogicClipStatusProviderCache
    {
        Int32 AssetID {get;}
	    Int32 AssetItemID {get;}
	    List<Int32> AssetItemIDs {get;}
	    Int32 MSListID {get;}
	    Int32 FillAndKeyID {get;}
	    List<CIPRemoteConstants.AssetItemType> AssetItemTypes {get;} // Used only for grouping
	    CIPRemoteConstants.AssetItemType AssetItemType {get;}
	    CIPRemoteConstants.Mode AssetItemMode {get;}
	    CIPRemoteConstants.OnlineStatus AssetItemOnlineStatus {get;}
	    CIPRemoteConstants.LsmClipProtectedStatus Protected{get;} 
	    LogicElementType ElementType {get;} // CompFolder Type
	    string Name {get;} // Does'nt work for the syncoed transtype
        ReturnCode Initialize(List<ILogicClipStatusProviderCacheInternal> _Initializor, CIPRemoteConstants.ClientDBTreeNodeType _Position, ILogicBin _Bin);
    }
}
