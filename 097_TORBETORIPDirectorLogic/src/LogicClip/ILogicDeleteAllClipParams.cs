/*
 * Parameters for deleting all clips of one LSM, given by its serial number, with a byte
 * ForceDelete.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicDeleteAllClipParams : ILogicActionParamsBase
	{
        ILogicLsmSerialNum NumLsm { get; set; }

		byte ForceDelete { get; set; }
	}
}
