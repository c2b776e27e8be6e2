using System.Drawing;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Data gathered for creating a tag: IRQ position, offset, raw parameter bytes and the graph
    /// position where it was placed.
    /// </summary>
    internal interface ICtrlTleNewTagInfo
    {
        uint Irq { get; set; }
        uint Offset { get; set; }
        byte[] Param { get; set; }
        PointF GraphPos { get; set; }

        // value of the fx parameter that will be stored in the tag
        short ParamValue { get; set; }

        // Source block related to this new tag   
        ICtrlTleBlock SourceBlock { get; set; }

    }
}
