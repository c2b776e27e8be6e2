using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlCheckDB
{
    /// <summary>
    /// Which database object a check targets, and whether it checks one item, all items or both.
    /// </summary>
    internal enum CtrlCheckName { CheckClip, CheckFileMaster, CheckPlaylist, CheckTree,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        CheckDB = 4,
        CheckDBSchema = 5,
        ConvertDB = 6,
        FixMissingData = 7, }
    internal enum CtrlCheckType { One, All, Both,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        IPDServerOffline = 3,
        IPDClientOffline = 4,
        IPDMobileOffline = 5,
        UNDEFINED = 6,
        ALL = All,
        ONE = One, }

    internal interface ICtrlCheckDBSelection
    : CtrlLogicAction.ICtrlLogicActionView
    {
        System.Windows.Input.ICommand OKCommand { get; }
        System.Windows.Input.ICommand CancelCommand { get; }

        /// <summary>
        /// Nullable, following the WPF dialog convention; null means the dialog has not been closed
        /// yet.
        /// </summary>
        bool? DialogResult { get; }
        CtrlCheckType SelectedType { get; }
        ICtrlCheckDBData SelectedItem { get; }
    }
}
