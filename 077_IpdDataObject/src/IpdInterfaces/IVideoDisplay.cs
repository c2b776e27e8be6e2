using System.Drawing;

namespace IpdInterfaces
{
    /// <summary>
    /// Implemented by Video Display
    /// </summary>
    public interface IVideoDisplay
    {
        /// <summary>
        /// Taka a Photo (Image) from Current video Display.
        /// </summary>
        Image TakePicture();
		/// <summary>
		///  get the current video device
		/// </summary>
		string CurrentChannelName
		{
			// Read only; this name is what IDoPhotoButton.ChangeChannel receives.
			get;
		}
	}
}
