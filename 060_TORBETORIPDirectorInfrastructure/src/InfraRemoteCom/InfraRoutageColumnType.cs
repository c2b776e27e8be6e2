namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
    /// <summary>
    /// This enumerator lists all Column contained in the routage IPD list (InfraRoutageInfo)
    /// </summary>
    internal enum InfraRoutageColumnType
    {
        /// <summary>
        /// Column order of the routage IPD list (InfraRoutageInfo).
        /// </summary>
        RoutageID,
        WorkGroup,
        PCCount,
        PCCountUp,
        XTCount,
        XTCountUp,
        TCPLostLink,
        SerialLostLink,
        Port,
        RsPort,
        HostID,
        WatchDog,
        Status,
        IpAdress,
        MainPc,
        Application
    }
}
