using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlLogicAction
{
    // The public faces of the LogicAction base classes of this part. Their Execute overloads take
    // internal Logic types, so they stand in the internal ICtrlLogicActionExecute (018).
    public interface ICtrlLogicActionBase : IGfxViewModelBase
    {
    }

    public interface ICtrlLogicActionSL : IGfxViewModelSL
    {
    }

    public interface ICtrlLogicActionSF : IGfxViewModelSF
    {
    }

    public interface ICtrlLogicActionView : IGfxViewModelSF
    {
    }
}
