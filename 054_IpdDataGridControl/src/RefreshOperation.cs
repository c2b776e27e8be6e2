/*
 * Kinds of grid refresh work: building the background, header or data bitmap, or invalidating.
 */
namespace IpdDataGridControl
{
    enum RefreshOperation
    {
        CreateBackGroundBitmap,
        CreateHeaderBitmap,
        CreateDataBitmap,
        Invalidate
    }
}
