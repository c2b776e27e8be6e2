/*
 * A CSV profile with a fixed name and a settable CsvProfileApplyToType choosing what it applies
 * to.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    public interface ICtrlCSVProfile
    {
        string Name { get; }

        CIPRemoteConstants.CsvProfileApplyToType ApplyTo { get; set; }
    }
}
