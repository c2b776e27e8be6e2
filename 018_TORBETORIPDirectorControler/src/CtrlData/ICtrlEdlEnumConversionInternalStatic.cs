/*
 * Declares two-way aspect-ratio conversion between the Logic and Ctrl enums, overloaded by
 * argument type.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlEdlEnumConversionInternalStatic
    {
        CtrlAspectRatio ConvertAspectRatio(LogicAspectRatio _aspectRatio);
        LogicAspectRatio ConvertAspectRatio(CtrlAspectRatio _aspectRatio);
    }
}
