/*
 * Defines a fixed set of named text entries for a keyword management screen, each created once as
 * a public static field that pairs an identifier string with a default English text. The entries
 * are split between KeywordManager and its nested Menu, InfoMsg and ErrorMsg types, all derived
 * from JallaDexDefinition, so a parameter typed as one group cannot be given an entry of another.
 * Each type creates its static fields in the order written, the first time that type is used, and
 * the nested types are initialized separately from the outer one. Nothing in this file reads or
 * changes an entry after it is created.
 */
using System;

namespace JallaDex
{
	/// <summary>
	/// KEYWORDMANAGER_*
	/// </summary>
	[Serializable]
	public class KeywordManager : JallaDexDefinition
	{
        /// <summary>
        /// Private, so no code outside KeywordManager can create more instances, and the static
        /// fields below are the entries this class offers. Both arguments go unchanged to the
        /// JallaDexDefinition constructor: the first is the identifier and the second is the
        /// default text. In every field below, the identifier is KEYWORDMANAGER_ followed by the
        /// field name, for example CONTEXTMENUKW_DELETE becomes
        /// KEYWORDMANAGER_CONTEXTMENUKW_DELETE.
        /// </summary>
        private KeywordManager(String _ID_Rsx, String _DefaultString) : base(_ID_Rsx, _DefaultString) { }

		//  KEYWORDMANAGER_
		public static KeywordManager
			CAPTION                    = new KeywordManager( "KEYWORDMANAGER_CAPTION", "Keyword Manager"),
			TABKW                      = new KeywordManager( "KEYWORDMANAGER_TABKW", "Keywords"),
			LBLKW                      = new KeywordManager( "KEYWORDMANAGER_LBLKW", "Keyword:"),
			BTNADD                     = new KeywordManager( "KEYWORDMANAGER_BTNADD", "Add"),
			TABKWGRID                  = new KeywordManager( "KEYWORDMANAGER_TABKWGRID", "Keyword Grids"),
			LBLKWSOURCE                = new KeywordManager( "KEYWORDMANAGER_LBLKWSOURCE", "Keyword Source:"),
			LBLKWGRID                  = new KeywordManager( "KEYWORDMANAGER_LBLKWGRID", "Keyword Grid:"),
		    PAGE                       = new KeywordManager("KEYWORDMANAGER_PAGE", "Page"),
			RENAMECAPTION              = new KeywordManager( "KEYWORDMANAGER_RENAMECAPTION", "Rename keyword grid"),
			NEWCAPTION                 = new KeywordManager( "KEYWORDMANAGER_NEWCAPTION", "New keyword grid"),
			NAME                       = new KeywordManager( "KEYWORDMANAGER_NAME", "Name:"),
			DESCRIPTION                = new KeywordManager( "KEYWORDMANAGER_DESCRIPTION", "Description:"),
			DROPOPERATION              = new KeywordManager( "KEYWORDMANAGER_DROPOPERATION", "Drop Operation"),
		    PASTEOPERATION             = new KeywordManager( "KEYWORDMANAGER_PASTEOPERATION", "Paste Operation"),
			CONTEXTMENUKW_RENAME = new KeywordManager("KEYWORDMANAGER_CONTEXTMENUKW_RENAME", "Rename keyword"),
			CONTEXTMENUKW_DELETE = new KeywordManager("KEYWORDMANAGER_CONTEXTMENUKW_DELETE", "Delete keyword(s)"),
			CONTEXTMENUKWGRID_CLEARSELECTED = new KeywordManager("KEYWORDMANAGER_CONTEXTMENUKWGRID_CLEARSELECTED", "Clear selected position");

		/// <summary>
		/// KEYWORDMANAGER_MENU*
		/// </summary>
		[Serializable]
		public class Menu : JallaDexDefinition
		{
	        /// <summary>
	        /// Private, so only Menu's own initializers below create Menu entries. The enclosing
	        /// class cannot call a nested type's private constructor. As a nested type, Menu runs
	        /// its own static initialization, separately from KeywordManager's fields.
	        /// </summary>
	        private Menu(String _ID_Rsx, String _DefaultString) : base(_ID_Rsx, _DefaultString) { }

			/// <summary>
			/// Most identifiers join KEYWORDMANAGER_MENU directly to the field name, for example
			/// FILE_EXIT becomes KEYWORDMANAGER_MENUFILE_EXIT. The last two, RESETPARTICIPANT and
			/// DEFINEASPARTICIPANT, leave out MENU, so their identifiers must be used exactly as
			/// written. Fields are grouped under the FILE, KWGRID and OPTION prefixes, with each
			/// sub-entry named after its parent. KWGRID_IMPORTKWGRID_NEWGRID and
			/// KWGRID_IMPORTKWGRID_CURRENTGRID sit one level deeper, under KWGRID_IMPORTKWGRID.
			/// </summary>
			public static Menu
				FILE                = new Menu( "KEYWORDMANAGER_MENUFILE", "File"),
				FILE_IMPORTKW       = new Menu( "KEYWORDMANAGER_MENUFILE_IMPORTKW", "Import keyword in database"),
				FILE_EXPORTKW       = new Menu( "KEYWORDMANAGER_MENUFILE_EXPORTKW", "Export keywords to file"),
			    FILE_UNDOIMPORTKW   = new Menu( "KEYWORDMANAGER_MENUFILE_UNDOIMPORTKW", "Undo (Import keywords)"),
				FILE_EXIT           = new Menu( "KEYWORDMANAGER_MENUFILE_EXIT", "Exit"),

				KWGRID              = new Menu( "KEYWORDMANAGER_MENUKWGRID", "Keyword Grid"),
				KWGRID_NEW          = new Menu( "KEYWORDMANAGER_MENUKWGRID_NEW", "New"),
				KWGRID_RENAME       = new Menu( "KEYWORDMANAGER_MENUKWGRID_RENAME", "Rename"),
				KWGRID_DELETE       = new Menu( "KEYWORDMANAGER_MENUKWGRID_DELETE", "Delete"),
			    KWGRID_DELETEALL    = new Menu( "KEYWORDMANAGER_MENUKWGRID_DELETEALL", "Delete All"),
			    KWGRID_ADDPAGE      = new Menu( "KEYWORDMANAGER_MENUKWGRID_ADDPAGE", "Add page"),
		        KWGRID_REMOVESELECTEDPAGE = new Menu("KEYWORDMANAGER_MENUKWGRID_REMOVESELECTEDPAGE", "Remove selected page"),
			    KWGRID_CLEARCURPAGE = new Menu("KEYWORDMANAGER_MENUKWGRID_CLEARCURPAGE", "Clear current page"),
		        KWGRID_IMPORTKWGRID = new Menu("KEYWORDMANAGER_MENUKWGRID_IMPORTKWGRID", "Import keyword grid"),
				KWGRID_IMPORTKWGRID_NEWGRID = new Menu("KEYWORDMANAGER_MENUKWGRID_IMPORTKWGRID_NEWGRID", "In a new keyword grid"),
				KWGRID_IMPORTKWGRID_CURRENTGRID = new Menu("KEYWORDMANAGER_MENUKWGRID_IMPORTKWGRID_CURRENTGRID", "In the current keyword grid"),
			    KWGRID_EXPORTKWGRID = new Menu("KEYWORDMANAGER_MENUKWGRID_EXPORTKWGRID", "Export Keyword grid"),
				
				OPTION		        = new Menu( "KEYWORDMANAGER_MENUOPTION", "Options"),
				OPTION_REMOVEUNUSEDKW =	new Menu( "KEYWORDMANAGER_MENUOPTION_REMOVEUNUSEDKW", "Remove all unused keywords"),
				OPTION_REFRESH       = new Menu( "KEYWORDMANAGER_MENUOPTION_REFRESH", "Refresh"),
				RESETPARTICIPANT    = new Menu("KEYWORDMANAGER_RESETPARTICIPANT", "Reset participant keyword"),
				DEFINEASPARTICIPANT = new Menu("KEYWORDMANAGER_DEFINEASPARTICIPANT", "Define as participant keyword");
		}

		/// <summary>
		/// KEYWORDMANAGER_INFOMSG*
		/// </summary>
		[Serializable]
		public class InfoMsg : JallaDexDefinition
		{
	        /// <summary>
	        /// Private, so only InfoMsg's initializers below create InfoMsg entries. The
	        /// identifiers are KEYWORDMANAGER_INFOMSG_ followed by the field name.
	        /// </summary>
	        private InfoMsg(String _ID_Rsx, String _DefaultString) : base(_ID_Rsx, _DefaultString) { }

			/// <summary>
			/// Several texts carry a %1 marker where a keyword, page or grid name goes, as their
			/// wording shows; for example, DELETEPAGE reads "remove the keyword page %1?". Entries
			/// ending in _TITLE or TITLE pair with the message of the same stem, as DELETEPAGE does
			/// with DELETEPAGE_TITLE. ALREADYINPAGE and KW_ALREADYINPAGE ask the same question, but
			/// only the second names the keyword through %1. The four ALL/PARTICIPANT entries cover
			/// each mix of all versus participant keywords and alphabetic versus insertion order.
			/// IMPORTKWINGRID_TITLE shares a line with IMPORTKWINGRID but is still its own field.
			/// </summary>
			public static InfoMsg
				DELETEKW              = new InfoMsg( "KEYWORDMANAGER_INFOMSG_DELETEKW", "Are you sure you want to delete the keyword '%1', it has been associated to clip(s) and/or log(s) ?"),
				DESTINATIONKWNOTEMPTY = new InfoMsg( "KEYWORDMANAGER_INFOMSG_DESTINATIONKWNOTEMPTY", "Destination keyword position is not empty.  Would you like to overwrite it ?"),
				DESTINATIONKWNOTEMPTY_TITLE = new InfoMsg( "KEYWORDMANAGER_INFOMSG_DESTINATIONKWNOTEMPTY_TITLE", "Overwrite keyword position"),
			    DELETEPAGE= new InfoMsg( "KEYWORDMANAGER_INFOMSG_DELETEPAGE", "Are you sure you want to remove the keyword page %1?"),
				DELETEPAGE_TITLE = new InfoMsg( "KEYWORDMANAGER_INFOMSG_DELETEPAGE_TITLE", "Remove keyword page"),
				CLEARPAGE = new InfoMsg("KEYWORDMANAGER_INFOMSG_CLEARPAGE", "Are you sure you want to clear the keyword page %1?"),
				CLEARPAGE_TITLE = new InfoMsg( "KEYWORDMANAGER_INFOMSG_CLEARPAGE_TITLE", "Clear current keyword page"),
				CLEARLASTPAGE = new InfoMsg( "KEYWORDMANAGER_INFOMSG_CLEARLASTPAGE", " Pay attention that removing all keywords from the last page will remove that page !"),
				IMPORTKWINGRID = new InfoMsg( "KEYWORDMANAGER_INFOMSG_IMPORTKWINGRID", "This operation will overwrite all keyword position in the grid.  Are you sure you want to import that keyword grid ?"),				IMPORTKWINGRID_TITLE = new InfoMsg( "KEYWORDMANAGER_INFOMSG_IMPORTKWINGRID_TITLE", " Import a keyword grid"),
				KWFILES = new InfoMsg( "KEYWORDMANAGER_INFOMSG_KWFILES", "Keyword files"),
				OPENKWFILES = new InfoMsg( "KEYWORDMANAGER_INFOMSG_OPENKWFILES", "Import keywords from file"),
				OPENKWGRIDFILES = new InfoMsg( "KEYWORDMANAGER_INFOMSG_OPENKWGRIDFILES", "Import keywords grid from file"),
				SAVEKWFILES = new InfoMsg( "KEYWORDMANAGER_INFOMSG_SAVEKWFILES", "Export keywords to file"),
				SAVEKWGRIDFILES = new InfoMsg( "KEYWORDMANAGER_INFOMSG_SAVEKWGRIDFILES", "Export keyword grid to file"),
				DELETEKWGRID = new InfoMsg( "KEYWORDMANAGER_INFOMSG_DELETEKWGRID", "Are you sure you want to delete the keyword grid : '%1' ?"),
				DELETEKWGRID_TITLE = new InfoMsg( "KEYWORDMANAGER_INFOMSG_DELETEKWGRID_TITLE", "Delete keyword grid"),
				DELETEALLKWGRIDS = new InfoMsg("KEYWORDMANAGER_INFOMSG_DELETEALLKWGRIDS", "Are you sure you want to delete all the keyword grids of the database?"),
				DELETEALLKWGRIDSTITLE= new InfoMsg("KEYWORDMANAGER_INFOMSG_DELETEALLKWGRIDSTITLE", "Delete all keyword grids"),
				ALLKEYWORDSALPHAORDER= new InfoMsg( "KEYWORDMANAGER_INFOMSG_ALLKEYWORDSALPHAORDER", "All Database Keywords (Alphabetic Order)"),
				ALLKEYWORDSINSERTORDER = new InfoMsg( "KEYWORDMANAGER_INFOMSG_ALLKEYWORDSINSERTORDER", "All Database Keywords (Insertion Order)"),
				PARTICIPANTKEYWORDSALPHAORDER = new InfoMsg( "KEYWORDMANAGER_INFOMSG_PARTICIPANTKEYWORDSALPHAORDER", "Participant Keywords (Alphabetic Order)"),
				PARTICIPANTKEYWORDSINSERTORDER = new InfoMsg( "KEYWORDMANAGER_INFOMSG_PARTICIPANTKEYWORDSINSERTORDER", "Participant Keywords (Insertion Order)"),
			    ALREADYINPAGE            = new InfoMsg("KEYWORDMANAGER_INFOMSG_ALREADYINPAGE", "This keyword is already present in the grid, would you like to move it from its original position ?"),
				KW_ALREADYINPAGE= new InfoMsg("KEYWORDMANAGER_INFOMSG_KW_ALREADYINPAGE", "The keyword '%1' is already present in the grid, would you like to move it from its original position ?"),
				ALREADYINPAGE_TITLE = new InfoMsg("KEYWORDMANAGER_INFOMSG_ALREADYINPAGE_TITLE", "Already in the grid"),
				PARTICIPANTKW      = new InfoMsg("KEYWORDMANAGER_INFOMSG_PARTICIPANTKW", "Participant keywords are displayed separately in the IP Director interfaces.  If you reset this characteristic, the keyword will be seen as a normal keyword in all interfaces.\nAre you sure you want to reset this characteristic ?"),
				PARTICIPANTKW_TITLE = new InfoMsg("KEYWORDMANAGER_INFOMSG_PARTICIPANTKW_TITLE", "Participant keyword");
		}

		/// <summary>
		/// KEYWORDMANAGER_ERRORMSG*
		/// </summary>
		[Serializable]
		public class ErrorMsg : JallaDexDefinition
		{
	        /// <summary>
	        /// Private, so only this ErrorMsg's initializers create entries. It is a separate type
	        /// from KeywordOperations.ErrorMsg even though the names match, so outside
	        /// KeywordManager it has to be named KeywordManager.ErrorMsg. Its identifiers are
	        /// KEYWORDMANAGER_ERRORMSG_ followed by the field name.
	        /// </summary>
	        private ErrorMsg(String _ID_Rsx, String _DefaultString) : base(_ID_Rsx, _DefaultString) { }

			/// <summary>
			/// Marker counts differ from entry to entry. UPDATEKWFAILS uses %1 to %3,
			/// INSERTKWINGRIDFAILS uses %1 and %2, entries such as KWTOOLONG or INSERTKWFAILS use
			/// only %1, and others such as EMPTYKW use none. Whatever fills these texts therefore
			/// needs one value per marker present. TOOMUCHPAGES states the limit of 2 only as fixed
			/// text: nothing here derives or enforces that number. The four NODBCONNEXION entries
			/// share an opening sentence but have separate identifiers, so each can be reworded on
			/// its own.
			/// </summary>
			public static ErrorMsg
				NODBCONNEXION        = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_NODBCONNEXION", "No connection with the database. No check can be done."),
				KWTOOLONG            = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_KWTOOLONG", "Keywords length cannot exceed %1 characters."),
				KWALREADYEXISTS      = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_KWALREADYEXISTS", "The keyword %1 already exists. Rename operation has been cancelled."),
				EMPTYKW              = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_EMPTYKW", "Empty keywords are not allowed."),
				INSERTKWFAILS        = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_INSERTKWFAILS", "Insert keyword %1 fails."),
				UPDATEKWFAILS        = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_UPDATEKWFAILS", "Update keyword from %1 to %2 (ID=%3) fails."),
				DELETEKWFAILS        = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_DELETEKWFAILS", "Fails to delete the keyword '%1'."),
				NODBCONNEXIONFORUPDATE = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_NODBCONNEXIONFORUPDATE", "No connection with the database. No update can be done."),
				NOKWINFO             = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_NOKWINFO", "No Keyword Info found in the list for the index %1."),
				WRONGINDEX           = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_WRONGINDEX", "Wrong index in the list (%1)."),
				DELETEKWFROMGRIDFAILS = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_DELETEKWFROMGRIDFAILS", "Fails to delete keywords of the Keyword Grid."),
				ADDORUPDATEFAILS     = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_ADDORUPDATEFAILS", "Fails to add/update a keyword."),
				NODBCONNEXIONFORADDORUPDATE = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_NODBCONNEXIONFORADDORUPDATE", "No connection with the database. No insert/update can be done."),
				INSERTKWGRIDFAILS    = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_INSERTKWGRIDFAILS", "Insert Keyword Grid '%1' fails."),
				DELETEKWONPAGEFAILS  = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_DELETEKWONPAGEFAILS", "Fails to delete keywords on a page."),
				UPDATEKWAFTERPAGEDELETEDFAILS = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_UPDATEKWAFTERPAGEDELETEDFAILS", "Fails to update keywords after a page delete."),
				CLEARKWONPAGEFAILS   = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_CLEARKWONPAGEFAILS", "Fails to clear the keywords on a page."),
				DELETEKWGRIDFAILS    = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_DELETEKWGRIDFAILS", "Delete keywords grid fails."),
				NODBCONNEXIONFORIMPORT = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_NODBCONNEXIONFORIMPORT", "No connection with the database. Cannot remove the Grid keywords and import the file."),
				NODBCONNEXIONFORINSERT = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_NODBCONNEXIONFORINSERT", "No connection with the database. No insert for '%1' can be done."),
				INSERTKWINGRIDFAILS  = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_INSERTKWINGRIDFAILS", "Insert keyword %1 fails for Grid '%2'."),
				UPDATEKWGRIDFAILS    = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_UPDATEKWGRIDFAILS", "Update Keyword Grid '%1' fails."),
				TOOMUCHPAGES           = new ErrorMsg( "KEYWORDMANAGER_ERRORMSG_TOOMUCHPAGES", "No more than 2 pages"),
				DESTPARTOUT= new ErrorMsg("KEYWORDMANAGER_ERRORMSG_DESTPARTOUT", "Destination zone is partially outside the current page."); };
	};
}
