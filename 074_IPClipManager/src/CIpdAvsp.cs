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
