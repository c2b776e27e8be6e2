/*
 * Pairs a settable element ID with a settable PerformBinRulesEventElemType taken from
 * CIPRemoteConstants.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    interface IDAPerformBinRulesLogicToDo
    {
        CIPRemoteConstants.PerformBinRulesEventElemType PerformBinRulesEventElemType { get; set; }
        int ElementID { get; set; }
    }
}
