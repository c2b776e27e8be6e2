/*
 * Action parameters for updating a production: the production object plus a Boolean that controls
 * metadata updating.
 */
using System;

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Logic.LogicDirectorsCut
{	
    internal interface ILogicUpdateProductionParams : ILogicActionParamsBase
	{
		ILogicDCProduction Production { get; set; }
		Boolean UpdateMetadata { get; set; }
	}
}
