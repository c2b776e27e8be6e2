/*
 * Declares one-way conversion from LogicUserMessageType to CtrlUserMessageType; there is no
 * reverse overload.
 */
using TORBETOR.IPDirector.Logic.LogicErrorServer;

#pragma warning disable 109
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlErrorManagerEnumConversionInternalStatic
    {
        CtrlUserMessageType ConvertLogicLogicUserMessageType(LogicUserMessageType _enum);
    }
}
#pragma warning restore
