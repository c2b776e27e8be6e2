/*
 * Adds to the check-database service an internal call that runs one named check under a parent
 * window and returns its execution object; the value defaults to an empty string.
 */
using System;

using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Logic.LogicCheckDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlCheckDB;

namespace TORBETOR.IPDirector.Controler.CtrlLogicCheckDBSL
{
    internal interface ICtrlLogicCheckDBSLInternal: ICtrlLogicCheckDBSL, ICtrlLogicActionSL
    {
        ReturnCodeGeneric<ILogicCheckDBExecute> ExecCheckDB(Guid _parentWindowGuid, CtrlCheckName _type, string _value = "");
    }
}
