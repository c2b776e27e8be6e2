/*
 * Sets up six counters in the SqlServer data provider category for this process's connections:
 * pooled, free, non-pooled, stasis, active pools and active connections. Initialize builds an
 * instance name from the entry assembly and process id. It then gives every counter the same
 * category and instance name, with only the counter name differing. No counter value is read here.
 * Any exception is logged and reported as NOT_OK.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class PerformanceCounterConfig : ILogicPerformanceCounterConfig
    {
        private String m_LogType = "Initializer";

        /// <summary>
        /// These fields are assigned only by Initialize; until then each one is null.
        /// </summary>
        private PerformanceCounter m_NumberOfPooledConnections;
        private PerformanceCounter m_NumberOfFreeConnections;
        private PerformanceCounter m_NumberOfNonPooledConnections;
        private PerformanceCounter m_NumberOfStasisConnections;
        private PerformanceCounter m_NumberOfActiveConnectionPools;
        private PerformanceCounter m_NumberOfActiveConnections;

        public PerformanceCounterConfig()
        {
        }

        public ReturnCodeGeneric<object> Initialize()
        {
            ReturnCodeGeneric<object> l_ReturnCode = new ReturnCodeGeneric<object>(ReturnCode.NOT_OK, null);

            try
            {
                // Entry assembly name plus the process id in brackets; for example, an assembly
                // named Host in process 4120 gives "Host[4120]". GetEntryAssembly can return null
                // when the process was not started from a managed executable, and the resulting
                // NullReferenceException lands in the catch below.
                string instanceName = Assembly.GetEntryAssembly().GetName().Name + "[" + Process.GetCurrentProcess().Id + "]";

                m_NumberOfPooledConnections = new PerformanceCounter();
                m_NumberOfPooledConnections.CategoryName = ".NET Data Provider for SqlServer";
                m_NumberOfPooledConnections.CounterName = "NumberOfPooledConnections";
                m_NumberOfPooledConnections.InstanceName = instanceName;

                m_NumberOfFreeConnections = new PerformanceCounter();
                m_NumberOfFreeConnections.CategoryName = ".NET Data Provider for SqlServer";
                m_NumberOfFreeConnections.CounterName = "NumberOfFreeConnections";
                m_NumberOfFreeConnections.InstanceName = instanceName;

                m_NumberOfNonPooledConnections = new PerformanceCounter();
                m_NumberOfNonPooledConnections.CategoryName = ".NET Data Provider for SqlServer";
                m_NumberOfNonPooledConnections.CounterName = "NumberOfNonPooledConnections";
                m_NumberOfNonPooledConnections.InstanceName = instanceName;

                m_NumberOfStasisConnections = new PerformanceCounter();
                m_NumberOfStasisConnections.CategoryName = ".NET Data Provider for SqlServer";
                m_NumberOfStasisConnections.CounterName = "NumberOfStasisConnections";
                m_NumberOfStasisConnections.InstanceName = instanceName;

                m_NumberOfActiveConnectionPools = new PerformanceCounter();
                m_NumberOfActiveConnectionPools.CategoryName = ".NET Data Provider for SqlServer";
                m_NumberOfActiveConnectionPools.CounterName = "NumberOfActiveConnectionPools";
                m_NumberOfActiveConnectionPools.InstanceName = instanceName;

                m_NumberOfActiveConnections = new PerformanceCounter();
                m_NumberOfActiveConnections.CategoryName = ".NET Data Provider for SqlServer";
                m_NumberOfActiveConnections.CounterName = "NumberOfActiveConnections";
                m_NumberOfActiveConnections.InstanceName = instanceName;


                // OK means all six counters were configured; nothing here checks that the category
                // or instance exists on the machine.
                l_ReturnCode.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                l_ReturnCode.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return l_ReturnCode;
        }
    }
}
