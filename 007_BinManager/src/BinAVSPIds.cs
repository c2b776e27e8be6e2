namespace BinManager
{
    /// <summary>Commands of the bin notification family (CAVSP.IpClientBinNotify) the bin manager handles.</summary>
    public enum eBinNotifyID : byte
    {
        eBinNotifyID__BinCreated = global::CAVSP.IpClientBinNotify.CMD_BIN_CREATED_V1,
        eBinNotifyID__BinUpdated = global::CAVSP.IpClientBinNotify.CMD_BIN_UPDATED_V1,
        eBinNotifyID__BinDeleted = global::CAVSP.IpClientBinNotify.CMD_BIN_DELETED_V1,
        eBinNotifyID__BinMoved = global::CAVSP.IpClientBinNotify.CMD_BIN_MOVED_V1,
        eBinNotifyID__BinRefreshAll = 5,
        eBinNotifyID__BinRuleCreated = global::CAVSP.IpClientBinNotify.CMD_BINRULES_CREATED_V1,
        eBinNotifyID__BinRuleUpdated = global::CAVSP.IpClientBinNotify.CMD_BINRULES_UPDATED_V1,
        eBinNotifyID__BinRuleDeleted = global::CAVSP.IpClientBinNotify.CMD_BINRULES_DELETED_V1
    }

    /// <summary>Commands of the bin command family (CAVSP.IpClientBinCommand).</summary>
    public enum eBinCommandeID : byte { eBinCommandeID__PerformBinRules = global::CAVSP.IpClientBinCommand.CMD_PERFORM_BIN_RULES_V1 }

    /// <summary>Families of the AVSP events the bin manager queues (CAVSPEvent.Famille).</summary>
    public static class ID_CIPRemoteServer
    {
        public static class ePlaybackCommandID { public const byte BIN_COMMANDE = global::CAVSP.IpClientBinCommand.FAMILLE_NUM; }
        public static class ePlaybackNotifyID { public const byte BIN_NOTIFY = global::CAVSP.IpClientBinNotify.FAMILLE_NUM; }
    }

    /// <summary>Static socket types of the AVSP connection: the SynchroDB server runs the bin rules.</summary>
    public static class eIPRemoteID
    {
        public static class CIPRemoteBase { public const byte ID_CIPRemoteServer = 4; }
    }
}
