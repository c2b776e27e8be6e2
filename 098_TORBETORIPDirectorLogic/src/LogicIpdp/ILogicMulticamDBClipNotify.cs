/*
 * Declares the callbacks a component implements to learn how clip database operations on a
 * multicam machine ended: make, update, move, cancel, delete, delete-all, reserve and update-all.
 * Most operations come as a Finished and Error pair, and several also have a Notify variant. Most
 * Finished and Notify callbacks carry a uint _numOpDB, while Error callbacks carry a short
 * _errorCode. Every method takes the machine ID and application ID first and answers with a
 * ReturnCode.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Declared with no access modifier, so the interface is internal to its assembly.
    /// </summary>
    interface ILogicMulticamDBClipNotify
    {
        /// <summary>
        /// For make, move and reserve, the Finished and Error callbacks carry a ushort _Ticket,
        /// which the Notify variant lacks. makeClipFinished also takes a _fromRestore byte.
        /// </summary>
        ReturnCode makeClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, ushort _Ticket, IDAClip _clipToNotify, byte _fromRestore);
        ReturnCode makeClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, short _errorCode, ushort _Ticket, IDAClip _clipToNotify);
        ReturnCode makeClipNotify(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDAClip _clipToNotify);

        /// <summary>
        /// Update callbacks pass both the old and the new clip and carry no ticket.
        /// </summary>
        ReturnCode updateClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDAClip _oldClip, IDAClip _newClip);
        ReturnCode updateClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, short _errorCode, IDAClip _oldClip, IDAClip _newClip);
        ReturnCode updateClipNotify(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDAClip _oldClip, IDAClip _newClip);

        /// <summary>
        /// On success the move names its source by an IDAIDLSMEx and its destination by a full
        /// IDAClip. On error both ends are given as IDAIDLSMEx.
        /// </summary>
        ReturnCode moveClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, ushort _Ticket, IDAIDLSMEx _idLsmSource, IDAClip _clipDestination);
        ReturnCode moveClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, short _errorCode, ushort _Ticket, IDAIDLSMEx _idLsmSource, IDAIDLSMEx _idLsmDestination);
        ReturnCode moveClipNotify(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDAIDLSMEx _idLsmSource, IDAClip _clipDestination);

        /// <summary>
        /// Cancel has no Notify variant and no _numOpDB.
        /// </summary>
        ReturnCode cancelClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAClip _targetClipCancelled);
        ReturnCode cancelClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, short _errorCode, IDAClip _targetClip);

        /// <summary>
        /// Delete identifies the clip only by an IDAIDLSMEx, with a _suppressionType byte.
        /// </summary>
        ReturnCode deleteClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDAIDLSMEx _idLsmToNotify, byte _suppressionType);
        ReturnCode deleteClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, short _errorCode, IDAIDLSMEx _idLsm);
        ReturnCode deleteClipNotify(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDAIDLSMEx _idLsmToNotify, byte _suppressionType);
        
        /// <summary>
        /// Delete-all is scoped to a machine serial number rather than to a single clip.
        /// </summary>
        ReturnCode deleteAllClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDALsmSerialNum _multicamSerialNum);
        ReturnCode deleteAllClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, short _errorCode, IDALsmSerialNum _multicamSerialNum);
        ReturnCode deleteAllClipNotify(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDALsmSerialNum _multicamSerialNum);
        
        ReturnCode reserveClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, ushort _Ticket, IDAClip _clipToNotify);
        ReturnCode reserveClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, short _errorCode, ushort _Ticket, IDAClip _clipToNotify);

        /// <summary>
        /// Update-all adds a 16-bit _pageMask and a 64-bit _memberMask. Its Error variant still
        /// carries _numOpDB and puts _errorCode last, unlike the other Error callbacks.
        /// </summary>
        ReturnCode updateAllClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDALsmSerialNum _multicamSerialNum, ushort _pageMask, ulong _memberMask, IDAClip _oldClip, IDAClip _newClip);
        ReturnCode updateAllClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDALsmSerialNum _multicamSerialNum, ushort _pageMask, ulong _memberMask, IDAClip _oldClip, IDAClip _newClip, short _errorCode );
        ReturnCode updateAllClipNotify(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDALsmSerialNum _multicamSerialNum, ushort _pageMask, ulong _memberMask, IDAClip _oldClip, IDAClip _newClip);

        /// <summary>
        /// Identifies the playlist element by a string _UmID and takes the same kind of
        /// _suppressionType byte as the delete callbacks.
        /// </summary>
        ReturnCode PlstElemRemovedDueToDeleteClipNotify(uint _MachineID, LogicSocketStaticType _ApplicationID, string _UmID, byte _suppressionType);
    }
}
