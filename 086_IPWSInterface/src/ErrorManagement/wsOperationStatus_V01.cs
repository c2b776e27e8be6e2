/*
 * Reports an operation's state as Pending, InProgress, Succed or Failed; Pending is zero, the
 * default.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.ErrorManagement
{
    [DataContract]
    public enum wsOperationStatus_V01 
    {
        [EnumMember]
        Pending     = 0x00,
        [EnumMember]
        InProgress  = 0x01,
        [EnumMember]
        Succed      = 0x02,
        [EnumMember]
        Failed      = 0x03
    }
}
