/*
 * Internal column face: the public column and view-model base, From/To with ILogicColumn, Set from
 * another column, equality against ILogicColumn, a read-only SourceColumn and a settable filter
 * controller.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlColumnInternal : ICtrlColumn, IGfxViewModelBase,ICtrlDataBaseInternal<ICtrlColumnInternal,ILogicColumn>, System.IEquatable<ILogicColumn>
    {
        ILogicColumn SourceColumn { get; }
        TORBETOR.IPDirector.Controler.CtrlLogicFilterSF.ICtrlLogicFilterSF CtrlLogicFilterSF { get; set; }
        void From(ILogicColumn _obj,bool _cloneLogic);
    }
}
