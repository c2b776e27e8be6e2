/*
 * Gives the SDTI bus speed. Values with 0x10 set are the NoRelay variants, so 0x11 is 270 MBits
 * without relay; 1485 MBits exists only as the NoRelay value 0x13.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.XT
{
    /**
     * \brief Bus speed
     */
    [DataContract]
    public enum wsSpeedSDTI_V01
    {
        [EnumMember]
        SDTI_Off = 0x00,
        [EnumMember]
        SDTI_270_MBits = 0x01,
        [EnumMember]
        SDTI_540_MBits = 0x02,
        [EnumMember]
        SDTI_NoRelay = 0x10,
        [EnumMember]
        SDTI_270_MBits_NoRelay =0x11,
        [EnumMember]
        SDTI_540_MBits_NoRelay = 0x12,
        [EnumMember]
        SDTI_1485_MBits_NoRelay = 0x13
    }
}
