/*
 * Defines three named zoom levels backed by the integers 0, 1 and 2.
 */
namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    public enum ZoomLevel
    {
        Full = 0,
        Zoom10Minute = 1,
        Zoom1Minute = 2,
    }
}
