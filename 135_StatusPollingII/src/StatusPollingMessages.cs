using CAVSP;
using static RenlaNix.CIPRemoteConstants;

namespace StatusPollingII
{
    /// <summary>
    /// The status-server messages the client's handlers test: the command numbers of the get-data
    /// notify family (Cmd_Operation_V1) that dispatches them, and the VTR notify family's info.
    /// </summary>
    public enum StBDMsg
    {
        StBDRespGetConfig = Cmd_Operation_V1._EGET_CFG,
        StBDRespGetTimeLine = Cmd_Operation_V1._EGET_INFO_TIME_LINE,
        StBDSendCdm2EncoderStatus = Cmd_Operation_V1._EGET_ENCODER_STATUS,
        StBDSendCdm2ServerStatus = Cmd_Operation_V1._EGET_SERVER_STATUS,
        StBDSendOCRecStatus = Cmd_Operation_V1._EGET_OC_REC,
        StBDRespGetVTR = IpClientVtrNotify.CMD_NOTIFY_INFO_V1,
    }

    /// <summary>The recorder and GPIO replies, under the same command numbers.</summary>
    public static class Cmd
    {
        public enum Cmd_4_Client_Server_Infos
        {
            InfoRecorderReply = Cmd_Operation_V1._EGET_REC,
            InfoGPIORxFullReply = Cmd_Operation_V1._EGET_GPIO_IN,
            InfoGPIOTxFullReply = Cmd_Operation_V1._EGET_GPIO_OUT,
        }
    }
}

namespace StatusPollingII
{
    /// <summary>The play types of the server's player configuration that the client queries the asset items by.</summary>
    public static class CPlayerConfigJrt
    {
        public enum enumTorbetorPlayType : byte
        {
            CasTorbetorPlayAsset = RenlaNix.CIPRemoteConstants.AssetItemType.ASSET_ITEM_LSM,
        }
    }
}

namespace StatusPollingII
{
    public partial class StatusPollingClient
    {
        /// <summary>The application the roll-group play commands go to: the status (synchro DB) server.</summary>
        public const byte IDPollingClient = IpuDataDefinitions.IpuApplicationDefinition.SERVER_ID;
    }
}
