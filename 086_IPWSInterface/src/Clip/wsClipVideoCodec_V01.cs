/*
 * Lists the video codecs a clip may report. Values run from 0x00 to 0x19, and Unknown sits at 0x0f
 * among the known codecs rather than at the end, so a range check on the number cannot separate
 * known codecs from unknown ones. The data contract serializer writes members by name, so renaming
 * one changes the wire format while renumbering does not.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Clip
{
    [DataContract]
    public enum wsClipVideoCodec_V01
    {
        [EnumMember]
        N_A = 0x00,
        [EnumMember]
        DNxHDLo = 0x01,
        [EnumMember]
        DV_25 = 0x02,
        [EnumMember]
        DVCPro_50=0x03,
        [EnumMember]
        DVCPro_HD=0x04,
        [EnumMember]
        IMX=0x05,
        [EnumMember]
        MJPeg=0x06,
        [EnumMember]
        MJPeg_LoRes=0x07,
        [EnumMember]
        Mpeg1=0x08,
        [EnumMember]
        Mpeg2=0x09,
        [EnumMember]
        Mpeg2_I_Field=0x0a,
        [EnumMember]
        MPeg2_I_Frame=0x0b,
        /// <summary>
        /// No member has the value 0x0c, so a field holding it fails data contract serialization.
        /// </summary>
        [EnumMember]
        P2Proxy=0x0d,
        [EnumMember]
        ProRes_422_SQ=0x0e,
        [EnumMember]
        Unknown=0x0f,
        [EnumMember]
        Windows_Media=0x10,
        [EnumMember]
        XDCAM_HD=0x11,
        [EnumMember]
        XDCAM_Sub=0x12,
        [EnumMember]
        H_264=0x13,
        [EnumMember]
        AVC_INTRA=0x14,
        [EnumMember]
        MJPegTORBETOR=0x15,
        [EnumMember]
        DNxHDHi=0x16,
        [EnumMember]
        ProRes_422_HQ=0x17,
        [EnumMember]
        DVCPro_25=0x18,
        [EnumMember]
        Mpeg4=0x19
    }
}
