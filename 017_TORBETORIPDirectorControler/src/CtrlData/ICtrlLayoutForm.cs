/*
 * Internal contract for one window in a layout: its layout ID, type, position, size, window state,
 * title-bar flag, index, weight, a data grid GUID, a maximized flag and a get-only collection of
 * layout tags.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlLayoutForm
    {
        ICtrlObservableCollection<ICtrlLayoutTag> Tag { get; }
        int LayOutID  { get; set; }
        int Type  { get; set; }
        int LocX  { get; set; }
        int LocY  { get; set; }
        int SizeH  { get; set; }
        int SizeW  { get; set; }
        int WindowState  { get; set; }
        bool HasTittleBar { get; set; }
        int Index  { get; set; }
        int Weight  { get; set; }
        Guid DataGridGuid  { get; set; }
        bool IsMaximized { get; set; }
    }
}
