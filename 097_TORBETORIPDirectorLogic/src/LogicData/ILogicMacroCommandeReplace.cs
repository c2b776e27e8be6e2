using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Interface of the class who represent a MacroCommand Replace
    /// </summary>
    interface ILogicMacroCommandeReplace : ILogicMacroCommand
    {
        /// <summary>
        /// Audio Delay
        /// </summary>
        int AudioDelay
        {
            // Audio and video delays are separate, so audio can be shifted against picture.
            get;
            set;
        }

        /// <summary>
        /// Comment of the press border
        /// </summary>
        string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the macro.
        /// </summary>
        /// <value>
        /// The type of the macro.
        /// </value>
        LogicMacroType MacroType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the mute follow.
        /// </summary>
        /// <value>
        /// The mute follow.
        /// </value>
        bool MuteFollow
        {
            // Mute flags: one follow flag and four numbered groups.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the mute g1.
        /// </summary>
        /// <value>
        /// The mute g1.
        /// </value>
        bool MuteG1
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the mute g2.
        /// </summary>
        /// <value>
        /// The mute g2.
        /// </value>
        bool MuteG2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the mute g3.
        /// </summary>
        /// <value>
        /// The mute g3.
        /// </value>
        bool MuteG3
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the mute g4.
        /// </summary>
        /// <value>
        /// The mute g4.
        /// </value>
        bool MuteG4
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the num GPI in.
        /// </summary>
        /// <value>
        /// The num GPI in.
        /// </value>
        int NumGPIIn
        {
            // In and out sides each carry their own GPI number, type, pulse length and offset.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the num GPI out.
        /// </summary>
        /// <value>
        /// The num GPI out.
        /// </value>
        int NumGPIOut
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the offset in.
        /// </summary>
        /// <value>
        /// The offset in.
        /// </value>
        int OffsetIn
        {
            // Offsets are plain ints, while pre and post roll use TimeCode.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the offset out.
        /// </summary>
        /// <value>
        /// The offset out.
        /// </value>
        int OffsetOut
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the duration of the post roll.
        /// </summary>
        /// <value>
        /// The duration of the post roll.
        /// </value>
        TimeCode PostRollDuration
        {
            // Time code durations around the replaced section.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the duration of the pre roll.
        /// </summary>
        /// <value>
        /// The duration of the pre roll.
        /// </value>
        TimeCode PreRollDuration
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the duration of the pulse in.
        /// </summary>
        /// <value>
        /// The duration of the pulse in.
        /// </value>
        int PulseDurationIn
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the duration of the pulse out.
        /// </summary>
        /// <value>
        /// The duration of the pulse out.
        /// </value>
        int PulseDurationOut
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the selected tracks.
        /// </summary>
        /// <value>
        /// The selected tracks.
        /// </value>
        int SelectedTracks
        {
            // An int, unlike the timeline effect macro which uses a list of track numbers.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the swap matrix1.
        /// </summary>
        /// <value>
        /// The swap matrix1.
        /// </value>
        byte[] SwapMatrix1
        {
            // Four swap matrices, each matched with SwapMixDuration of the same number.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the swap matrix2.
        /// </summary>
        /// <value>
        /// The swap matrix2.
        /// </value>
        byte[] SwapMatrix2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the swap matrix3.
        /// </summary>
        /// <value>
        /// The swap matrix3.
        /// </value>
        byte[] SwapMatrix3
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the swap matrix4.
        /// </summary>
        /// <value>
        /// The swap matrix4.
        /// </value>
        byte[] SwapMatrix4
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the swap mix duration1.
        /// </summary>
        /// <value>
        /// The swap mix duration1.
        /// </value>
        int SwapMixDuration1
        {
            // Mix duration for the swap matrix of the same number.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the swap mix duration2.
        /// </summary>
        /// <value>
        /// The swap mix duration2.
        /// </value>
        int SwapMixDuration2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the swap mix duration3.
        /// </summary>
        /// <value>
        /// The swap mix duration3.
        /// </value>
        int SwapMixDuration3
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the swap mix duration4.
        /// </summary>
        /// <value>
        /// The swap mix duration4.
        /// </value>
        int SwapMixDuration4
        {
            get;
            set;
        }

        /// <summary>
        /// AS Run : Start GPX type
        /// </summary>
        LogicGPIType TypeGpiIn
        {
            // Start side GPI type; the stop side uses TypeGpiOut.
            get;
            set;
        }

        /// <summary>
        /// AS Run : Stop GPX type
        /// </summary>
        LogicGPIType TypeGpiOut
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the video delay.
        /// </summary>
        /// <value>
        /// The video delay.
        /// </value>
        int VideoDelay
        {
            get;
            set;
        }
    }
}
