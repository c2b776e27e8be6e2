using LorviDor;

namespace ControlPanelUtils
{
    /// <summary>
    /// The icon names ChannelInfo reads, as indexes into LorviDor.IpdImages' lists: colorIcons into
    /// the lists of the button that shows them (32x32 on-air, 16x16 lock, 64x64 warning),
    /// colorClipImages into the 24x24 element-type list. _AM is the all-machines item and _TM the
    /// this-machine one.
    /// </summary>
    internal static class GlobalColors
    {
        internal enum colorIcons
        {
            iconShuttleGreen = (int)IpdImages.Image32x32Index.ShuttlePro,
            iconMasterShuttleGreen = (int)IpdImages.Image32x32Index.ShuttlePro,
            iconPanelLocked = (int)IpdImages.Image16x16Index.Locked,
            iconPanelUnLocked = (int)IpdImages.Image16x16Index.UnLocked,
            iconWarningExclamationRed = (int)IpdImages.Image64x64Index.alert
        }

        internal enum colorClipImages
        {
            iconStillValid_AllMachine = (int)IpdImages.Image24x24Index.Freeze,
            iconStillValid_ThisMachine = (int)IpdImages.Image24x24Index.Freeze,
            iconClip_AM = (int)IpdImages.Image24x24Index.clip_Hi,
            iconClip_TM = (int)IpdImages.Image24x24Index.clip_Hi,
            iconSelection_AM = (int)IpdImages.Image24x24Index.clip_Lo,
            iconSelection_TM = (int)IpdImages.Image24x24Index.clip_Lo,
            iconCalendar_IP = (int)IpdImages.Image24x24Index.clock_green24,
            iconLockedClip_AM = (int)IpdImages.Image24x24Index.Locked_Red,
            iconLockedClip_TM = (int)IpdImages.Image24x24Index.Locked_Blue
        }
    }
}
