/*
 * Configuration section for the web service start: the starting state, workgroup, workstation
 * description, service address and whether the autocomplete indexer starts, all filled by Load
 * from an IPWSServiceStartMode section.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicIPWSStartModeConfig : ILogicConfig
    {

        CIPRemoteConstants.IPWSState StartingMode { get; set; }
        String WorkGroup { get; set; }
        String WorkstationDescription { get; set; }
        String AddressWebservice { get; set; }
        Boolean StartAutoCompleteIndexer { get; set; }

        ReturnCode Load(TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigSection.IPWSServiceStartMode _SMConfig);
    }
}
