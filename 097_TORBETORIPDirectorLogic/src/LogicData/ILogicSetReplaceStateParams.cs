/*
 * Three settable flags passed together when setting the replace state: SetLastTrans, Start and
 * Success.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicSetReplaceStateParams
    {
	    bool SetLastTrans { get; set; }
	    bool Start { get; set; }
	    bool Success { get; set; }
    }
}
