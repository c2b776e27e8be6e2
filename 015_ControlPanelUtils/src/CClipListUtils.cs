namespace ControlPanelUtils
{
    /// <summary>Sizes shared by the clip lists of the control panel.</summary>
    internal static class CClipListUtils
    {
        /// <summary>Width of the big element icons the playlist tab draws (LorviDor.IpdImages' 24x16 list).</summary>
        internal const int iconSizeBig = 24;
    }
}
