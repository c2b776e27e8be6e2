/*
 * Translates one permission value from the logic layer's LogicSettings enum into the matching
 * member of the controller layer's CtrlSettings enum. It is one method of a partial class that
 * implements the controller's enum conversion interface. The method keeps no state of its own.
 * Besides its argument, it only reads the log type passed on when an exception is caught, so calls
 * can come in any order and each input is handled on its own. Control enters a switch over the
 * input and lands on at most one case, which stores the matching member in Result and breaks out.
 * A single return at the end hands Result back whichever path was taken.
 */
using System;

using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using CtrlSettings = TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlSettings;
    internal partial class LogicUserManagerSFEnumConversionInternalStatic : ICtrlLogicUserManagerSFEnumConversionInternalStatic
    {
        // common enum for Logic user manager
        public CtrlSettings ConvertLogicSettings(LogicSettings _Settings)
        {
            // Result starts as Unknown so that every path that sets nothing still returns a
            // defined value. Both the default branch and the catch block rely on this: an
            // unmatched input and a thrown exception each return CtrlSettings.Unknown, and callers
            // cannot tell the two apart from the return value alone.
            CtrlSettings Result = CtrlSettings.Unknown;

            // The whole switch is wrapped so that conversion never throws to the caller. A user's
            // permission list can therefore be converted entry by entry, and one bad entry yields
            // Unknown instead of aborting the rest.
            try
            {
                // The mapping goes by member name, not by numeric value. Casting one enum to the
                // other would only work while both enums keep identical numbers, and nothing here
                // enforces that. When a member is added to either enum, add a case here and a
                // matching member on the other side; the order of members in either enum does not
                // matter.
                switch (_Settings)
                {
                    // None maps to None, not to Unknown. A setting that grants nothing stays
                    // distinct from a setting that could not be converted, so a caller checking
                    // for Unknown does not treat an empty permission as a conversion failure.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.None:
                        // Each case does the same two steps: store the controller member, then
                        // break so control leaves the switch and reaches the single return after
                        // the try block. C# forbids falling from one non-empty case into the next,
                        // so a forgotten break fails to compile instead of silently merging two
                        // permissions.
                        Result = CtrlSettings.None;
                        break;
                    // The case label uses a partly qualified path. IPDirector resolves to
                    // TORBETOR.IPDirector because the code sits inside the TORBETOR namespace, so
                    // the label names the logic-side enum. The assignment uses the CtrlSettings
                    // alias declared above, which pins it to the enum in CtrlLogicUserManagerSF.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadPagesFromCoPilot:
                        Result = CtrlSettings.CanLoadPagesFromCoPilot;
                        break;
                    // Example: an input of LogicSettings.CanLoadPagesFromClient does not match the
                    // two labels above and matches here. Result becomes
                    // CtrlSettings.CanLoadPagesFromClient, the break runs, and the method returns
                    // that value without ever touching the default branch.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadPagesFromClient:
                        Result = CtrlSettings.CanLoadPagesFromClient;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadPagesFromOtherUser:
                        Result = CtrlSettings.CanLoadPagesFromOtherUser;
                        break;
                    // File is one more page source with its own label. If this case were removed,
                    // CanLoadPagesFromFile would drop to the default branch and the caller would
                    // receive Unknown, not a narrower or wider page permission.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadPagesFromFile:
                        Result = CtrlSettings.CanLoadPagesFromFile;
                        break;
                    // The page-source permissions for CoPilot, client, other user, file and user
                    // each map to their own controller value, so a grant for one source never
                    // widens to another.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadPagesFromUser:
                        Result = CtrlSettings.CanLoadPagesFromUser;
                        break;
                    // CanLoadZonesOnlyFromPageList is a separate value from CanLoadZones. The two
                    // must stay mapped one to one, or a restricted zone permission could turn into
                    // the general one on the controller side.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadZonesOnlyFromPageList:
                        Result = CtrlSettings.CanLoadZonesOnlyFromPageList;
                        break;
                    // Sources and destinations are two separate load rights. CanLoadSources comes
                    // back only as CanLoadSources, and it has no link to CanLoadSourceGroup
                    // further down, which has its own label and its own result.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadSources:
                        Result = CtrlSettings.CanLoadSources;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadDestinations:
                        Result = CtrlSettings.CanLoadDestinations;
                        break;
                    // CanLoadPages is a member of its own here, not a sum of the CanLoadPagesFrom
                    // members above. The switch compares the whole input against one label at a
                    // time, so an input equal to CanLoadPages lands on this case and nowhere else.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadPages:
                        Result = CtrlSettings.CanLoadPages;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadZones:
                        Result = CtrlSettings.CanLoadZones;
                        break;
                    // The IP receive and transmit load rights have save twins in the block that
                    // starts at CanSaveAnyPage. The Ethernet address pair further down is mapped
                    // apart from these, so an IP address right never comes back as an Ethernet
                    // one.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadIPReceiveAddress:
                        Result = CtrlSettings.CanLoadIPReceiveAddress;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadIPTransmitAddress:
                        Result = CtrlSettings.CanLoadIPTransmitAddress;
                        break;
                    // The keyboard shortcut rights are split across two blocks. Example:
                    // CanSaveKeyboardShortcuts does not stop here; it matches its own label in the
                    // save block and returns CtrlSettings.CanSaveKeyboardShortcuts, while this
                    // case only ever yields the load member.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadKeyboardShortcuts:
                        Result = CtrlSettings.CanLoadKeyboardShortcuts;
                        break;
                    // CanLoadPopupMessage has no save case anywhere in this switch. The save block
                    // below covers any page, IP receive and transmit addresses, keyboard
                    // shortcuts, spelling fingerprints, title bar colour, upload filter and zoom
                    // mode, and popup message is not among them.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadPopupMessage:
                        Result = CtrlSettings.CanLoadPopupMessage;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadSpellingFingerprints:
                        Result = CtrlSettings.CanLoadSpellingFingerprints;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadTitleBarColor:
                        Result = CtrlSettings.CanLoadTitleBarColor;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadUploadFilter:
                        Result = CtrlSettings.CanLoadUploadFilter;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadZoomMode:
                        Result = CtrlSettings.CanLoadZoomMode;
                        break;
                    // CanSaveAnyPage has no CanLoadAnyPage counterpart in this list. Keep it
                    // mapped on its own instead of pairing it with a load case.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveAnyPage:
                        Result = CtrlSettings.CanSaveAnyPage;
                        break;
                    // From CanSaveIPReceiveAddress to CanSaveZoomMode, the save cases follow the
                    // same order as their load cases above. Reading both blocks side by side
                    // therefore shows a missing twin quickly. The order has no effect on which
                    // case matches.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveIPReceiveAddress:
                        Result = CtrlSettings.CanSaveIPReceiveAddress;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveIPTransmitAddress:
                        Result = CtrlSettings.CanSaveIPTransmitAddress;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveKeyboardShortcuts:
                        Result = CtrlSettings.CanSaveKeyboardShortcuts;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveSpellingFingerprints:
                        Result = CtrlSettings.CanSaveSpellingFingerprints;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveTitleBarColor:
                        Result = CtrlSettings.CanSaveTitleBarColor;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveUploadFilter:
                        Result = CtrlSettings.CanSaveUploadFilter;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveZoomMode:
                        Result = CtrlSettings.CanSaveZoomMode;
                        break;
                    // User and group management permissions are kept separate here: create,
                    // update, delete, delete any, and manage. CanDeleteAnyUser must not collapse
                    // into CanDeleteUser when either enum changes.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanCreateUser:
                        Result = CtrlSettings.CanCreateUser;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanUpdateUser:
                        Result = CtrlSettings.CanUpdateUser;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanDeleteUser:
                        Result = CtrlSettings.CanDeleteUser;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanDeleteAnyUser:
                        Result = CtrlSettings.CanDeleteAnyUser;
                        break;
                    // Groups have create, update and delete rights but no delete-any variant in
                    // this switch. The user and group blocks are therefore not mirror images, and
                    // a group delete right comes back only as CanDeleteGroup.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanCreateGroup:
                        Result = CtrlSettings.CanCreateGroup;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanUpdateGroup:
                        Result = CtrlSettings.CanUpdateGroup;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanDeleteGroup:
                        Result = CtrlSettings.CanDeleteGroup;
                        break;
                    // CanManageUsers is mapped as one value. The switch does not expand it into
                    // the create, update or delete rights above, so nothing in this conversion
                    // turns it into those narrower rights or grants them along with it.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanManageUsers:
                        Result = CtrlSettings.CanManageUsers;
                        break;
                    // Packages open the run of rights that come as a load case followed by a save
                    // case. Example: CanSavePackages matches the next label, not this one, and
                    // returns CtrlSettings.CanSavePackages.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadPackages:
                        Result = CtrlSettings.CanLoadPackages;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSavePackages:
                        Result = CtrlSettings.CanSavePackages;
                        break;
                    // CanClearPackages has no save or load twin, and neither does
                    // CanClearUserPages further down. Each is a single permission and maps only to
                    // itself.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanClearPackages:
                        Result = CtrlSettings.CanClearPackages;
                        break;
                    // Profiles and language are mapped like packages: load first, then save, each
                    // to its namesake. An input of CanLoadLanguage returns
                    // CtrlSettings.CanLoadLanguage and never touches the profile cases.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadProfiles:
                        Result = CtrlSettings.CanLoadProfiles;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveProfiles:
                        Result = CtrlSettings.CanSaveProfiles;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadLanguage:
                        Result = CtrlSettings.CanLoadLanguage;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveLanguage:
                        Result = CtrlSettings.CanSaveLanguage;
                        break;
                    // CanClearUserPages is a clear right and stays apart from CanLoadPagesFromUser
                    // near the top. The two only share words in their names, and each returns its
                    // own controller member.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanClearUserPages:
                        Result = CtrlSettings.CanClearUserPages;
                        break;
                    // CanLoadClient is not the same member as CanLoadPagesFromClient earlier in
                    // the list. Both labels exist side by side, and each returns its own
                    // controller member, so a client right does not become a page-source right.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadClient:
                        Result = CtrlSettings.CanLoadClient;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveClient:
                        // From here on, most settings come as a load and save pair. Each half is
                        // mapped on its own, so granting load never implies save, and the reverse
                        // is true as well.
                        Result = CtrlSettings.CanSaveClient;
                        break;
                    // Video slave layout, record playout layout and plain layouts are three
                    // separate pairs in this switch. A right for one kind of layout comes back
                    // only as that kind.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadVideoSlaveLayout:
                        Result = CtrlSettings.CanLoadVideoSlaveLayout;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveVideoSlaveLayout:
                        Result = CtrlSettings.CanSaveVideoSlaveLayout;
                        break;
                    // Command scripts and macros are two distinct pairs. CanLoadCommandScripts
                    // returns only CanLoadCommandScripts, even though both concern stored
                    // sequences of actions on the logic side.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadCommandScripts:
                        Result = CtrlSettings.CanLoadCommandScripts;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveCommandScripts:
                        Result = CtrlSettings.CanSaveCommandScripts;
                        break;
                    // The Ethernet address pair is mapped on its own, apart from the IP receive
                    // and transmit rights. An input of CanSaveEthernetAddress returns
                    // CtrlSettings.CanSaveEthernetAddress and never one of the IP members.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadEthernetAddress:
                        Result = CtrlSettings.CanLoadEthernetAddress;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveEthernetAddress:
                        Result = CtrlSettings.CanSaveEthernetAddress;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadLaunchPages:
                        Result = CtrlSettings.CanLoadLaunchPages;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveLaunchPages:
                        Result = CtrlSettings.CanSaveLaunchPages;
                        break;
                    // Although the name refers to a count, only the permission member passes
                    // through here. The method returns an enum member and carries no number, so
                    // the count itself is read and written elsewhere.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadSlowModeMaxCount:
                        Result = CtrlSettings.CanLoadSlowModeMaxCount;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveSlowModeMaxCount:
                        Result = CtrlSettings.CanSaveSlowModeMaxCount;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadMacros:
                        Result = CtrlSettings.CanLoadMacros;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveMacros:
                        Result = CtrlSettings.CanSaveMacros;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadRecordPlayoutLayout:
                        Result = CtrlSettings.CanLoadRecordPlayoutLayout;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveRecordPlayoutLayout:
                        Result = CtrlSettings.CanSaveRecordPlayoutLayout;
                        break;
                    // CanLoadControl and CanLoadClient differ by only a few letters. The compiler
                    // checks only that each name exists, not that the label and the assignment
                    // agree, so a pasted case that assigns the wrong member still builds.
                    // Comparing the two names on each line is the only check this mapping gets.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadControl:
                        Result = CtrlSettings.CanLoadControl;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveControl:
                        Result = CtrlSettings.CanSaveControl;
                        break;
                    // CanLoadSaveTimer and CanSaveSaveTimer are the load and save permissions for
                    // the save-timer setting. Keep the doubled word as it stands in both enums; it
                    // is not a typo.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadSaveTimer:
                        Result = CtrlSettings.CanLoadSaveTimer;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveSaveTimer:
                        Result = CtrlSettings.CanSaveSaveTimer;
                        break;
                    // The colour setting pair is separate from CanLoadTitleBarColor and
                    // CanSaveTitleBarColor above. A title bar colour right never comes back as a
                    // general colour setting right, and the reverse holds too.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadColorSetting:
                        Result = CtrlSettings.CanLoadColorSetting;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveColorSetting:
                        Result = CtrlSettings.CanSaveColorSetting;
                        break;
                    // Source group rights stay apart from the plain CanLoadSources right near the
                    // top. Example: CanLoadSourceGroup returns CtrlSettings.CanLoadSourceGroup,
                    // and CanLoadSources still returns only CanLoadSources.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadSourceGroup:
                        Result = CtrlSettings.CanLoadSourceGroup;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveSourceGroup:
                        Result = CtrlSettings.CanSaveSourceGroup;
                        break;
                    // Destination groups mirror the source group pair just above, each half mapped
                    // to its namesake.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadDestinationGroup:
                        Result = CtrlSettings.CanLoadDestinationGroup;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveDestinationGroup:
                        Result = CtrlSettings.CanSaveDestinationGroup;
                        break;
                    // Equipments and crosspoints are separate pairs. A right to save crosspoints
                    // does not include a right to load or save equipments.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadEquipments:
                        Result = CtrlSettings.CanLoadEquipments;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveEquipments:
                        Result = CtrlSettings.CanSaveEquipments;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadCrosspoints:
                        Result = CtrlSettings.CanLoadCrosspoints;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveCrosspoints:
                        Result = CtrlSettings.CanSaveCrosspoints;
                        break;
                    // Bookmarks and actions follow the same load then save pattern. Example:
                    // CanSaveActions skips this label, matches its own, and returns
                    // CtrlSettings.CanSaveActions.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadBookmarks:
                        Result = CtrlSettings.CanLoadBookmarks;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveBookmarks:
                        Result = CtrlSettings.CanSaveBookmarks;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadActions:
                        Result = CtrlSettings.CanLoadActions;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveActions:
                        Result = CtrlSettings.CanSaveActions;
                        break;
                    // CanLoadLayouts is the general layout right. Neither the video slave layout
                    // pair nor the record playout layout pair falls into it.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadLayouts:
                        Result = CtrlSettings.CanLoadLayouts;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveLayouts:
                        Result = CtrlSettings.CanSaveLayouts;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadPlaylists:
                        Result = CtrlSettings.CanLoadPlaylists;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSavePlaylists:
                        Result = CtrlSettings.CanSavePlaylists;
                        break;
                    // Example: an input of CanSaveClips does not match CanLoadClips here. It
                    // matches the next label, sets Result to CtrlSettings.CanSaveClips, breaks,
                    // and that member is returned.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadClips:
                        Result = CtrlSettings.CanLoadClips;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveClips:
                        Result = CtrlSettings.CanSaveClips;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadTimelines:
                        Result = CtrlSettings.CanLoadTimelines;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveTimelines:
                        Result = CtrlSettings.CanSaveTimelines;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadChannels:
                        Result = CtrlSettings.CanLoadChannels;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveChannels:
                        Result = CtrlSettings.CanSaveChannels;
                        break;
                    // Servers and keywords continue the same pattern. Removing either half of a
                    // pair would leave that half returning Unknown while the other half still
                    // converts.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadServers:
                        Result = CtrlSettings.CanLoadServers;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveServers:
                        Result = CtrlSettings.CanSaveServers;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadKeywords:
                        Result = CtrlSettings.CanLoadKeywords;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveKeywords:
                        Result = CtrlSettings.CanSaveKeywords;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadCameras:
                        Result = CtrlSettings.CanLoadCameras;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveCameras:
                        Result = CtrlSettings.CanSaveCameras;
                        break;
                    // Bins and log sheets are mapped pair by pair. Each label maps only to the
                    // controller member with the same name.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadBins:
                        Result = CtrlSettings.CanLoadBins;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveBins:
                        Result = CtrlSettings.CanSaveBins;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadLogSheets:
                        Result = CtrlSettings.CanLoadLogSheets;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveLogSheets:
                        Result = CtrlSettings.CanSaveLogSheets;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadTemplates:
                        Result = CtrlSettings.CanLoadTemplates;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveTemplates:
                        Result = CtrlSettings.CanSaveTemplates;
                        break;
                    // Search filters and the upload filter near the top are different members. An
                    // upload filter right never comes back as a search filter right.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadSearchFilters:
                        Result = CtrlSettings.CanLoadSearchFilters;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveSearchFilters:
                        Result = CtrlSettings.CanSaveSearchFilters;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadTransitions:
                        Result = CtrlSettings.CanLoadTransitions;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveTransitions:
                        Result = CtrlSettings.CanSaveTransitions;
                        break;
                    // Audio, video, GPI, tally and remote settings form a run of pairs that differ
                    // only in their middle word. When such a pair is copied to add another, both
                    // the label and the assigned member must be renamed, or the new case maps to
                    // an older right.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadAudioSettings:
                        Result = CtrlSettings.CanLoadAudioSettings;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveAudioSettings:
                        Result = CtrlSettings.CanSaveAudioSettings;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadVideoSettings:
                        Result = CtrlSettings.CanLoadVideoSettings;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveVideoSettings:
                        Result = CtrlSettings.CanSaveVideoSettings;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadGpiSettings:
                        Result = CtrlSettings.CanLoadGpiSettings;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveGpiSettings:
                        Result = CtrlSettings.CanSaveGpiSettings;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadTallySettings:
                        Result = CtrlSettings.CanLoadTallySettings;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveTallySettings:
                        Result = CtrlSettings.CanSaveTallySettings;
                        break;
                    // The remote settings pair ends this run of device setting pairs before the
                    // explicit Unknown case below.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadRemoteSettings:
                        Result = CtrlSettings.CanLoadRemoteSettings;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveRemoteSettings:
                        Result = CtrlSettings.CanSaveRemoteSettings;
                        break;
                    // Unknown is mapped explicitly, although the initial value would give the same
                    // result. This keeps a logic-side Unknown distinct from the default path when
                    // reading the switch. The case can sit in the middle of the list because C#
                    // case labels are matched by value, not by position. Duplicate labels would
                    // not compile, so each LogicSettings member can appear only once.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.Unknown:
                        Result = CtrlSettings.Unknown;
                        // This is the only case whose result equals the default one. Here a
                        // matched label and an unmatched input give the same answer, so Unknown on
                        // the way out says nothing about which path was taken.
                        break;
                    // Player and recorder settings are two separate pairs. A right to save
                    // recorder settings does not reach the player settings.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadPlayerSettings:
                        Result = CtrlSettings.CanLoadPlayerSettings;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSavePlayerSettings:
                        Result = CtrlSettings.CanSavePlayerSettings;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadRecorderSettings:
                        Result = CtrlSettings.CanLoadRecorderSettings;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveRecorderSettings:
                        Result = CtrlSettings.CanSaveRecorderSettings;
                        break;
                    // Monitoring is a load and save pair like the rest. An input of
                    // CanLoadMonitoring returns CtrlSettings.CanLoadMonitoring.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadMonitoring:
                        Result = CtrlSettings.CanLoadMonitoring;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveMonitoring:
                        Result = CtrlSettings.CanSaveMonitoring;
                        break;
                    // User fields are not part of the user management rights near CanCreateUser.
                    // CanSaveUserFields returns only itself and grants no right to update or
                    // create users.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadUserFields:
                        Result = CtrlSettings.CanLoadUserFields;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveUserFields:
                        Result = CtrlSettings.CanSaveUserFields;
                        break;
                    // CanLoadRights and CanSaveRights are mapped like any other pair. Nothing here
                    // links them to CanManageUsers or to the group rights.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadRights:
                        Result = CtrlSettings.CanLoadRights;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveRights:
                        Result = CtrlSettings.CanSaveRights;
                        break;
                    // Schedules and transfers are each mapped half by half, so a load right for
                    // one never turns into a save right for either.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadSchedules:
                        Result = CtrlSettings.CanLoadSchedules;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveSchedules:
                        Result = CtrlSettings.CanSaveSchedules;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadTransfers:
                        Result = CtrlSettings.CanLoadTransfers;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveTransfers:
                        Result = CtrlSettings.CanSaveTransfers;
                        break;
                    // Archives and restores are separate pairs. Example: CanSaveArchives returns
                    // CtrlSettings.CanSaveArchives and does not bring CanSaveRestores with it.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadArchives:
                        Result = CtrlSettings.CanLoadArchives;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveArchives:
                        Result = CtrlSettings.CanSaveArchives;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadRestores:
                        Result = CtrlSettings.CanLoadRestores;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveRestores:
                        Result = CtrlSettings.CanSaveRestores;
                        break;
                    // Metadata and targets are mapped the same way, each label to its namesake in
                    // the controller enum.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadMetadata:
                        Result = CtrlSettings.CanLoadMetadata;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveMetadata:
                        Result = CtrlSettings.CanSaveMetadata;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadTargets:
                        Result = CtrlSettings.CanLoadTargets;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveTargets:
                        Result = CtrlSettings.CanSaveTargets;
                        break;
                    // Presets and rundowns continue the pattern. If the assignment in one of these
                    // cases were deleted, leaving only the break, Result would stay Unknown even
                    // though the label matched.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadPresets:
                        Result = CtrlSettings.CanLoadPresets;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSavePresets:
                        Result = CtrlSettings.CanSavePresets;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadRundowns:
                        Result = CtrlSettings.CanLoadRundowns;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveRundowns:
                        Result = CtrlSettings.CanSaveRundowns;
                        break;
                    // Graphics, highlights and effects are three independent pairs. None of them
                    // widens to another.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadGraphics:
                        Result = CtrlSettings.CanLoadGraphics;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveGraphics:
                        Result = CtrlSettings.CanSaveGraphics;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadHighlights:
                        Result = CtrlSettings.CanLoadHighlights;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveHighlights:
                        Result = CtrlSettings.CanSaveHighlights;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadEffects:
                        Result = CtrlSettings.CanLoadEffects;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveEffects:
                        Result = CtrlSettings.CanSaveEffects;
                        break;
                    // Markers and subtitles are separate pairs. Example: CanLoadSubtitles matches
                    // its own label further down and returns CtrlSettings.CanLoadSubtitles.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadMarkers:
                        Result = CtrlSettings.CanLoadMarkers;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveMarkers:
                        Result = CtrlSettings.CanSaveMarkers;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadSubtitles:
                        Result = CtrlSettings.CanLoadSubtitles;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveSubtitles:
                        Result = CtrlSettings.CanSaveSubtitles;
                        break;
                    // Projects and workspaces are the last pairs before the default branch.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadProjects:
                        Result = CtrlSettings.CanLoadProjects;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveProjects:
                        Result = CtrlSettings.CanSaveProjects;
                        break;
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanLoadWorkspaces:
                        Result = CtrlSettings.CanLoadWorkspaces;
                        break;
                    // CanSaveWorkspaces is the last named case. A new member that exists in both
                    // enums needs a label and an assignment of its own among these cases.
                    case IPDirector.Logic.LogicUserManager.LogicSettings.CanSaveWorkspaces:
                        Result = CtrlSettings.CanSaveWorkspaces;
                        break;
                    // Any LogicSettings value without a case here falls through to Unknown. That
                    // covers two kinds of input: an integer cast to LogicSettings that matches no
                    // named member, and a member added to LogicSettings later without a matching
                    // case here. The compiler gives no warning for a missing case, so a new logic
                    // setting silently becomes Unknown on the controller side until a case is
                    // added for it.
                    default:
                        // The break leaves Result untouched. This branch also catches a value
                        // built by OR-ing two LogicSettings members, unless the combined number
                        // happens to equal a named member, so such an input comes back as
                        // CtrlSettings.Unknown and not as a mix of rights.
                        break;
                }
            }
            catch (Exception Exp)
            {
                // A failure is logged under m_LogType, a member of this partial class, and is not
                // rethrown. The method then returns the Unknown set at the start, because every
                // case assigns Result only as its last step.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
            }
            // The return value is always a defined CtrlSettings member. It is Unknown whenever the
            // input had no case or the conversion failed.
            return (Result);
        }
    }
}
