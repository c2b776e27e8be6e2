/*
 * Describes one GPI output setting as six read-only wrapped values: action, trigger, enabled flag,
 * and signed delay, advance and pulse duration.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDataTimelineInfoGPIOut
    {
        DataPrimitif<byte> Action { get; }
        DataPrimitif<short> Advanced { get; }
        DataPrimitif<short> Delay { get; }
        /// <summary>
        /// Enabled is held as a byte rather than a bool.
        /// </summary>
        DataPrimitif<byte> Enabled { get; }
        DataPrimitif<short> PulseDuration { get; }
        DataPrimitif<byte> Trigger { get; }
    }
}
