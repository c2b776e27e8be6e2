namespace MetadataManager {

    /// <summary>
    /// Defines the type of user field for GUI user fields manager
    /// </summary>
    public enum UFTYPE {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 is not a member.
        /// </summary>
        TEXT = 1, COMBO, MEMO, TC, DATE, NUMBER, UNDEFINED
    }

}
