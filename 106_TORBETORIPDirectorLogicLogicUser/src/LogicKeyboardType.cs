/*
 * Names the two keyboard layouts, Azerty and Qwerty, that shortcuts distinguish.
 */
using System.Windows.Forms;

using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    enum LogicKeyboardType
    {
        Azerty,
        Qwerty
    }
}
