using System.Data.Objects.DataClasses;
using System.Linq.Expressions;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Values are implicit from 0 to 11 and stored as a byte. Insert new modes only at the end.
    /// </summary>
    internal enum DADataGridDisplayMode : byte
    {
        None = 0,
        Simple,
        SimpleWithThumbnail,
        FillKey,
        Multiline,
        Thumbnail,
        IpBrowse_Mad,
        IpBrowse_Bin,
        IpBrowse_Clip,
        IpBrowse_Clip_Mad,
        IpBrowse_Log,
        IpBrowse_Log_Mad,
    }
}
