/*
 * Lists the one-byte family codes that tag network messages, with each code's decimal value in its
 * trailing note. The byte underlying type keeps every member within 0 to 255. No two members share
 * a value, so a received family byte matches at most one name; a byte with no member still casts,
 * but it matches no name.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
/// <summary>
/// Register of all network families
/// </summary>
internal enum LogicIpdpFamily : byte
{
    /// <summary>
    /// None is zero, the default of an unset field of this type, so a family that was never
    /// assigned reads as None.
    /// </summary>
    None                         = 0x00,
    //Goldenfield family types
    ACKRespond                   = 0xFF,//255
    /// <summary>
    /// Most IpClient commands fall in 0x41 to 0x51, but the File and TapeDerush notifies use 0x4A
    /// and 0x4E, and DCTakeCommand uses 0xA8 among the notifies, so the range alone does not
    /// separate commands from notifies.
    /// </summary>
    IpClientBinCommand           = 0x4C,//76
    IpClientBinNotify            = 0x94,//148
    IpClientCdm2Command          = 0x46,//70
    IpClientCdm2Notify           = 0x9C,//156
    IpClientCdm2Respond          = 0xE6,//230
    IpClientChannelNotify        = 0x95,//149
    IpClientClipCommand          = 0x41,//65
    IpClientAssetItemNotify      = 0x90,//144
    IpClientClipRespond          = 0xE0,//224
    IpClientDirectoryCommand     = 0x48,//72
    IpClientDirectoryNotify      = 0x9D,//157
    IpClientEvnetroNotify        = 0x99,//153
    IpClientFileCommand          = 0x49,//73
    IpClientFileNotify           = 0x4A,//74
    IpClientGetDataCommand       = 0x44,//68
    IpClientGetDataNotify        = 0x9B,//155
    IpClientGetDataRespond       = 0xE3,//227
    IpClientKeywordNotify        = 0x96,//150
    IpClientLoggingCommand       = 0x42,//66
    IpClientLoggingNotify        = 0x93,//147
    IpClientLoggingRespond       = 0xE1,//225
    IpClientMetadataNotify       = 0x9E,//158
    IpClientPlaylistCommand      = 0x43,//67
    IpClientPlaylistNotify       = 0x91,//145
    IpClientPlaylistRespond      = 0xE2,//226
    IpClientRegistrationNotify   = 0x92,//146
    IpClientTargetHistoryJobNotify = 0x83, //0x83
    IpClientTimeLineCommand      = 0x47,//71
    IpClientTimeLineNotify       = 0x9A,//154
    IpClientTimeLineRespond      = 0xE5,//229
    IpClientUserNotify           = 0x97,//151
    IpClientVtrCommand           = 0x45,//69
    IpClientVtrNotify            = 0x98,//152
    IpClientXMLUnitNotify        = 0x87,//135
    IpClientPlayCommand          = 0x4b,//75
    IpClientTapeDerushCommand    = 0x4d,	// 77
    IpClientTapeDerushNotify     = 0x4e,	// 78
    IpClientEditNotify           = 0x9f, // 159
    IpClientDCutEngineNotify     = 0xa2, // 162

    /// <summary>
    /// LSM management uses 0x40, just below the first IpClient command at 0x41.
    /// </summary>
    LsmManagementCommand         = 0x40,//64
    // Multicam IP4 families
    MulticamConfigCommand        = 0x27,//39
    /// <summary>
    /// In the Multicam group each respond code is its command code plus 0xA0, for example config
    /// 0x27 + 0xA0 = 0xC7 and timeline 0x2A + 0xA0 = 0xCA. Notify codes follow no single offset:
    /// the system notify is 0x81 while the DB clip notify is 0x80.
    /// </summary>
    MulticamConfigRespond        = 0xC7,//199
    MulticamConfigNotify         = 0x86,//134
    MulticamDBClipCommand        = 0x21,//33
    MulticamDBClipNotify         = 0x80,//128
    MulticamDBClipRespond        = 0xC1,//193
    MulticamGPICommand           = 0x26,//38
    MulticamGPIRespond           = 0xC6,//198
    MulticamNetCommand           = 0x29,//41
    MulticamNetNotify            = 0x89,//137
    MulticamNetRespond           = 0xC9,//201
    MulticamPlayCommand          = 0x24,//36
    MulticamPlaylistCommand      = 0x22,//34
    MulticamPlaylistNotify       = 0x82,//130
    MulticamPlaylistRespond      = 0xC2,//194
    MulticamPlayRespond          = 0xC4,//196
    MulticamPlayNotifyCommand    = 0x84,//132
    MulticamRecCommand           = 0x25,//37
    MulticamRecRespond           = 0xC5,//197
    MulticamRecNotifyCommand     = 0x85,//133
    MulticamSystemCommand        = 0x20,//32
    MulticamSystemRespond        = 0xC0,//192
    MulticamSystemNotify         = 0x81,//129
    MulticamTimeLineCommand      = 0x2A,//42
    MulticamTimelineNotify       = 0x8A,//138
    MulticamTimelineRespond      = 0xCA,//202
    /// <summary>
    /// NACK, Processing and EndProcessing count down from ACK at 0xFF, as 0xFE, 0xFD and 0xFC.
    /// </summary>
    NACKRespond                  = 0xFE,//254
    ProcessingRespond            = 0xFD,//253
    /// <summary>
    /// SystemCommand at 0x10 is the lowest nonzero family code.
    /// </summary>
    SystemCommand                = 0x10,//16

    IpClientVirtuelPlaylistElemCommand = 0x50, //80

    EndProcessingRespond			= 0xFC,//252
    IpClientCydaRiaCommand			= 0x51,//81
    IpClientCydaRiaNotify			= 0xA0,//160
    /// <summary>
    /// The CydaRia respond uses 0xB0 rather than the 0xE0 range of the other IpClient responds.
    /// </summary>
    IpClientCydaRiaRespond			= 0xB0,//176
    IpClientAutoCompleteNotify		= 0xA1,//161
    IpClientProductionNotify		= 0xA4, //164
    IPClientDCTakeNotify			= 0xA7, //167
    IPClientDCTakeCommand			= 0xA8, //168
    IPClientAPINotify               = 0xA9, //169
}
}
