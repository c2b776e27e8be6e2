using System.Windows.Forms;

namespace PlayerControler.Players
{
    /// <summary>
    /// Host control of the software player's video: PlayerOCX docks it and adds the player control
    /// into it, and the video panels show it.
    /// </summary>
    public class ucOCX : UserControl
    {
    }
}
