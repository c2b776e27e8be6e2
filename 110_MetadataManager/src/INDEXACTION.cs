namespace MetadataManager {

    /// <summary>
    /// Defines the event happened on user fileds list. New element added, old element removed, nothing happened but list refresh
    /// </summary>
    public enum INDEXACTION
    {
         /// <summary>
         /// Add is 0, Remove 1 and Nothing 2, following declaration order.
         /// </summary>
         Add = 0, Remove, Nothing
    }

}
