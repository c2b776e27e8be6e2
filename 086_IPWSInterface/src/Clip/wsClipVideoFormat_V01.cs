/*
 * Lists clip video formats by standard and scan. N_A is -1, so zero is not a member, and a field
 * left at its default fails data contract serialization until it is set. In the four broadcast
 * groups, the low bits give the standard: 1 for PAL, 2 for NTSC no drop frame and 4 for NTSC drop
 * frame. The next nibble gives the raster, so 0x22 is NTSC no drop 1080i. The SD values also set
 * 0x08, so PAL SD is 0x08 | 0x01 = 0x09.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Clip
{
    [DataContract]
    public enum wsClipVideoFormat_V01
    {
        [EnumMember]
        N_A = -1,
        /** SD formats @{ **/
        [EnumMember]
        PAL_SD_625i = 0x09,
        [EnumMember]
        NTSC_No_Drop_Frame_SD_525i = 0x0A,
        [EnumMember]
        NTSC_Drop_Frame_SD_525i = 0x0C,
        /**@}*/

        /** HD 720p formats @{ **/
        [EnumMember]
        PAL_HD_720p = 0x11,
        [EnumMember]
        NTSC_No_Drop_Frame_HD_720p = 0x12,
        [EnumMember]
        NTSC_Drop_Frame_HD_720p = 0x14,
        /**@}*/

        /** HD 1080i formats @{ **/
        [EnumMember]
        PAL_HD_1080i = 0x21,
        [EnumMember]
        NTSC_No_Drop_Frame_HD_1080i = 0x22,
        [EnumMember]
        NTSC_Drop_Frame_HD_1080i = 0x24,
        /**@}*/

        /** HD 1080p formats @{ **/
        [EnumMember]
        PAL_HD_1080p = 0x31,
        [EnumMember]
        NTSC_No_Drop_Frame_HD_1080p = 0x32,
        [EnumMember]
        NTSC_Drop_Frame_HD_1080p = 0x34,
        /**@}*/

        /** Proxy formats @{ **/
        [EnumMember]
        PAL_Proxy = 0x100,
        /// <summary>
        /// The proxy and unknown-scan values share the 0x100 range and do not follow that pattern:
        /// PAL proxy is 0x100, while 0x101 is PAL interlaced unknown.
        /// </summary>
        [EnumMember]
        NTSC_No_Drop_Frame_Proxy = 0x102,
        [EnumMember]
        NTSC_Drop_Frame_Proxy = 0x104,
        /**@}*/

        /** Unknown-interlaced / unknown-progressive @{ **/
        [EnumMember]
        PAL_interlaced_unknown = 0x101,
        [EnumMember]
        PAL_progressive_unknown = 0x106,
        [EnumMember]
        NTSC_No_Drop_Frame_interlaced_unknown = 0x103,
        [EnumMember]
        NTSC_No_Drop_Frame_progressive_unknown = 0x107,
        [EnumMember]
        NTSC_Drop_Frame_interlaced_unknown = 0x105,
        [EnumMember]
        NTSC_Drop_Frame_progressive_unknown = 0x108
        /**@}*/
    }
}
