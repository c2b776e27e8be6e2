using TORBETOR.IPDirector.Controler.CtrlLogicMediaSF;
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
		DCProduction
	}
}
