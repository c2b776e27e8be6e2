/*
 * Internal edit face: From/To with ILogicEdit, Set from an ICtrlEdit, and Duplicate taking an
 * ILogicEdit.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlEditInternal : ICtrlEdit, ICtrlDataBaseInternal<ICtrlEdit, ILogicEdit>
    {
        void Duplicate(ILogicEdit _obj);
    }
}
