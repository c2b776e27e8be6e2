/*
 * Links each timeline node to its parent node, which can be set after construction.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData{
    internal interface ICtrlTleNode{
        ICtrlTleNode Parent {get;set;}
    }
}
