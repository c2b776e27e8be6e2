namespace IpdInterfaces
{
    /// <summary>
    /// Implemented by every componant that contains doPhotoBouton
    /// </summary>
    public interface IDoPhotoButton
    {
        /// <summary>
        /// Update the button with the current Video Device
        /// </summary>
        void ChangeChannel(string _CurrentChannelName);
    }
}
