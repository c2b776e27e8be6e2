/*
 * Static counterpart of ILogicModifyClipParams with the same nine members; it is declared
 * separately and does not derive from it, so a change to one does not carry over to the other.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicModifyClipStaticParams : ILogicActionParamsBase
    {
        #region Data

        List<ILogicClip> ClipToModify { get; set; }
        int[] GroupsPublished { get; set; }
        ILogicBin[] Bins { get; set; }
        int[] TargetIDs { get; set; }
        int[] PlayListIDs { get; set; }
        int[] NearlineIDs { get; set; }
        int StreamTargetID { get; set; }
        int StreamDirectoryID { get; set; }
        ILogicMetaDataProfile Profile { get; set; }

        #endregion
    }
}
