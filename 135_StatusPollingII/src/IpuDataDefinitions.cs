namespace StatusPollingII.IpuDataDefinitions
{
    /// <summary>
    /// Static socket numbers of the applications on the IP network (CInfoApplication.IdSocketStatic):
    /// the XT multicam server, the synchro DB server and the IP studio adapter.
    /// </summary>
    public static class IpuApplicationDefinition
    {
        public const byte LSM_ID = 1;
        public const byte SERVER_ID = 4;
        public const byte IP_STUDIO_ADAPTER_ID = 13;
    }
}
