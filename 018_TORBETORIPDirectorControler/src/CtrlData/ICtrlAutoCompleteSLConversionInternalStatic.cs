/*
 * Declares two-way enum conversions between the autocomplete Logic and Ctrl types. Item type,
 * field and result type each have one overload per direction, and C# picks the overload from the
 * argument's type.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlAutoCompleteSLConversionInternalStatic
    {
        Controler.CtrlLogicAutoCompleteSL.CtrlItemType ConvertLogicItemType(Logic.LogicAutoComplete.LogicItemType _enum);
        Logic.LogicAutoComplete.LogicItemType ConvertLogicItemType(Controler.CtrlLogicAutoCompleteSL.CtrlItemType _enum);

        Controler.CtrlLogicAutoCompleteSL.CtrlField ConvertLogicField(Logic.LogicAutoComplete.LogicField _enum);
        Logic.LogicAutoComplete.LogicField ConvertLogicField(Controler.CtrlLogicAutoCompleteSL.CtrlField _enum);

        /// <summary>
        /// The result-type enums come from the shared LogicData namespace, not from
        /// LogicAutoComplete.
        /// </summary>
        CtrlResultType ConvertLogicResultType(LogicResultType _enum);
        LogicResultType ConvertLogicResultType(CtrlResultType _enum);
    }
}
