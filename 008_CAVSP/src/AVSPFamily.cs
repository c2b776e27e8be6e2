/*
 * Gives each message family of the protocol a one-byte code. SystemCommand puts that byte first in
 * every frame it encodes, as FAMILLE_NUM. Command families use printable ASCII characters, from '
 * ' (0x20) up to 'Q' (0x51). Notify families mostly sit at 0x80 and above. Most respond families
 * sit near 0xC0 for Multicam and 0xE0 for IpClient, and 0xFD to 0xFF hold the processing, NACK and
 * ACK answers.
 */
namespace CAVSP
{
    /// <summary>
    /// The enum is backed by byte, so a member casts straight to the single family byte of a frame,
    /// and every value must fit in 0 to 255.
    /// </summary>
    public enum AVSPFamily : byte
    {
        None                        = 000,
        
        /// <summary>
        /// ACK, NACK and processing answers take the top three byte values, apart from every family
        /// range.
        /// </summary>
        ACKRespond                  = (0xFF),
        
        /// <summary>
        /// Command codes are written as character literals cast to byte, and the trailing comment
        /// gives the same value in hex; for example, 'L' is 0x4C.
        /// </summary>
        IpClientBinCommand          = (byte)'L', // 0x4C
        IpClientBinNotify           = 0x94,
        
        IpClientCdm2Command         = (byte)'F',// 0x46
        IpClientCdm2Notify          = 0x9C,
        IpClientCdm2Respond         = 0xE6,
        
        IpClientChannelNotify       = 0x95,
        
        IpClientClipCommand         = (byte)'A', // 0x41
        IpClientAssetItemNotify     = 0x90,
        IpClientClipRespond         = 0xE0,
        
        IpClientDirectoryCommand    = (byte)'H',// 0x48
        IpClientDirectoryNotify     = 0x9D,
        
        IpClientEvnetroNotify       = 0x99,
        
        IpClientFileCommand         = (byte)'I',// 0x49
        /// <summary>
        /// Unlike the other notify codes, this one is a printable character, the one right after
        /// its command 'I'.
        /// </summary>
        IpClientFileNotify          = (byte)'J',// 0x4A
        
        IpClientGetDataCommand      = (byte)'D',// 0x44
        IpClientGetDataNotify       = 0x9B,
        IpClientGetDataRespond      = 0xE3,
        
        IpClientKeywordNotify       = 0x96,
        
        IpClientLoggingCommand      = (byte)'B',// 0x42
        IpClientLoggingNotify       = 0x93,
        IpClientLoggingRespond      = 0xE1,
        
        IpClientMetadataNotify      = 0x9E,
        
        IpClientPlaylistCommand     = (byte)'C',// 0x43
        IpClientPlaylistNotify      = 0x91,
        IpClientPlaylistRespond     = 0xE2,
        
        IpClientRegistrationNotify  = 0x92,
        
        /// <summary>
        /// 0x83 and 0x81 fall between the Multicam notify codes 0x80, 0x82 and 0x89.
        /// </summary>
        IpClientTargetHistoryJobNotify = 0x83,
        
        IpClientTimeLineCommand     = (byte)'G', // 0x47
        IpClientTimeLineNotify      = 0x9A,
        IpClientTimeLineRespond     = 0xE5,
        
        IpClientUserNotify          = 0x97,
        
        IpClientVTRCommand          = (byte)'E', // 0x45
        IpClientVTRNotify           = 0x98,
        
        IpClientXMLUnitNotify       = 0x81,
        
		IpClientPlayCommand         = (byte)'K', // 0x4B
		
		LsmManagementCommand        = (byte)'@', // 0x40
		
		/// <summary>
		/// The apostrophe has to be escaped inside the char literal; its code is 0x27.
		/// </summary>
		MulticamConfigCommand       = (byte)'\'', // 0x27
		MulticamConfigRespond       = 0xC7,
		
		MulticamDBClipCommand       = (byte)'!', // 0x21
		MulticamDBClipNotify        = (0x80),
		MulticamDBClipRespond       = 0xC1,
		
        MulticamGPICommand          = (byte)'&', // 0x26
        MulticamGPIRespond          = 0xC6,

        MulticamNetCommand          = (byte)')', // 0x29
        MulticamNetNotify           = 0x89,
        MulticamNetRespond          = 0xC9,

        MulticamPlayCommand         = (byte)'$', //0x24
		MulticamPlaylistCommand     = (byte)'"', // 0x22
		MulticamPlaylistNotify      = (0x82),
		MulticamPlaylistRespond     = 0xC2,
		MulticamPlayRespond         = 0xC4,
		
        MulticamRecCommand          = (byte)'%', // 0x25
        MulticamRecRespond          = 0xC5,
        
        MulticamSystemCommand       = (byte)' ',// 0x20
        MulticamSystemRespond       = 0xC0,

        MulticamTimeLineCommand     = (byte)'*', // 0x2A
        MulticamTimelineNotify      = 0x8a,
        MulticamTimelineRespond     = 0xCA,
		
		NACKRespond                 = 0xFE,
		ProcessingRespond           = 0xFD,
		/// <summary>
		/// 0x10 lies below every printable command code, and SystemCommand uses it as its family
		/// byte.
		/// </summary>
		SystemCommand               = 0x10,
        
        /// <summary>
        /// The trailing 80 is decimal: 'P' is 0x50.
        /// </summary>
        IpClientVirtuelPlaylistElemCommand  = (byte)'P',   //80
        
        IpClientCydaRiaCommand     = (byte)'Q', // 0x51
        /// <summary>
        /// The CydaRia notify and respond codes, 0xA0 and 0xB0, lie outside the 0x8x/0x9x and
        /// 0xCx/0xEx ranges of the other families.
        /// </summary>
        IpClientCydaRiaNotify      = 0xA0,
        IpClientCydaRiaRespond     = 0xB0
        
	}
}
