namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System;

    /// <summary>
    /// Byte bit flags for encoder status. For example, Started | Initialized gives 3, and None is
    /// zero.
    /// </summary>
    [Flags]
    public enum CtrlCdm2EncStatus : byte
    {
        None = 0,
        Started = 1,
        Initialized = 2,
        Abort = 4,
        Dummy = 8
    }
}
