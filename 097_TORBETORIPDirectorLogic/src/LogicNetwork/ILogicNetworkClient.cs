using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicNetwork
{
	/// <summary>
	/// Client interface to the ILogicNetworkClient singleton
	/// </summary>
	internal interface ILogicNetworkClient
	{
		/// <summary>
		/// Occurs when the Directories hierarchy has changed
		/// </summary>
		event IPEvent<ILogicNetworkClient, bool>.IPEventEventHandler DirectoryHierarchyChanged;

		/// <summary>
		/// Occurs when a timeline has been started (not completed)
		/// </summary>
		event IPEvent<ILogicNetworkClient, uint>.IPEventEventHandler StartManagingLsm;

		/// <summary>
		/// Occurs when a timeline has been turned off (completed)
		/// </summary>
		event IPEvent<ILogicNetworkClient, uint>.IPEventEventHandler StopManagingLsm;

		/// <summary>
		/// Occurs when a change occur in XT list
		/// XTList is just updated.
		/// </summary>
		event IPEvent<ILogicNetworkClient, uint>.IPEventEventHandler XTListChanged;

		/// <summary>
		/// Directory structure hierarchy
		/// </summary>
		ILogicNestedSetTree<ILogicDirectory> DirectoryHierarchy { get; }
		/// <summary>
		/// VirtualDirectories out of database
		/// </summary>
		ILogicNestedSetTree<ILogicDirectory> DirectoryOfflineHierarchy { get; }
		/// <summary>
		/// List of XT Servers of the network
		/// </summary>
		List<ILogicStorage> XTs { get; }
		/// <summary>
		/// List of ALL XTs (incumbent or not) of the network
		/// </summary>
		List<ILogicStorage> AllXTs { get; }
		/// <summary>
        /// get hierarchy about list of ILogicNetworkStorageExtend
		/// </summary>
		List<ILogicNetworkStorageExtend> LogicNetworkStorageCompleteHierarchy { get; }
		/// <summary>
        /// List of Xts with some extensions
		/// </summary>
		List<ILogicStorageExtend> LogicXTListExtend { get; }
		/// <summary>
        /// List of ALL Xts (incumbents or not) with some extensions
		/// </summary>
		List<ILogicStorageExtend> LogicAllXTListExtend { get; }
		/// <summary>
        /// List of Xts with some extensions and HiRes and LoRes opposit channel (and "opposit" SerialLink to a particular STORAGE in case of AirChief Extra)
		/// </summary>
        List<ILogicStorageExtend> LogicXTListExtendHiResAndSerialLink { get; }
		/// <summary>
        /// List of ALL Xts (incumbents or not) with some extensions and HiRes and LoRes opposit channel (and "opposit" SerialLink to a particular STORAGE in case of AirChief Extra)
		/// </summary>
        List<ILogicStorageExtend> LogicAllXTListExtendHiResAndSerialLink { get; }
        
		/// <summary>
        /// Returns all LSMs corresponding to lsm serial number
		/// </summary>
		List<ILogicStorage> GetLogicLsmRecords(uint _lsmSerialNum);
		/// <summary>
		/// Gets the XTs serial numbers
		/// </summary>
		/// <returns>The list of XT found</returns>
		ReturnCodeGeneric<Dictionary<CIPRemoteConstants.Mode, List<ILogicStorage>>> GetAllLsmByHiLoMode();
		/// <summary>
		/// Make a call to refresh the list of devices using best effort
		/// </summary>
		void ForceRefreshNetworkList();
		/// <summary>
        /// Make a call to refresh the list of all XT (for all modes)
		/// </summary>
        /// <param name="_cancelEvent">true for not raising the event</param>
		void ForceRefreshXTList(bool _cancelEvent = false);

		/// <summary>
		/// This is the LogicNetwork
		/// </summary>
        ILogicNetworkStorage LogicNetwork { get; }

        /// <summary>
        /// Get a node in the hierarchy specified by its ID
        /// </summary>
        /// <returns>Node computed</returns>
        ILogicDirectory GetDirectory(int _id);
	}
}
