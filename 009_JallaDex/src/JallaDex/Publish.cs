/*
 * Defines the text entries for publishing clips, log sheets, playlists, timelines and bins to
 * groups. These include properties dialog titles, owner and login labels, and the messages shown
 * when publishing is refused. Each is a static Publish built from a resource ID and a default
 * string passed to the JallaDexDefinition base, and the private constructor limits the set to
 * these fields.
 */
using System;

namespace JallaDex
{
	/// <summary>
	/// Translations
	/// </summary>
    [Serializable]
    public class Publish : JallaDexDefinition
    {
        private Publish(string _ID_Rsx, string _DefaultString)
            : base(_ID_Rsx, _DefaultString)
        {
        }
        /// <summary>
        /// This ID is the bare word PUBLISH. Every other ID in the class is PUBLISH_ followed by a
        /// suffix.
        /// </summary>
        public static Publish PUBLISH = new Publish("PUBLISH", "Publish");
        public static Publish CLIP = new Publish("PUBLISH_CLIP", "Publish clip");
        /// <summary>
        /// The short field names LS, PL and TL correspond to the log sheet, play-list and timeline
        /// texts, as their defaults show.
        /// </summary>
        public static Publish LS = new Publish("PUBLISH_LS", "Publish log sheet");
        public static Publish PL = new Publish("PUBLISH_PL", "Publish play-list");
        public static Publish TL = new Publish("PUBLISH_TL", "Publish timeline");
        public static Publish BIN = new Publish("PUBLISH_BIN", "Publish bin");
        public static Publish AVAILABLEGROUPS = new Publish("PUBLISH_AVAILABLEGROUPS", "Available groups");
        public static Publish SELECTEDGROUPS = new Publish("PUBLISH_SELECTEDGROUPS", "Selected groups");
        public static Publish RESETSELECTED = new Publish("PUBLISH_RESETSELECTED", "Clear selection");
        public static Publish PROPERTIES = new Publish("PUBLISH_PROPERTIES", "Properties");
        public static Publish BINPROPERTIES = new Publish("PUBLISH_BINPROPERTIES", "Bin Properties");
        public static Publish BINTREEPROPERTIES = new Publish("PUBLISH_BINTREEPROPERTIES", "Bin Tree Properties");
        public static Publish CLIPPROPERTIES = new Publish("PUBLISH_CLIPPROPERTIES", "Clip Properties");
        public static Publish CLIPLISTPROPERTIES = new Publish("PUBLISH_CLIPLISTPROPERTIES", "Clip-list Properties");
        public static Publish TIMELINEPROPERTIES = new Publish("PUBLISH_TIMELINEPROPERTIES", "Timeline Properties");
        /// <summary>
        /// The field name says event, but the ID suffix and the default text refer to log sheet
        /// properties.
        /// </summary>
        public static Publish EVENTPROPERTIES = new Publish("PUBLISH_EVENTPROPERTIES", "Log Sheet Properties");
        public static Publish PUBLISHEDGROUPS = new Publish("PUBLISH_PUBLISHEDGROUPS", "Published Groups");
        public static Publish OWNER = new Publish("PUBLISH_OWNER", "Owner");
        /// <summary>
        /// The four user labels from GROUPS to LOGIN end in a colon as part of their default text.
        /// </summary>
        public static Publish GROUPS = new Publish("PUBLISH_GROUPS", "Groups :");
        public static Publish SURNAME = new Publish("PUBLISH_SURNAME", "Surname :");
        public static Publish NAME = new Publish("PUBLISH_NAME", "Name :");
        public static Publish LOGIN = new Publish("PUBLISH_LOGIN", "Login :");

        /// <summary>
        /// The default text contains the literal token %1, which nothing in this class replaces.
        /// Code that displays this text must substitute a value itself. The same applies to the
        /// playlist message below.
        /// </summary>
        public static Publish CLIPNOTBEPUBLISHED = new Publish("PUBLISH_CLIPNOTBEPUBLISHED", "The clip %1 could not be published because I don't have the right to publish this clip");
        public static Publish PLAYLISTNOTBEPUBLISHED = new Publish("PUBLISH_PLAYLISTNOTBEPUBLISHED", "The playlist %1 could not be published because I don't have the right to publish this playlist");
    }
}
