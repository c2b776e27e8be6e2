/*
 * Pairs a message string with its LogicUserMessageType for a set-state call.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicErrorServer;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicSetStateParams
    {
	    string Msg { get; set; }
	    LogicUserMessageType MsgType { get; set; }
    }
}
