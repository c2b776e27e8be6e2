namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System;

    /// <summary>
    /// Byte bit flags for server status. Setting both gives 3, and None is zero.
    /// </summary>
    [Flags]
    public enum CtrlCdm2SrvStatus : byte
    {
        None = 0,
        Started = 1,
        TargetFileSent = 2
    }
}
