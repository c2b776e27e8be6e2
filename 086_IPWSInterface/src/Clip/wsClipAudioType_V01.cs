/*
 * Names the audio layouts of a clip. N_A is 255 rather than 0, so an unset field reads as
 * No_Audio, not as N_A.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Clip
{
    [DataContract]
    public enum wsClipAudioType_V01
    {
        [EnumMember]
        N_A = 255,
        [EnumMember]
        No_Audio = 0,
        [EnumMember]
        Mono = 1,
        [EnumMember]
        Stereo = 2,
        [EnumMember]
        Dual_Stereo = 3,
        [EnumMember]
        _8_Mono = 4,
        [EnumMember]
        _16_Mono = 5
    }
}
