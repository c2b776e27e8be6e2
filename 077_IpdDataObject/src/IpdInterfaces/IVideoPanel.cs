using System.Drawing;

using RenlaNix;

namespace IpdInterfaces
{
    /// <summary>
    /// Implemented by video panels that show a live playout channel and capture frames or
    /// thumbnails from it.
    /// </summary>
    public interface IVideoPanel
    {
        /// <summary>
        /// Contains a Captured image frame from video panel
        /// </summary>
        /// <returns>Image</returns>
        Image TakePicture();
        /// <summary>
        /// To Save thumbnail of the TVBroadcast in 
        /// </summary>
        /// <param name="_IPClipID">the clip id</param>
        /// <param name="_Path">the save path</param>
        /// <param name="_FileName">the clip name</param>
        /// <returns>true if success</returns>
        bool SaveThumbnail(int _IPClipID,string _Path,string _FileName);
        /// <summary>
        /// Video Display Mode (multiple player can have same video panel)
        /// </summary>
        CIPRemoteConstants.VideoDisplayMode VideoDisplayMode { get; }
        /// <summary>
        /// Moniker of the video device the panel currently shows.
        /// </summary>
        string VideoDeviceMoniker { get; }
        /// <summary>
        /// Moniker, playout in panel correspond to channel given in paramters
        /// </summary>
        string GetMonikerFromChannel(int _SerialNum, byte _PlayerChannelIndex);
        /// <summary>
        /// Connects the panel to the channel given by engine serial number and channel index;
        /// returns true on success.
        /// </summary>
        bool ConnectToChannel(int _SerialNum, byte _PlayerChannelIndex);
        bool DisconnectFromChannel();
        bool StartVideo(string _Moniker);
        void StopVideo();
        /// <summary>
        /// True if the given channel is already open in any panel.
        /// </summary>
        bool IsChannelOpenAnyWhere(int _SerialNum, byte _PlayerChannelIndex);
        /// <summary>
        /// Called when the parent form moves, so the video display can follow it.
        /// </summary>
        void ParentLocationChanged();
    }
}
