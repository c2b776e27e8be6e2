/*
 * Names each kind of settings view. Values 0 to 24 run alphabetically, and Loading and TimeStamped
 * follow at 25 and 26.
 */
namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal enum CtrlSettingsType
    {
        AutonameClip = 0,
        AutonameFile = 1,
        ClipGeneral = 2,
        ClipTake = 3,
        ControlPanel = 4,
        /// <summary>
        /// Empty is an ordinary value here, not the zero default; AutonameClip is zero.
        /// </summary>
        Empty = 5,
        General = 6,
        ImageCapture = 7,
        IngestSchedulerAdvanced = 8,
        IngestSchedulerCapacity = 9,
        IngestSchedulerGeneral = 10,
        InputGPI = 11,
        IPEditEditToAir = 12,
        IPEditGeneral = 13,
        IPEditMacroCommands = 14,
        IPEditReplace = 15,
        IPLogger = 16,
        OutputGPI = 17,
        PLAuxiliaryTrack = 18,
        PLColors = 19,
        PLDefaultTransition = 20,
        PLGeneral = 21,
        PLMacroCommands = 22,
        PLOSD = 23,
        PLSwapAudio = 24,
        Loading = 25,
        TimeStamped = 26,
    }
}
