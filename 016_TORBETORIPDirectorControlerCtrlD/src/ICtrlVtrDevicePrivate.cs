/*
 * Joins ICtrlVtrDeviceInternal and ICtrlVtrDevice and adds a get-only property returning an
 * ILogicVtrDevice.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlVtrDevicePrivate : ICtrlVtrDeviceInternal, ICtrlVtrDevice
    {
        ILogicVtrDevice SourceVtrDevice { get; }
    }
}
