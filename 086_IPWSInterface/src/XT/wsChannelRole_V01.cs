/*
 * Gives a channel's role, Main or Backup. N_A is -1, so an unset field means Main.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.XT
{
    [DataContract]
    public enum wsChannelRole_V01
    {
        [EnumMember]
        N_A = -1,
        [EnumMember]
        Main = 0,
        [EnumMember]
        Backup = 1
    }
}
