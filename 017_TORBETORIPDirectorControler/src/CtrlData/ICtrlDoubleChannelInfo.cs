// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Groups two program channels, PGM1 and PGM2, with a read-only name and two settable flags.
    /// </summary>
    interface ICtrlDoubleChannelInfo
    {
        ICtrlChannelInfo PGM1 { get; set; }
        ICtrlChannelInfo PGM2 { get; set; }
        string Name { get; }
        bool Flag1 { get; set; }
        bool Flag2 { get; set; }
    }
}
