/*
 * Internal CheckDB data face: From/To with ILogicCheckDB, equality with ICtrlCheckDBData, and a
 * second From overload taking an ICtrlCheckDBData.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicCheckDB;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlCheckDBDataInternal : ICtrlCheckDBData, IEquatable<ICtrlCheckDBData>,ICtrlDataBaseInternal<ILogicCheckDB>
    {
        void From(ICtrlCheckDBData _obj);
    }
}
