using IpdDataObject;

namespace PlayerControler
{
    /// <summary>
    /// An asset selected in a view, handed to CVdrEventCatcher.ChangeSelectedClip.
    /// </summary>
    public abstract class SelectedAssetBase
    {
    }

    /// <summary>
    /// A selected clip of an XT (LSM) server.
    /// </summary>
    public class SelectedAssetMixedLSM : SelectedAssetBase
    {
        public IDLSMEx Clip { get; set; }
    }
}
