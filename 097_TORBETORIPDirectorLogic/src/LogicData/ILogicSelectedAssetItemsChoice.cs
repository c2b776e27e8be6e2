/*
 * Four settable flags choosing between LR and HR clips and files.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicSelectedAssetItemsChoice
    {
        bool LRClip { get; set; }
        bool HRClip { get; set; }
        bool LRFile { get; set; }
        bool HRFile { get; set; }
    }
}
