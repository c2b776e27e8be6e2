namespace IpdDataObject
{
    /// <summary>
    /// Operations on database rows announced between clients: a row modified, and the new target
    /// list jobs this client created (the target history job notify command of that name).
    /// </summary>
    public enum IpDbOperation : byte
    {
        ipdboModified = 2,
        ipdboWeCreatedNewTargetListJob = CAVSP.IpClientTargetHistoryJobNotify.CMD_TARGETHISTORYJOBS_CREATED_V1,
    }
}
