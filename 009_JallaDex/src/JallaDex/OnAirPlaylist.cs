/*
 * Holds the three text entries for the on-air playlist view, each a static OnAirPlaylist made from
 * a resource ID and a default string handed to the JallaDexDefinition base.
 */
using System;

namespace JallaDex
{
    [Serializable]
    public class OnAirPlaylist : JallaDexDefinition
    {
        private OnAirPlaylist(string _ID_Rsx, string _DefaultString)
            : base(_ID_Rsx, _DefaultString)
        {
        }

        public static OnAirPlaylist CAPTION = new OnAirPlaylist("ONAIRPLAYLIST_CAPTION", "On-Air Playlist");
        public static OnAirPlaylist TITLE1 = new OnAirPlaylist("ONAIRPLAYLIST_TITLE1", "On-Air");
        public static OnAirPlaylist TITLE2 = new OnAirPlaylist("ONAIRPLAYLIST_TITLE2", "Channels");
    }
}
