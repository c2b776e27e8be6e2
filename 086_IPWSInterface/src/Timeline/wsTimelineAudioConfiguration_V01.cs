/*
 * Names the timeline audio configurations, with undefined at zero as the unset value. The values
 * skip 1, 4 and 7, so those numbers have no member and fail data contract serialization if sent.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Timeline
{
    [DataContract]
    public enum wsTimelineAudioConfiguration_V01
    {
        [EnumMember]
        undefined = 0,
        [EnumMember]
        config_4rec_1_track_4_mono = 2,
        [EnumMember]
        config_8rec_1_track_8_mono = 3,
        [EnumMember]
        config_4rec_2_track_2_mono = 5,
        [EnumMember]
        config_8rec_2_track_4_mono = 6,
        [EnumMember]
        config_8rec_2_track_62_mono = 8,
        [EnumMember]
        config_4rec_4_track_1_mono = 9,
        [EnumMember]
        config_4rec_4_track_2_mono = 10,
        [EnumMember]
        config_8rec_4_track_2_mono = 11
    }
}
