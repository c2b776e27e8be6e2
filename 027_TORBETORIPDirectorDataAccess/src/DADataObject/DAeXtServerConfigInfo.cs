/*
 * Identifiers for server configuration fields, numbered from cfgConfigId at 1 to cfgAudioStatus at
 * 13, so no member is zero.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DAeXtServerConfigInfo
    {
        cfgConfigId = 1,
        cfgConfigName,
        cfgCodecType,
        cfgBitRate,
        cfgNbRecorders,
        cfgNbPlayers,
        cfgNbMonosPerChannel,
        cfgVideoResolution,
        cfgAspectRatio,
        cfgVideoStandard,
        cfgAudioFormat,
        cfgNumberAudioChannelPerVideo,
        cfgAudioStatus
    }
}
