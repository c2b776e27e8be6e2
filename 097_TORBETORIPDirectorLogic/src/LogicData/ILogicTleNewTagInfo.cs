/*
 * Describes a tag being placed: its source block, an IRQ and an offset, raw byte parameters with a
 * short value, and a float graph position. Its absolute position can be read as an IRQ count or as
 * a TimeCode in a given format.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicTleNewTagInfo
    {
        uint GetAbsoluteIRQ();
        TimeCode GetAbsoluteTimeCode(byte _format);
        System.Drawing.PointF GraphPos { get; set; }
        uint Irq { get; set; }
        uint Offset { get; set; }
        byte[] Param { get; set; }
        short ParamValue { get; set; }
        ILogicTleBlock SourceBlock { get; set; }
    }
}
