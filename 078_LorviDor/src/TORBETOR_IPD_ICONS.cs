/*
 * Gives the playlist transport button images stable names. Each member's integer value is the
 * index of the matching IpdImages.Image32x32Index entry, so casting a member to int selects its
 * image from the list.
 */
namespace LorviDor
{
    /// <summary>
    /// Images of the playlist transport buttons (recue, skip, next) in IpdImages.ImageList32x32,
    /// under the names the playlist panels use.
    /// </summary>
    public enum TORBETOR_IPD_ICONS
    {
        /// <summary>
        /// Each button has four states: enabled, disabled, hover and checked. Renumbering
        /// Image32x32Index moves these values with it.
        /// </summary>
        PLAYLIST_RECUE_ENABLE = (int)IpdImages.Image32x32Index.Recue_Enabled,
        PLAYLIST_RECUE_DISABLE = (int)IpdImages.Image32x32Index.Recue_Disabled,
        PLAYLIST_RECUE_MOUSEHOVER = (int)IpdImages.Image32x32Index.Recue_Hover,
        PLAYLIST_RECUE_CHECK = (int)IpdImages.Image32x32Index.Recue_Checked,
        PLAYLIST_SKIP_ENABLE = (int)IpdImages.Image32x32Index.Skip_Enabled,
        PLAYLIST_SKIP_DISABLE = (int)IpdImages.Image32x32Index.Skip_Disabled,
        PLAYLIST_SKIP_MOUSEHOVER = (int)IpdImages.Image32x32Index.Skip_Hover,
        PLAYLIST_SKIP_CHECK = (int)IpdImages.Image32x32Index.Skip_Checked,
        PLAYLIST_NEXT_ENABLE = (int)IpdImages.Image32x32Index.Next_Enabled,
        PLAYLIST_NEXT_DISABLE = (int)IpdImages.Image32x32Index.Next_Disabled,
        PLAYLIST_NEXT_MOUSEHOVER = (int)IpdImages.Image32x32Index.Next_Hover,
        PLAYLIST_NEXT_CHECK = (int)IpdImages.Image32x32Index.Next_Checked,
    }
}
