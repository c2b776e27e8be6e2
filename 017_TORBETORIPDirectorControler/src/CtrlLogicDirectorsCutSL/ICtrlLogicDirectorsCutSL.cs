/*
 * Declares the contract for a component that extends ICtrlLogicActionSL and manages a tree of
 * ICtrlDCProduction objects in a nested-set structure, together with the takes inside them.
 * Callers create, edit, move, delete, export and look up productions. Most calls take a window
 * owner Guid and report through ReturnCode or ReturnCodeGeneric. The component also keeps the last
 * production search criteria and raises events when the hierarchy changes or a video input is
 * added.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlLogicDirectorsCutSL
{
    /// <summary>
    /// Interface ICtrlLogicDirectorsCutSL
    /// </summary>
    internal interface ICtrlLogicDirectorsCutSL : ICtrlLogicActionSL
    {
		ICtrlNestedSetTree<ICtrlDCProduction> DCProductionHierarchy { get; }
		int MaxAudioTracks { get; }

		/// <summary>
		/// Last date range and text used for a production search, both readable and writable by
		/// callers.
		/// </summary>
		DateTime LastProductionEndDateSearch { get; set; }

		DateTime LastProductionStartDateSearch { get; set; }

		string LastProductionTextSearch { get; set; }

		ReturnCodeGeneric<ICtrlDCProduction> CreateProduction(Guid _windowsOwner, ICtrlDCProduction _parent, CtrlDCProductionType _Type);

		ReturnCodeGeneric<ICtrlDCProduction> EditProduction(Guid _windowsOwner, ICtrlDCProduction _Production, CtrlDCProductionType _Type);

		ReturnCode DeleteProduction(Guid _windowsOwner, ICtrlDCProduction _Production);

		ReturnCodeGeneric<ICtrlObservableCollection<ICtrlDCProduction>> getSonListRecursivForDCProduction(ICtrlDCProduction _Production);

		/// <summary>
		/// _Path is optional and defaults to an empty string.
		/// </summary>
		ReturnCode ExportProduction(Guid _windowsOwner, ICtrlDCProduction _Production, int _targetID, bool _isDirectory, string _Path="");

		ReturnCodeGeneric<ICtrlDCProduction> GetProduction(int _ID);

        ReturnCode MoveProduction(Guid _windowsOwner, ICtrlDCProduction _Production, ICtrlDCProduction _Destination);

		ReturnCode SetTakeGoodOrBad(Guid _windowsOwner, ICtrlDCTake _Take, bool _TakeIsBad);

		ReturnCode RenameScene(Guid _windowsOwner, ICtrlDCTake _Take);

		ReturnCode DeleteTake(Guid _windowsOwner, ICtrlDCTake _Take);

		ReturnCode RetryTake(ICtrlDCTake _Take);

		ReturnCode AddInputOnDummyGateway();

		ReturnCode DeleteInputOnDummyGateway();
		
		DateTime GetDefaultStartDate();

		DateTime GetDefaultEndDate();

		/// <summary>
		/// The event payload has the same type as DCProductionHierarchy, a nested-set tree of
		/// productions.
		/// </summary>
		event IPEvent<ICtrlLogicDirectorsCutSL, ICtrlNestedSetTree<ICtrlDCProduction>>.IPEventEventHandler eHierarchyChanged;

		event IPEvent<ICtrlLogicDirectorsCutSL, ICtrlDCGatewayInput>.IPEventEventHandler eVideoInputAdded;

	}
}
