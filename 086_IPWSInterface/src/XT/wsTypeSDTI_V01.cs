/*
 * Gives a machine's role on the SDTI bus, none, client, server or master, with None at zero.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.XT
{
    /**
     * \brief Bus SDTI type
     */
    [DataContract]
    public enum wsTypeSDTI_V01
    {
        [EnumMember]
        None = 0x00,
        [EnumMember]
        Client = 0x01,
        [EnumMember]
        Server = 0x02,
        [EnumMember]
        Master = 0x03
    }
}
