using TORBETOR.IPDirector.Controler.CtrlLogicLayout;

namespace TORBETOR.IPDirector.Controler.CtrlLogicRemoteSF
{
    /// <summary>
    /// Remote B handler as the view dispatcher (023) sees it: it also takes the layout tags of a
    /// restored layout, like the ShuttlePro handler.
    /// </summary>
    internal interface ICtrlRemoteBHandlerInternal : ICtrlRemoteBHandler, ICtrlLogicLayout
    {
    }
}
