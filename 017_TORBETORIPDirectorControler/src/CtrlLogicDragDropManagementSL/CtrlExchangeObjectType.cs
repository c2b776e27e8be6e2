using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL
{
	/// <summary>
	/// The object type for drag and drop
	/// </summary>
	internal enum CtrlExchangeObjectType
	{
		/// <summary>
		/// The undefined
		/// </summary>
		Undefined,
		/// <summary>
		/// The asset
		/// </summary>
		Asset,
		/// <summary>
		/// The asset item
		/// </summary>
		AssetItem,
		/// <summary>
		/// The source
		/// </summary>
		Source,
		/// <summary>
		/// The source item
		/// </summary>
		SourceItem,
		/// <summary>
		/// The storage
		/// </summary>
		Storage,
		/// <summary>
		/// The media
		/// </summary>
		Media,
		/// <summary>
		/// The media item
		/// </summary>
		MediaItem,
		/// <summary>
		/// The bin
		/// </summary>
		Bin,
		/// <summary>
		/// The playlist
		/// </summary>
		Playlist,
		/// <summary>
		/// The log
		/// </summary>
		Log,
		/// <summary>
		/// The logsheet
		/// </summary>
		Logsheet,
		/// <summary>
		/// The playlist elem
		/// </summary>
		PlaylistElem,
		/// <summary>
		/// The player
		/// </summary>
		Player,
		/// <summary>
		/// The recorder
		/// </summary>
		Recorder,
		/// <summary>
		/// The vtr
		/// </summary>
		Vtr,
		/// <summary>
		/// The clean edit tl
		/// </summary>
		CleanEditTL,
		/// <summary>
		/// The timeline
		/// </summary>
		Timeline,
		/// <summary>
		/// The timeline elem
		/// </summary>
		TimelineElem,
		/// <summary>
		/// Ultra fine profile definition
		/// </summary>
		UFProfileDefinition,
		/// <summary>
		/// Ultra fine combo-box value
		/// </summary>
		UFComboFieldValue,
		/// <summary>
		/// An element of vtr batch
		/// </summary>
		VtrBatchItem,
		/// <summary>
		/// The column of the playlist
		/// </summary>
		PlaylistColumn,
		/// <summary>
		/// The column of the catalog
		/// </summary>
		ClientDBColumn,
		/// <summary>
		/// The grid elements corresponding to keywords
		/// </summary>
		KeywordGridElems,
		/// <summary>
		/// The node of the keyword tree
		/// </summary>
		KeywordTreeElem,
		/// <summary>
		/// The keyword
		/// </summary>
		Keyword,
		/// <summary>
		/// The edition in play mode
		/// </summary>
		Edit,
		/// <summary>
		/// The user field of the metadata profile
		/// </summary>
		MetadataProfileUserField,
		/// <summary>
		/// DC Production type.
		/// </summary>
		DCProduction,
		// Members the conversion statics and data classes of 016 name (another version of this enum).
		CNT = 30,
		CLIP_TEMP = 31,
		CLIP = 32,
		TITLE_GROUP = 33,
		MATERIAL_RESOURCE = 34,
		TAPE = 35,
		METADATA = 36,
		FORMAT_DESCRIPTION = 37,
		USER_REQUIREMENT = 38,
		HTML_CONTENT = 39,
		UR_CONTENT = 40,
		WORK_TAPE_LIST = 41,
		FAVOURITES = 42,
		MOST_USED = 43,
		CLIP_PLAYBACK = 44,
		ARCHIVE_REQUEST = 45,
		RESTORE_REQUEST = 46,
		DROP_ASSETFILE = 47,
		TITLE_SEQUENCE = 48,
		COMPLEX_ASSET = 49,
		SUB_LOM = 50,
		COMPLEX_ASSET_NONE = 51,
		CENTRAL_NOTES = 52,
		SUBCLIP_NOTES = 53,
		TAG = 54,
		BACKGROUND_ORDER = 55,
		INFO_TREE_NODE = 56,
		EXPORT_RESULT = 57,
		RUSHES_NOTES_LINE = 58,
		RUSHES_NOTES_GROUP = 59,
		UndefinedExchange = 60,
	}
}
