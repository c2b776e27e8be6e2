using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Linq;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;

namespace TORBETOR.IPDirector.Controler.CtrlLogicBinSL
{
    /// <summary>
    /// Contract for managing the bin tree and the clips and playlists inside bins; every mutating
    /// call takes the owning window's Guid.
    /// </summary>
    internal interface ICtrlLogicBinSL : CtrlLogicAction.ICtrlLogicActionSL , IGfxViewModelSL
    {
        event IPEvent<ICtrlLogicBinSL, bool>.IPEventEventHandler eHierarchyChanged;

        #region Properties
        ICtrlNestedSetTree<ICtrlBin> BinHierarchy { get; }
        /// <summary>
        /// Returns a separate snapshot of the tree, unlike BinHierarchy, which is the live tree
        /// that eHierarchyChanged reports on.
        /// </summary>
        ICtrlNestedSetTree<ICtrlBin> GetBinHierarchySnapshot();

        /// <summary>
        /// Bin used when no other bin is chosen; DeleteBin refuses to delete it.
        /// </summary>
        ICtrlBin DefaultBin { get; }
        #endregion

        #region  Bin Manipulation
        /// <summary>
        /// Create a new bin
        /// </summary>
        /// <param name="_parent">null if the bin has to be created at the root</param>
        ReturnCodeGeneric<ICtrlBin> NewBin(Guid _windowsOwner, ICtrlBin _parent, CIPRemoteConstants.BinType _Type);

        /// <summary>
        /// The new name is read from the bin object passed in, since no separate name parameter
        /// exists.
        /// </summary>
        ReturnCode RenameBin(Guid _windowsOwner, ICtrlBin _bin);


        /// <summary>
        /// Check that no User bin is in the list and that at least one is to delete.
        /// </summary>
        /// <returns>Are element deletable</returns>
        bool CanIDeleteBin(params int[] _BinIDs);
        /// <summary>
        /// The Tree variants take whole subtrees into account as well as the listed bins.
        /// </summary>
        bool CanIDeleteBinTree(params int[] _BinIDs);
        /// <summary>
        /// Counterparts of CanIDeleteBin for user bins, which CanIDeleteBin itself rejects.
        /// </summary>
        bool CanIDeleteUserBin(params int[] _BinIDs);
        bool CanIDeleteUserBinTree(params int[] _BinIDs);
        /// <summary>
        /// Decides whether a child bin may be created under the given parent before NewBin is
        /// called.
        /// </summary>
        bool CanICreateBin(ICtrlBin _ParentBin);

        /// <summary>
        /// Deletes the specified bin. Cannot delete default bin or root bin
        /// </summary>
        /// <param name="_bin">bin to be deleted</param>
        ReturnCode DeleteBin(Guid _windowsOwner, ICtrlBin _bin);

        /// <summary>
        /// clear the specified bin.
        /// </summary>
        /// <param name="_bin">bin to be cleared</param>
        ReturnCode ClearBin(Guid _windowsOwner, ICtrlBin _bin);

        /// <summary>
        /// Reparents the bin under _newParent within the nested set tree.
        /// </summary>
        ReturnCode MoveBin(Guid _windowsOwner, ICtrlBin _newParent, ICtrlBin _bin);

        #endregion

        #region Rules Manipulation

        /// <summary>
        /// Unlike DeleteBin, this also deletes the clips held by the bin.
        /// </summary>
        ReturnCode DeleteBinAndClilps(Guid _windowsOwner, ICtrlBin _bin);

        /// <summary>
        /// Rules come from the filter logic passed in, so that logic must already hold the rules
        /// wanted.
        /// </summary>
        ReturnCode SetFilterBinRules(Guid _windowsOwner, ICtrlBin _bin, ICtrlLogicFilterSF _logicFilterSF);

        /// <param name="_bin">Bin where the current rules have to be set</param>
        ReturnCode LoadCurrentBinRules(Guid _windowsOwner, ICtrlBin _bin, ICtrlLogicFilterSF _logicFilterSF, CtrlFilter.CtrlFilterType _filterType);

        ReturnCode CreateBinRules(Guid _windowsOwner, ICtrlBin _bin, ICtrlLogicFilterSF _logicFilterSF);

        ReturnCode ModifyBinRules(Guid _windowsOwner, ICtrlBin _bin, ICtrlLogicFilterSF _logicFilterSF);

        /// <summary>
        /// The bin argument is named _rules here but is the bin whose rules are deleted.
        /// </summary>
        ReturnCode DeleteBinRules(Guid _windowsOwner, ICtrlBin _rules, ICtrlLogicFilterSF _logicFilterSF);

        #endregion

        /// <summary>
        /// Changes which bin DefaultBin returns.
        /// </summary>
        ReturnCode SetBinAsDefaultBin(Guid _windowsOwner, ICtrlBin _bin);

        /// <summary>
        /// Lists the IDs of one element type in a bin; _IgnoreUserRight skips the rights filter,
        /// _Ordered returns the IDs in bin order.
        /// </summary>
        ReturnCodeGeneric<List<int>> GetElement(int _BinID, CIPRemoteConstants.BinElemType _Type, bool _IgnoreUserRight, bool _Ordered);
        #region element manipulation
        /// <summary>
        /// This overload takes asset item IDs, with no element type.
        /// </summary>
        ReturnCode RemoveElemFromBin(Guid _windowsOwner, ICtrlBin _bin, List<int> AssetItemIDs);
        /// <summary>
        /// This overload takes the element objects themselves instead of IDs.
        /// </summary>
        ReturnCode RemoveElemFromBin(Guid _windowsOwner, ICtrlBin _bin, Object[] _elementToRemove);
        ReturnCode RemoveElemFromBin(Guid _windowsOwner, ICtrlBin _bin, List<int> IDs, CIPRemoteConstants.BinElemType _Type);
        /// <summary>
        /// _silentMode is passed through to the removal.
        /// </summary>
        ReturnCode RemoveElemFromBin(Guid _windowsOwner, ICtrlBin _bin, List<int> IDs, CIPRemoteConstants.BinElemType _Type, bool _silentMode);
        /// <summary>
        /// Counterpart of the object-array RemoveElemFromBin overload.
        /// </summary>
        ReturnCode InsertElemInBin(Guid _windowsOwner, ICtrlBin _bin, Object[] _elems);

        /// <summary>
        /// Deletes the specified element from the system if it's dynamic or just from the specified bin.
        /// </summary>
        ReturnCode DeleteOrRemoveElemFromBin(Guid _windowsOwner, ICtrlBin _bin, List<int> IDs, CIPRemoteConstants.BinElemType _Type, bool _silentMode);
        /// <summary>
        /// Both playlist calls add their result to the given bin.
        /// </summary>
        ReturnCode ImportNewPlaylist(Guid _windowsOwner, ICtrlBin _bin);
        ReturnCode CreateOfflinePlaylist(Guid _windowsOwner, ICtrlBin _bin);

        /// <summary>
        /// Copy IDs element in the specified bin with the mentioned type
        /// </summary>
        /// <param name="_ElementType">type of element to copy</param>
        /// <param name="_SelectedElemIDs">IDs of elements to copy</param>
        /// <param name="_IsCut">Is it a cut command</param>
        /// <param name="_BinID">Id of bin where elements are copied. (Default: -1, current bin)</param>
        /// <returns>the code result of the operation</returns>
        ReturnCode CopyCutElement(Guid _windowsOwner, CtrlFilter.CtrlElementType _ElementType, List<int> _SelectedElemIDs, bool _IsCut, int _BinID = -1);

        /// <summary>
        /// Return the boolean value which determine whether the clipboard contain criteria data
        /// </summary>
        ReturnCodeGeneric<bool> IsClipboardContainingElementData();

        /// <summary>
        /// Paste the element contained in the clipboard in the destination bin
        /// </summary>
        /// <param name="_Bin">Destination bin</param>
        ReturnCode PasteElement(Guid _windowsOwner, ICtrlBin _Bin);

        /// <summary>
        /// ID overloads mirror the RemoveElemFromBin overloads; all IDs in one call share the
        /// single _Type.
        /// </summary>
        ReturnCode InsertElemInBin(Guid _windowsOwner, ICtrlBin _bin, List<int> IDs, CIPRemoteConstants.BinElemType _Type);
        ReturnCode InsertElemInBin(Guid _windowsOwner, ICtrlBin _bin, List<int> AssetItemIDs);
        /// <summary>
        /// _Position gives the insertion index inside the bin's ordered elements.
        /// </summary>
        ReturnCode InsertElemInBin(Guid _windowsOwner, ICtrlBin _bin, List<int> IDs, CIPRemoteConstants.BinElemType _Type, int _Position);

        /// <summary>
        /// Both source and destination bins are named; the IDs must all be of _Type.
        /// </summary>
        ReturnCode MoveElemInFromBinToBin(Guid _windowsOwner, ICtrlBin _binSource, ICtrlBin _destBin, List<int> IDs, CIPRemoteConstants.BinElemType _Type);

        /// <summary>
        /// Reorders elements already in the bin so they start at _newPosition.
        /// </summary>
        ReturnCode MoveElemInBin(Guid _windowsOwner, ICtrlBin _bin, List<int> _elementIDsToMove, CIPRemoteConstants.BinElemType _Type, int _newPosition);

        #endregion
        #region GETTERS

        /// <summary>
        /// Returns ONLY the bins of the users and not the shared bins.
        /// </summary>
        ReturnCodeGeneric<ICtrlObservableCollection<ICtrlBin>> GetUsersBin();
        /// <summary>
        /// The second overload looks for the id only under the given tree node.
        /// </summary>
        ReturnCodeGeneric<ICtrlBin> GetBin(int _id);
        ReturnCodeGeneric<ICtrlBin> GetBin(ICtrlNestedSetTreeNode<ICtrlBin> _parent, int _id);
        /// <summary>
        /// Lists every bin that holds the asset; an asset can sit in more than one bin.
        /// </summary>
        ReturnCodeGeneric<List<ICtrlBin>> GetBins(ICtrlAsset _asset);
        #endregion
    }
}
