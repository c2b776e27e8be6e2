/*
 * Lists the clip aspect ratios the web service exchanges. Values run 0 to 5, and N_A at 0 is the
 * value an unset field holds.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.Clip
{
    [DataContract]
    public enum wsClipAspectRatio_V01
    {
        [EnumMember]
        N_A = 0x00,           // Value = 0  
        [EnumMember]
        AR_4_3_Letter_Box = 0x01,           // Value = 1  
        [EnumMember]
        AR_16_9 = 0x02,           // Value = 2  
        [EnumMember]
        AR_4_3_CROP = 0x03,           // Value = 3  
        [EnumMember]
        AR_1_1 = 0x04,           // Value = 4  
        [EnumMember]
        AR_221_1 = 0x05    // Value = 5  
    }
}
