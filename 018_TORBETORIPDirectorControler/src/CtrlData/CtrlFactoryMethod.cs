/*
 * Delegate types that build a T from a creator string and a V, or fill a T from a V.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal delegate T FactoryMethod<T, V>(string _creator, V _ObjectOnWichFromWillBeMadeAfter);
    internal delegate void FromMethod<T, V>(T _ctrl, V _logic);
}
