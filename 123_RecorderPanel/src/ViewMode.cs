using System;
using System.Windows.Forms;


namespace RecorderPanel
{
    /// <summary>
    /// Enum of modes the Recorder panel can be in.
    /// </summary>
    public enum ViewMode
    {
        /// <summary>
        /// Value zero, so an uninitialized ViewMode is Minimum.
        /// </summary>
        Minimum,
        CreateClip,
    }
}
