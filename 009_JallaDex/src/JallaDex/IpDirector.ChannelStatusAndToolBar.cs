/*
 * Adds two nested groups of text entries to the partial IpDirector class: one for recorder and
 * player channel commands, and one for naming toolbars and toolbar items. Each entry is a static
 * instance built from a resource ID and a default English string, both passed to the
 * JallaDexDefinition base constructor. Callers reach them as IpDirector.ChannelStatus.X or
 * IpDirector.FormToolBar.X.
 */
using System;

namespace JallaDex
{
	/// <summary>
	/// Translations for IpDirector Client
	/// </summary>
    public partial class IpDirector : JallaDexDefinition
	{
        /// <summary>
        /// Marked Serializable so runtime serialization can carry these entries along with the
        /// objects that hold them.
        /// </summary>
        [Serializable]
        public class ChannelStatus : JallaDexDefinition
        {
            /// <summary>
            /// Only code inside this class can call this private constructor, so the set of channel
            /// status texts is exactly the static fields below.
            /// </summary>
            private ChannelStatus(string _ID_Rsx, string _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            {
            }

            /// <summary>
            /// Each ID is the IPDIRECTOR_CHANNEL_STATUS_ prefix plus the field name. The base
            /// receives the ID string, not the field name, so renaming a field does not change its
            /// key, but editing the string does.
            /// </summary>
            public static ChannelStatus SEL_REC = new ChannelStatus("IPDIRECTOR_CHANNEL_STATUS_SEL_REC", "Recorder channels selection");
            public static ChannelStatus DEFINE_REC = new ChannelStatus("IPDIRECTOR_CHANNEL_STATUS_DEFINE_REC", "Define the recorder channels");
            public static ChannelStatus SEL_PLAY = new ChannelStatus("IPDIRECTOR_CHANNEL_STATUS_SEL_PLAY", "Player channels selection");
            public static ChannelStatus DEFINE_PLAY = new ChannelStatus("IPDIRECTOR_CHANNEL_STATUS_DEFINE_PLAY", "Define the player channels");
            public static ChannelStatus VIEW_RECORDERS = new ChannelStatus("IPDIRECTOR_CHANNEL_STATUS_VIEW_RECORDERS", "View Recorders");
            public static ChannelStatus VIEW_PLAYERS = new ChannelStatus("IPDIRECTOR_CHANNEL_STATUS_VIEW_PLAYERS", "View Players");
            public static ChannelStatus ADD_REMOVE_RECORDERS = new ChannelStatus("IPDIRECTOR_CHANNEL_STATUS_ADD_REMOVE_RECORDERS", "Add/Remove Recorders...");
            public static ChannelStatus ADD_REMOVE_PLAYERS = new ChannelStatus("IPDIRECTOR_CHANNEL_STATUS_ADD_REMOVE_PLAYERS", "Add/Remove Players...");
            public static ChannelStatus VIEW_ALL_RECORDERS = new ChannelStatus("IPDIRECTOR_CHANNEL_STATUS_VIEW_ALL_RECORDERS", "View All Recorders");
            public static ChannelStatus VIEW_ALL_PLAYERS = new ChannelStatus("IPDIRECTOR_CHANNEL_STATUS_VIEW_ALL_PLAYERS", "View All Players");
            public static ChannelStatus REMOVE = new ChannelStatus("IPDIRECTOR_CHANNEL_STATUS_REMOVE", "Remove");
        }

        [Serializable]
        public class FormToolBar : JallaDexDefinition
        {
            /// <summary>
            /// Uses the same private-constructor pattern as ChannelStatus, so only the fields
            /// declared here exist.
            /// </summary>
            private FormToolBar(string _ID_Rsx, string _DefaultString)
                : base(_ID_Rsx, _DefaultString)
            {
            }

            /// <summary>
            /// Entries come in pairs: a caption (RENAME, NEW, ITEM_RENAME, ITEM_NEW) and a matching
            /// _TEXT prompt. The two rename prompts end in a colon and the two new prompts do not.
            /// </summary>
            public static FormToolBar RENAME = new FormToolBar("IPDIRECTOR_FORMTOOLBAR_RENAME", "Rename ToolBar");
            public static FormToolBar RENAME_TEXT = new FormToolBar("IPDIRECTOR_FORMTOOLBAR_RENAME_TEXT", "Name of the toolbar :");
            public static FormToolBar NEW = new FormToolBar("IPDIRECTOR_FORMTOOLBAR_NEW", "New ToolBar");
            public static FormToolBar NEW_TEXT = new FormToolBar("IPDIRECTOR_FORMTOOLBAR_NEW_TEXT", "Name of the new toolbar");
            public static FormToolBar ITEM_RENAME = new FormToolBar("IPDIRECTOR_FORMTOOLBAR_ITEM_RENAME", "Rename ToolBar Item");
            public static FormToolBar ITEM_RENAME_TEXT = new FormToolBar("IPDIRECTOR_FORMTOOLBAR_ITEM_RENAME_TEXT", "Name of the toolbar item :");
            public static FormToolBar ITEM_NEW = new FormToolBar("IPDIRECTOR_FORMTOOLBAR_ITEM_NEW", "New ToolBar Item");
            public static FormToolBar ITEM_NEW_TEXT = new FormToolBar("IPDIRECTOR_FORMTOOLBAR_ITEM_NEW_TEXT", "Name of the new toolbar item");
        }
	}
}
