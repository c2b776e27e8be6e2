/*
 * Declares the checkForTheBest requests for playlist elements. The overloads differ in how
 * elements are chosen: by an ID array, one element object, an element array, an asset item ID, or
 * a storage. Each takes the requester's machine ID and LogicSocketStaticType and returns a UInt32
 * ticket through an out parameter, which an implementation must assign before returning.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    using System;

	using TORBETOR.IPDirector.DataAccess.DADataObject;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal interface ILogicIpClientVirtuelPlaylistElemCommand
    {
		ReturnCode checkForTheBest(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32[] _playlistElemIDs, UInt32 _playlistLsmSerialNum, bool _dueToARetrimOfTheClip, bool _sendCheckPlaylistModification, out UInt32 _Ticket);

		ReturnCode checkForTheBest(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIpdBasedPlaylistElem _playlistElem, UInt32 _playlistLsmSerialNum, bool _dueToARetrimOfTheClip, bool _sendCheckPlaylistModification, out UInt32 _Ticket);

		ReturnCode checkForTheBestByClipID(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _assetItemID, UInt32 _playlistLsmSerialNum, bool _dueToARetrimOfTheClip, bool _sendCheckPlaylistModification, out UInt32 _Ticket);

		/// <summary>
		/// This overload adds _dueToDeleteClip and _AssetID after the two shared flags.
		/// </summary>
		ReturnCode checkForTheBestByClipID(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _assetItemID, UInt32 _playlistLsmSerialNum, bool _dueToARetrimOfTheClip, bool _sendCheckPlaylistModification, bool _dueToDeleteClip, Int32 _AssetID, out UInt32 _Ticket);


		/// <summary>
		/// Selection by storage takes no playlist serial number and none of the flags.
		/// </summary>
		ReturnCode checkForTheBestByStorage(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _Storage, out UInt32 _Ticket);

		ReturnCode checkForTheBest(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIpdBasedPlaylistElem[] _playlistElems, UInt32 _playlistLsmSerialNum, bool _dueToARetrimOfTheClip, bool _sendCheckPlaylistModification, out UInt32 _Ticket);
    }
}
