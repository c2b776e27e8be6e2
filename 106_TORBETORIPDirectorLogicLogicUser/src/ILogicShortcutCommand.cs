/*
 * Describes a shortcut command through three read-only strings: description, name and text.
 */
using System.Windows.Forms;


namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    interface ILogicShortcutCommand
    {
        string CommandDescrition
        {
            get;
        }
        string CommandName
        {
            get;
        }
        string CommandText
        {
            get;
        }

    }
}
