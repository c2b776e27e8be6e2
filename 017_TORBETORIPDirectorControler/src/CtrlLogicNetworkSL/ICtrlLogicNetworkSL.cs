/*
 * Declares read-only access to a time code, to online and offline directory hierarchies held as
 * nested-set trees, and to several observable collections of storages and network storages.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Windows.Controls;
using System.Windows;
using System.Security;

namespace TORBETOR.IPDirector.Controler.CtrlLogicNetworkSL
{
    /// <summary>
    /// With no access modifier this top-level interface is internal, so only code in its own
    /// assembly can use it.
    /// </summary>
    interface ICtrlLogicNetworkSL : ICtrlLogicActionSL
    {
        TimeCode SDTIDate { get; }
        ICtrlNestedSetTree<ICtrlDirectory> DirectoryHierarchy { get; }
        ICtrlNestedSetTree<ICtrlDirectory> DirectoryOfflineHierarchy { get; }
        ICtrlObservableCollection<ICtrlStorage> XTList { get; }
        ICtrlObservableCollection<ICtrlStorageExtend> XTListExtend { get; }
        ICtrlObservableCollection<ICtrlStorageExtend> XTListExtendHiResAndSerialLink { get; }
        ICtrlObservableCollection<ICtrlStorageExtend> AllXTListExtendHiResAndSerialLink { get; }
        ICtrlObservableCollection<ICtrlNetworkStorageExtend> NetworkStorageCompleteHierarchy { get; }
    }
}
