/*
 * Describes a media item's stored fields as read-only wrappers. Plain values use DataPrimitif, the
 * two TimeCode limits use DataObject, and fields stored as a byte but read as a CIPRemoteConstants
 * enum use DataEnum. Besides the file, codec, video and audio fields, it carries the XML import
 * and update bookkeeping fields and a direct link to its master asset item. The two
 * GetSanNearlinePath overloads are its only methods; every other member is a getter.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	#region IDAMediaItem
	internal interface IDAMediaItem : IDADataObjectBase<IDAMediaItem>
	{
		DataPrimitif<byte> AspectRatio
		{
			get;
		}

		DataObject<TimeCode> AssetItemTodLimitIn
		{
			get;
		}
		
		DataObject<TimeCode> AssetItemTodLimitOut
		{
			get;
		}
		
		DataPrimitif<byte> AudioCodec
		{
			get;
		}
		
		DataPrimitif<byte> AudioType
		{
			get;
		}
		
		DataPrimitif<char> Camera
		{
			get;
		}
		
		DataPrimitif<string> Codec
		{
			get;
		}
		
		DataPrimitif<int> DirectoryID
		{
			get;
		}
		
		DataPrimitif<int> ErrorCode
		{
			get;
		}
		
		DataPrimitif<string> ErrorMessage
		{
			get;
		}
		
		DataPrimitif<DateTime> FileCreationDate
		{
			get;
		}
		
		DataPrimitif<string> FileName
		{
			get;
		}
		
		/// <summary>
		/// FileSize is a long, so sizes beyond the int range still fit.
		/// </summary>
		DataPrimitif<long> FileSize
		{
			get;
		}
		
		DataPrimitif<int> FileWrapper
		{
			get;
		}
		
		DataPrimitif<string> FullPath
		{
			get;
		}

		string GetSanNearlinePath();

		/// <summary>
		/// Same path lookup as the overload above, with an extra postfix string argument.
		/// </summary>
		string GetSanNearlinePath( string _postfix );

		DataPrimitif<int> ID
		{
			get;
		}
		
		/// <summary>
		/// DataEnum&lt;T, byte&gt; keeps the value as a byte but reads it as the enum.
		/// MetadataSource, Mode, NbChannelAV, Online, Status and Type follow the same pattern.
		/// </summary>
		DataEnum<CIPRemoteConstants.MediaImportStatus, byte> ImportStatus
		{
			get;
		}
		
		DataPrimitif<int> IpdVideoFormat
		{
			get;
		}
		
		DataPrimitif<string> LouthID
		{
			get;
		}
		
		DataPrimitif<short> LsmID
		{
			get;
		}
		
		DataPrimitif<uint> LsmSerialNum
		{
			get;
		}
		
		/// <summary>
		/// Unlike the other getters, this returns an IDAAssetItem directly rather than a wrapped
		/// value.
		/// </summary>
		IDAAssetItem MasterAssetItem
		{
			get;
		}
		
		DataPrimitif<DateTime> MaterialCreationDate
		{
			get;
		}
		
		DataPrimitif<string> MaterialID
		{
			get;
		}
		
		DataPrimitif<int> MediaID
		{
			get;
		}
		
		DataEnum<CIPRemoteConstants.MediaMetadataSource, byte> MetadataSource
		{
			get;
		}
		
		DataEnum<CIPRemoteConstants.Mode, byte> Mode
		{
			get;
		}
		
		DataPrimitif<string> Name
		{
			get;
		}
		
		/// <summary>
		/// Despite the name, NbChannelAV is typed as the AssetItemSLSMType enum, not as a numeric
		/// count.
		/// </summary>
		DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> NbChannelAV
		{
			get;
		}
		
		DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online
		{
			get;
		}
		
		DataPrimitif<byte> Role
		{
			get;
		}
		
		DataPrimitif<int> SourceItemID
		{
			get;
		}
		
		DataEnum<CIPRemoteConstants.SQLStatus, byte> Status
		{
			get;
		}
		
		DataPrimitif<int> StorageID
		{
			get;
		}
		
		DataEnum<CIPRemoteConstants.MediaItemType, byte> Type
		{
			get;
		}
		
		DataPrimitif<byte> VideoCompressionRatio
		{
			get;
		}
		
		DataPrimitif<byte> VideoCompressionType
		{
			get;
		}
		
		DataPrimitif<byte> VideoFormat
		{
			get;
		}
		
		DataPrimitif<byte> VideoFrequency
		{
			get;
		}
		
		/// <summary>
		/// XMLImportRetryLeft and XMLUpdateRetryLeft are bytes, so each holds 0 through 255.
		/// </summary>
		DataPrimitif<byte> XMLImportRetryLeft
		{
			get;
		}
		
		DataPrimitif<DateTime> XMLLastUpdate
		{
			get;
		}
		
		DataPrimitif<int> XMLRevision
		{
			get;
		}
		
		DataPrimitif<int> XMLUpdateErrorCode
		{
			get;
		}
		
		DataPrimitif<string> XMLUpdateErrorCodeArg
		{
			get;
		}
		
		DataPrimitif<DateTime> XMLUpdateLastTry
		{
			get;
		}
		
		DataPrimitif<byte> XMLUpdateRetryLeft
		{
			get;
		}
	}
	#endregion IDAMediaItem
}
