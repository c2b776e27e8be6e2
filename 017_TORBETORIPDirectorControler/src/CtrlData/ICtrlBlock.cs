/*
 * A block ties an asset and an asset item to a BlockStatus and to the ID of the element it came
 * from.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlBlock
    {
        ICtrlAsset Asset { get; set; }
        ICtrlAssetItem AssetItem { get; set; }

        /// <summary>
        /// Element yielding this block
        /// </summary>
        int SourceItemID { get; set; }
        BlockStatus Status { get; set; }
    }

}
