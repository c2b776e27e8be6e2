namespace MetadataManager {
    
    /// <summary>
    /// Defines the mode to the metadata manager. It can be set to a specific profile or to a specific metaprofile
    /// </summary>
     public enum TYPE { SESSION = 1, PROFILE, METAPROFILE }
}
