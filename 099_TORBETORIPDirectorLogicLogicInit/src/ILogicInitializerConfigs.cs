namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    // The config sections of this part that the Initializer only creates (by interface, through
    // LogicFactory) and initialises through ILogicConfig.
    interface ILogicXTConfig : ILogicConfig { }
    interface ILogicThreadLogMemoryConfig : ILogicConfig { }
    interface ILogicPerformanceCounterConfig : ILogicConfig { }
    interface ILogicNetworkServerConfig : ILogicConfig { }
    interface ILogicNetworkClientConfig : ILogicConfig { }
    interface ILogicLoadAssembliesConfig : ILogicConfig { }
    interface ILogicGarbageCollectorConfig : ILogicConfig { }
    interface ILogicFileEngineConfig : ILogicConfig { }
}
