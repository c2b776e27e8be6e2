/*
 * Internal contract for a saved screen layout: its get-only form collection, identity, type,
 * owner, button colour, icon and paths, plus fixed and to-import flags. Through
 * IComparable<ICtrlLayout>, lists of layouts can be sorted by the implementation's CompareTo.
 */
using System;
using System.Windows.Media.Imaging;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlLayout : IComparable<ICtrlLayout>
    {
        ICtrlObservableCollection<ICtrlLayoutForm> Forms { get; }
        DateTime Date  { get; set; }
        Boolean IsFixed  { get; set; }
        int ID  { get; set; }
        string Description { get; set; }
        Byte Type  { get; set; }
        string Name  { get; set; }
        int ButtonColor  { get; set; }
        /// <summary>
        /// Icon holds a WPF BitmapSource while IconPath holds a string path, and both can be set
        /// independently.
        /// </summary>
        BitmapSource Icon  { get; set; }
        string Owner  { get; set; }
        string IconPath  { get; set; }
        string LayoutPath  { get; set; }
        String FileName { get; set; }
        Boolean ToImport { get; set; }
    }
}
