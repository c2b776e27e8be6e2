/*
 * Declares two-way conversions between the CheckDB Logic and Ctrl enums for check name and check
 * type. Each pair overloads one method name and is picked by argument type.
 */
using TORBETOR.IPDirector.Logic.LogicCheckDB;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlCheckDBConversionInternalStatic
    {
        CtrlCheckDB.CtrlCheckName ConvertLogicCheckName(Logic.LogicCheckDB.LogicCheckName _enum);
        Logic.LogicCheckDB.LogicCheckName ConvertLogicCheckName(CtrlCheckDB.CtrlCheckName _enum);
        CtrlCheckDB.CtrlCheckType ConvertLogicCheckType(Logic.LogicCheckDB.LogicCheckType _enum);
        Logic.LogicCheckDB.LogicCheckType ConvertLogicCheckType(CtrlCheckDB.CtrlCheckType _enum);
    }
}
