using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// L'interface ICtrlXTServerConfigInfo
    /// </summary>
    internal interface ICtrlXTServerConfigInfo
    {
        /// <summary>
        /// Gets or sets the aspect ratio.
        /// </summary>
        /// <value></value>
        string AspectRatio
        {
            // Most of these values are kept as display strings, and only the channel and player
            // counts are numbers.
            get; set;
        }

        /// <summary>
        /// Gets or sets The total number of audio channel
        /// </summary>
        string AudioChannel
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets The format of the audio Channel
        /// </summary>
        string AudioFormat
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the Status of the audio
        /// </summary>
        string AudioStatus
        {
            get; set;
        }

        /// <summary>
        /// Gets or setsThe bitrate for all codec
        /// </summary>
        string BitRate
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the CodecType: Intra, Intra250,Long GOP
        /// </summary>
        string CodecType
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the name of the LSM configuration
        /// </summary>
        string ConfigName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the index of the LSM config
        /// </summary>
        string ConfigNumber
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets are the number of Mono channel
        /// </summary>
        uint MonoChannel
        {
            // These counts are unsigned, so none of them can be negative.
            get; set;
        }

        /// <summary>
        /// Gets or sets the number of enabled player
        /// </summary>
        uint Players
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the number of enabled recorders
        /// </summary>
        uint Recorders
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the video resolution for an LSM configuration
        /// </summary>
        string VideoResolution
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets the video stdandard: PAL, NTSC and Hybrid
        /// </summary>
        string VideoStandard
        {
            get; set;
        }
    }

}
