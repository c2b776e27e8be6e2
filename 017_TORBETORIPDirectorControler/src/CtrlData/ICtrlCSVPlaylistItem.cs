/*
 * A CSV column for a playlist field, giving its CIPRemoteConstants column type, header and PlID.
 * It is also a tree item and equatable with other columns.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    interface ICtrlCSVPlaylistItem : ICtrlCSVColumn, IEquatable<ICtrlCSVColumn>, ICtrlCSVTreeItem
    {
        CIPRemoteConstants.PlaylistColumnsType ColumnType { get; set; }
        string Header { get; set; }
        int PlID { get; set; }
    }
}
