namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Plain settings holder with no conversion or validation of its own.
    /// </summary>
    internal class IPBrowseConfigSmallElements : ILogicIPBrowseConfigSmallElements
    {

        #region Properties
        /// <summary>
        /// Auto logout mechanism
        /// </summary>
        public int AutoLogoutTimeout { get; set; }

        /// <summary>
        /// nr. of outputet records from search action
        /// </summary>
        public int LimitResultCount { get; set; }

        /// <summary>
        /// Ob IP-Browse Thumbnails anzeigen soll
        /// </summary>
        public bool ShowThumbnails { get; set; }

        /// <summary>
        /// Soll der Default_Search_IsClip Button aktiviert oder deaktiviert sein
        /// </summary>
        public bool DefaultSearchIsClip { get; set; }

        #endregion
    }
}
