namespace IPClipManager
{
    /// <summary>
    /// AVSP numbers the clip manager uses: the families of the events it queues (CAVSPEvent.Famille)
    /// and its own application ID sent with the clip commands.
    /// </summary>
    public static class CIpdAvsp
    {
        public static class CommandFamily
        {
            public const byte NACK = CAVSP.NACKRespond.FAMILLE_NUM;
            public const byte CLIP = CAVSP.IpClientClipRespond.FAMILLE_NUM;
            public const byte STREAMFILE_NOTIFY = CAVSP.IpClientAssetItemNotify.FAMILLE_NUM;
            public const byte DIRECTORY_NOTIFY = CAVSP.IpClientDirectoryNotify.FAMILLE_NUM;
        }

        public enum ApplicationType : byte { IP_CLIP_MANAGER = 1 }
    }

    /// <summary>
    /// Operation types as COperationClipLsm.TypeOp holds them: the command numbers of the clip
    /// family (CAVSP.IpClientClipCommand) that the operation sends. A make from XML has no command
    /// of its own in the family and takes the next free number.
    /// </summary>
    public static class Constants
    {
        public const byte CMD_CREATE_CLIP_V1 = CAVSP.IpClientClipCommand.CMD_MAKE_CLIP_V1;
        public const byte CMD_UPDATE_CLIP_V1 = CAVSP.IpClientClipCommand.CMD_UPDATE_CLIP_V1;
        public const byte CMD_MOVE_CLIP_V1 = CAVSP.IpClientClipCommand.CMD_MOVE_CLIP_V1;
        public const byte CMD_DELETE_CLIP_V1 = CAVSP.IpClientClipCommand.CMD_DELETE_CLIP_V1;
        public const byte CMD_DELETE_ALL_CLIP_V1 = CAVSP.IpClientClipCommand.CMD_DELETE_ALL_CLIP_V1;
        public const byte CMD_MAKE_CLIP_XML_V1 = CAVSP.IpClientClipCommand.CMD_MODIFY_TCIN_V1 + 1;
    }

    /// <summary>The same operation types under the names of the status window (GetData).</summary>
    public static class DEFINE
    {
        public const byte OC_MAKE = Constants.CMD_CREATE_CLIP_V1;
        public const byte OC_UPDATE = Constants.CMD_UPDATE_CLIP_V1;
        public const byte OC_MOVE = Constants.CMD_MOVE_CLIP_V1;
        public const byte OC_CANCEL = CAVSP.IpClientClipCommand.CMD_CANCEL_CLIP_V1;
        public const byte OC_DELETE = Constants.CMD_DELETE_CLIP_V1;
        public const byte OC_DELETE_LSM_ALL = Constants.CMD_DELETE_ALL_CLIP_V1;
    }

    /// <summary>The operation type that makeClip gives the clips it creates.</summary>
    public enum ClipLsmOpType : byte { CLIP_LSM_OP_TYPE_CREATION = Constants.CMD_CREATE_CLIP_V1 }

    /// <summary>Operation types as COperationClipLsm.TypeOp holds them.</summary>
    public static class COperationDef
    {
        public enum Type : byte
        {
            OP_CLIP_ADD = (byte)COperationClipLsm.TypeOperationLsm.Make, OP_CLIP_UPDATE = (byte)COperationClipLsm.TypeOperationLsm.Update,
            OP_CLIP_MOVE = (byte)COperationClipLsm.TypeOperationLsm.Move, OP_CLIP_CANCEL = (byte)COperationClipLsm.TypeOperationLsm.Cancel,
            OP_CLIP_DELETE = (byte)COperationClipLsm.TypeOperationLsm.Delete, OP_CLIP_DELETE_ALL = (byte)COperationClipLsm.TypeOperationLsm.DeleteAllClip
        }
    }
}

namespace IPClipManager
{
    /// <summary>Origin of a clip update (the _OperationComeFrom byte): asked here or replayed from SynchroDB.</summary>
    public enum CLIPMAN_UPDATE_CAME_FROM : byte { LOCAL = (byte)RenlaNix.CIPRemoteConstants.OpComeFrom.DDD, OPSYNC_DB = 1 }
}
