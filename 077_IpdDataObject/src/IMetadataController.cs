/*
 * Contract for a cloneable controller that holds a current profile of a given ProfileType and its
 * ProfileUFs, loads profiles by ID or by user, and loads or saves metadata values for an object or
 * logsheet.
 */
using System;
using System.Collections.Generic;

namespace IpdDataObject {
	/// <summary>
	/// Interface pour les controleurs de metadata
	/// </summary>
	public interface IMetadataController : ICloneable {
		RenlaNix.CIPRemoteConstants.ProfileType CurrentType { get; }
		Profile CurrentProfile { get; }
		List<ProfileUFs> ListUFs { get; }

		bool Init(IMetadataController _MetadataController);
		bool LoadProfile(int _IdProfile, RenlaNix.CIPRemoteConstants.ProfileType _Type);
		bool LoadCurrentProfile(int _UserID, RenlaNix.CIPRemoteConstants.ProfileType _Type);
		bool LoadValues(int _ObjectID);
		bool LoadCurrentValues();
		bool SaveValues(int _ObjectID);
		bool SaveCurrentValues();
		bool SaveCurrentValues(int _LogsheetID);
		void SetAsCurrentController();
	}
}
