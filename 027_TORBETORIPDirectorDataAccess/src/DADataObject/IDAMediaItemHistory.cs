/*
 * Read-only view of one XML update operation record for a media item. It holds the operation's
 * type and status as byte-backed enums, the asset item's Guid, VarID and UmID, the operation date,
 * revision and username, and bool flags, three of which compare the new ids and timecodes with a
 * hi-res clip.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDAMediaItemHistory : IDADataObjectBase<IDAMediaItemHistory>
	{
		DataPrimitif<int> ID
		{
			get;
		}

		DataPrimitif<int> MediaItemID
		{
			get;
		}

		/// <summary>
		/// Stored as a byte and read as XmlUpdateOperationType; Status below follows the same
		/// DataEnum pattern.
		/// </summary>
		DataEnum<CIPRemoteConstants.XmlUpdateOperationType, byte> Operation
		{
			get;
		}

		DataPrimitif<System.Guid> AssetItemGuid
		{
			get;
		}

		DataPrimitif<string> AssetItemVarID
		{
			get;
		}

		DataPrimitif<string> AssetItemUmID
		{
			get;
		}

		DataPrimitif<bool> AssetItemGuidIsNew
		{
			get;
		}

		DataEnum<CIPRemoteConstants.XmlUpdateOperationStatus, byte> Status
		{
			get;
		}

		DataPrimitif<bool> Conflict
		{
			get;
		}

		DataPrimitif<System.DateTime> OperationDate
		{
			get;
		}

		DataPrimitif<int> ModifiedInRevision
		{
			get;
		}

		DataPrimitif<string> Username
		{
			get;
		}

		DataPrimitif<bool> WasGrowing
		{
			get;
		}


		DataPrimitif<bool> IsMaster
		{
			get;
		}

		DataPrimitif<bool> NewIDAreTheSameAsHiResClip
		{
			get;
		}

		DataPrimitif<bool> NewTCAreTheSameAsHiResClip
		{
			get;
		}
	}
}
