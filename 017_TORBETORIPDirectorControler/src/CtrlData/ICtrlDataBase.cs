/*
 * Declares two internal contracts: one with a machine name and server, and a generic one whose Set
 * takes a value of its type argument.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDataBase
    {
        string MachineName { get; set; }
        string Server { get; set; }
    }

    internal interface ICtrlDataBase<CtrlPublic>
    {
        void Set(CtrlPublic _obj);
    }
}
