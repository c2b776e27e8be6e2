/*
 * Combines the VTR item, XT node and tree node roles, is comparable, and Set takes another
 * ICtrlVTRItem.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;

    interface ICtrlCEVTRItem : ICtrlVTRItem, ICtrlXTNode, ICtrlCETreeNode, IComparable
    {
        void Set(ICtrlVTRItem _obj);
    }
}
