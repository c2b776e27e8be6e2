using System.Windows.Forms;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Declares no members.
    /// </summary>
    internal class ScreenManager
    {
    }
}
