/*
 * Internal layout folder contract that exposes its logic-layer source folder read-only and
 * compares against logic folders.
 */
using System;

using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlLayoutFolderInternal : ICtrlLayoutFolder, ICtrlDataBaseInternal<ICtrlLayoutFolderInternal, ILogicLayoutFolder>, IEquatable<ILogicLayoutFolder>
    {
        ILogicLayoutFolder  SourceLayoutFolder  { get; }
    }
}
