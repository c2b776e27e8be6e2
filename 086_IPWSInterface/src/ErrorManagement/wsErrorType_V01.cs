/*
 * Classifies why a service call failed. None at zero means no error; the other values cover
 * rejected logins, missing rights, bad parameters, internal exceptions and lookup failures.
 */
using System.Runtime.Serialization;

namespace IPWSInterface.ErrorManagement
{
    [DataContract]
    public enum wsErrorType_V01
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        AuthenticationRejected = 1,
        [EnumMember]
        NotEnoughRights = 2,
        [EnumMember]
        InternalException = 3,
        [EnumMember]
        InvalidParameters = 4,
        [EnumMember]
        ElementNotFound = 5,
        [EnumMember]
        UserManagerNotFound = 6,
        [EnumMember]
        MulticamError = 7
    }
}
