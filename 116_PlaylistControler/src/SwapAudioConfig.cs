/*
 * Holds an audio swap entry's name and numeric ID; ToString returns the name, so list controls
 * display it.
 */
using RenlaNix;

namespace PlaylistControler
{
    public class SwapAudioConfig
    {
        public string swapAudioName;
        public int swapAudioID;

        public SwapAudioConfig()
        {
            swapAudioName = "";
            swapAudioID = -1;
        }

        public override string ToString()
        {
            return swapAudioName;
        }
    }
}
