/*
 * Configuration section that holds the minimum and maximum process working set sizes as IntPtr
 * values.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicWorkingSetConfig : ILogicConfig
    {
        IntPtr MinWorkingSet { get; set; }
        IntPtr MaxWorkingSet { get; set; }
    }
}
