/*
 * Declares the keyword grid's display texts as fixed static instances, each pairing a resource ID
 * with a default English string that is handed to the JallaDexDefinition base constructor. The
 * outer class holds window captions, tab labels and dialog labels. The nested Menu, InfoMsg and
 * ErrorMsg classes hold menu entries, prompts and error texts, each under its own ID prefix. Every
 * constructor is private, so a new text is added by declaring another static field in the matching
 * class. Several default strings carry %1 or %2 markers where the sentence names a value such as a
 * user, file, grid name or keyword range.
 */
using System;


namespace JallaDex
{
	#region KeywordGrid 
	
	/// <summary>
	/// Each field is created with an ID of the form "KEYWORDGRID_" plus the field's own name. Keep
	/// that pattern when adding entries so the ID can be found from the field name. [Serializable]
	/// is not inherited and does not carry over to nested types, so each nested class below repeats
	/// it.
	/// </summary>
	[Serializable()]
	public class KeywordGrid : JallaDexDefinition
	{
		/// <summary>
		/// Private, so instances come only from the static fields of this class. Both arguments go
		/// unchanged to the base class, and what it does with them is decided there.
		/// </summary>
		private KeywordGrid(string _ID_Rsx, string _DefaultString )	: base(_ID_Rsx, _DefaultString) { } 

		/// <summary>
		/// The three caption entries are separate texts with separate IDs. CAPTION_WITHFILE's
		/// default is nothing but "%1", so its whole visible text is whatever value stands in that
		/// marker.
		/// </summary>
		static public KeywordGrid CAPTION = new KeywordGrid("KEYWORDGRID_CAPTION","Keyword Grid");
		
		static public KeywordGrid CAPTION_NOFILE = new KeywordGrid("KEYWORDGRID_CAPTION_NOFILE","Keyword Grid - No File");
		
		static public KeywordGrid CAPTION_WITHFILE = new KeywordGrid("KEYWORDGRID_CAPTION_WITHFILE","%1");
		
		/// <summary>
		/// TABPAGE1 and TABPAGE2 are fixed texts. TABPAGE is the general form: read with %1 = 101
		/// and %2 = 200 it matches TABPAGE2, and with 1 and 100 it matches TABPAGE1.
		/// </summary>
		static public KeywordGrid TABPAGE1 = new KeywordGrid("KEYWORDGRID_TABPAGE1","Keyword 1 -> 100");
		
		static public KeywordGrid TABPAGE2 = new KeywordGrid("KEYWORDGRID_TABPAGE2","Keyword 101 -> 200");
		
		static public KeywordGrid TABPAGE = new KeywordGrid("KEYWORDGRID_TABPAGE","Keyword %1 -> %2");
		
		/// <summary>
		/// CHOOSEFROMDB labels the database route for opening a grid. The Menu class has its own
		/// FILE_OPENFROMDB entry under a different ID, so changing one text leaves the other as it
		/// is.
		/// </summary>
		static public KeywordGrid CHOOSEFROMDB = new KeywordGrid("KEYWORDGRID_CHOOSEFROMDB","Open a keyword grid from the database");
		
		static public KeywordGrid REFRESH = new KeywordGrid("KEYWORDGRID_REFRESH","Refresh");
		
		/// <summary>
		/// CUSTOMDISPLAYCAPTION has the same default text as Menu.CUSTOMDISPLAY but a different ID,
		/// so the two can diverge.
		/// </summary>
		static public KeywordGrid CUSTOMDISPLAYCAPTION = new KeywordGrid("KEYWORDGRID_CUSTOMDISPLAYCAPTION","Custom Display");
		
		/// <summary>
		/// Labels for the row, column and page counts. The default texts end in " :" as shown, so
		/// no colon needs to be added where they are placed.
		/// </summary>
		static public KeywordGrid NUMCOL = new KeywordGrid("KEYWORDGRID_NUMCOL","Number of columns :");
		
		static public KeywordGrid NUMROW = new KeywordGrid("KEYWORDGRID_NUMROW","Number of rows :");
		
		static public KeywordGrid NUMPAGE = new KeywordGrid("KEYWORDGRID_NUMPAGE","Number of pages :");
		
		static public KeywordGrid KWGRID_DESCR = new KeywordGrid("KEYWORDGRID_KWGRID_DESCR","Keyword grid description");
		
		static public KeywordGrid KWGRID_NAME = new KeywordGrid("KEYWORDGRID_KWGRID_NAME","Keyword grid name");
		
		/// <summary>
		/// ORDERBY, the three sort keys (DATE, NAME, DESCRIPTION) and the ASC/DESC pair are
		/// distinct entries. DESCRIPTION here and Menu.DESCRIPTION share a default text but have
		/// separate IDs.
		/// </summary>
		static public KeywordGrid ORDERBY = new KeywordGrid("KEYWORDGRID_ORDERBY","Order by");
		
		static public KeywordGrid DATE = new KeywordGrid("KEYWORDGRID_DATE","Date");
		
		static public KeywordGrid NAME = new KeywordGrid("KEYWORDGRID_NAME","Name");
		
		static public KeywordGrid DESCRIPTION = new KeywordGrid("KEYWORDGRID_DESCRIPTION","Description");
		
		static public KeywordGrid ASC = new KeywordGrid("KEYWORDGRID_ASC","Asc");
		
		static public KeywordGrid DESC = new KeywordGrid("KEYWORDGRID_DESC","Desc");
		
		static public KeywordGrid DELETEKWGRID = new KeywordGrid("KEYWORDGRID_DELETEKWGRID","Delete a keyword grid");
		
		static public KeywordGrid CREATEKWGRID = new KeywordGrid("KEYWORDGRID_CREATEKWGRID","Create a keyword grid");
		
		/// <summary>
		/// The three NORIGHTTO texts cover renaming, exporting and publishing a grid.
		/// UNSUFFICIENTRIGHTS is a separate short text, kept under its spelling as given in both
		/// field and ID.
		/// </summary>
		static public KeywordGrid NORIGHTTORENAMEKWGRID = new KeywordGrid("KEYWORDGRID_NORIGHTTORENAMEKWGRID","You do not have required rights to rename this grid");
		
		static public KeywordGrid NORIGHTTOEXPORTKWGRID = new KeywordGrid("KEYWORDGRID_NORIGHTTOEXPORTKWGRID","You do not have required rights to export this grid");
		
		static public KeywordGrid NORIGHTTOPUBLISHKWGRID = new KeywordGrid("KEYWORDGRID_NORIGHTTOPUBLISHKWGRID","You do not have required rights to publish this grid");
		
		static public KeywordGrid UNSUFFICIENTRIGHTS = new KeywordGrid("KEYWORDGRID_UNSUFFICIENTRIGHTS","Unsufficient rights");
		

		/// <summary>
		/// Menu entries use IDs prefixed "KEYWORDGRID_MENU_". Unlike the outer class, several field
		/// names differ from their ID suffix, so look up an entry by its ID string rather than by
		/// the field name.
		/// </summary>
		[Serializable()]
		public class Menu : JallaDexDefinition
		{
			/// <summary>
			/// Private, like the outer constructor. Static fields of a nested class are initialised
			/// on their own schedule, not together with the outer class's fields.
			/// </summary>
			private Menu(string _ID_Rsx, string _DefaultString ) : base( _ID_Rsx, _DefaultString ) { } 
			
			
			static public KeywordGrid.Menu MAINMENU = new KeywordGrid.Menu("KEYWORDGRID_MENU_MAINMENU","Main Menu");
			
			static public KeywordGrid.Menu FILE = new KeywordGrid.Menu("KEYWORDGRID_MENU_FILE","File");
						
			static public KeywordGrid.Menu FILE_OPEN = new KeywordGrid.Menu("KEYWORDGRID_MENU_FILE_OPEN","Open");
						
			static public KeywordGrid.Menu FILE_OPENFROMDB = new KeywordGrid.Menu("KEYWORDGRID_MENU_FILE_OPENFROMDB","Open from database");
						
			static public KeywordGrid.Menu FILE_CLOSE = new KeywordGrid.Menu("KEYWORDGRID_MENU_FILE_CLOSE","Close");
			
			/// <summary>
			/// The default text keeps its leading and trailing spaces and final dot exactly as
			/// written, and APPLY below has the same padding. Any change to it changes the text as
			/// given.
			/// </summary>
			static public KeywordGrid.Menu CLEAR = new KeywordGrid.Menu("KEYWORDGRID_MENU_CLEAR","     Clear     .");
						
			static public KeywordGrid.Menu SHOW_NUMBER = new KeywordGrid.Menu("KEYWORDGRID_MENU_SHOW_NUMBER","Show Number");
						
			static public KeywordGrid.Menu CUSTOMIZE = new KeywordGrid.Menu("KEYWORDGRID_MENU_CUSTOMIZE","Customize");
						
			static public KeywordGrid.Menu HIDEEMPTY = new KeywordGrid.Menu("KEYWORDGRID_MENU_HIDEEMPTY","Hide Empty");
						
			/// <summary>
			/// Each DISPLAY preset names a shape whose item count is the product of its two
			/// numbers: 4x25, 5x20, 10x10, 20x5 and 25x4 all give 100. That matches the 100-keyword
			/// span of TABPAGE1 and TABPAGE2.
			/// </summary>
			static public KeywordGrid.Menu DISPLAY_4_25 = new KeywordGrid.Menu("KEYWORDGRID_MENU_DISPLAY_4_25","Display 4x25 items");
						
			static public KeywordGrid.Menu DISPLAY_5_20 = new KeywordGrid.Menu("KEYWORDGRID_MENU_DISPLAY_5_20","Display 5x20 items");
						
			static public KeywordGrid.Menu DISPLAY_10_10 = new KeywordGrid.Menu("KEYWORDGRID_MENU_DISPLAY_10_10","Display 10x10 items");
						
			static public KeywordGrid.Menu DISPLAY_20_5 = new KeywordGrid.Menu("KEYWORDGRID_MENU_DISPLAY_20_5","Display 20x5 items");
						
			static public KeywordGrid.Menu DISPLAY_25_4 = new KeywordGrid.Menu("KEYWORDGRID_MENU_DISPLAY_25_4","Display 25x4 items");
						
			static public KeywordGrid.Menu CUSTOMDISPLAY = new KeywordGrid.Menu("KEYWORDGRID_MENU_CUSTOMDISPLAY","Custom Display");
						
			/// <summary>
			/// SHOW_DESCR and HIDE_DESCR are two separate entries rather than one text with a
			/// marker.
			/// </summary>
			static public KeywordGrid.Menu SHOW_DESCR = new KeywordGrid.Menu("KEYWORDGRID_MENU_SHOW_DESCR","Show description");
						
			static public KeywordGrid.Menu HIDE_DESCR = new KeywordGrid.Menu("KEYWORDGRID_MENU_HIDE_DESCR","Hide description");
						
			static public KeywordGrid.Menu APPLY = new KeywordGrid.Menu("KEYWORDGRID_MENU_APPLY","     Apply     .");
						
			static public KeywordGrid.Menu NEW = new KeywordGrid.Menu("KEYWORDGRID_MENU_NEW","New");
						
			/// <summary>
			/// The field RENMAME is stored under the ID "KEYWORDGRID_MENU_RENAME".
			/// </summary>
			static public KeywordGrid.Menu RENMAME = new KeywordGrid.Menu("KEYWORDGRID_MENU_RENAME","Rename");
						
			static public KeywordGrid.Menu PUBLISH = new KeywordGrid.Menu("KEYWORDGRID_MENU_PUBLISH","Publish");
						
			static public KeywordGrid.Menu DELETE = new KeywordGrid.Menu("KEYWORDGRID_MENU_DELETE","Delete");
						
			static public KeywordGrid.Menu IMPORT = new KeywordGrid.Menu("KEYWORDGRID_MENU_IMPORT","Import");
						
			/// <summary>
			/// INANEWGRID and INCURRENTGRID are the two targets offered beside IMPORT.
			/// </summary>
			static public KeywordGrid.Menu INANEWGRID = new KeywordGrid.Menu("KEYWORDGRID_MENU_INANEWGRID","In a new keyword grid");
						
			static public KeywordGrid.Menu INCURRENTGRID = new KeywordGrid.Menu("KEYWORDGRID_MENU_INCURRENTGRID","In the current keyword grid");
						
			static public KeywordGrid.Menu EXPORT = new KeywordGrid.Menu("KEYWORDGRID_MENU_EXPORT","Export");
						
			static public KeywordGrid.Menu EMPTYPOSITION = new KeywordGrid.Menu("KEYWORDGRID_MENU_EMPTYPOSITION","Empty position");
						
			static public KeywordGrid.Menu DESCRIPTION = new KeywordGrid.Menu("KEYWORDGRID_MENU_DESCRIPTION","Description");
						
			/// <summary>
			/// The field KWNUMBERS is stored under the ID "KEYWORDGRID_MENU_KEYWORDNUMBERS".
			/// </summary>
			static public KeywordGrid.Menu KWNUMBERS = new KeywordGrid.Menu("KEYWORDGRID_MENU_KEYWORDNUMBERS","Keyword numbers");
						
			static public KeywordGrid.Menu SHOWTEXT = new KeywordGrid.Menu("KEYWORDGRID_MENU_SHOWTEXT","Show text");
			
			static public KeywordGrid.Menu EDIT = new KeywordGrid.Menu("KEYWORDGRID_MENU_EDIT","Edit");
						
			static public KeywordGrid.Menu CLEARSELECTION = new KeywordGrid.Menu("KEYWORDGRID_MENU_CLEARSELECTION","Clear selection");
			
			static public KeywordGrid.Menu VIEW = new KeywordGrid.Menu("KEYWORDGRID_MENU_VIEW","View");
						
			static public KeywordGrid.Menu LAYOUT = new KeywordGrid.Menu("KEYWORDGRID_MENU_LAYOUT","Layout");
						
			/// <summary>
			/// These field names spell out the counts in words while their IDs use digits, such as
			/// TWENTYROWSBYFIVECOL and "20ROWSBY5COLUMNS". By the products: 20x5 = 100, 25x4 = 100,
			/// 10x10 = 100 and 5x10 = 50.
			/// </summary>
			static public KeywordGrid.Menu TWENTYROWSBYFIVECOL = new KeywordGrid.Menu("KEYWORDGRID_MENU_20ROWSBY5COLUMNS","20 rows by 5 columns");
						
			static public KeywordGrid.Menu TWENTYFIVEROWSBYFOURCOL = new KeywordGrid.Menu("KEYWORDGRID_MENU_25ROWSBY4COLUMNS","25 rows by 4 columns");
						
			static public KeywordGrid.Menu TENROWSBYTENCOL = new KeywordGrid.Menu("KEYWORDGRID_MENU_10ROWSBY10COLUMNS","10 rows by 10 columns");
						
			static public KeywordGrid.Menu FIVEROWSBYTENCOL = new KeywordGrid.Menu("KEYWORDGRID_MENU_5ROWSBY10COLUMNS","5 rows by 10 columns");
						
			static public KeywordGrid.Menu INSERTPAGE = new KeywordGrid.Menu("KEYWORDGRID_MENU_INSERTPAGE","Insert page");
						
			static public KeywordGrid.Menu APPENDPAGE = new KeywordGrid.Menu("KEYWORDGRID_MENU_APPENDPAGE","Append page");
						
			/// <summary>
			/// The field RENMAEPAGE is stored under the ID "KEYWORDGRID_MENU_RENAMEPAGE".
			/// </summary>
			static public KeywordGrid.Menu RENMAEPAGE = new KeywordGrid.Menu("KEYWORDGRID_MENU_RENAMEPAGE","Rename page");
						
			static public KeywordGrid.Menu DELETEPAGE = new KeywordGrid.Menu("KEYWORDGRID_MENU_DELETEPAGE","Delete page");
						
			static public KeywordGrid.Menu CLEARPAGE = new KeywordGrid.Menu("KEYWORDGRID_MENU_CLEARPAGE","Clear page");
			
		}

		/// <summary>
		/// Prompt and dialog texts, with IDs prefixed "KEYWORDGRID_INFOMSG_". The RENAME...CAPTION
		/// and RENAME...TO entries pair a window title with a field label, once for pages and once
		/// for grids.
		/// </summary>
		[Serializable()]
		public class InfoMsg : JallaDexDefinition
		{
			private InfoMsg(string _ID_Rsx, string _DefaultString ) : base( _ID_Rsx, _DefaultString ) { } 

			static public KeywordGrid.InfoMsg KWFILES = new KeywordGrid.InfoMsg("KEYWORDGRID_INFOMSG_KWFILES","Keyword files");

			static public KeywordGrid.InfoMsg OPENKWFILES = new KeywordGrid.InfoMsg("KEYWORDGRID_INFOMSG_OPENKWFILES","Open a Keyword File");

			static public KeywordGrid.InfoMsg RENAMEPAGECAPTION = new KeywordGrid.InfoMsg("KEYWORDGRID_INFOMSG_RENAMEPAGECAPTION","Rename Page");

			static public KeywordGrid.InfoMsg RENAMEPAGETO = new KeywordGrid.InfoMsg("KEYWORDGRID_INFOMSG_RENAMEPAGETO","Rename Page To:");

			static public KeywordGrid.InfoMsg RENAMEGRIDCAPTION = new KeywordGrid.InfoMsg("KEYWORDGRID_INFOMSG_RENAMEGRIDCAPTION","Rename GRID");

			static public KeywordGrid.InfoMsg RENAMEGRIDTO = new KeywordGrid.InfoMsg("KEYWORDGRID_INFOMSG_RENAMEGRIDTO","Rename Grid To:");
	
			static public KeywordGrid.InfoMsg RENAME = new KeywordGrid.InfoMsg("KEYWORDGRID_INFOMSG_RENAME","Rename");

			static public KeywordGrid.InfoMsg NAME = new KeywordGrid.InfoMsg("KEYWORDGRID_INFOMSG_NAME","Name");

		}

		/// <summary>
		/// Error and confirmation texts, with IDs prefixed "KEYWORDGRID_ERRORMSG_". Most messages
		/// have a companion whose field ends in CAPTION and whose ID ends in "_CAPTION", holding
		/// the dialog title for that message.
		/// </summary>
		[Serializable()]
		public class ErrorMsg : JallaDexDefinition
		{
			private ErrorMsg(string _ID_Rsx, string _DefaultString ) : base( _ID_Rsx, _DefaultString ) { } 

			/// <summary>
			/// The %1 marker stands where the message lists the keywords that were skipped.
			/// </summary>
			static public KeywordGrid.ErrorMsg INVALIDEKWFILEFORMAT = new KeywordGrid.ErrorMsg("KEYWORDGRID_ERRORMSG_INVALIDEKWFILEFORMAT","Invalid keyword file format. The keywords %1 have been skipped.");

			static public KeywordGrid.ErrorMsg TOOMANYTABS = new KeywordGrid.ErrorMsg("KEYWORDGRID_ERRORMSG_TOOMANYTABS","This format leads to a number of tabs which is too big. PLS modify the number of rows and/or the number of columns.");

			static public KeywordGrid.ErrorMsg TOOMANYTABSCAPTION = new KeywordGrid.ErrorMsg("KEYWORDGRID_ERRORMSG_TOOMANYTABS_CAPTION","Invalid values");

			static public KeywordGrid.ErrorMsg LOADGRIDFIRST = new KeywordGrid.ErrorMsg("KEYWORDGRID_ERRORMSG_LOADGRIDFIRST","Load a keyword grid firstly.");

			static public KeywordGrid.ErrorMsg LOADGRIDFIRSTCAPTION = new KeywordGrid.ErrorMsg("KEYWORDGRID_ERRORMSG_LOADGRIDFIRST_CAPTION","Edit mode");

			/// <summary>
			/// EDITLOCKED asks for confirmation rather than refusing. The %1 marker stands where
			/// the text names the user who is editing the grid.
			/// </summary>
			static public KeywordGrid.ErrorMsg EDITLOCKED = new KeywordGrid.ErrorMsg("KEYWORDGRID_ERRORMSG_EDITLOCKED","The keyword grid you want to delete is currently edited by user %1. Are you certain you want delete this grid?");
			
			static public KeywordGrid.ErrorMsg EDITLOCKEDCAPTION = new KeywordGrid.ErrorMsg("KEYWORDGRID_ERRORMSG_EDITLOCKED_CAPTION","Delete keyword grid");

			/// <summary>
			/// Like EDITLOCKED but for importing onto a grid. Its default text has "# %1" and a
			/// doubled ". ." exactly as written.
			/// </summary>
			static public KeywordGrid.ErrorMsg IMPORTONLOCKED = new KeywordGrid.ErrorMsg("KEYWORDGRID_ERRORMSG_IMPORTONLOCKED","The keyword grid you want to import on is currently edited by user # %1. . Are you certain you want to overwrite this grid?");
			
			static public KeywordGrid.ErrorMsg IMPORTONLOCKEDCAPTION = new KeywordGrid.ErrorMsg("KEYWORDGRID_ERRORMSG_IMPORTONLOCKED_CAPTION","Importing onto keyword grid");

			/// <summary>
			/// The %1 marker stands where the text names the file whose import would exceed the tab
			/// limit. Unlike TOOMANYTABS, this entry has no companion caption.
			/// </summary>
			static public KeywordGrid.ErrorMsg IMPORTTOOMANYTABS = new KeywordGrid.ErrorMsg("KEYWORDGRID_ERRORMSG_IMPORTTOOMANYTABS","Cannot import keywords from file %1 as the number of generated tabs would then exceed the upper limit.");

			/// <summary>
			/// DDONLYINEDITMODE pairs with DDONLYINEDITMODECAPTION, whose default title ends with a
			/// dot.
			/// </summary>
			static public KeywordGrid.ErrorMsg DDONLYINEDITMODE = new KeywordGrid.ErrorMsg("KEYWORDGRID_ERRORMSG_DDONLYINEDITMODE","You cannot drop keywords into a keyword grid when not in edit mode.");
			
			static public KeywordGrid.ErrorMsg DDONLYINEDITMODECAPTION = new KeywordGrid.ErrorMsg("KEYWORDGRID_ERRORMSG_DDONLYINEDITMODE_CAPTION","Drag/Drop.");

			/// <summary>
			/// The %1 marker stands where the text names the rejected grid name, and
			/// KWGRIDNAMETOOLONGCAPTION gives the dialog title.
			/// </summary>
			static public KeywordGrid.ErrorMsg KWGRIDNAMETOOLONG = new KeywordGrid.ErrorMsg("KEYWORDGRID_ERRORMSG_KWGRIDNAMETOOLONG","%1 is too long a name for a keyword grid. Try again.");
			
			static public KeywordGrid.ErrorMsg KWGRIDNAMETOOLONGCAPTION = new KeywordGrid.ErrorMsg("KEYWORDGRID_ERRORMSG_KWGRIDNAMETOOLONG_CAPTION","Name too long");

		}
	}

	#endregion
}
