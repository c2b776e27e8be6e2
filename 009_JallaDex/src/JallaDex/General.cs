/*
 * Declares a closed set of named UI strings, each a static instance pairing a resource ID with
 * English default text, both passed to the JallaDexDefinition base constructor. Outside code reads
 * these fields rather than building its own instances, because the constructor is private. In
 * almost every entry the ID string matches the field name character for character. The only
 * exception is DEFAULT, whose ID matches but whose value differs from its name only in case. The
 * class is marked Serializable, so its instances can go through .NET serialization.
 */
using JallaDex;
using System;

namespace JallaDex
{	
	/// <summary>
	/// Definition of all the string IDs.
	/// </summary>
	[Serializable]
	public class General : JallaDexDefinition
	{
		/// <summary>
		/// Private, so the only instances are the ones created by the static fields below; other
		/// classes can neither construct nor derive from General. The first string is the resource
		/// ID and the second is the English default text.
		/// </summary>
		private General(string _ID_Rsx, string _DefaultString) : base(_ID_Rsx, _DefaultString)
		{
		}
		/// <summary>
		/// Static field initializers run in the order written, when the class is first initialized.
		/// Each entry therefore builds one shared instance that every caller reuses.
		/// </summary>
		public static General OK
			= new General("OK", "Ok");
		/// <summary>
		/// The ID and the default text differ here: the ID is "NOT_OK" but the default text is
		/// "Cancel". Code that looks strings up by ID must use "NOT_OK".
		/// </summary>
		public static General NOT_OK
			= new General("NOT_OK", "Cancel");
		public static General RETRY
			= new General("RETRY", "Retry");
		public static General ABORT
			= new General("ABORT", "Abort");
		public static General IGNORE
			= new General("IGNORE", "Ignore");
		public static General YES
			= new General("YES", "Yes");
		public static General NO
			= new General("NO", "No");
		public static General YESTOALL
			= new General("YESTOALL", "Yes to all");
		public static General NOTOALL
			= new General("NOTOALL", "No to all");
		public static General TRUE
			= new General("TRUE", "True");
		public static General FALSE
			= new General("FALSE", "False");
		/// <summary>
		/// The default text names the language of all the defaults in this class rather than being
		/// a label.
		/// </summary>
		public static General CUR_LANGUAGE
			= new General("CUR_LANGUAGE", "Default English");
		/// <summary>
		/// The default text is a fixed "0.0.0"; nothing in this class fills in a real version
		/// number.
		/// </summary>
		public static General VERSION
			= new General("VERSION", "0.0.0");
		public static General CUT
			= new General("CUT", "Cut");
		public static General COPY
			= new General("COPY", "Copy");
		public static General PASTE
			= new General("PASTE", "Paste");
		public static General DEFAULT
			= new General("DEFAULT", "Default");
		public static General DONE
			= new General("DONE", "Done");
		public static General NONE
			= new General("NONE", "None");
		public static General NOTALLOWED
			= new General("NOTALLOWED", "You are not allowed to do that");
		public static General NOTALLOWED_TITLE
			= new General("NOTALLOWED_TITLE", "Not allowed");
		/// <summary>
		/// The default text is stored in capitals, unlike most entries, so it displays in upper
		/// case as written.
		/// </summary>
		public static General ACCESSDENIED
			= new General("ACCESSDENIED", "ACCESS DENIED");
		/// <summary>
		/// This and the next entry share wording and differ only in "clip" versus "clip-list".
		/// </summary>
		public static General LOADCLIPDENIED
			= new General("LOADCLIPDENIED", "You don't have the right to call this clip. Contact your administrator.");
		public static General LOADCLIPLISTDENIED
			= new General("LOADCLIPLISTDENIED", "You don't have the right to call this clip-list. Contact your administrator.");
		public static General XMLFILE
			= new General("XMLFILE", "Xml File");
		public static General ADD
			= new General("ADD", "Add");
		public static General CREATE
			= new General("CREATE", "Create");
		public static General DELETE
			= new General("DELETE", "Delete");
		public static General MODIFY
			= new General("MODIFY", "Modify");
		public static General PROPERTIES
			= new General("PROPERTIES", "Properties");
		public static General NEW
			= new General("NEW", "New");
		public static General SAVE
			= new General("SAVE", "Save");
		public static General RENAME
			= new General("RENAME", "Rename");
		public static General NAME
			= new General("NAME", "Name");
		public static General NO_NAME
			= new General("NO_NAME", "No name");
		public static General ONLINE
			= new General("ONLINE", "On-line");
		public static General OFFLINE
			= new General("OFFLINE", "Off-line");
		public static General UNKNOWN
			= new General("UNKNOWN", "Unknown");
		public static General ORGANIZE
			= new General("ORGANIZE", "Organize");
		public static General COPYAS
			= new General("COPYAS", "Copy As");
		public static General MOVE
			= new General("MOVE", "Move");
		public static General ATTENTION
			= new General("ATTENTION", "Attention");
        public static General PREVIEW
            = new General("PREVIEW", "Preview");
        public static General TYPE
            = new General("TYPE", "Type");
        public static General WARNING
            = new General("WARNING", "Warning");
        public static General NOACTION
            = new General("NOACTION", "No Action");
		public static General NOCHANNEL
			= new General("NOCHANNEL", "No Channel");
		public static General SELECT_MODE
			= new General("SELECT_MODE", "Select Mode");
		public static General PLAY
			= new General("PLAY", "Play");
		public static General PAUSE
			= new General("PAUSE", "Pause");
		public static General RECUE
			= new General("RECUE", "Recue");
		public static General PREVIOUS
			= new General("PREVIOUS", "Previous");
		public static General NEXT
			= new General("NEXT", "Next");
		public static General SKIP
			= new General("SKIP", "Skip");
		public static General TALLY
			= new General("TALLY", "Tally");
		/// <summary>
		/// The ID string matches the field name exactly as spelled, while the default text is
		/// "SUCCESS". A lookup by ID must use the spelling in the first argument.
		/// </summary>
		public static General SUCESS
			= new General("SUCESS", "SUCCESS");
		public static General ERROR
			= new General("ERROR", "ERROR");
		public static General INPROGRESS
			= new General("INPROGRESS", "IN PROGRESS");
		/// <summary>
		/// The default text keeps a literal "%1" token inside escaped quotes; this class does not
		/// replace the token.
		/// </summary>
		public static General PROBLEM_QUERY
			= new General("PROBLEM_QUERY", "Problem with query \"%1\"");
		public static General PRINT_ERROR
			= new General("PRINT_ERROR", "Print error");
		public static General PRINTED_ON
			= new General("PRINTED_ON", "Printed on");
		/// <summary>
		/// The default text is the single word "at", a fragment rather than a full phrase.
		/// </summary>
		public static General PRINTED_AT
			= new General("PRINTED_AT", "at");
		public static General PAGE
			= new General("PAGE", "Page");
		public static General BANK
			= new General("BANK", "Bank");
		public static General QUESTION
			= new General("QUESTION", "Question");
		public static General SAVECHANGES
			= new General("SAVECHANGES", "Do you want to save your changes?");
		public static General HIDE
			= new General("HIDE", "Hide");
		public static General HELP
			= new General("HELP", "Help");
		public static General CLEAR
			= new General("CLEAR", "Clear");
		public static General FILES
			= new General("FILES", "Files");
		public static General UPDATE
			= new General("UPDATE", "Update");
		/// <summary>
		/// Last entry; a new string goes in as another static field with its own ID and default
		/// text.
		/// </summary>
		public static General RESTORE
			= new General("RESTORE", "Restore");
    }
}
