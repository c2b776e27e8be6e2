/*
 * Declares the contract for a component, extending ICtrlLogicActionSL, that creates, updates,
 * deletes, imports, exports and converts ICtrlEdit objects. It exposes the edit IDs loaded locally
 * and remotely as two separate integer sets. It raises a Guid-carrying event when an edit is
 * created or deleted.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLogicEdlSL
{
	/// <summary>
	/// Interface ICtrlLogicEdlSL
	/// </summary>
	internal interface ICtrlLogicEdlSL:ICtrlLogicActionSL
	{
		/// <summary>
		/// _binID is optional and defaults to null.
		/// </summary>
		ReturnCodeGeneric<ICtrlEdit> NewEdit(Guid _ParentWindowGuid, int? _binID = null);
		/// <summary>
		/// _sourceEditId defaults to 0 when omitted.
		/// </summary>
		ReturnCode CreateNewEdit(ICtrlEdit _edit, int _sourceEditId = 0);
		ReturnCode UpdateEdit(ICtrlEdit _edit);
		event IPEvent<ICtrlLogicEdlSL, Guid>.IPEventEventHandler eEditCreated;
		event IPEvent<ICtrlLogicEdlSL, Guid>.IPEventEventHandler eEditDeleted;
		HashSet<int> LocallyLoadedEditID { get; }
		HashSet<int> RemotelyLoadedEditID { get; }
		CIPRemoteConstants.AudioOutputType DefaultAudioOutputType { get; set;}
		/// <summary>
		/// These take a Guid, while the loaded-edit sets above hold int IDs.
		/// </summary>
		ReturnCode SetEditLoaded(Guid _edit);
		ReturnCode SetEditUnloaded(Guid _edit);

		ReturnCode DeleteEdit(Guid _windowsOwner, List<int> _editIDs);
		ReturnCode ExportEdit(Guid _windowsOwner, int _editID);
		ReturnCode ImportEdit(Guid _windowsOwner);
		/// <summary>
		/// There are two overloads: one takes the playlist by ID, the other as an
		/// ICtrlIpdBasedPlaylistItem.
		/// </summary>
		ReturnCode ConvertPlaylistToEdit(Guid _windowsOwner, int _plID);
		ReturnCode ConvertPlaylistToEdit(Guid _windowsOwner, ICtrlIpdBasedPlaylistItem _pl);
		ReturnCode ShowProperties(Guid _windowsOwner, int _editID);
	}
}
