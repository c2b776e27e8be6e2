/*
 * Bundles a point with a clip; the constructor sets both public fields.
 */
using System.Drawing;
namespace IngestEngine
{
    internal class TleClipPixel
    {
        public TleClip clip;
        public Point point;

        public TleClipPixel(Point _p, TleClip _c)
        {
            point = _p;
            clip = _c;
        }
    }
}
