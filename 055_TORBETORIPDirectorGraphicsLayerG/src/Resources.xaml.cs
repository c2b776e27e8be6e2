/*
 * Builds a WPF resource dictionary of decoded, frozen bitmaps keyed by name. The constructor first
 * fills a string-to-string table that maps each resource key to a file path relative to an Images
 * folder. It then adds one empty child dictionary to MergedDictionaries and passes every table
 * entry to AddBitmap. AddBitmap turns the relative path into a pack URI into the GfxResources
 * assembly, decodes the file into a BitmapImage, freezes it and stores it in that child dictionary
 * under the key. A file that fails to load is logged and skipped, so the other keys still get
 * their images.
 */
namespace TORBETOR.IPDirector.GraphicsLayer.GfxResources.Images
{
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Media.Imaging;

	using TORBETOR.IPDirector.Infrastructure;

	public partial class Resources : ResourceDictionary
	{
		#region Member variables

		/// <summary>
		/// Category string passed to the logger with every exception caught in AddBitmap, so
		/// failures from this dictionary can be told apart in the log. It is protected, so a
		/// subclass can read or reassign it, but the loading runs inside this constructor, before
		/// any subclass constructor body. During construction the logged value is therefore always
		/// the one set here.
		/// </summary>
		protected string m_LogType = "GfxResources.Images";

		/// <summary>
		/// Maps each resource key to a path relative to the Images folder of the GfxResources
		/// assembly; every path in the table starts with a backslash, for example
		/// \128x128\alert.png. The table uses the default case-sensitive string comparer, so keys
		/// that differ only in letter case are separate entries. An exact repeat of a key would
		/// make Add throw an ArgumentException and end the constructor before any image is loaded.
		/// The table is read only by the constructor, but the instance keeps it after construction.
		/// </summary>
		Dictionary<string, string> BitmapInfos = new Dictionary<string, string>();

		#endregion Member variables

		/// <summary>
		/// Does all the loading eagerly: every file listed below is opened and decoded during
		/// construction, so each new instance pays that cost again and ends up with its own set of
		/// image objects. Construction runs in two phases, filling BitmapInfos completely and then
		/// loading. A problem in the table, such as a repeated key, therefore surfaces before any
		/// decoding, while a problem with a single file only costs that one entry.
		/// </summary>
		public Resources()
		{
			// Most keys follow the pattern Img, the size folder, an underscore and a name, and the
			// path repeats that folder. This is only a convention: lookups use the exact key
			// string and loading uses the path alone. For example, Img128x128_alert is resolved
			// purely by reading \128x128\alert.png; nothing checks that the key and the folder
			// agree.
			this.BitmapInfos.Add("Img128x128_alert", "\\128x128\\alert.png");
			this.BitmapInfos.Add("Img128x128_IPBrowse_In", "\\128x128\\IPBrowse_In_128.png");
			// Img128x98_DefaultThumb and Img128x98_ImgNotFound (two lines down) both point at
			// ImgNotFound.png. AddBitmap creates a new BitmapImage on each call, so the file is
			// decoded twice and the two keys hold separate frozen images with the same content.
			// Changing one key's path leaves the other key unchanged.
			this.BitmapInfos.Add("Img128x98_DefaultThumb", "\\128x98\\ImgNotFound.png");
			this.BitmapInfos.Add("Img128x98_VirtualElem", "\\128x98\\VirtualElem.png");
			this.BitmapInfos.Add("Img128x98_ImgNotFound", "\\128x98\\ImgNotFound.png");
			// Ten keys that differ only in the trailing digit 0 to 9, each mapped to the file with
			// the same digit. For example, Img13x21_n7 loads \13x21\n7.png, so the digit in the
			// key and the digit in the file name correspond one to one.
			this.BitmapInfos.Add("Img13x21_n0" ,"\\13x21\\n0.png");
			this.BitmapInfos.Add("Img13x21_n1" ,"\\13x21\\n1.png");
			this.BitmapInfos.Add("Img13x21_n2" ,"\\13x21\\n2.png");
			this.BitmapInfos.Add("Img13x21_n3" ,"\\13x21\\n3.png");
			this.BitmapInfos.Add("Img13x21_n4" ,"\\13x21\\n4.png");
			this.BitmapInfos.Add("Img13x21_n5" ,"\\13x21\\n5.png");
			this.BitmapInfos.Add("Img13x21_n6" ,"\\13x21\\n6.png");
			this.BitmapInfos.Add("Img13x21_n7" ,"\\13x21\\n7.png");
			this.BitmapInfos.Add("Img13x21_n8" ,"\\13x21\\n8.png");
			this.BitmapInfos.Add("Img13x21_n9" ,"\\13x21\\n9.png");
			// The only non-digit key in the 13x21 folder. Other transparent files sit in the 20x20
			// and 32x32 folders under their own size prefixes, and each loads into its own image.
			this.BitmapInfos.Add("Img13x21_transparent" ,"\\13x21\\transparent.png");
			// Start of the 16x16 block, the largest group in the table. Some file names repeat a
			// size marker, as in 16_cue_green.png, and others do not. The loader never reads a
			// size from the key or the file name; the folder in the path only has to match where
			// the file is stored in the assembly.
			this.BitmapInfos.Add("Img16x16_16_cue_green" ,"\\16x16\\16_cue_green.png");
			this.BitmapInfos.Add("Img16x16_16_offline_white" ,"\\16x16\\16_offline_white.png");
			this.BitmapInfos.Add("Img16x16_16_online_dist_white" ,"\\16x16\\16_online_dist_white.png");
			this.BitmapInfos.Add("Img16x16_16_online_white" ,"\\16x16\\16_online_white.png");
			this.BitmapInfos.Add("Img16x16_16_play_blue" ,"\\16x16\\16_play_blue.png");
			// ABRoll appears here with and without a _ChEx suffix, and the 24x24 block has four
			// more ABRoll images. Each key is independent, so changing one path does not affect
			// any other key built on the same stem.
			this.BitmapInfos.Add("Img16x16_ABRoll" ,"\\16x16\\ABRoll.png");
			this.BitmapInfos.Add("Img16x16_ABRoll_ChEx" ,"\\16x16\\ABRoll_ChEx.png");
			this.BitmapInfos.Add("Img16x16_acknowledge_gris" ,"\\16x16\\acknowledge_gris.png");
			this.BitmapInfos.Add("Img16x16_API" ,"\\16x16\\API.png");
			this.BitmapInfos.Add("Img16x16_api_green" ,"\\16x16\\api_green.png");
			this.BitmapInfos.Add("Img16x16_api_orange" ,"\\16x16\\api_orange.png");
			this.BitmapInfos.Add("Img16x16_api_red" ,"\\16x16\\api_red.png");
			this.BitmapInfos.Add("Img16x16_archived" ,"\\16x16\\archived.png");
			this.BitmapInfos.Add("Img16x16_archiving" ,"\\16x16\\archiving.png");
			this.BitmapInfos.Add("Img16x16_autorefresh" ,"\\16x16\\autorefresh.png");
			// Img16x16_Bin and Img16x16_bin are two distinct keys because both this table and the
			// resource dictionary compare string keys exactly, letter case included. They load
			// different files, Bin.ico and bin.png, so a caller that uses the other case gets the
			// other image rather than an error.
			this.BitmapInfos.Add("Img16x16_Bin" ,"\\16x16\\Bin.ico");
			this.BitmapInfos.Add("Img16x16_bin" ,"\\16x16\\bin.png");
			this.BitmapInfos.Add("Img16x16_BinRuleActive" ,"\\16x16\\BinRuleActive.png");
			this.BitmapInfos.Add("Img16x16_BinRuleExpToday" ,"\\16x16\\BinRuleExpToday.png");
			this.BitmapInfos.Add("Img16x16_BinRuleFutur" ,"\\16x16\\BinRuleFutur.png");
			this.BitmapInfos.Add("Img16x16_binTrees" ,"\\16x16\\binTrees.png");
			// The upper-case .PNG extension is kept exactly as written. AddBitmap does no case
			// normalisation, so this string reaches the pack URI unchanged.
			this.BitmapInfos.Add("Img16x16_binTrees_User" ,"\\16x16\\binTrees_User.PNG");
			this.BitmapInfos.Add("Img16x16_binTrees_UserSystem" ,"\\16x16\\binTrees_UserSystem.PNG");
			this.BitmapInfos.Add("Img16x16_binTrees_User_Open" ,"\\16x16\\binTrees_User_Open.png");
			this.BitmapInfos.Add("Img16x16_binTrees_UserSystem_Open" ,"\\16x16\\binTrees_UserSystem_Open.png");
			this.BitmapInfos.Add("Img16x16_binTrees_jaune" ,"\\16x16\\binTrees_jaune.png");
			this.BitmapInfos.Add("Img16x16_binTrees_orange" ,"\\16x16\\binTrees_orange.png");
			this.BitmapInfos.Add("Img16x16_binTrees_orange_User" ,"\\16x16\\binTrees_orange_User.png");
			this.BitmapInfos.Add("Img16x16_binTrees_orange_UserSystem" ,"\\16x16\\binTrees_orange_UserSystem.png");
			this.BitmapInfos.Add("Img16x16_binTrees_orange_User_Open" ,"\\16x16\\binTrees_orange_User_Open.png");
			this.BitmapInfos.Add("Img16x16_binTrees_orange_UserSystem_Open" ,"\\16x16\\binTrees_orange_UserSystem_Open.png");
			this.BitmapInfos.Add("Img16x16_binTrees_vert" ,"\\16x16\\binTrees_vert.png");
			this.BitmapInfos.Add("Img16x16_binTrees_vert_User" ,"\\16x16\\binTrees_vert_User.png");
			this.BitmapInfos.Add("Img16x16_binTrees_vert_UserSystem" ,"\\16x16\\binTrees_vert_UserSystem.png");
			this.BitmapInfos.Add("Img16x16_bonzhomm" ,"\\16x16\\bonzhomm.png");
			this.BitmapInfos.Add("Img16x16_cancelrefresh" ,"\\16x16\\cancelrefresh.png");
			// Several stems in this block, starting with this one, come with the same four
			// suffixes: debug, notinstalled, started and stopped. Each of the four is a separate
			// key with its own file, and the four keys of one stem are not linked in code.
			this.BitmapInfos.Add("Img16x16_Cdm2Encoder_debug" ,"\\16x16\\Cdm2Encoder_debug.png");
			this.BitmapInfos.Add("Img16x16_Cdm2Encoder_notinstalled" ,"\\16x16\\Cdm2Encoder_notinstalled.png");
			this.BitmapInfos.Add("Img16x16_Cdm2Encoder_started" ,"\\16x16\\Cdm2Encoder_started.png");
			this.BitmapInfos.Add("Img16x16_Cdm2Encoder_stopped" ,"\\16x16\\Cdm2Encoder_stopped.png");
			this.BitmapInfos.Add("Img16x16_ChannelExplorer" ,"\\16x16\\ChannelExplorer.png");
			this.BitmapInfos.Add("Img16x16_channel_Hi" ,"\\16x16\\channel_Hi.png");
			this.BitmapInfos.Add("Img16x16_channel_Lo" ,"\\16x16\\channel_Lo.png");
			this.BitmapInfos.Add("Img16x16_ClearFilter_Disabled" ,"\\16x16\\ClearFilter_Disabled.png");
			this.BitmapInfos.Add("Img16x16_ClearFilter_Enabled" ,"\\16x16\\ClearFilter_Enabled.png");
			this.BitmapInfos.Add("Img16x16_Clear_Checked" ,"\\16x16\\Clear_Checked.png");
			this.BitmapInfos.Add("Img16x16_Clear_Disabled" ,"\\16x16\\Clear_Disabled.png");
			this.BitmapInfos.Add("Img16x16_Clear_Enabled" ,"\\16x16\\Clear_Enabled.png");
			this.BitmapInfos.Add("Img16x16_Clear_Hover" ,"\\16x16\\Clear_Hover.png");
			this.BitmapInfos.Add("Img16x16_Clip" ,"\\16x16\\Clip.png");
			this.BitmapInfos.Add("Img16x16_ClipEditor" ,"\\16x16\\ClipEditor.png");
			this.BitmapInfos.Add("Img16x16_clip_Hi" ,"\\16x16\\clip_Hi.png");
			this.BitmapInfos.Add("Img16x16_clip_Lo" ,"\\16x16\\clip_Lo.png");
			this.BitmapInfos.Add("Img16x16_clock_blue16" ,"\\16x16\\clock_blue16.png");
			this.BitmapInfos.Add("Img16x16_clock_green16" ,"\\16x16\\clock_green16.png");
			this.BitmapInfos.Add("Img16x16_clock_red16" ,"\\16x16\\clock_red16.png");
			this.BitmapInfos.Add("Img16x16_ControlPanel" ,"\\16x16\\ControlPanel.png");
			this.BitmapInfos.Add("Img16x16_Copy" ,"\\16x16\\Copy.png");
			this.BitmapInfos.Add("Img16x16_CueIn_Checked" ,"\\16x16\\CueIn_Checked.png");
			this.BitmapInfos.Add("Img16x16_CueIn_Disabled" ,"\\16x16\\CueIn_Disabled.png");
			this.BitmapInfos.Add("Img16x16_CueIn_Enabled" ,"\\16x16\\CueIn_Enabled.png");
			this.BitmapInfos.Add("Img16x16_CueIn_Hover" ,"\\16x16\\CueIn_Hover.png");
			this.BitmapInfos.Add("Img16x16_CueOut_Checked" ,"\\16x16\\CueOut_Checked.png");
			this.BitmapInfos.Add("Img16x16_CueOut_Disabled" ,"\\16x16\\CueOut_Disabled.png");
			this.BitmapInfos.Add("Img16x16_CueOut_Enabled" ,"\\16x16\\CueOut_Enabled.png");
			this.BitmapInfos.Add("Img16x16_CueOut_Hover" ,"\\16x16\\CueOut_Hover.png");
			this.BitmapInfos.Add("Img16x16_cut" ,"\\16x16\\cut.png");
			this.BitmapInfos.Add("Img16x16_DatabaseExplorer" ,"\\16x16\\DatabaseExplorer.png");
			// The key spells Archive with a capital A while the file name uses lower-case archive.
			// The key matters only for lookups and the path only for loading, and AddBitmap never
			// compares the two.
			this.BitmapInfos.Add("Img16x16_Default_Archive" ,"\\16x16\\Default_archive.png");
			this.BitmapInfos.Add("Img16x16_DirectorsCut" ,"\\16x16\\DirectorsCut.png");
			this.BitmapInfos.Add("Img16x16_Down" ,"\\16x16\\Down.png");
			this.BitmapInfos.Add("Img16x16_downarrow" ,"\\16x16\\downarrow.PNG");
			this.BitmapInfos.Add("Img16x16_edit" ,"\\16x16\\edit.png");
			this.BitmapInfos.Add("Img16x16_Eject_Checked" ,"\\16x16\\Eject_Checked.png");
			this.BitmapInfos.Add("Img16x16_Eject_Disabled" ,"\\16x16\\Eject_Disabled.png");
			this.BitmapInfos.Add("Img16x16_Eject_Enabled" ,"\\16x16\\Eject_Enabled.png");
			this.BitmapInfos.Add("Img16x16_Eject_Hover" ,"\\16x16\\Eject_Hover.png");
			// The encoder_ and stream_ images exist in both 16x16 and 32x32 with matching
			// suffixes. The 16x16 stream set also has a delayed image, which has no 32x32
			// counterpart in this table.
			this.BitmapInfos.Add("Img16x16_encoder_busy" ,"\\16x16\\encoder_busy.png");
			this.BitmapInfos.Add("Img16x16_encoder_offline" ,"\\16x16\\encoder_offline.png");
			this.BitmapInfos.Add("Img16x16_encoder_online" ,"\\16x16\\encoder_online.png");
			this.BitmapInfos.Add("Img16x16_encoder_recording" ,"\\16x16\\encoder_recording.png");
			this.BitmapInfos.Add("Img16x16_error_rouge" ,"\\16x16\\error_rouge.png");
			// The Export_to_ images come in colour variants for three targets, and the colours
			// differ by target: green, purple, red and yellow for two targets, and blue, green,
			// red and yellow for the third. A caller has to use a colour that is listed for that
			// target.
			this.BitmapInfos.Add("Img16x16_Export_to_BRAVEREN_green" ,"\\16x16\\Export_to_BRAVEREN_green.png");
			this.BitmapInfos.Add("Img16x16_Export_to_BRAVEREN_purple" ,"\\16x16\\Export_to_BRAVEREN_purple.png");
			this.BitmapInfos.Add("Img16x16_Export_to_BRAVEREN_red" ,"\\16x16\\Export_to_BRAVEREN_red.png");
			// The key and the file name differ in letter case here, with the target word in
			// capitals in the key and in lower case in the file. As with every entry, the path
			// string is used verbatim.
			this.BitmapInfos.Add("Img16x16_Export_to_BRAVEREN_yellow" ,"\\16x16\\Export_to_braveren_yellow.png");
			this.BitmapInfos.Add("Img16x16_Export_to_CE_blue" ,"\\16x16\\Export_to_CE_blue.png");
			this.BitmapInfos.Add("Img16x16_Export_to_CE_green" ,"\\16x16\\Export_to_CE_green.png");
			this.BitmapInfos.Add("Img16x16_Export_to_CE_red" ,"\\16x16\\Export_to_CE_red.png");
			this.BitmapInfos.Add("Img16x16_Export_to_CE_yellow" ,"\\16x16\\Export_to_CE_yellow.png");
			this.BitmapInfos.Add("Img16x16_Export_to_fcp_green" ,"\\16x16\\Export_to_fcp_green.png");
			this.BitmapInfos.Add("Img16x16_Export_to_fcp_purple" ,"\\16x16\\Export_to_fcp_purple.png");
			this.BitmapInfos.Add("Img16x16_Export_to_fcp_red" ,"\\16x16\\Export_to_fcp_red.png");
			this.BitmapInfos.Add("Img16x16_Export_to_fcp_yellow" ,"\\16x16\\Export_to_fcp_yellow.png");
			this.BitmapInfos.Add("Img16x16_export_to_group" ,"\\16x16\\export_to_group.png");
			this.BitmapInfos.Add("Img16x16_file_blue16" ,"\\16x16\\file_blue16.png");
			this.BitmapInfos.Add("Img16x16_file_green16" ,"\\16x16\\file_green16.png");
			this.BitmapInfos.Add("Img16x16_file_Hi" ,"\\16x16\\file_Hi.png");
			this.BitmapInfos.Add("Img16x16_file_HiOffline16" ,"\\16x16\\file_HiOffline16.png");
			this.BitmapInfos.Add("Img16x16_file_Lo" ,"\\16x16\\file_Lo.png");
			this.BitmapInfos.Add("Img16x16_file_LoOffline16" ,"\\16x16\\file_LoOffline16.png");
			this.BitmapInfos.Add("Img16x16_file_open" ,"\\16x16\\file_open.png");
			this.BitmapInfos.Add("Img16x16_file_open_jaune" ,"\\16x16\\file_open_jaune.png");
			this.BitmapInfos.Add("Img16x16_file_open_orange" ,"\\16x16\\file_open_orange.png");
			this.BitmapInfos.Add("Img16x16_file_open_rouge" ,"\\16x16\\file_open_rouge.png");
			this.BitmapInfos.Add("Img16x16_file_open_vert" ,"\\16x16\\file_open_vert.png");
			this.BitmapInfos.Add("Img16x16_file_red" ,"\\16x16\\file_red.png");
			this.BitmapInfos.Add("Img16x16_Fill" ,"\\16x16\\Fill.png");
			this.BitmapInfos.Add("Img16x16_filter_white" ,"\\16x16\\filter_white.png");
			this.BitmapInfos.Add("Img16x16_filter_blue" ,"\\16x16\\filter_blue.png");
			this.BitmapInfos.Add("Img16x16_FolderDeActivated" ,"\\16x16\\FolderDeActivated.png");
			this.BitmapInfos.Add("Img16x16_freeze" ,"\\16x16\\freeze.png");
			this.BitmapInfos.Add("Img16x16_gang16" ,"\\16x16\\gang16.png");
			this.BitmapInfos.Add("Img16x16_gotoelement_Checked" ,"\\16x16\\gotoelement_Checked.png");
			this.BitmapInfos.Add("Img16x16_gotoelement_Disable" ,"\\16x16\\gotoelement_Disable.png");
			this.BitmapInfos.Add("Img16x16_gotoelement_Enable" ,"\\16x16\\gotoelement_Enable.png");
			this.BitmapInfos.Add("Img16x16_gotoelement_Hover" ,"\\16x16\\gotoelement_Hover.png");
			// This is the first of several .ico entries. They go through the same BitmapImage code
			// as the .png files; AddBitmap ignores the extension, and the format is handled by the
			// decoder WPF picks for the file.
			this.BitmapInfos.Add("Img16x16_GRAB" ,"\\16x16\\GRAB.ico");
			this.BitmapInfos.Add("Img16x16_GRAB_dark" ,"\\16x16\\GRAB_dark.png");
			// Group0 to Group9 exist in the 16x16, 24x24 and 32x32 folders under matching names.
			// The same digit therefore works with any of the three size prefixes; for example,
			// Img24x24_Group3 loads \24x24\Group3.ico.
			this.BitmapInfos.Add("Img16x16_Group0" ,"\\16x16\\Group0.ico");
			this.BitmapInfos.Add("Img16x16_Group1" ,"\\16x16\\Group1.ico");
			this.BitmapInfos.Add("Img16x16_Group2" ,"\\16x16\\Group2.ico");
			this.BitmapInfos.Add("Img16x16_Group3" ,"\\16x16\\Group3.ico");
			this.BitmapInfos.Add("Img16x16_Group4" ,"\\16x16\\Group4.ico");
			this.BitmapInfos.Add("Img16x16_Group5" ,"\\16x16\\Group5.ico");
			this.BitmapInfos.Add("Img16x16_Group6" ,"\\16x16\\Group6.ico");
			this.BitmapInfos.Add("Img16x16_Group7" ,"\\16x16\\Group7.ico");
			this.BitmapInfos.Add("Img16x16_Group8" ,"\\16x16\\Group8.ico");
			this.BitmapInfos.Add("Img16x16_Group9" ,"\\16x16\\Group9.ico");
			this.BitmapInfos.Add("Img16x16_growingclip_Hi" ,"\\16x16\\growingclip_Hi.png");
			this.BitmapInfos.Add("Img16x16_growingclip_Lo" ,"\\16x16\\growingclip_Lo.png");
			this.BitmapInfos.Add("Img16x16_help" ,"\\16x16\\help.png");
			// The Gang keys run from 1 to 16 but are listed in text order (1, 10, 11 and so on up
			// to 16, then 2 to 9). The listing order has no effect, because each key is stored and
			// found by name.
			this.BitmapInfos.Add("Img16x16_incon_Gang1" ,"\\16x16\\incon_Gang1.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang10" ,"\\16x16\\incon_Gang10.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang11" ,"\\16x16\\incon_Gang11.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang12" ,"\\16x16\\incon_Gang12.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang13" ,"\\16x16\\incon_Gang13.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang14" ,"\\16x16\\incon_Gang14.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang15" ,"\\16x16\\incon_Gang15.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang16" ,"\\16x16\\incon_Gang16.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang2" ,"\\16x16\\incon_Gang2.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang3" ,"\\16x16\\incon_Gang3.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang4" ,"\\16x16\\incon_Gang4.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang5" ,"\\16x16\\incon_Gang5.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang6" ,"\\16x16\\incon_Gang6.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang7" ,"\\16x16\\incon_Gang7.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang8" ,"\\16x16\\incon_Gang8.png");
			this.BitmapInfos.Add("Img16x16_incon_Gang9" ,"\\16x16\\incon_Gang9.png");
			this.BitmapInfos.Add("Img16x16_infiniteloop16" ,"\\16x16\\infiniteloop16.png");
			this.BitmapInfos.Add("Img16x16_info_blue" ,"\\16x16\\info_blue.png");
			this.BitmapInfos.Add("Img16x16_info_gris" ,"\\16x16\\info_gris.png");
			this.BitmapInfos.Add("Img16x16_IngestScheduler" ,"\\16x16\\IngestScheduler.png");
			// Three colour variants, green, orange and red, separate from the four state images
			// with the same stem below them.
			this.BitmapInfos.Add("Img16x16_IPDrive01_green" ,"\\16x16\\IPDrive01_green.png");
			this.BitmapInfos.Add("Img16x16_IPDrive01_orange" ,"\\16x16\\IPDrive01_orange.png");
			this.BitmapInfos.Add("Img16x16_IPDrive01_red" ,"\\16x16\\IPDrive01_red.png");
			this.BitmapInfos.Add("Img16x16_IPDrive_debug" ,"\\16x16\\IPDrive_debug.png");
			this.BitmapInfos.Add("Img16x16_IPDrive_notinstalled" ,"\\16x16\\IPDrive_notinstalled.png");
			this.BitmapInfos.Add("Img16x16_IPDrive_started" ,"\\16x16\\IPDrive_started.png");
			this.BitmapInfos.Add("Img16x16_IPDrive_stopped" ,"\\16x16\\IPDrive_stopped.png");
			this.BitmapInfos.Add("Img16x16_IPEdit" ,"\\16x16\\IPEdit.png");
			this.BitmapInfos.Add("Img16x16_IPLogger" ,"\\16x16\\IPLogger.png");
			this.BitmapInfos.Add("Img16x16_IPscheduler_debug" ,"\\16x16\\IPscheduler_debug.png");
			this.BitmapInfos.Add("Img16x16_IPscheduler_notinstalled" ,"\\16x16\\IPscheduler_notinstalled.png");
			this.BitmapInfos.Add("Img16x16_IPscheduler_started" ,"\\16x16\\IPscheduler_started.png");
			this.BitmapInfos.Add("Img16x16_IPScheduler_stopped" ,"\\16x16\\IPScheduler_stopped.png");
			this.BitmapInfos.Add("Img16x16_IPTimeline" ,"\\16x16\\IPTimeline.png");
			this.BitmapInfos.Add("Img16x16_Key" ,"\\16x16\\Key.png");
			this.BitmapInfos.Add("Img16x16_KeywordGrid" ,"\\16x16\\KeywordGrid.png");
			this.BitmapInfos.Add("Img16x16_Layout" ,"\\16x16\\Layout.ico");
			this.BitmapInfos.Add("Img16x16_leftarrow" ,"\\16x16\\leftarrow.png");
			this.BitmapInfos.Add("Img16x16_Local_Avail" ,"\\16x16\\Local_Avail.png");
			this.BitmapInfos.Add("Img16x16_Local_Avail2" ,"\\16x16\\Local_Avail2.png");
			this.BitmapInfos.Add("Img16x16_Local_Unavail" ,"\\16x16\\Local_Unavail.png");
			this.BitmapInfos.Add("Img16x16_locked" ,"\\16x16\\locked.png");
			// Three coverage levels, None, Partial and Total, each a separate key loading its own
			// file.
			this.BitmapInfos.Add("Img16x16_LogCoverageNone" ,"\\16x16\\LogCoverageNone.png");
			this.BitmapInfos.Add("Img16x16_LogCoveragePartial" ,"\\16x16\\LogCoveragePartial.png");
			this.BitmapInfos.Add("Img16x16_LogCoverageTotal" ,"\\16x16\\LogCoverageTotal.png");
			this.BitmapInfos.Add("Img16x16_logsheetallprotected" ,"\\16x16\\logsheetallprotected.png");
			this.BitmapInfos.Add("Img16x16_logsheetdisable" ,"\\16x16\\logsheetdisable.png");
			this.BitmapInfos.Add("Img16x16_logsheetnoprotected" ,"\\16x16\\logsheetnoprotected.png");
			this.BitmapInfos.Add("Img16x16_logsheetPartialProtect" ,"\\16x16\\logsheetPartialProtect.png");
			// The 16x16 mark images pair an active file with a _Disabled file. The 24x24 block has
			// upper-case MARK_IN and MARK_OUT with a lower-case _disable suffix instead. Because
			// keys are case-sensitive, mark_in and MARK_IN are not interchangeable.
			this.BitmapInfos.Add("Img16x16_mark_in" ,"\\16x16\\mark_in.png");
			this.BitmapInfos.Add("Img16x16_mark_in_Disabled" ,"\\16x16\\mark_in_Disabled.png");
			this.BitmapInfos.Add("Img16x16_mark_out" ,"\\16x16\\mark_out.png");
			this.BitmapInfos.Add("Img16x16_mark_out_Disabled" ,"\\16x16\\mark_out_Disabled.png");
			this.BitmapInfos.Add("Img16x16_maximize" ,"\\16x16\\maximize.png");
			this.BitmapInfos.Add("Img16x16_minimize" ,"\\16x16\\minimize.png");
			this.BitmapInfos.Add("Img16x16_Minus" ,"\\16x16\\Minus.png");
			this.BitmapInfos.Add("Img16x16_mix" ,"\\16x16\\mix.png");
			this.BitmapInfos.Add("Img16x16_MultLineThumb" ,"\\16x16\\MultLineThumb.png");
			// A second set of digit images, n0 to n9 in 16x16, parallel to the 13x21 set above.
			// Only the size segment of the keys differs, for example Img16x16_n4 against
			// Img13x21_n4.
			this.BitmapInfos.Add("Img16x16_n0" ,"\\16x16\\n0.png");
			this.BitmapInfos.Add("Img16x16_n1" ,"\\16x16\\n1.png");
			this.BitmapInfos.Add("Img16x16_n2" ,"\\16x16\\n2.png");
			this.BitmapInfos.Add("Img16x16_n3" ,"\\16x16\\n3.png");
			this.BitmapInfos.Add("Img16x16_n4" ,"\\16x16\\n4.png");
			this.BitmapInfos.Add("Img16x16_n5" ,"\\16x16\\n5.png");
			this.BitmapInfos.Add("Img16x16_n6" ,"\\16x16\\n6.png");
			this.BitmapInfos.Add("Img16x16_n7" ,"\\16x16\\n7.png");
			this.BitmapInfos.Add("Img16x16_n8" ,"\\16x16\\n8.png");
			this.BitmapInfos.Add("Img16x16_n9" ,"\\16x16\\n9.png");
			this.BitmapInfos.Add("Img16x16_Network16x16" ,"\\16x16\\Network16x16.png");
			this.BitmapInfos.Add("Img16x16_Network_Avail" ,"\\16x16\\Network_Avail.png");
			this.BitmapInfos.Add("Img16x16_Network_Avail2" ,"\\16x16\\Network_Avail2.png");
			this.BitmapInfos.Add("Img16x16_network_Hi" ,"\\16x16\\network_Hi.png");
			this.BitmapInfos.Add("Img16x16_network_Lo" ,"\\16x16\\network_Lo.png");
			this.BitmapInfos.Add("Img16x16_Network_Unavail" ,"\\16x16\\Network_Unavail.png");
			this.BitmapInfos.Add("Img16x16_Network_Unavail2" ,"\\16x16\\Network_Unavail2.png");
			this.BitmapInfos.Add("Img16x16_OnAirPL" ,"\\16x16\\OnAirPL.ico");
			this.BitmapInfos.Add("Img16x16_paste" ,"\\16x16\\paste.png");
			this.BitmapInfos.Add("Img16x16_pgm" ,"\\16x16\\pgm.png");
			this.BitmapInfos.Add("Img16x16_playing_idle" ,"\\16x16\\playing_idle.ico");
			this.BitmapInfos.Add("Img16x16_playing_ON" ,"\\16x16\\playing_ON.ico");
			this.BitmapInfos.Add("Img16x16_Playlist" ,"\\16x16\\Playlist.png");
			this.BitmapInfos.Add("Img16x16_PlaylistElem" ,"\\16x16\\PlaylistElement.png");
			this.BitmapInfos.Add("Img16x16_IpEditForChExp" ,"\\16x16\\IPEdit_DBExp.png");
			this.BitmapInfos.Add("Img16x16_PlaylistOffline" ,"\\16x16\\PlaylistOffline.ico");
			this.BitmapInfos.Add("Img16x16_PLEditor" ,"\\16x16\\PLEditor.png");
			this.BitmapInfos.Add("Img16x16_plus" ,"\\16x16\\plus.png");
			this.BitmapInfos.Add("Img16x16_post_processActive16x16" ,"\\16x16\\post_processActive16x16.png");
			this.BitmapInfos.Add("Img16x16_post_processExpToday16x16" ,"\\16x16\\post_processExpToday16x16.png");
			this.BitmapInfos.Add("Img16x16_post_processFutur16x16" ,"\\16x16\\post_processFutur16x16.png");
			this.BitmapInfos.Add("Img16x16_print_16" ,"\\16x16\\print_16.png");
			this.BitmapInfos.Add("Img16x16_prv" ,"\\16x16\\prv.png");
			this.BitmapInfos.Add("Img16x16_Punaise" ,"\\16x16\\Punaise.png");
			this.BitmapInfos.Add("Img16x16_Punaise2" ,"\\16x16\\Punaise2.png");
			this.BitmapInfos.Add("Img16x16_Recorderpanel" ,"\\16x16\\Recorderpanel.png");
			this.BitmapInfos.Add("Img16x16_recording_idle" ,"\\16x16\\recording_idle.png");
			this.BitmapInfos.Add("Img16x16_recording_ON" ,"\\16x16\\recording_ON.png");
			this.BitmapInfos.Add("Img16x16_recurrence" ,"\\16x16\\recurrence.png");
			this.BitmapInfos.Add("Img16x16_rename" ,"\\16x16\\rename.png");
			this.BitmapInfos.Add("Img16x16_RemoteB" ,"\\16x16\\RemoteB.png");
			this.BitmapInfos.Add("Img16x16_rightarrow" ,"\\16x16\\rightarrow.png");
			this.BitmapInfos.Add("Img16x16_Routage_debug" ,"\\16x16\\Routage_debug.png");
			this.BitmapInfos.Add("Img16x16_Routage_notinstalled" ,"\\16x16\\Routage_notinstalled.png");
			this.BitmapInfos.Add("Img16x16_Routage_started" ,"\\16x16\\Routage_started.png");
			this.BitmapInfos.Add("Img16x16_Routage_stopped" ,"\\16x16\\Routage_stopped.png");
			this.BitmapInfos.Add("Img16x16_SDTIconnexionON" ,"\\16x16\\SDTIconnexionON.png");
			this.BitmapInfos.Add("Img16x16_search" ,"\\16x16\\search.png");
			this.BitmapInfos.Add("Img16x16_SelectEntireColumn" ,"\\16x16\\SelectEntireColumn.png");
			this.BitmapInfos.Add("Img16x16_sendtoCEDB_16x16" ,"\\16x16\\sendtoCEDB_16x16.png");
			this.BitmapInfos.Add("Img16x16_send_to_archive" ,"\\16x16\\send_to_archive.png");
			this.BitmapInfos.Add("Img16x16_send_to_Braveren" ,"\\16x16\\send_to_Braveren.png");
			this.BitmapInfos.Add("Img16x16_send_to_braveren_purple" ,"\\16x16\\send_to_braveren_purple.png");
			this.BitmapInfos.Add("Img16x16_send_to_bin" ,"\\16x16\\send_to_bin.png");
			this.BitmapInfos.Add("Img16x16_send_to_bin_blue" ,"\\16x16\\send_to_bin_blue.png");
			this.BitmapInfos.Add("Img16x16_send_to_CE" ,"\\16x16\\send_to_CE.png");
			this.BitmapInfos.Add("Img16x16_send_to_default_bin" ,"\\16x16\\send_to_default_bin.png");
			this.BitmapInfos.Add("Img16x16_send_to_default_bin_blue" ,"\\16x16\\send_to_default_bin_blue.png");
			this.BitmapInfos.Add("Img16x16_send_to_default_playlist" ,"\\16x16\\send_to_default_playlist.png");
			this.BitmapInfos.Add("Img16x16_send_to_FCP" ,"\\16x16\\send_to_FCP.png");
			this.BitmapInfos.Add("Img16x16_send_to_target" ,"\\16x16\\send_to_target.png");
			this.BitmapInfos.Add("Img16x16_ShuttlePro_16x16" ,"\\16x16\\ShuttlePro_16x16.ico");
			this.BitmapInfos.Add("Img16x16_SimpleList16" ,"\\16x16\\SimpleList16.png");
			this.BitmapInfos.Add("Img16x16_Start_Auto_16" ,"\\16x16\\Start_Auto_16.png");
			this.BitmapInfos.Add("Img16x16_Start_GPI_16" ,"\\16x16\\Start_GPI_16.png");
			this.BitmapInfos.Add("Img16x16_Start_Manually16" ,"\\16x16\\Start_Manually16.png");
			this.BitmapInfos.Add("Img16x16_Start_OnTime16x16" ,"\\16x16\\Start_OnTime16x16.png");
			this.BitmapInfos.Add("Img16x16_Stop" ,"\\16x16\\Stop.ico");
			this.BitmapInfos.Add("Img16x16_StopBold16" ,"\\16x16\\StopBold16.png");
			this.BitmapInfos.Add("Img16x16_StopSmall" ,"\\16x16\\StopSmall.png");
			this.BitmapInfos.Add("Img16x16_Stop_First_16" ,"\\16x16\\Stop_First_16.png");
			this.BitmapInfos.Add("Img16x16_Stop_JumpFirstFrame16" ,"\\16x16\\Stop_JumpFirstFrame16.png");
			this.BitmapInfos.Add("Img16x16_Stop_JumpFirstFrame216" ,"\\16x16\\Stop_JumpFirstFrame216.png");
			this.BitmapInfos.Add("Img16x16_Stop_Last16" ,"\\16x16\\Stop_Last16.png");
			this.BitmapInfos.Add("Img16x16_Stop_on_First_16" ,"\\16x16\\Stop_on_First_16.png");
			this.BitmapInfos.Add("Img16x16_Stop_on_Last16" ,"\\16x16\\Stop_on_Last16.png");
			this.BitmapInfos.Add("Img16x16_stream_busy" ,"\\16x16\\stream_busy.png");
			this.BitmapInfos.Add("Img16x16_stream_delayed" ,"\\16x16\\stream_delayed.png");
			this.BitmapInfos.Add("Img16x16_stream_offline" ,"\\16x16\\stream_offline.png");
			this.BitmapInfos.Add("Img16x16_stream_online" ,"\\16x16\\stream_online.png");
			this.BitmapInfos.Add("Img16x16_stream_recording" ,"\\16x16\\stream_recording.png");
			this.BitmapInfos.Add("Img16x16_stream_warning" ,"\\16x16\\stream_warning.png");
			this.BitmapInfos.Add("Img16x16_SynchroDB_debug" ,"\\16x16\\SynchroDB_debug.png");
			this.BitmapInfos.Add("Img16x16_SynchroDB_notinstalled" ,"\\16x16\\SynchroDB_notinstalled.png");
			this.BitmapInfos.Add("Img16x16_SynchroDB_started" ,"\\16x16\\SynchroDB_started.png");
			this.BitmapInfos.Add("Img16x16_SynchroDB_stopped" ,"\\16x16\\SynchroDB_stopped.png");
			this.BitmapInfos.Add("Img16x16_TAG_GPI_16" ,"\\16x16\\TAG_GPI_16.png");
			this.BitmapInfos.Add("Img16x16_TAG_HIDE_OFF_16" ,"\\16x16\\TAG_HIDE_OFF_16.png");
			this.BitmapInfos.Add("Img16x16_TAG_HIDE_ON_16" ,"\\16x16\\TAG_HIDE_ON_16.png");
			this.BitmapInfos.Add("Img16x16_TAG_MUTE_OFF_16" ,"\\16x16\\TAG_MUTE_OFF_16.png");
			this.BitmapInfos.Add("Img16x16_TAG_MUTE_ON_16" ,"\\16x16\\TAG_MUTE_ON_16.png");
			this.BitmapInfos.Add("Img16x16_TAG_SWAP_audiotracks16" ,"\\16x16\\TAG_SWAP_audiotracks16.png");
			this.BitmapInfos.Add("Img16x16_Task16" ,"\\16x16\\Task16.png");
			// Img16x16_Timeline and Img16x16_timeline both load timeline.png. They are separate
			// keys only because of letter case, and each AddBitmap call decodes the file into its
			// own image.
			this.BitmapInfos.Add("Img16x16_Timeline" ,"\\16x16\\timeline.png");
			this.BitmapInfos.Add("Img16x16_timeline" ,"\\16x16\\timeline.png");
			this.BitmapInfos.Add("Img16x16_train_Hi" ,"\\16x16\\train_Hi.png");
			this.BitmapInfos.Add("Img16x16_train_Lo" ,"\\16x16\\train_Lo.png");
			this.BitmapInfos.Add("Img16x16_tree" ,"\\16x16\\tree.png");
			this.BitmapInfos.Add("Img16x16_Ungang" ,"\\16x16\\Ungang.png");
			this.BitmapInfos.Add("Img16x16_Unlocked" ,"\\16x16\\Unlocked.png");
			this.BitmapInfos.Add("Img16x16_Up" ,"\\16x16\\Up.ico");
			this.BitmapInfos.Add("Img16x16_uparrow" ,"\\16x16\\uparrow.PNG");
			this.BitmapInfos.Add("Img16x16_videodisplay" ,"\\16x16\\videodisplay.png");
			this.BitmapInfos.Add("Img16x16_VTR" ,"\\16x16\\VTR.png");
			this.BitmapInfos.Add("Img16x16_vtr_ChEx" ,"\\16x16\\vtr_ChEx.png");
			this.BitmapInfos.Add("Img16x16_VTRengine_debug" ,"\\16x16\\VTRengine_debug.png");
			this.BitmapInfos.Add("Img16x16_VTRengine_notinstalled" ,"\\16x16\\VTRengine_notinstalled.png");
			this.BitmapInfos.Add("Img16x16_VTRengine_started" ,"\\16x16\\VTRengine_started.png");
			this.BitmapInfos.Add("Img16x16_VTRengine_stopped" ,"\\16x16\\VTRengine_stopped.png");
			this.BitmapInfos.Add("Img16x16_Warning" ,"\\16x16\\Warning.png");
			this.BitmapInfos.Add("Img16x16_warning_gris" ,"\\16x16\\warning_gris.ico");
			this.BitmapInfos.Add("Img16x16_window_close" ,"\\16x16\\window_close.png");
			this.BitmapInfos.Add("Img16x16_window_full" ,"\\16x16\\window_full.png");
			this.BitmapInfos.Add("Img16x16_window_maximize" ,"\\16x16\\window_maximize.png");
			this.BitmapInfos.Add("Img16x16_window_minimize" ,"\\16x16\\window_minimize.png");
			this.BitmapInfos.Add("Img16x16_XT_Blue16" ,"\\16x16\\XT_Blue16.png");
			this.BitmapInfos.Add("Img16x16_XT_Green16" ,"\\16x16\\XT_Green16.png");
			this.BitmapInfos.Add("Img16x16_XT_Red16" ,"\\16x16\\XT_Red16.png");
			this.BitmapInfos.Add("Img16x16_XT_Yellow16" ,"\\16x16\\XT_Yellow16.png");
			this.BitmapInfos.Add("Img16x16_grid_16x16" ,"\\16x16\\grid_16x16.ico");
			this.BitmapInfos.Add("Img16x16_New" ,"\\16x16\\New.png");
			this.BitmapInfos.Add("Img16x16_agt_action_success" ,"\\16x16\\agt_action_success.png");
			this.BitmapInfos.Add("Img16x16_IPBrowse_In" ,"\\16x16\\IPBrowse_In_16.png");
			this.BitmapInfos.Add("Img16x16_IPD_Icon" ,"\\16x16\\IPD_Icon.png");
			// These five keys have no Img-and-size prefix but still point into the 16x16 folder.
			// The last of them loads order_by.png rather than a file named after its key.
			this.BitmapInfos.Add("IPBrowse_menu_grid_view" ,"\\16x16\\IPBrowse_menu_grid_view.png");
			this.BitmapInfos.Add("IPBrowse_menu_mad_view" ,"\\16x16\\IPBrowse_menu_mad_view.png");
			this.BitmapInfos.Add("IPBrowse_menu_monitoring" ,"\\16x16\\IPBrowse_menu_monitoring.png");
			this.BitmapInfos.Add("IPBrowse_menu_tool" ,"\\16x16\\IPBrowse_menu_tool.png");
			this.BitmapInfos.Add("IPBrowse_menu_order_by" ,"\\16x16\\order_by.png");
			// Another key without the Img prefix. It loads an .ico file from the 16x16 folder.
			this.BitmapInfos.Add("Easy_Setup_Config" ,"\\16x16\\Easy_Setup_Config.ico");
			// The 18x18 block holds sets of images in four states. The state suffix is not spelled
			// the same everywhere: Play_Disable sits next to Pause_Disabled, and next uses Enable
			// and a lower-case checked. Each key must be used exactly as written here.
			this.BitmapInfos.Add("Img18x18_AutoCompleteGlobalHistory" ,"\\18x18\\AutoCompleteGlobalHistory.png");
			this.BitmapInfos.Add("Img18x18_AutoCompleteKeyword" ,"\\18x18\\AutoCompleteKeyword.png");
			this.BitmapInfos.Add("Img18x18_AutoCompleteMyHistory" ,"\\18x18\\AutoCompleteMyHistory.png");
			this.BitmapInfos.Add("Img18x18_AutoCompleteParticipant" ,"\\18x18\\AutoCompleteParticipant.png");
			this.BitmapInfos.Add("Img18x18_AutoCompleteWord" ,"\\18x18\\AutoCompleteWord.png");
			// FF and FR each have their four states here as .png files, and again in the 32x32
			// block as .ico files under the same names with a different size prefix.
			this.BitmapInfos.Add("Img18x18_FF_Checked" ,"\\18x18\\FF_Checked.png");
			this.BitmapInfos.Add("Img18x18_FF_Disabled" ,"\\18x18\\FF_Disabled.png");
			this.BitmapInfos.Add("Img18x18_FF_Enabled" ,"\\18x18\\FF_Enabled.png");
			this.BitmapInfos.Add("Img18x18_FF_Hover" ,"\\18x18\\FF_Hover.png");
			this.BitmapInfos.Add("Img18x18_FR_Checked" ,"\\18x18\\FR_Checked.png");
			this.BitmapInfos.Add("Img18x18_FR_Disabled" ,"\\18x18\\FR_Disabled.png");
			this.BitmapInfos.Add("Img18x18_FR_Enabled" ,"\\18x18\\FR_Enabled.png");
			this.BitmapInfos.Add("Img18x18_FR_Hover" ,"\\18x18\\FR_Hover.png");
			// This key contains spaces and a hyphen, and so does its file name. AddBitmap
			// concatenates the string into the pack URI without altering it, and a lookup must use
			// the key with its spaces exactly as written.
			this.BitmapInfos.Add("Img18x18_next - Hover" ,"\\18x18\\next - Hover.png");
			this.BitmapInfos.Add("Img18x18_next-checked" ,"\\18x18\\next-checked.png");
			this.BitmapInfos.Add("Img18x18_next_Disabled" ,"\\18x18\\next_Disabled.png");
			this.BitmapInfos.Add("Img18x18_next_Enable" ,"\\18x18\\next_Enable.png");
			this.BitmapInfos.Add("Img18x18_Pause_Checked" ,"\\18x18\\Pause_Checked.png");
			this.BitmapInfos.Add("Img18x18_Pause_Disabled" ,"\\18x18\\Pause_Disabled.png");
			this.BitmapInfos.Add("Img18x18_Pause_Enabled" ,"\\18x18\\Pause_Enabled.png");
			this.BitmapInfos.Add("Img18x18_Pause_Hover" ,"\\18x18\\Pause_Hover.png");
			this.BitmapInfos.Add("Img18x18_Play_Checked" ,"\\18x18\\Play_Checked.png");
			this.BitmapInfos.Add("Img18x18_Play_Disable" ,"\\18x18\\Play_Disable.png");
			this.BitmapInfos.Add("Img18x18_Play_Enabled" ,"\\18x18\\Play_Enabled.png");
			this.BitmapInfos.Add("Img18x18_Play_Hover" ,"\\18x18\\Play_Hover.png");
			this.BitmapInfos.Add("Img18x18_Play_Reverse" ,"\\18x18\\Play_Reverse.png");
			this.BitmapInfos.Add("Img18x18_printer" ,"\\18x18\\printer.png");
			this.BitmapInfos.Add("Img18x18_recue_checked" ,"\\18x18\\recue_checked.png");
			this.BitmapInfos.Add("Img18x18_recue_Disabled" ,"\\18x18\\recue_Disabled.png");
			this.BitmapInfos.Add("Img18x18_recue_Enabled" ,"\\18x18\\recue_Enabled.png");
			this.BitmapInfos.Add("Img18x18_recue_Hover" ,"\\18x18\\recue_Hover.png");
			this.BitmapInfos.Add("Img18x18_REC_Checked" ,"\\18x18\\REC_Checked.png");
			this.BitmapInfos.Add("Img18x18_REC_Disable" ,"\\18x18\\REC_Disable.png");
			this.BitmapInfos.Add("Img18x18_REC_Enable" ,"\\18x18\\REC_Enable.png");
			this.BitmapInfos.Add("Img18x18_REC_Hover" ,"\\18x18\\REC_Hover.png");
			this.BitmapInfos.Add("Img18x18_skip_checked" ,"\\18x18\\skip_checked.png");
			this.BitmapInfos.Add("Img18x18_skip_Disabled" ,"\\18x18\\skip_Disabled.png");
			this.BitmapInfos.Add("Img18x18_skip_Enabled" ,"\\18x18\\skip_Enabled.png");
			this.BitmapInfos.Add("Img18x18_skip_Hover" ,"\\18x18\\skip_Hover.png");
			this.BitmapInfos.Add("Img18x18_Stop_Checked" ,"\\18x18\\Stop_Checked.png");
			this.BitmapInfos.Add("Img18x18_Stop_Disabled" ,"\\18x18\\Stop_Disabled.png");
			this.BitmapInfos.Add("Img18x18_Stop_Enabled" ,"\\18x18\\Stop_Enabled.png");
			this.BitmapInfos.Add("Img18x18_Stop_Hover" ,"\\18x18\\Stop_Hover.png");
			// The 19x20 folder holds four button images. Two key names do not match their file
			// names, so this table is the only place that ties those keys to their files.
			this.BitmapInfos.Add("Img19x20_button_close" ,"\\19x20\\button_close.png");
			this.BitmapInfos.Add("Img19x20_button_hidetitle" ,"\\19x20\\button_hidetitle.png");
			this.BitmapInfos.Add("Img19x20_button_minimize" ,"\\19x20\\button_resize.png");
			this.BitmapInfos.Add("Img19x20_button_maximize" ,"\\19x20\\button_title.png");
			// The 20x20 block. The bonzhomm name also appears in the 16x16 and 32x32 blocks, each
			// time under its own size prefix and loaded from its own folder.
			this.BitmapInfos.Add("Img20x20_AB_gang_01" ,"\\20x20\\AB_gang_01.png");
			this.BitmapInfos.Add("Img20x20_bonzhomm" ,"\\20x20\\bonzhomm.png");
			this.BitmapInfos.Add("Img20x20_camprefs" ,"\\20x20\\camprefs.png");
			this.BitmapInfos.Add("Img20x20_camsource" ,"\\20x20\\camsource.png");
			this.BitmapInfos.Add("Img20x20_creationdate" ,"\\20x20\\creationdate.png");
			this.BitmapInfos.Add("Img20x20_duration" ,"\\20x20\\duration.png");
			this.BitmapInfos.Add("Img20x20_interestlevel" ,"\\20x20\\interestlevel.png");
			// Protection images in two families with _Hi and _Lo variants, followed by four more
			// protection variants. Each is a separate key with its own file.
			this.BitmapInfos.Add("Img20x20_IP_Protected_Hi" ,"\\20x20\\IP_Protected_Hi.png");
			this.BitmapInfos.Add("Img20x20_IP_Protected_Lo" ,"\\20x20\\IP_Protected_Lo.png");
			this.BitmapInfos.Add("Img20x20_IpdNotProtected" ,"\\20x20\\IpdNotProtected.png");
			this.BitmapInfos.Add("Img20x20_IpdOtherProtected" ,"\\20x20\\IpdOtherProtected.png");
			this.BitmapInfos.Add("Img20x20_IpdOtherProtected2" ,"\\20x20\\IpdOtherProtected2.png");
			this.BitmapInfos.Add("Img20x20_IpdProtected" ,"\\20x20\\IpdProtected.png");
			this.BitmapInfos.Add("Img20x20_keywords" ,"\\20x20\\keywords.png");
			this.BitmapInfos.Add("Img20x20_status" ,"\\20x20\\status.png");
			this.BitmapInfos.Add("Img20x20_textsearch" ,"\\20x20\\textsearch.png");
			this.BitmapInfos.Add("Img20x20_timecode" ,"\\20x20\\timecode.png");
			this.BitmapInfos.Add("Img20x20_timecoderange" ,"\\20x20\\timecoderange.png");
			this.BitmapInfos.Add("Img20x20_transparent" ,"\\20x20\\transparent.png");
			this.BitmapInfos.Add("Img20x20_type" ,"\\20x20\\type.png");
			this.BitmapInfos.Add("Img20x20_XT_Protected_Hi" ,"\\20x20\\XT_Protected_Hi.png");
			this.BitmapInfos.Add("Img20x20_XT_Protected_Lo" ,"\\20x20\\XT_Protected_Lo.png");
			this.BitmapInfos.Add("Img20x20_XT_Blue" ,"\\20x20\\XT_Blue.png");
			// The 22x22 file names use hyphens and the keys copy them, so these keys have hyphens
			// after the underscore, such as Img22x22_picto-plus.
			this.BitmapInfos.Add("Img22x22_picto-aller-a" ,"\\22x22\\picto-aller-a.png");
			this.BitmapInfos.Add("Img22x22_picto-attribut-mots-clefs" ,"\\22x22\\picto-attribut-mots-clefs.png");
			this.BitmapInfos.Add("Img22x22_picto-auto-play" ,"\\22x22\\picto-auto-play.png");
			this.BitmapInfos.Add("Img22x22_picto-cadenas-open" ,"\\22x22\\picto-cadenas-open.png");
			this.BitmapInfos.Add("Img22x22_picto-cadenas" ,"\\22x22\\picto-cadenas.png");
			this.BitmapInfos.Add("Img22x22_picto-croix" ,"\\22x22\\picto-croix.png");
			this.BitmapInfos.Add("Img22x22_picto-dossier" ,"\\22x22\\picto-dossier.png");
			this.BitmapInfos.Add("Img22x22_picto-entonnoir" ,"\\22x22\\picto-entonnoir.png");
			this.BitmapInfos.Add("Img22x22_picto-feuille" ,"\\22x22\\picto-feuille.png");
			this.BitmapInfos.Add("Img22x22_picto-grille" ,"\\22x22\\picto-grille.png");
			this.BitmapInfos.Add("Img22x22_picto-loupe" ,"\\22x22\\picto-loupe.png");
			this.BitmapInfos.Add("Img22x22_picto-pencil" ,"\\22x22\\picto-pencil.png");
			this.BitmapInfos.Add("Img22x22_picto-photo" ,"\\22x22\\picto-photo.png");
			this.BitmapInfos.Add("Img22x22_picto-play" ,"\\22x22\\picto-play.png");
			this.BitmapInfos.Add("Img22x22_picto-plus" ,"\\22x22\\picto-plus.png");
			this.BitmapInfos.Add("Img22x22_picto-presentation" ,"\\22x22\\picto-presentation.png");
			this.BitmapInfos.Add("Img22x22_picto-print" ,"\\22x22\\picto-print.png");
			this.BitmapInfos.Add("Img22x22_picto-question" ,"\\22x22\\picto-question.png");
			this.BitmapInfos.Add("Img22x22_picto-refresh" ,"\\22x22\\picto-refresh.png");
			this.BitmapInfos.Add("Img22x22_picto-reseau" ,"\\22x22\\picto-reseau.png");
			this.BitmapInfos.Add("Img22x22_picto-tool" ,"\\22x22\\picto-tool.png");
			this.BitmapInfos.Add("Img22x22_picto-transition" ,"\\22x22\\picto-transition.png");
			// The status bar images in this folder come in triples of Green, Orange and Red under
			// two name stems; the 24x24 block has many more such triples.
			this.BitmapInfos.Add("Img22x22_StatusBar_IPSH_Green" ,"\\22x22\\StatusBar_IPSH_Green.png");
			this.BitmapInfos.Add("Img22x22_StatusBar_IPSH_Orange" ,"\\22x22\\StatusBar_IPSH_Orange.png");
			this.BitmapInfos.Add("Img22x22_StatusBar_IPSH_Red" ,"\\22x22\\StatusBar_IPSH_Red.png");
			this.BitmapInfos.Add("Img22x22_StatusBar_S_Green" ,"\\22x22\\StatusBar_S_Green.png");
			this.BitmapInfos.Add("Img22x22_StatusBar_S_Orange" ,"\\22x22\\StatusBar_S_Orange.png");
			this.BitmapInfos.Add("Img22x22_StatusBar_S_Red" ,"\\22x22\\StatusBar_S_Red.png");
			// The 24x12 folder holds one set in four states: Checked, Disabled, Enabled and Hover.
			this.BitmapInfos.Add("Img24x12_EE_Checked" ,"\\24x12\\EE_Checked.png");
			this.BitmapInfos.Add("Img24x12_EE_Disabled" ,"\\24x12\\EE_Disabled.png");
			this.BitmapInfos.Add("Img24x12_EE_Enabled" ,"\\24x12\\EE_Enabled.png");
			this.BitmapInfos.Add("Img24x12_EE_Hover" ,"\\24x12\\EE_Hover.png");
			// The 24x16 block mixes .png and .ico files. This first key uses a hyphen (clock-red)
			// where its neighbours use an underscore, matching its file name.
			this.BitmapInfos.Add("Img24x16_clock-red" ,"\\24x16\\clock-red.png");
			this.BitmapInfos.Add("Img24x16_clock_blue" ,"\\24x16\\clock_blue.png");
			this.BitmapInfos.Add("Img24x16_clock_green" ,"\\24x16\\clock_green.png");
			this.BitmapInfos.Add("Img24x16_infiniteloop" ,"\\24x16\\infiniteloop.png");
			this.BitmapInfos.Add("Img24x16_preview" ,"\\24x16\\preview.png");
			// The Start_, Stop_ and TAG_ names in this folder also appear in the 16x16 and 24x24
			// blocks, where a size suffix is added to both key and file. Here there is none, so
			// the three sizes are told apart only by the key prefix and the folder.
			this.BitmapInfos.Add("Img24x16_Start_Auto" ,"\\24x16\\Start_Auto.ico");
			this.BitmapInfos.Add("Img24x16_Start_GPI" ,"\\24x16\\Start_GPI.ico");
			this.BitmapInfos.Add("Img24x16_Start_GPI2" ,"\\24x16\\Start_GPI2.ico");
			this.BitmapInfos.Add("Img24x16_Start_Manually" ,"\\24x16\\Start_Manually.ico");
			this.BitmapInfos.Add("Img24x16_Start_Manually2" ,"\\24x16\\Start_Manually2.ico");
			this.BitmapInfos.Add("Img24x16_Start_OnTime" ,"\\24x16\\Start_OnTime.ico");
			this.BitmapInfos.Add("Img24x16_Start_OnTime2" ,"\\24x16\\Start_OnTime2.ico");
			this.BitmapInfos.Add("Img24x16_Stop_CLFirst" ,"\\24x16\\Stop_CLFirst.ico");
			this.BitmapInfos.Add("Img24x16_Stop_CLLast" ,"\\24x16\\Stop_CLLast.ico");
			this.BitmapInfos.Add("Img24x16_Stop_First" ,"\\24x16\\Stop_First.ico");
			this.BitmapInfos.Add("Img24x16_Stop_JumpFirstFrame" ,"\\24x16\\Stop_JumpFirstFrame.ico");
			this.BitmapInfos.Add("Img24x16_Stop_JumpFirstFrame2" ,"\\24x16\\Stop_JumpFirstFrame2.ico");
			this.BitmapInfos.Add("Img24x16_Stop_Last" ,"\\24x16\\Stop_Last.ico");
			this.BitmapInfos.Add("Img24x16_Stop_on_First" ,"\\24x16\\Stop_on_First.ico");
			this.BitmapInfos.Add("Img24x16_Stop_on_Last" ,"\\24x16\\Stop_on_Last.ico");
			this.BitmapInfos.Add("Img24x16_TAG_GPI" ,"\\24x16\\TAG_GPI.ico");
			this.BitmapInfos.Add("Img24x16_TAG_HIDE_OFF" ,"\\24x16\\TAG_HIDE_OFF.ico");
			this.BitmapInfos.Add("Img24x16_TAG_HIDE_ON" ,"\\24x16\\TAG_HIDE_ON.ico");
			this.BitmapInfos.Add("Img24x16_TAG_MUTE_OFF" ,"\\24x16\\TAG_MUTE_OFF.ico");
			this.BitmapInfos.Add("Img24x16_TAG_MUTE_ON" ,"\\24x16\\TAG_MUTE_ON.ico");
			this.BitmapInfos.Add("Img24x16_TAG_SWAP_audiotracks" ,"\\24x16\\TAG_SWAP_audiotracks.ico");
			// Start of the 24x24 block, the second largest group. It mixes .png and .ico files and
			// includes state, status bar and editing images.
			this.BitmapInfos.Add("Img24x24_ABRoll_cue_green" ,"\\24x24\\ABRoll_cue_green.png");
			this.BitmapInfos.Add("Img24x24_ABRoll_offline_white" ,"\\24x24\\ABRoll_offline_white.png");
			this.BitmapInfos.Add("Img24x24_ABRoll_online_dist_white" ,"\\24x24\\ABRoll_online_dist_white.png");
			this.BitmapInfos.Add("Img24x24_ABRoll_online_white" ,"\\24x24\\ABRoll_online_white.png");
			this.BitmapInfos.Add("Img24x24_clip_Hi" ,"\\24x24\\clip_Hi.png");
			this.BitmapInfos.Add("Img24x24_clip_Lo" ,"\\24x24\\clip_Lo.png");
			this.BitmapInfos.Add("Img24x24_clock_blue" ,"\\24x24\\clock_blue.png");
			this.BitmapInfos.Add("Img24x24_clock_green24" ,"\\24x24\\clock_green24.png");
			this.BitmapInfos.Add("Img24x24_clock_red24" ,"\\24x24\\clock_red24.png");
			this.BitmapInfos.Add("Img24x24_creationdate" ,"\\24x24\\creationdate.png");
			this.BitmapInfos.Add("Img24x24_file_blue24" ,"\\24x24\\file_blue24.png");
			this.BitmapInfos.Add("Img24x24_file_green24" ,"\\24x24\\file_green24.png");
			this.BitmapInfos.Add("Img24x24_file_Hi" ,"\\24x24\\file_Hi.png");
			this.BitmapInfos.Add("Img24x24_file_HiOffline" ,"\\24x24\\file_HiOffline.png");
			this.BitmapInfos.Add("Img24x24_file_Lo" ,"\\24x24\\file_Lo.png");
			this.BitmapInfos.Add("Img24x24_file_LoOffline" ,"\\24x24\\file_LoOffline.png");
			this.BitmapInfos.Add("Img24x24_file_red24" ,"\\24x24\\file_red24.png");
			this.BitmapInfos.Add("Img24x24_fill" ,"\\24x24\\fill.png");
			this.BitmapInfos.Add("Img24x24_FolderDeActivated24" ,"\\24x24\\FolderDeActivated24.png");
			// Img24x24_Gang loads gang_24.png: the size appears in the file name but not in the
			// key. Img24x24_ungang further down follows the same rule.
			this.BitmapInfos.Add("Img24x24_Gang" ,"\\24x24\\gang_24.png");
			this.BitmapInfos.Add("Img24x24_Group0" ,"\\24x24\\Group0.ico");
			this.BitmapInfos.Add("Img24x24_Group1" ,"\\24x24\\Group1.ico");
			this.BitmapInfos.Add("Img24x24_Group2" ,"\\24x24\\Group2.ico");
			this.BitmapInfos.Add("Img24x24_Group3" ,"\\24x24\\Group3.ico");
			this.BitmapInfos.Add("Img24x24_Group4" ,"\\24x24\\Group4.ico");
			this.BitmapInfos.Add("Img24x24_Group5" ,"\\24x24\\Group5.ico");
			this.BitmapInfos.Add("Img24x24_Group6" ,"\\24x24\\Group6.ico");
			this.BitmapInfos.Add("Img24x24_Group7" ,"\\24x24\\Group7.ico");
			this.BitmapInfos.Add("Img24x24_Group8" ,"\\24x24\\Group8.ico");
			this.BitmapInfos.Add("Img24x24_Group9" ,"\\24x24\\Group9.ico");
			this.BitmapInfos.Add("Img24x24_growingclip_Hi24" ,"\\24x24\\growingclip_Hi24.png");
			this.BitmapInfos.Add("Img24x24_growingclip_Lo24" ,"\\24x24\\growingclip_Lo24.png");
			this.BitmapInfos.Add("Img24x24_key" ,"\\24x24\\key.png");
			this.BitmapInfos.Add("Img24x24_lock-on-air_24" ,"\\24x24\\lock-on-air_24.png");
			this.BitmapInfos.Add("Img24x24_Locked_Blue" ,"\\24x24\\Locked_Blue.png");
			this.BitmapInfos.Add("Img24x24_Locked_Red" ,"\\24x24\\Locked_Red.png");
			this.BitmapInfos.Add("Img24x24_Playlist" ,"\\24x24\\Playlist.ico");
			this.BitmapInfos.Add("Img24x24_play_blue" ,"\\24x24\\play_blue.png");
			this.BitmapInfos.Add("Img24x24_Publish" ,"\\24x24\\Publish.png");
			this.BitmapInfos.Add("Img24x24_sendtoCEDB_24x24" ,"\\24x24\\sendtoCEDB_24x24.ico");
			this.BitmapInfos.Add("Img24x24_Start_Auto_24" ,"\\24x24\\Start_Auto_24.png");
			this.BitmapInfos.Add("Img24x24_Start_GPI_24" ,"\\24x24\\Start_GPI_24.png");
			this.BitmapInfos.Add("Img24x24_Start_Manually24" ,"\\24x24\\Start_Manually24.png");
			this.BitmapInfos.Add("Img24x24_Start_OnTime24x24" ,"\\24x24\\Start_OnTime24x24.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_ACK" ,"\\24x24\\StatusBar_ACK.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_ACK_black" ,"\\24x24\\StatusBar_ACK_black.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_ACK_orange" ,"\\24x24\\StatusBar_ACK_orange.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_ACK_red" ,"\\24x24\\StatusBar_ACK_red.png");
			// Some colour suffixes in this block are spelled Orang rather than Orange, in both key
			// and file name. Callers must use these names exactly as listed, since no lookup
			// corrects spelling.
			this.BitmapInfos.Add("Img24x24_StatusBar_Binr_Green" ,"\\24x24\\StatusBar_Binr_Green.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_Binr_Orang" ,"\\24x24\\StatusBar_Binr_Orang.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_Binr_Red" ,"\\24x24\\StatusBar_Binr_Red.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_DB_Green" ,"\\24x24\\StatusBar_DB_Green.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_DB_Orange" ,"\\24x24\\StatusBar_DB_Orange.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_DB_Red" ,"\\24x24\\StatusBar_DB_Red.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_IPDP_Green" ,"\\24x24\\StatusBar_IPDP_Green.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_IPDP_Orange" ,"\\24x24\\StatusBar_IPDP_Orange.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_IPDP_Red" ,"\\24x24\\StatusBar_IPDP_Red.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_Layoutr_Green" ,"\\24x24\\StatusBar_Layoutr_Green.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_Layoutr_Layout" ,"\\24x24\\StatusBar_Layoutr_Layout.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_Layoutr_Orang" ,"\\24x24\\StatusBar_Layoutr_Orang.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_LIC_Green" ,"\\24x24\\StatusBar_LIC_Green.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_LIC_Orange" ,"\\24x24\\StatusBar_LIC_Orange.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_LIC_Red" ,"\\24x24\\StatusBar_LIC_Red.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_LIC_yellow" ,"\\24x24\\StatusBar_LIC_yellow.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_Minimizer_Green" ,"\\24x24\\StatusBar_Minimizer_Green.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_Minimizer_Orange" ,"\\24x24\\StatusBar_Minimizer_Orange.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_Minimizer_Red" ,"\\24x24\\StatusBar_Minimizer_Red.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_Player_Green" ,"\\24x24\\StatusBar_Player_Green.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_Player_Orange" ,"\\24x24\\StatusBar_Player_Orange.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_Player_Red" ,"\\24x24\\StatusBar_Player_Red.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_Playlist_green" ,"\\24x24\\StatusBar_Playlist_green.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_Playlist_orange" ,"\\24x24\\StatusBar_Playlist_orange.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_Playlist_red" ,"\\24x24\\StatusBar_Playlist_red.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_SDB_Green" ,"\\24x24\\StatusBar_SDB_Green.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_SDB_Orange" ,"\\24x24\\StatusBar_SDB_Orange.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_SDB_Red" ,"\\24x24\\StatusBar_SDB_Red.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_VTR_Green" ,"\\24x24\\StatusBar_VTR_Green.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_VTR_Orange" ,"\\24x24\\StatusBar_VTR_Orange.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_VTR_Red" ,"\\24x24\\StatusBar_VTR_Red.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_XT_Green" ,"\\24x24\\StatusBar_XT_Green.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_XT_Orange" ,"\\24x24\\StatusBar_XT_Orange.png");
			this.BitmapInfos.Add("Img24x24_StatusBar_XT_Red" ,"\\24x24\\StatusBar_XT_Red.png");
			// The 24x24 Stop_ and Start_ images carry a 24 in both key and file name, unlike the
			// 24x16 .ico set, which has none.
			this.BitmapInfos.Add("Img24x24_Stop_First24" ,"\\24x24\\Stop_First24.png");
			this.BitmapInfos.Add("Img24x24_Stop_JumpFirstFrame224" ,"\\24x24\\Stop_JumpFirstFrame224.png");
			this.BitmapInfos.Add("Img24x24_Stop_JumpFirstFrame24" ,"\\24x24\\Stop_JumpFirstFrame24.png");
			this.BitmapInfos.Add("Img24x24_Stop_Last24" ,"\\24x24\\Stop_Last24.png");
			this.BitmapInfos.Add("Img24x24_Stop_on_First_24" ,"\\24x24\\Stop_on_First_24.png");
			this.BitmapInfos.Add("Img24x24_Stop_on_Last24" ,"\\24x24\\Stop_on_Last24.png");
			this.BitmapInfos.Add("Img24x24_TAG_GPI_24" ,"\\24x24\\TAG_GPI_24.png");
			this.BitmapInfos.Add("Img24x24_TAG_HIDE_OFF_24" ,"\\24x24\\TAG_HIDE_OFF_24.png");
			this.BitmapInfos.Add("Img24x24_TAG_HIDE_ON_24" ,"\\24x24\\TAG_HIDE_ON_24.png");
			this.BitmapInfos.Add("Img24x24_TAG_MUTE_OFF_24" ,"\\24x24\\TAG_MUTE_OFF_24.png");
			this.BitmapInfos.Add("Img24x24_TAG_MUTE_ON_24" ,"\\24x24\\TAG_MUTE_ON_24.png");
			this.BitmapInfos.Add("Img24x24_TAG_SWAP_audiotracks24" ,"\\24x24\\TAG_SWAP_audiotracks24.png");
			this.BitmapInfos.Add("Img24x24_to_right" ,"\\24x24\\to_right.png");
			this.BitmapInfos.Add("Img24x24_train_Hi24" ,"\\24x24\\train_Hi24.png");
			this.BitmapInfos.Add("Img24x24_train_Lo24" ,"\\24x24\\train_Lo24.png");
			this.BitmapInfos.Add("Img24x24_Warning" ,"\\24x24\\Warning.ico");
			this.BitmapInfos.Add("Img24x24_XT_Blue24" ,"\\24x24\\XT_Blue24.png");
			this.BitmapInfos.Add("Img24x24_XT_Green24" ,"\\24x24\\XT_Green24.png");
			this.BitmapInfos.Add("Img24x24_XT_Red24" ,"\\24x24\\XT_Red24.png");
			this.BitmapInfos.Add("Img24x24_XT_Yellow24" ,"\\24x24\\XT_Yellow24.png");
			// From here on, many 24x24 names come in pairs of an active image and a _disable
			// variant. Each pair is just two independent keys, and nothing in code links them.
			this.BitmapInfos.Add("Img24x24_ADD_EDIT" ,"\\24x24\\ADD_EDIT.png");
			this.BitmapInfos.Add("Img24x24_ADD_EDIT_disable" ,"\\24x24\\ADD_EDIT_disable.png");
			this.BitmapInfos.Add("Img24x24_ADD_FX" ,"\\24x24\\ADD_FX.png");
			this.BitmapInfos.Add("Img24x24_ADD_FX_disable" ,"\\24x24\\ADD_FX_disable.png");
			this.BitmapInfos.Add("Img24x24_BLANKFILL_OFF" ,"\\24x24\\BLANKFILL_OFF.png");
			this.BitmapInfos.Add("Img24x24_BLANKFILL_OFF_disable" ,"\\24x24\\BLANKFILL_OFF_disable.png");
			this.BitmapInfos.Add("Img24x24_BLANKFILL_ON" ,"\\24x24\\BLANKFILL_ON.png");
			this.BitmapInfos.Add("Img24x24_BLANKFILL_ON_disable" ,"\\24x24\\BLANKFILL_ON_disable.png");
			this.BitmapInfos.Add("Img24x24_CLIP_REC" ,"\\24x24\\CLIP_REC.png");
			this.BitmapInfos.Add("Img24x24_DEL_BET_MARKS" ,"\\24x24\\DEL_BET_MARKS.png");
			this.BitmapInfos.Add("Img24x24_DEL_BET_MARKS_disable" ,"\\24x24\\DEL_BET_MARKS_disable.png");
			this.BitmapInfos.Add("Img24x24_EXTEND" ,"\\24x24\\EXTEND.png");
			this.BitmapInfos.Add("Img24x24_EXTEND_disable" ,"\\24x24\\EXTEND_disable.png");
			this.BitmapInfos.Add("Img24x24_EXTEND_SLOW" ,"\\24x24\\EXTEND_SLOW.png");
			this.BitmapInfos.Add("Img24x24_EXTEND_SLOW_disable" ,"\\24x24\\EXTEND_SLOW_disable.png");
			// Track images G1 to G4, plus a V_Track entry further down. Each loads its own file.
			this.BitmapInfos.Add("Img24x24_G1_Track" ,"\\24x24\\G1_Track.png");
			this.BitmapInfos.Add("Img24x24_G2_Track" ,"\\24x24\\G2_Track.png");
			this.BitmapInfos.Add("Img24x24_G3_Track" ,"\\24x24\\G3_Track.png");
			this.BitmapInfos.Add("Img24x24_G4_Track" ,"\\24x24\\G4_Track.png");
			this.BitmapInfos.Add("Img24x24_INSERT" ,"\\24x24\\INSERT.png");
			this.BitmapInfos.Add("Img24x24_INSERT_disable" ,"\\24x24\\INSERT_disable.png");
			this.BitmapInfos.Add("Img24x24_INSERT_red" ,"\\24x24\\INSERT_red.png");
			this.BitmapInfos.Add("Img24x24_INSERT_red_disable" ,"\\24x24\\INSERT_red_disable.png");
			this.BitmapInfos.Add("Img24x24_MARK_CLIP" ,"\\24x24\\MARK_CLIP.png");
			this.BitmapInfos.Add("Img24x24_MARK_CLIP_disable" ,"\\24x24\\MARK_CLIP_disable.png");
			this.BitmapInfos.Add("Img24x24_MARK_IN" ,"\\24x24\\MARK_IN.png");
			this.BitmapInfos.Add("Img24x24_MARK_IN_disable" ,"\\24x24\\MARK_IN_disable.png");
			this.BitmapInfos.Add("Img24x24_MARK_OUT" ,"\\24x24\\MARK_OUT.png");
			this.BitmapInfos.Add("Img24x24_MARK_OUT_disable" ,"\\24x24\\MARK_OUT_disable.png");
			this.BitmapInfos.Add("Img24x24_MATCH_FRAME_REPLACE" ,"\\24x24\\MATCH_FRAME_REPLACE.png");
			this.BitmapInfos.Add("Img24x24_OVERWRITE" ,"\\24x24\\OVERWRITE.png");
			this.BitmapInfos.Add("Img24x24_OVERWRITE_blue" ,"\\24x24\\OVERWRITE_blue.png");
			this.BitmapInfos.Add("Img24x24_OVERWRITE_blue_disable" ,"\\24x24\\OVERWRITE_blue_disable.png");
			this.BitmapInfos.Add("Img24x24_OVERWRITE_disable" ,"\\24x24\\OVERWRITE_disable.png");
			this.BitmapInfos.Add("Img24x24_OVERWRITE_red" ,"\\24x24\\OVERWRITE_red.png");
			this.BitmapInfos.Add("Img24x24_OVERWRITE_red_disable" ,"\\24x24\\OVERWRITE_red_disable.png");
			this.BitmapInfos.Add("Img24x24_pgm" ,"\\24x24\\pgm.png");
			this.BitmapInfos.Add("Img24x24_prv" ,"\\24x24\\prv.png");
			this.BitmapInfos.Add("Img24x24_REC" ,"\\24x24\\REC.png");
			this.BitmapInfos.Add("Img24x24_REC_disable" ,"\\24x24\\REC_disable.png");
			this.BitmapInfos.Add("Img24x24_recue" ,"\\24x24\\recue.png");
			this.BitmapInfos.Add("Img24x24_recue_disable" ,"\\24x24\\recue_disable.png");
			this.BitmapInfos.Add("Img24x24_redo" ,"\\24x24\\redo.png");
			this.BitmapInfos.Add("Img24x24_redo_disable" ,"\\24x24\\redo_disable.png");
			this.BitmapInfos.Add("Img24x24_REMOVE_BLANK" ,"\\24x24\\REMOVE_BLANK.png");
			this.BitmapInfos.Add("Img24x24_REMOVE_BLANK_disable" ,"\\24x24\\REMOVE_BLANK_disable.png");
			this.BitmapInfos.Add("Img24x24_REMOVE_FX" ,"\\24x24\\REMOVE_FX.png");
			this.BitmapInfos.Add("Img24x24_REMOVE_FX_disable" ,"\\24x24\\REMOVE_FX_disable.png");
			this.BitmapInfos.Add("Img24x24_REMOVE_MARKS" ,"\\24x24\\REMOVE_MARKS.png");
			this.BitmapInfos.Add("Img24x24_REMOVE_MARKS_disable" ,"\\24x24\\REMOVE_MARKS_disable.png");
			this.BitmapInfos.Add("Img24x24_SELECT_CLIPS" ,"\\24x24\\SELECT_CLIPS.png");
			this.BitmapInfos.Add("Img24x24_SELECT_CLIPS_disable" ,"\\24x24\\SELECT_CLIPS_disable.png");
			this.BitmapInfos.Add("Img24x24_undo" ,"\\24x24\\undo.png");
			this.BitmapInfos.Add("Img24x24_undo_disable" ,"\\24x24\\undo_disable.png");
			this.BitmapInfos.Add("Img24x24_ungang" ,"\\24x24\\ungang_24.png");
			this.BitmapInfos.Add("Img24x24_V_Track" ,"\\24x24\\V_Track.png");
			this.BitmapInfos.Add("Img24x24_MATCH_FRAME" ,"\\24x24\\MATCH_FRAME.png");
			// The key LIVE_TO_TAPE loads movie-clap.png, a file whose name has nothing in common
			// with the key.
			this.BitmapInfos.Add("Img24x24_LIVE_TO_TAPE" ,"\\24x24\\movie-clap.png");
			this.BitmapInfos.Add("Img24x24_IPBrowse_In" ,"\\24x24\\IPBrowse_In_24.png");
			// The 30x21 and 31x21 folders hold buttons of almost the same size, with each key's
			// prefix naming its own folder. Loading still relies only on the path.
			this.BitmapInfos.Add("Img30x21_IPEdit_NEXT" ,"\\30x21\\IPEdit_NEXT.png");
			this.BitmapInfos.Add("Img30x21_IPEdit_PREVIOUS" ,"\\30x21\\IPEdit_PREVIOUS.png");
			this.BitmapInfos.Add("Img30x21_IPEdit_RECUE" ,"\\30x21\\IPEdit_RECUE.png");
			this.BitmapInfos.Add("Img30x21_IPEdit_SPEEDDOWN" ,"\\30x21\\IPEdit_SPEEDDOWN.png");
			this.BitmapInfos.Add("Img30x21_IPEdit_SYNC" ,"\\30x21\\IPEdit_SYNC.png");
			this.BitmapInfos.Add("Img31x21_IPEdit_PLAY_SYNC" ,"\\31x21\\IPEdit_PLAY_SYNC.png");
			this.BitmapInfos.Add("Img31x21_IPEdit_SPEEDUP" ,"\\31x21\\IPEdit_SPEEDUP.png");
			this.BitmapInfos.Add("Img32x16_LoopBounce_Checked" ,"\\32x16\\LoopBounce_Disabled.png");
			this.BitmapInfos.Add("Img32x16_LoopBounce_Disabled" ,"\\32x16\\LoopBounce_Disabled.png");
			this.BitmapInfos.Add("Img32x16_LoopBounce_Enabled" ,"\\32x16\\LoopBounce_Disabled.png");
			this.BitmapInfos.Add("Img32x16_LoopBounce_Hover" ,"\\32x16\\LoopBounce_Disabled.png");
			this.BitmapInfos.Add("Img32x16_LoopSimple_Checked" ,"\\32x16\\LoopSimple_Disabled.png");
			this.BitmapInfos.Add("Img32x16_LoopSimple_Disabled" ,"\\32x16\\LoopSimple_Disabled.png");
			this.BitmapInfos.Add("Img32x16_LoopSimple_Enabled" ,"\\32x16\\LoopSimple_Disabled.png");
			this.BitmapInfos.Add("Img32x16_LoopSimple_Hover" ,"\\32x16\\LoopSimple_Disabled.png");
			this.BitmapInfos.Add("Img32x16_NoLoop_Checked" ,"\\32x16\\NoLoop_Disabled.png");
			this.BitmapInfos.Add("Img32x16_NoLoop_Disabled" ,"\\32x16\\NoLoop_Disabled.png");
			this.BitmapInfos.Add("Img32x16_NoLoop_Enabled" ,"\\32x16\\NoLoop_Disabled.png");
			this.BitmapInfos.Add("Img32x16_NoLoop_Hover" ,"\\32x16\\NoLoop_Disabled.png");
			// Unchecked lv1 to lv3 images in 32x16. The 32x32 block later has its own lv images,
			// with Checked as .ico and mostly Unchecked as .png.
			this.BitmapInfos.Add("Img32x16_lv1_Unchecked" ,"\\32x16\\lv1_Unchecked.png");
			this.BitmapInfos.Add("Img32x16_lv2_Unchecked" ,"\\32x16\\lv2_Unchecked.png");
			this.BitmapInfos.Add("Img32x16_lv3_Unchecked" ,"\\32x16\\lv3_Unchecked.png");
			// The 32x24 block consists only of .ico files, grouped in sets of four states:
			// Checked, Disabled, Enabled and Hover.
			this.BitmapInfos.Add("Img32x24_CueIn_Checked" ,"\\32x24\\CueIn_Checked.ico");
			this.BitmapInfos.Add("Img32x24_CueIn_Disabled" ,"\\32x24\\CueIn_Disabled.ico");
			this.BitmapInfos.Add("Img32x24_CueIn_Enabled" ,"\\32x24\\CueIn_Enabled.ico");
			this.BitmapInfos.Add("Img32x24_CueIn_Hover" ,"\\32x24\\CueIn_Hover.ico");
			this.BitmapInfos.Add("Img32x24_CueOut_Checked" ,"\\32x24\\CueOut_Checked.ico");
			this.BitmapInfos.Add("Img32x24_CueOut_Disabled" ,"\\32x24\\CueOut_Disabled.ico");
			this.BitmapInfos.Add("Img32x24_CueOut_Enabled" ,"\\32x24\\CueOut_Enabled.ico");
			this.BitmapInfos.Add("Img32x24_CueOut_Hover" ,"\\32x24\\CueOut_Hover.ico");
			this.BitmapInfos.Add("Img32x24_Jog1B_Checked" ,"\\32x24\\Jog1B_Checked.ico");
			this.BitmapInfos.Add("Img32x24_Jog1B_Disabled" ,"\\32x24\\Jog1B_Disabled.ico");
			this.BitmapInfos.Add("Img32x24_Jog1B_Enabled" ,"\\32x24\\Jog1B_Enabled.ico");
			this.BitmapInfos.Add("Img32x24_Jog1B_Hover" ,"\\32x24\\Jog1B_Hover.ico");
			this.BitmapInfos.Add("Img32x24_Jog1F_Checked" ,"\\32x24\\Jog1F_Checked.ico");
			this.BitmapInfos.Add("Img32x24_Jog1F_Disabled" ,"\\32x24\\Jog1F_Disabled.ico");
			this.BitmapInfos.Add("Img32x24_Jog1F_Enabled" ,"\\32x24\\Jog1F_Enabled.ico");
			this.BitmapInfos.Add("Img32x24_Jog1F_Hover" ,"\\32x24\\Jog1F_Hover.ico");
			// Start of the 32x32 block, which mixes the most formats: .png, .ico and .gif (in
			// upper and lower case) all load through the same code.
			this.BitmapInfos.Add("Img32x32_32_add_blue" ,"\\32x32\\32_add_blue.png");
			this.BitmapInfos.Add("Img32x32_32_channel_sort" ,"\\32x32\\32_channel_sort.png");
			this.BitmapInfos.Add("Img32x32_32_channel_sort_gray" ,"\\32x32\\32_channel_sort_gray.png");
			this.BitmapInfos.Add("Img32x32_32_cued_blue" ,"\\32x32\\32_cued_blue.png");
			this.BitmapInfos.Add("Img32x32_32_cued_dist_blue" ,"\\32x32\\32_cued_dist_blue.png");
			this.BitmapInfos.Add("Img32x32_32_cued_dist_green" ,"\\32x32\\32_cued_dist_green.png");
			this.BitmapInfos.Add("Img32x32_32_cued_green" ,"\\32x32\\32_cued_green.png");
			this.BitmapInfos.Add("Img32x32_32_cue_blue" ,"\\32x32\\32_cue_blue.png");
			this.BitmapInfos.Add("Img32x32_32_cue_gray" ,"\\32x32\\32_cue_gray.png");
			this.BitmapInfos.Add("Img32x32_32_cue_green" ,"\\32x32\\32_cue_green.png");
			this.BitmapInfos.Add("Img32x32_32_lock_off" ,"\\32x32\\32_lock_off.png");
			this.BitmapInfos.Add("Img32x32_32_lock_on" ,"\\32x32\\32_lock_on.png");
			this.BitmapInfos.Add("Img32x32_32_menu" ,"\\32x32\\32_menu.png");
			this.BitmapInfos.Add("Img32x32_32_next_blue" ,"\\32x32\\32_next_blue.png");
			// The 32_ prefixed files repeat the size in the file name. Colour words such as blue,
			// gray, green, red and white mark variants of the same stem, each under its own key.
			this.BitmapInfos.Add("Img32x32_32_next_gray" ,"\\32x32\\32_next_gray.png");
			this.BitmapInfos.Add("Img32x32_32_next_green" ,"\\32x32\\32_next_green.png");
			this.BitmapInfos.Add("Img32x32_32_offline_red" ,"\\32x32\\32_offline_red.png");
			this.BitmapInfos.Add("Img32x32_32_offline_white" ,"\\32x32\\32_offline_white.png");
			this.BitmapInfos.Add("Img32x32_32_online_dist_blue" ,"\\32x32\\32_online_dist_blue.png");
			this.BitmapInfos.Add("Img32x32_32_online_dist_gray" ,"\\32x32\\32_online_dist_gray.png");
			this.BitmapInfos.Add("Img32x32_32_online_dist_Green" ,"\\32x32\\32_online_dist_Green.png");
			this.BitmapInfos.Add("Img32x32_32_online_dist_white" ,"\\32x32\\32_online_dist_white.png");
			this.BitmapInfos.Add("Img32x32_32_online_white" ,"\\32x32\\32_online_white.png");
			this.BitmapInfos.Add("Img32x32_32_pause_blue" ,"\\32x32\\32_pause_blue.png");
			this.BitmapInfos.Add("Img32x32_32_pause_gray" ,"\\32x32\\32_pause_gray.png");
			this.BitmapInfos.Add("Img32x32_32_play_blue" ,"\\32x32\\32_play_blue.png");
			this.BitmapInfos.Add("Img32x32_32_play_gray" ,"\\32x32\\32_play_gray.png");
			this.BitmapInfos.Add("Img32x32_32_reset_gray" ,"\\32x32\\32_reset_gray.png");
			this.BitmapInfos.Add("Img32x32_32_reset_red" ,"\\32x32\\32_reset_red.png");
			this.BitmapInfos.Add("Img32x32_32_search" ,"\\32x32\\32_search.png");
			this.BitmapInfos.Add("Img32x32_32_send_blue" ,"\\32x32\\32_send_blue.png");
			this.BitmapInfos.Add("Img32x32_32_stop_blue" ,"\\32x32\\32_stop_blue.png");
			this.BitmapInfos.Add("Img32x32_archived" ,"\\32x32\\archived.png");
			this.BitmapInfos.Add("Img32x32_archiving" ,"\\32x32\\archiving.png");
			this.BitmapInfos.Add("Img32x32_autorefresh" ,"\\32x32\\autorefresh.png");
			this.BitmapInfos.Add("Img32x32_bin" ,"\\32x32\\bin.png");
			this.BitmapInfos.Add("Img32x32_binTree" ,"\\32x32\\binTree.png");
			this.BitmapInfos.Add("Img32x32_bonzhomm" ,"\\32x32\\bonzhomm.png");
			this.BitmapInfos.Add("Img32x32_cancelrefresh" ,"\\32x32\\cancelrefresh.png");
			this.BitmapInfos.Add("Img32x32_channel_Hi" ,"\\32x32\\channel_Hi.png");
			this.BitmapInfos.Add("Img32x32_channel_Lo" ,"\\32x32\\channel_Lo.png");
			this.BitmapInfos.Add("Img32x32_clip_Hi" ,"\\32x32\\clip_Hi.png");
			this.BitmapInfos.Add("Img32x32_clip_Lo" ,"\\32x32\\clip_Lo.png");
			this.BitmapInfos.Add("Img32x32_Default_XT" ,"\\32x32\\Default_XT.png");
			this.BitmapInfos.Add("Img32x32_EE_Checked" ,"\\32x32\\EE_Checked.ico");
			this.BitmapInfos.Add("Img32x32_EE_Disabled" ,"\\32x32\\EE_Disabled.ico");
			this.BitmapInfos.Add("Img32x32_EE_Enabled" ,"\\32x32\\EE_Enabled.ico");
			this.BitmapInfos.Add("Img32x32_EE_Hover" ,"\\32x32\\EE_Hover.ico");
			this.BitmapInfos.Add("Img32x32_Eject_Checked" ,"\\32x32\\Eject_Checked.ico");
			this.BitmapInfos.Add("Img32x32_Eject_Disabled" ,"\\32x32\\Eject_Disabled.ico");
			this.BitmapInfos.Add("Img32x32_Eject_Enabled" ,"\\32x32\\Eject_Enabled.ico");
			this.BitmapInfos.Add("Img32x32_Eject_Hover" ,"\\32x32\\Eject_Hover.ico");
			this.BitmapInfos.Add("Img32x32_encoder_busy" ,"\\32x32\\encoder_busy.png");
			this.BitmapInfos.Add("Img32x32_encoder_offline" ,"\\32x32\\encoder_offline.png");
			this.BitmapInfos.Add("Img32x32_encoder_online" ,"\\32x32\\encoder_online.png");
			this.BitmapInfos.Add("Img32x32_encoder_recording" ,"\\32x32\\encoder_recording.png");
			this.BitmapInfos.Add("Img32x32_exit" ,"\\32x32\\exit.png");
			this.BitmapInfos.Add("Img32x32_Explorer" ,"\\32x32\\Explorer.png");
			this.BitmapInfos.Add("Img32x32_export" ,"\\32x32\\export.png");
			// From here, the keys keep the target word in capitals, while the 32x32 file names
			// spell it in lower case. Only the path is read when loading.
			this.BitmapInfos.Add("Img32x32_Export_to_BRAVEREN_green" ,"\\32x32\\Export_to_braveren_green.png");
			this.BitmapInfos.Add("Img32x32_Export_to_BRAVEREN_purple" ,"\\32x32\\Export_to_braveren_purple.png");
			this.BitmapInfos.Add("Img32x32_Export_to_BRAVEREN_red" ,"\\32x32\\Export_to_braveren_red.png");
			this.BitmapInfos.Add("Img32x32_Export_to_BRAVEREN_yellow" ,"\\32x32\\Export_to_braveren_yellow.png");
			this.BitmapInfos.Add("Img32x32_Export_to_CE_blue" ,"\\32x32\\Export_to_ce_blue.png");
			this.BitmapInfos.Add("Img32x32_Export_to_CE_green" ,"\\32x32\\Export_to_ce_green.png");
			this.BitmapInfos.Add("Img32x32_Export_to_CE_red" ,"\\32x32\\Export_to_ce_red.png");
			this.BitmapInfos.Add("Img32x32_Export_to_CE_yellow" ,"\\32x32\\Export_to_ce_yellow.png");
			this.BitmapInfos.Add("Img32x32_Export_to_fcp_green" ,"\\32x32\\Export_to_fcp_green.png");
			this.BitmapInfos.Add("Img32x32_Export_to_fcp_purple" ,"\\32x32\\Export_to_fcp_purple.png");
			this.BitmapInfos.Add("Img32x32_Export_to_fcp_red" ,"\\32x32\\Export_to_fcp_red.png");
			this.BitmapInfos.Add("Img32x32_Export_to_fcp_yellow" ,"\\32x32\\Export_to_fcp_yellow.png");
			this.BitmapInfos.Add("Img32x32_FF_Checked" ,"\\32x32\\FF_Checked.ico");
			this.BitmapInfos.Add("Img32x32_FF_Disabled" ,"\\32x32\\FF_Disabled.ico");
			this.BitmapInfos.Add("Img32x32_FF_Enabled" ,"\\32x32\\FF_Enabled.ico");
			this.BitmapInfos.Add("Img32x32_FF_Hover" ,"\\32x32\\FF_Hover.ico");
			this.BitmapInfos.Add("Img32x32_file_blue" ,"\\32x32\\file_blue.png");
			this.BitmapInfos.Add("Img32x32_file_green" ,"\\32x32\\file_green.png");
			this.BitmapInfos.Add("Img32x32_file_Hi" ,"\\32x32\\file_Hi.png");
			this.BitmapInfos.Add("Img32x32_file_HiOffline" ,"\\32x32\\file_HiOffline.png");
			this.BitmapInfos.Add("Img32x32_file_Lo" ,"\\32x32\\file_Lo.png");
			this.BitmapInfos.Add("Img32x32_file_LoOffline" ,"\\32x32\\file_LoOffline.png");
			this.BitmapInfos.Add("Img32x32_file_open" ,"\\32x32\\file_open.png");
			this.BitmapInfos.Add("Img32x32_file_red" ,"\\32x32\\file_red.png");
			this.BitmapInfos.Add("Img32x32_fill" ,"\\32x32\\fill.png");
			this.BitmapInfos.Add("Img32x32_filter" ,"\\32x32\\filter.png");
			this.BitmapInfos.Add("Img32x32_filter_blue" ,"\\32x32\\filter_blue.png");
			this.BitmapInfos.Add("Img32x32_filter_dectivated" ,"\\32x32\\filter_dectivated.png");
			this.BitmapInfos.Add("Img32x32_filter_green" ,"\\32x32\\filter_green.png");
			this.BitmapInfos.Add("Img32x32_FKeyOff" ,"\\32x32\\FKeyOff.png");
			this.BitmapInfos.Add("Img32x32_FKeyPlay" ,"\\32x32\\FKeyPlay.png");
			this.BitmapInfos.Add("Img32x32_FKeyRec" ,"\\32x32\\FKeyRec.png");
			this.BitmapInfos.Add("Img32x32_Folder" ,"\\32x32\\Folder.png");
			this.BitmapInfos.Add("Img32x32_FolderDeActivated" ,"\\32x32\\FolderDeActivated.png");
			this.BitmapInfos.Add("Img32x32_Folder_Open" ,"\\32x32\\Folder_Open.png");
			this.BitmapInfos.Add("Img32x32_FR_Checked" ,"\\32x32\\FR_Checked.ico");
			this.BitmapInfos.Add("Img32x32_FR_Disabled" ,"\\32x32\\FR_Disabled.ico");
			this.BitmapInfos.Add("Img32x32_FR_Enabled" ,"\\32x32\\FR_Enabled.ico");
			this.BitmapInfos.Add("Img32x32_FR_Hover" ,"\\32x32\\FR_Hover.ico");
			this.BitmapInfos.Add("Img32x32_gang32" ,"\\32x32\\gang_32.png");
			this.BitmapInfos.Add("Img32x32_globalview" ,"\\32x32\\globalview.png");
			this.BitmapInfos.Add("Img32x32_gotoelement_Disable" ,"\\32x32\\gotoelement_Disable.png");
			this.BitmapInfos.Add("Img32x32_gotoelement_Enable" ,"\\32x32\\gotoelement_Enable.png");
			this.BitmapInfos.Add("Img32x32_Group0" ,"\\32x32\\Group0.ico");
			this.BitmapInfos.Add("Img32x32_Group1" ,"\\32x32\\Group1.ico");
			this.BitmapInfos.Add("Img32x32_Group2" ,"\\32x32\\Group2.ico");
			this.BitmapInfos.Add("Img32x32_Group3" ,"\\32x32\\Group3.ico");
			this.BitmapInfos.Add("Img32x32_Group4" ,"\\32x32\\Group4.ico");
			this.BitmapInfos.Add("Img32x32_Group5" ,"\\32x32\\Group5.ico");
			this.BitmapInfos.Add("Img32x32_Group6" ,"\\32x32\\Group6.ico");
			this.BitmapInfos.Add("Img32x32_Group7" ,"\\32x32\\Group7.ico");
			this.BitmapInfos.Add("Img32x32_Group8" ,"\\32x32\\Group8.ico");
			this.BitmapInfos.Add("Img32x32_Group9" ,"\\32x32\\Group9.ico");
			// growingclip_Hi and growingclip_Lo appear in 16x16, 24x24 and 32x32; only the 24x24
			// keys and files add a 24 suffix.
			this.BitmapInfos.Add("Img32x32_growingclip_Hi" ,"\\32x32\\growingclip_Hi.png");
			this.BitmapInfos.Add("Img32x32_growingclip_Lo" ,"\\32x32\\growingclip_Lo.png");
			this.BitmapInfos.Add("Img32x32_Help" ,"\\32x32\\Help.png");
			this.BitmapInfos.Add("Img32x32_Home" ,"\\32x32\\Home.ico");
			this.BitmapInfos.Add("Img32x32_import" ,"\\32x32\\import.png");
			this.BitmapInfos.Add("Img32x32_IPD_Icon" ,"\\32x32\\IPD_Icon.ico");
			this.BitmapInfos.Add("Img32x32_key" ,"\\32x32\\key.png");
			this.BitmapInfos.Add("Img32x32_logsheetallprotected" ,"\\32x32\\logsheetallprotected.png");
			this.BitmapInfos.Add("Img32x32_logsheetdisable" ,"\\32x32\\logsheetdisable.png");
			this.BitmapInfos.Add("Img32x32_logsheetnoprotected" ,"\\32x32\\logsheetnoprotected.png");
			this.BitmapInfos.Add("Img32x32_logsheetPartialProtect" ,"\\32x32\\logsheetPartialProtect.png");
			// In the lv entries, the Checked images are .ico and most Unchecked images are .png,
			// while lv3small uses .ico for both. Each key simply loads whatever format its path
			// names.
			this.BitmapInfos.Add("Img32x32_lv1_Checked" ,"\\32x32\\lv1_Checked.ico");
			this.BitmapInfos.Add("Img32x32_lv1_Unchecked" ,"\\32x32\\lv1_Unchecked.png");
			this.BitmapInfos.Add("Img32x32_lv2_Checked" ,"\\32x32\\lv2_Checked.ico");
			this.BitmapInfos.Add("Img32x32_lv2_Unchecked" ,"\\32x32\\lv2_Unchecked.png");
			this.BitmapInfos.Add("Img32x32_lv3small_Checked" ,"\\32x32\\lv3small_Checked.ico");
			this.BitmapInfos.Add("Img32x32_lv3small_Unchecked" ,"\\32x32\\lv3small_Unchecked.ico");
			this.BitmapInfos.Add("Img32x32_lv3_Checked" ,"\\32x32\\lv3_Checked.ico");
			this.BitmapInfos.Add("Img32x32_lv3_Unchecked" ,"\\32x32\\lv3_Unchecked.png");
			this.BitmapInfos.Add("Img32x32_maxs" ,"\\32x32\\maxs.ico");
			this.BitmapInfos.Add("Img32x32_monitoring" ,"\\32x32\\monitoring.png");
			this.BitmapInfos.Add("Img32x32_MoveDown" ,"\\32x32\\MoveDown.png");
			this.BitmapInfos.Add("Img32x32_MoveLeft" ,"\\32x32\\MoveLeft.png");
			this.BitmapInfos.Add("Img32x32_MoveRight" ,"\\32x32\\MoveRight.png");
			this.BitmapInfos.Add("Img32x32_MoveUp" ,"\\32x32\\MoveUp.png");
			// A .gif file, decoded through the same BitmapImage code as the other formats and
			// stored under one key.
			this.BitmapInfos.Add("Img32x32_MultLineThumb" ,"\\32x32\\MultLineThumb.gif");
			this.BitmapInfos.Add("Img32x32_Network" ,"\\32x32\\Network.png");
			this.BitmapInfos.Add("Img32x32_network_Hi" ,"\\32x32\\network_Hi.png");
			this.BitmapInfos.Add("Img32x32_network_Lo" ,"\\32x32\\network_Lo.png");
			this.BitmapInfos.Add("Img32x32_new_doc" ,"\\32x32\\new_doc.png");
			this.BitmapInfos.Add("Img32x32_NextRecorder" ,"\\32x32\\NextRecorder.png");
			this.BitmapInfos.Add("Img32x32_Next_Checked" ,"\\32x32\\Next_Checked.ico");
			this.BitmapInfos.Add("Img32x32_Next_Disabled" ,"\\32x32\\Next_Disabled.ico");
			this.BitmapInfos.Add("Img32x32_Next_Enabled" ,"\\32x32\\Next_Enabled.ico");
			this.BitmapInfos.Add("Img32x32_Next_Hover" ,"\\32x32\\Next_Hover.ico");
			this.BitmapInfos.Add("Img32x32_Pause_Checked" ,"\\32x32\\Pause_Checked.ico");
			this.BitmapInfos.Add("Img32x32_Pause_Disabled" ,"\\32x32\\Pause_Disabled.ico");
			this.BitmapInfos.Add("Img32x32_Pause_Enabled" ,"\\32x32\\Pause_Enabled.ico");
			this.BitmapInfos.Add("Img32x32_Pause_Hover" ,"\\32x32\\Pause_Hover.ico");
			this.BitmapInfos.Add("Img32x32_Pgm" ,"\\32x32\\Pgm.png");
			this.BitmapInfos.Add("Img32x32_planification" ,"\\32x32\\planification.png");
			this.BitmapInfos.Add("Img32x32_Player" ,"\\32x32\\Player.ico");
			this.BitmapInfos.Add("Img32x32_playlist" ,"\\32x32\\playlist.ico");
			this.BitmapInfos.Add("Img32x32_playlistoff" ,"\\32x32\\playlistoff.ico");
			this.BitmapInfos.Add("Img32x32_Play_Checked" ,"\\32x32\\Play_Checked.ico");
			this.BitmapInfos.Add("Img32x32_Play_Disabled" ,"\\32x32\\Play_Disabled.ico");
			this.BitmapInfos.Add("Img32x32_Play_Enabled" ,"\\32x32\\Play_Enabled.ico");
			this.BitmapInfos.Add("Img32x32_Play_Hover" ,"\\32x32\\Play_Hover.ico");
			this.BitmapInfos.Add("Img32x32_Play_Reverse" ,"\\32x32\\Play_Reverse.ico");
			this.BitmapInfos.Add("Img32x32_post_processExpLater32x32" ,"\\32x32\\post_processExpLater32x32.png");
			this.BitmapInfos.Add("Img32x32_post_processExpToday32x32" ,"\\32x32\\post_processExpToday32x32.png");
			this.BitmapInfos.Add("Img32x32_Preview32" ,"\\32x32\\Preview32.png");
			this.BitmapInfos.Add("Img32x32_preview_transition_32" ,"\\32x32\\preview_transition_32.png");
			this.BitmapInfos.Add("Img32x32_PreviousRecorder" ,"\\32x32\\PreviousRecorder.png");
			this.BitmapInfos.Add("Img32x32_prv" ,"\\32x32\\prv.png");
			this.BitmapInfos.Add("Img32x32_Printer" ,"\\32x32\\Printer.png");
			this.BitmapInfos.Add("Img32x32_PVW_EFFECT_Checked" ,"\\32x32\\PVW_EFFECT_Checked.ico");
			this.BitmapInfos.Add("Img32x32_PVW_EFFECT_Disabled" ,"\\32x32\\PVW_EFFECT_Disabled.ico");
			this.BitmapInfos.Add("Img32x32_PVW_EFFECT_Enabled" ,"\\32x32\\PVW_EFFECT_Enabled.ico");
			this.BitmapInfos.Add("Img32x32_PVW_EFFECT_Hover" ,"\\32x32\\PVW_EFFECT_Hover.ico");
			// Recorder and Recorder_idle are .ico files, while recording_idle next to them is
			// .png, with a lower-case r. Each key loads whatever its path names.
			this.BitmapInfos.Add("Img32x32_Recorder" ,"\\32x32\\Recorder.ico");
			this.BitmapInfos.Add("Img32x32_Recorder_idle" ,"\\32x32\\Recorder_idle.ico");
			this.BitmapInfos.Add("Img32x32_recording_idle" ,"\\32x32\\recording_idle.png");
			this.BitmapInfos.Add("Img32x32_recue_Checked" ,"\\32x32\\recue_Checked.ico");
			this.BitmapInfos.Add("Img32x32_recue_Disabled" ,"\\32x32\\recue_Disabled.ico");
			this.BitmapInfos.Add("Img32x32_recue_Enabled" ,"\\32x32\\recue_Enabled.ico");
			this.BitmapInfos.Add("Img32x32_recue_Hover" ,"\\32x32\\recue_Hover.ico");
			this.BitmapInfos.Add("Img32x32_REC_Checked" ,"\\32x32\\REC_Checked.png");
			this.BitmapInfos.Add("Img32x32_REC_Disable" ,"\\32x32\\REC_Disable.png");
			this.BitmapInfos.Add("Img32x32_REC_Enable" ,"\\32x32\\REC_Enable.png");
			this.BitmapInfos.Add("Img32x32_REC_Hover" ,"\\32x32\\REC_Hover.png");
			this.BitmapInfos.Add("Img32x32_refresh" ,"\\32x32\\refresh.png");
			this.BitmapInfos.Add("Img32x32_RemoteB" ,"\\32x32\\RemoteB.png");
			this.BitmapInfos.Add("Img32x32_Reporting" ,"\\32x32\\Reporting.png");
			this.BitmapInfos.Add("Img32x32_SDTIconnexionOFF" ,"\\32x32\\SDTIconnexionOFF.png");
			this.BitmapInfos.Add("Img32x32_SDTIconnexionON" ,"\\32x32\\SDTIconnexionON.png");
			this.BitmapInfos.Add("Img32x32_send_to_CEDB_32x32" ,"\\32x32\\send_to_CEDB_32x32.ico");
			// The Settings keys leave out the _32x32 suffix that their file names carry, so key
			// and file name differ at the end.
			this.BitmapInfos.Add("Img32x32_Settings_CLIP" ,"\\32x32\\Settings_CLIP_32x32.ico");
			this.BitmapInfos.Add("Img32x32_Settings_General" ,"\\32x32\\Settings_General_32x32.ico");
			this.BitmapInfos.Add("Img32x32_Settings_Playlist" ,"\\32x32\\Settings_Playlist_32x32.ico");
			this.BitmapInfos.Add("Img32x32_Settings_Take_Effect" ,"\\32x32\\Settings_Take_Effect_32x32.ico");
			this.BitmapInfos.Add("Img32x32_Settings_Transport" ,"\\32x32\\Settings_Transport_32x32.ico");
			this.BitmapInfos.Add("Img32x32_ShowExplorer" ,"\\32x32\\ShowExplorer.png");
			this.BitmapInfos.Add("Img32x32_ShuttlePro" ,"\\32x32\\ShuttlePro.ico");
			this.BitmapInfos.Add("Img32x32_SimpleList" ,"\\32x32\\SimpleList.gif");
			this.BitmapInfos.Add("Img32x32_SimpleListThumb" ,"\\32x32\\SimpleListThumb.png");
			this.BitmapInfos.Add("Img32x32_Skip_Checked" ,"\\32x32\\Skip_Checked.ico");
			this.BitmapInfos.Add("Img32x32_Skip_Disabled" ,"\\32x32\\Skip_Disabled.ico");
			this.BitmapInfos.Add("Img32x32_Skip_Enabled" ,"\\32x32\\Skip_Enabled.ico");
			this.BitmapInfos.Add("Img32x32_Skip_Hover" ,"\\32x32\\Skip_Hover.ico");
			// In 32x32, the Stop_ and REC_ state sets are .png files, while Play_, Pause_, Next_,
			// recue_ and Skip_ are .ico files. A replacement image must keep the extension its
			// path names, or the path must change with it.
			this.BitmapInfos.Add("Img32x32_StopBold32" ,"\\32x32\\StopBold32.png");
			this.BitmapInfos.Add("Img32x32_Stop_Checked" ,"\\32x32\\Stop_Checked.png");
			this.BitmapInfos.Add("Img32x32_Stop_Disabled" ,"\\32x32\\Stop_Disabled.png");
			this.BitmapInfos.Add("Img32x32_Stop_Enabled" ,"\\32x32\\Stop_Enabled.png");
			this.BitmapInfos.Add("Img32x32_Stop_Hover" ,"\\32x32\\Stop_Hover.png");
			this.BitmapInfos.Add("Img32x32_Storage_Icon" ,"\\32x32\\Storage_Icon.ico");
			this.BitmapInfos.Add("Img32x32_stream_busy" ,"\\32x32\\stream_busy.png");
			this.BitmapInfos.Add("Img32x32_stream_offline" ,"\\32x32\\stream_offline.png");
			this.BitmapInfos.Add("Img32x32_stream_online" ,"\\32x32\\stream_online.png");
			this.BitmapInfos.Add("Img32x32_stream_recording" ,"\\32x32\\stream_recording.png");
			this.BitmapInfos.Add("Img32x32_stream_warning" ,"\\32x32\\stream_warning.png");
			this.BitmapInfos.Add("Img32x32_Task" ,"\\32x32\\Task.png");
			this.BitmapInfos.Add("Img32x32_test_set" ,"\\32x32\\test_set.png");
			this.BitmapInfos.Add("Img32x32_Thumb" ,"\\32x32\\Thumb.png");
			this.BitmapInfos.Add("Img32x32_timeline" ,"\\32x32\\timeline.ico");
			this.BitmapInfos.Add("Img32x32_train_Hi" ,"\\32x32\\train_Hi.png");
			this.BitmapInfos.Add("Img32x32_train_Lo" ,"\\32x32\\train_Lo.png");
			this.BitmapInfos.Add("Img32x32_transparent" ,"\\32x32\\transparent.png");
			this.BitmapInfos.Add("Img32x32_ungang" ,"\\32x32\\ungang_32.png");
			this.BitmapInfos.Add("Img32x32_UnitTest" ,"\\32x32\\UnitTest.png");
			this.BitmapInfos.Add("Img32x32_updatedoc2" ,"\\32x32\\updatedoc2.png");
			this.BitmapInfos.Add("Img32x32_update_doc" ,"\\32x32\\update_doc.png");
			this.BitmapInfos.Add("Img32x32_ViewType" ,"\\32x32\\ViewType.png");
			this.BitmapInfos.Add("Img32x32_VTR" ,"\\16x16\\vtr_ChEx.png");
			this.BitmapInfos.Add("Img32x32_VTR2" ,"\\16x16\\vtr_ChEx.png");
			this.BitmapInfos.Add("Img32x32_workflow" ,"\\32x32\\workflow.png");
			// Img32x32_XFile and Img32x32_xfile differ only in letter case and load two different
			// files, an upper-case .GIF and an .ico.
			this.BitmapInfos.Add("Img32x32_XFile" ,"\\32x32\\XFile.GIF");
			this.BitmapInfos.Add("Img32x32_xfile" ,"\\32x32\\xfile.ico");
			this.BitmapInfos.Add("Img32x32_XT" ,"\\32x32\\XT.ico");
			this.BitmapInfos.Add("Img32x32_XT_Blue32" ,"\\32x32\\XT_Blue32.png");
			this.BitmapInfos.Add("Img32x32_XT_Green32" ,"\\32x32\\XT_Green32.png");
			this.BitmapInfos.Add("Img32x32_XT_Red32" ,"\\32x32\\XT_Red32.png");
			this.BitmapInfos.Add("Img32x32_XT_Yellow32" ,"\\32x32\\XT_Yellow32.png");
			this.BitmapInfos.Add("Img32x32_Zoom" ,"\\32x32\\Zoom.ico");
			this.BitmapInfos.Add("Img32x32_appendpage" ,"\\32x32\\appendpage.png");
			this.BitmapInfos.Add("Img32x32_clearpage" ,"\\32x32\\clearpage.png");
			this.BitmapInfos.Add("Img32x32_deletepage" ,"\\32x32\\deletepage.png");
			this.BitmapInfos.Add("Img32x32_insertpage" ,"\\32x32\\insertpage.png");
			this.BitmapInfos.Add("Img32x32_kwParticipant" ,"\\32x32\\kwParticipant.png");
			this.BitmapInfos.Add("Img32x32_newpage1" ,"\\32x32\\newpage1.png");
			this.BitmapInfos.Add("Img32x32_openpage" ,"\\32x32\\openpage.png");
			this.BitmapInfos.Add("Img32x32_renamepage" ,"\\32x32\\renamepage.png");
			this.BitmapInfos.Add("Img32x32_highlight" ,"\\32x32\\highlight.png");
			this.BitmapInfos.Add("Img32x32_highlight_disable" ,"\\32x32\\highlight_disable.png");
			// The SPEAKER and SWAP images each come as an active image and a _disable image, two
			// independent keys per pair.
			this.BitmapInfos.Add("Img32x32_SPEAKER_MUTE" ,"\\32x32\\SPEAKER_MUTE.png");
			this.BitmapInfos.Add("Img32x32_SPEAKER_MUTE_disable" ,"\\32x32\\SPEAKER_MUTE_disable.png");
			this.BitmapInfos.Add("Img32x32_SPEAKER_ON" ,"\\32x32\\SPEAKER_ON.png");
			this.BitmapInfos.Add("Img32x32_SPEAKER_ON_disable" ,"\\32x32\\SPEAKER_ON_disable.png");
			this.BitmapInfos.Add("Img32x32_SWAP1" ,"\\32x32\\SWAP1.png");
			this.BitmapInfos.Add("Img32x32_SWAP1_disable" ,"\\32x32\\SWAP1_disable.png");
			this.BitmapInfos.Add("Img32x32_SWAP2" ,"\\32x32\\SWAP2.png");
			this.BitmapInfos.Add("Img32x32_SWAP2_disable" ,"\\32x32\\SWAP2_disable.png");
			this.BitmapInfos.Add("Img32x32_voice-support" ,"\\32x32\\voice-support.png");
			this.BitmapInfos.Add("Img32x32_IPBrowse_In" ,"\\32x32\\IPBrowse_In_32.png");
			// The file names in the 40x16 folder end in 24 even though the folder is 40x16; the
			// keys copy the file names.
			this.BitmapInfos.Add("Img40x16_DB_Fill24" ,"\\40x16\\DB_Fill24.png");
			this.BitmapInfos.Add("Img40x16_DB_key24" ,"\\40x16\\DB_key24.png");
			this.BitmapInfos.Add("Img40x40_40_drag" ,"\\40x40\\40_drag.png");
			// The smallest folders, 4x7 here and 7x4 below, hold small images whose names differ
			// only in the last word.
			this.BitmapInfos.Add("Img4x7_g_fleche_droite" ,"\\4x7\\g_fleche_droite.png");
			this.BitmapInfos.Add("Img4x7_g_fleche_gauche" ,"\\4x7\\g_fleche_gauche.png");
			// These keys add a Cut_ word that the short file names after, before and on do not
			// carry.
			this.BitmapInfos.Add("Img62x45_Cut_After" ,"\\62x45\\after.png");
			this.BitmapInfos.Add("Img62x45_Cut_Before" ,"\\62x45\\before.png");
			this.BitmapInfos.Add("Img62x45_Cut_On" ,"\\62x45\\on.png");
			// 64x32 holds REC and STOP in four states each, with Disable and Enable spelled
			// without a final d, like the 32x32 REC set.
			this.BitmapInfos.Add("Img64x32_REC_Checked" ,"\\64x32\\REC_Checked.png");
			this.BitmapInfos.Add("Img64x32_REC_Disable" ,"\\64x32\\REC_Disable.png");
			this.BitmapInfos.Add("Img64x32_REC_Enable" ,"\\64x32\\REC_Enable.png");
			this.BitmapInfos.Add("Img64x32_REC_Hover" ,"\\64x32\\REC_Hover.png");
			this.BitmapInfos.Add("Img64x32_STOP_Checked" ,"\\64x32\\STOP_Checked.png");
			this.BitmapInfos.Add("Img64x32_STOP_Disable" ,"\\64x32\\STOP_Disable.png");
			this.BitmapInfos.Add("Img64x32_STOP_Enable" ,"\\64x32\\STOP_Enable.png");
			this.BitmapInfos.Add("Img64x32_STOP_Hover" ,"\\64x32\\STOP_Hover.png");
			// 64x64 shares its two names with other sizes: alert also exists in 128x128, and the
			// next name exists in five sizes in this table.
			this.BitmapInfos.Add("Img64x64_alert" ,"\\64x64\\alert.png");
			this.BitmapInfos.Add("Img64x64_IPBrowse_In" ,"\\64x64\\IPBrowse_In_64.png");
			this.BitmapInfos.Add("Img7x4_g_fleche_bas" ,"\\7x4\\g_fleche_bas.png");
			this.BitmapInfos.Add("Img7x4_g_fleche_haut" ,"\\7x4\\g_fleche_haut.png");
			this.BitmapInfos.Add("Img7x4_n_fleche_bas" ,"\\7x4\\n_fleche_bas.png");
			// These remaining entries sit directly in the Images folder, or in a named subfolder,
			// rather than a size folder, and their keys carry no size segment.
			this.BitmapInfos.Add("Img_Remote_Layout" ,"\\LayoutClipPlaylist.png");
			// A .bmp file, loaded the same way as the others.
			this.BitmapInfos.Add("Img_Logo_TORBETOR_Print" ,"\\logoTORBETOR.bmp");
			this.BitmapInfos.Add("Img_Remote_LayoutSplit" ,"\\LayoutSplit.PNG");
			// Six .jpg images: for each of 1280, 1680 and 1920 there is one plain file and one
			// _Dual file, with the number in both key and file name.
			this.BitmapInfos.Add("Img_IPD_Background_1280" ,"\\Background_1280.jpg");
			this.BitmapInfos.Add("Img_IPD_Background_1280_Dual" ,"\\Background_1280_Dual.jpg");
			this.BitmapInfos.Add("Img_IPD_Background_1680" ,"\\Background_1680.jpg");
			this.BitmapInfos.Add("Img_IPD_Background_1680_Dual" ,"\\Background_1680_Dual.jpg");
			this.BitmapInfos.Add("Img_IPD_Background_1920" ,"\\Background_1920.jpg");
			this.BitmapInfos.Add("Img_IPD_Background_1920_Dual" ,"\\Background_1920_Dual.jpg");
			// Loaded from a Splash subfolder; the key is all capitals and does not start with Img.
			this.BitmapInfos.Add("SPLASH_IPD" ,"\\Splash\\IPD_SplashScreen.png");
			// The last entry, from an 11x7 folder, comes after the unsized ones. Its position
			// makes no difference, because loading starts only once the table is complete.
			this.BitmapInfos.Add("Img11x7_pin" ,"\\11x7\\pin.png");

			// Creates the single child dictionary that receives every image. It must be added
			// before the loop, because AddBitmap writes to MergedDictionaries[0]; without it, each
			// call would fail at that index and only log the exception. Index 0 is this dictionary
			// only as long as nothing has been merged in earlier. Lookups on this Resources
			// instance also search its merged dictionaries, so a key stored here is found through
			// the outer dictionary too.
			this.MergedDictionaries.Add(new ResourceDictionary());

			// Walks the whole table once, with one AddBitmap call per pair. AddBitmap catches its
			// own exceptions, so a bad entry does not stop the loop, and later entries still load.
			foreach (KeyValuePair<string, string> pair in BitmapInfos)
			{
				// Key and path are passed separately: the key becomes the resource key, and the
				// path is appended to the pack URI base. For example, the pair Img128x128_alert
				// and \128x128\alert.png ends up as an image stored under Img128x128_alert.
				this.AddBitmap(pair.Key, pair.Value);
			}
		}

		#region Methods

		/// <summary>
		/// Loads one file and stores it under _name. MergedDictionaries must already hold at least
		/// one dictionary, as set up by the constructor. _path must be relative to the Images
		/// folder and begin with a separator, because it is appended directly after Images with
		/// nothing in between. On success exactly one frozen BitmapImage is added; on failure
		/// nothing is added and the exception is logged instead of rethrown, so a later lookup of
		/// that key finds no entry.
		/// </summary>
		private void AddBitmap(string _name, string _path)
		{
			// URI construction, decoding and the dictionary insert are all inside the try. A
			// malformed URI, an unreadable file and a key already present in the child dictionary
			// are therefore handled the same way: logged, then skipped.
			try
			{
				// Images are always resolved from the assembly named GfxResources, whichever
				// assembly runs this code, so the files must be resources of that assembly under
				// its Images folder.
				string assemblyName = "GfxResources";
				var uri = new Uri("pack://application:,,,/" + assemblyName + ";component/Images" + _path, UriKind.RelativeOrAbsolute);

				// A new image object is created on every call, so keys that name the same file
				// still get separate objects.
				BitmapImage image = new BitmapImage();
				// Between BeginInit and EndInit, BitmapImage only records the source and options;
				// they cannot be changed after EndInit, so all three settings below must come
				// before it.
				image.BeginInit();
				image.UriSource = uri;
				// OnLoad makes the image read its whole content into memory as it is initialised,
				// rather than later on first use. A missing or broken file then fails here, inside
				// the try, and not later while drawing, and the finished image does not depend on
				// its source afterwards.
				image.CacheOption = BitmapCacheOption.OnLoad;
				// Embedded colour profiles in the files are ignored during decoding, so the pixel
				// values are used as stored.
				image.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
				// Ends initialisation. With OnLoad, this is the step where the file is read and
				// decoded, so it is the most likely place for a load failure to throw.
				image.EndInit();
				// Freezing makes the image read-only, so every element that uses this key can
				// share it, and threads other than the creating one can read it. It has to follow
				// EndInit, and after this line no property of the image can be changed.
				image.Freeze();
				// Stores the image in the child dictionary under the caller's key. The key is the
				// exact string from the table, letter case and spaces included, so a lookup must
				// match it character for character.
				MergedDictionaries[0].Add(_name, image);
			}
			catch (Exception e)
			{
				// Logs the exception under m_LogType through the shared infrastructure logger and
				// returns normally. No entry is added for _name, and the constructor's loop
				// continues with the next pair.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
		}
		#endregion Methods
	}
}
