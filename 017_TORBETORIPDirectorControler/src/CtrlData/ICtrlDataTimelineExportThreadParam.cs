// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Carries a destination file path together with an int PK, both settable.
    /// </summary>
    interface ICtrlDataTimelineExportThreadParam
    {
        string DestinationFile { get; set; }
        int PK { get; set; }
    }
}
