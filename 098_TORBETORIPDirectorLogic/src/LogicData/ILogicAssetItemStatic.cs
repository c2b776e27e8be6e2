using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    ///	<summary>
    ///	Object to allow logic Asset Item Static to return other value than the return code to management
    ///	</summary>
    ///	<remarks>
    ///	</remarks>
    internal interface ILogicAssetItemStaticSaveIntoDBReturnValue
    {
        /// <summary>
        /// The flags below mean something only when the LSM revision is 3.7 or higher. On older
        /// LSMs their values must not drive any logic.
        /// </summary>
        Int32 AssetItemId { get; }
        Int32 AssetID { get;}
        List<IDAAssetItem> LinkedAssetItems { get;}
	    bool VarIDChanged {get;}  //Don't use for lsmRevision < 3.7
	    bool TCRestripped {get;}  //Don't use for lsmRevision < 3.7
	    bool ModifyTcIn {get;}  //Don't use for lsmRevision < 3.7
	    bool ClipRetrimmed  {get;}  //Don't use for lsmRevision < 3.7
	    bool LimitInChanged {get;} //Don't use for lsmRevision < 3.7
	    bool IPClipNameChanged {get;} //Don't use for lsmRevision < 3.7
	    bool FillAndKeyTypeChanged {get;} //Don't use for lsmRevision < 3.7
	    bool ClipLouthIDChanged {get;}  //Don't use for lsmRevision < 3.7
    }
    ///	<summary>
    ///	Responsable to complete all stactic and management link with a Asset Item by :
    ///	- Set attribute not retrieve yet in IDA object
    ///	<para>- Save into database</para>
    ///	<para>- Save locals (Keu in database and save into logic's dictionary</para>
    ///	</summary>
    ///	<remarks>
    ///	</remarks>
    internal interface ILogicAssetItemStatic
    {
        /// <summary>
        /// Completes, saves and registers one asset item together with its clip, the user and the
        /// published groups.
        /// </summary>
        ReturnCodeGeneric<ILogicAssetItemStaticSaveIntoDBReturnValue> SaveIntoDB(IDAAssetItem _assetItem, IDAClip _clip, byte _lsmUserNetNbr, int _userID, Int32[] _groupsPublished);
        /// <summary>
        /// Gives the storage mode of the LSM with the given serial number.
        /// </summary>
        CIPRemoteConstants.Mode GetStorageMode(UInt32 _lsmSerialNum);
    }
}
