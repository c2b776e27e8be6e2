/*
 * Defines the text entries for layout screens: saving and naming layouts, property column labels,
 * icon selection, the search bar and its buttons, and deleting shortcut layout toolbars. Each is a
 * static Layout built from a resource ID and a default string passed to the JallaDexDefinition
 * base. The private constructor limits the set to these fields.
 */
using System;

namespace JallaDex
{
	/// <summary>
	/// Translations
	/// </summary>
    [Serializable]
    public class Layout : JallaDexDefinition
    {
        private Layout(string _ID_Rsx, string _DefaultString)
            : base(_ID_Rsx, _DefaultString)
        {
        }

        /// <summary>
        /// Here the ID does not mirror the field name: SAVECURRENTLAYOUTCAPTION maps to
        /// LAYOUT_SAVECURRENTCAPTION. IDs therefore cannot be derived from field names, so keep the
        /// ID string unchanged when renaming a field.
        /// </summary>
        public static Layout SAVECURRENTLAYOUTCAPTION = new Layout("LAYOUT_SAVECURRENTCAPTION", "Save current layout");
        public static Layout SAVECURRENTLAYOUTMSG = new Layout("LAYOUT_SAVECURRENTMSG", "The layout opened in your workspace has changed.  Would you like to save it ?");
        public static Layout NEWLAYOUTCAPTION = new Layout("LAYOUT_NEWCAPTION", "New Layout");
        public static Layout SAVELAYOUTCAPTION = new Layout("LAYOUT_SAVECAPTION", "Save Current Layout As");
        public static Layout PROPLAYOUTCAPTION = new Layout("LAYOUT_PROPCAPTION", "Properties");
        public static Layout SELECTICON = new Layout("LAYOUT_SELECTICON", "Select icon");

        public static Layout ICON_OPEN = new Layout("LAYOUT_ICON_OPEN", "Open icon");
        /// <summary>
        /// The default is a file type description containing the *.ico pattern, not a caption.
        /// </summary>
        public static Layout ICON_OPEN_FILE = new Layout("LAYOUT_ICON_OPEN_FILE", "ico Files (*.ico)");


        /// <summary>
        /// NAME through ICON are short field labels whose IDs are LAYOUT_ plus the field name.
        /// </summary>
        public static Layout NAME = new Layout("LAYOUT_NAME", "Name");
        public static Layout DESCRIPTION = new Layout("LAYOUT_DESCRIPTION", "Description");
        public static Layout OWNER = new Layout("LAYOUT_OWNER", "Owner");
        public static Layout PUBLISH = new Layout("LAYOUT_PUBLISH", "Publish");
        public static Layout DATE = new Layout("LAYOUT_DATE", "Date");
        public static Layout ICON = new Layout("LAYOUT_ICON", "Icon");

        public static Layout SEARCHFOR = new Layout("LAYOUT_SEARCHFOR", "Search for : ");
        /// <summary>
        /// The default text for the cancel-search button is the single character X.
        /// </summary>
        public static Layout BTCANCELSEARCH = new Layout("LAYOUT_BTCANCELSEARCH", "X");
        public static Layout LINKLAYOUT = new Layout("LAYOUT_LINKLAYOUT", "Link Layout");
        public static Layout LOADLAYOUT = new Layout("LAYOUT_LOADLAYOUT", "Load Layout");
        public static Layout DELLAYOUT = new Layout("LAYOUT_DELLAYOUT", "Delete Layout");
        public static Layout BTCLOSE = new Layout("LAYOUT_BTCLOSE", "Close");
        public static Layout BTOPEN = new Layout("LAYOUT_BTOPEN", "Open");
        public static Layout BTDELETE = new Layout("LAYOUT_BTDELETE", "Delete");
        public static Layout BTLOAD = new Layout("LAYOUT_BTLOAD", "Load");
        public static Layout BTLINK = new Layout("LAYOUT_BTLINK", "Link");

        /// <summary>
        /// The message and title form a confirmation pair, and the message is phrased as a
        /// question.
        /// </summary>
        public static Layout DELETETOOLBAR_MSG = new Layout("LAYOUT_DELETETOOLBAR_MSG", "Are you sure you want to delete this shortcut layout tool bar ?");
        public static Layout DELETETOOLBAR_TITLE = new Layout("LAYOUT_DELETETOOLBAR_TITLE", "Delete shortcut layout tool bar");

	}
}
