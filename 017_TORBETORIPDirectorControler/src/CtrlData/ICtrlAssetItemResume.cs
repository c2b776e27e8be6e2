/*
 * Pairs a resume status from the filter namespace with a CIPRemoteConstants.ResumeAssetItem type
 * for an asset item.
 */
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlAssetItemResume
    {
        CtrlAssetItemResumeStatus AssetItemResumeStatus { get; set; }
        CIPRemoteConstants.ResumeAssetItem Type { get; set; }
    }

}
