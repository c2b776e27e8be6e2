/*
 * Identifies each configuration section type and serves as the key of the initializer's
 * Configurations dictionary; every value is explicit, so moving members keeps them the same.
 */
namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    enum LogicConfigSectionType
    {
        AVSP = 0,
        Log = 1,
        Monitoring = 2,
        Database = 3,
        /// <summary>
        /// PerformanceCouter and PerformanceCounter share the value 4, so they are one key, and
        /// Enum.ToString on 4 may return either name.
        /// </summary>
        PerformanceCouter = 4,
        PerformanceCounter = 4,
        Licence = 5,
        Firewall = 6,
        WorkingSet = 7,
        CurrentDirectory = 8,
        StatusPollingSynchroDBServer = 9,
        NetConfiguration = 10,
        GarbageCollector = 11,
        IPWSStartMode = 12,
        NetworkServer = 13,
        XT = 14,
        ThreadLogMemory = 15,
        Automation = 16,
        FileEngine = 17,
        NetworkClient = 18,
        ServiceStart = 19,
        StartServices = 20,
        SoftwarePlayer = 21,
        Screen = 22,
        Shortcuts = 23,
        LoadAssemblies = 24,
        IpEdit = 25,
        MemoryDump = 26
    }
}
