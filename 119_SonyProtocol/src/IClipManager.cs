/*
 * Makes a clip from a Sony object and reports failure through Error.
 */
using Log;

namespace SonyProtocol
{
    public interface IClipManager
    {
        bool MakeClip(Sony sony);

        string Error { get; }
    }
}
