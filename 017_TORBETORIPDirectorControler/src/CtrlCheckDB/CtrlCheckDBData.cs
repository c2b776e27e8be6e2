using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlCheckDB
{
    /// <summary>
    /// Which database object a check targets, and whether it checks one item, all items or both.
    /// </summary>
    internal enum CtrlCheckName { CheckClip, CheckFileMaster, CheckPlaylist, CheckTree }
    internal enum CtrlCheckType { One, All, Both }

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
