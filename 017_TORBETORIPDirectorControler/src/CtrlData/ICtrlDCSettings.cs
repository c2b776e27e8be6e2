/*
 * Internal contract for DC settings: a read-only ID, a name, gateway, directory and target, a file
 * format string and two export flags.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDCSettings
    {
        int ID { get; }
        string Name { get; set; }
        ICtrlDCGateway Gateway { get; set; }
        bool DoExportBadTakes { get; set; }
        bool DoCreateAnEdit { get; set; }
        string FileFormat { get; set; }
        ICtrlDirectory Directory { get; set; }
        ICtrlTarget Target { get; set; }
    }
}
