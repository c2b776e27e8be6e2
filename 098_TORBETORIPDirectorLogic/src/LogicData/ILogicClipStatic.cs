using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    ///	<summary>
    ///	Object to allow logic clip Static to return other value than the return code to management
    ///	</summary>
    ///	<remarks>
    ///	</remarks>
    internal interface ILogicClipSaveIntoDBReturnValue
    {
        /// <summary>
        /// The fields here hold what a clip save found besides the return code. The change flags
        /// have the same 3.7 revision limit as the asset item result.
        /// </summary>
        Int32 AssetItemId { get; }
	    Int32 AssetID { get;}
	    List<IDAAssetItem> LinkedAssetItem { get; }
	    bool VarIDChanged {get;}	//Don't use for lsmRevision < 3.7
	    bool TCRestripped {get;}	//Don't use for lsmRevision < 3.7
	    bool ModifyTcIn {get;}		//Don't use for lsmRevision < 3.7
	    bool ClipRetrimmed  {get;}	//Don't use for lsmRevision < 3.7
	    bool FillAndKeyTypeChanged {get;}	//Don't use for lsmRevision < 3.7
	    bool LimitInChanged {get;}	//Don't use for lsmRevision < 3.7
	    bool IPClipNameChanged {get;} //Don't use for lsmRevision < 3.7
	    bool ClipLouthIDChanged {get;}	//Don't use for lsmRevision < 3.7
    }
    ///	<summary>
    ///	Responsable to complete all stactic and management link with a clip by :
    ///	- Set attribute not retrieve yet in IDA object
    ///	<para>- Save into database</para>
    ///	<para>- Save locals (Keu in database and save into logic's dictionary</para>
    ///	</summary>
    ///	<remarks>
    ///	</remarks>
    internal interface ILogicClipStatic
    {
        /// <summary>
        /// _fromUpdateOperation tells an update apart from a first save. _oldClip, which may be
        /// null, is the earlier state used for comparison.
        /// </summary>
        ReturnCodeGeneric<ILogicClipSaveIntoDBReturnValue> SaveIntoDB(IDAClip _clip, byte _lsmUserNetNbr, Int32 _userID, Int32[] _groupsPublished, bool _fromUpdateOperation, IDAClip _oldClip = null);
    }
}
