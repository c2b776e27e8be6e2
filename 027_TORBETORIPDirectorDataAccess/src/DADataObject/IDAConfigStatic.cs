/*
 * Provides the array of config parameters, and converters from raw DACONFIG enums to
 * CIPRemoteConstants types.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// static interface for DAConfig
    /// </summary>
    internal interface IDAConfigStatic
    {
        DACONFIGPARAM[] ConfigTags { get; }

        byte ToNumberMono(DACONFIG_AUDIO_TYPE _enumValue);
        CIPRemoteConstants.TypeMachine ToTypeMachine(DACONFIG_NET_HARDWARE_TYPE _enumValue);
        CIPRemoteConstants.SpeedSDTI ToSpeedSDTI(DACONFIG_NET_TYPE _enumValue);
        CIPRemoteConstants.LsmRecorderType ToLsmRecorderType(DACONFIG_REC_TYPE _enumValue);
        /// <summary>
        /// Formats a uint config value, such as MtpcIPAddress, as an IP address string.
        /// </summary>
        string ToIPAddress(uint _value);
    }
}
