namespace UserManager
{
    /// <summary>A publishing target of the users (table Target).</summary>
    public class Target
    {
        /// <summary>Column Type of table Target: 0 for a target that is a folder (shared drive).</summary>
        public enum eType
        {
            Local_File = 0
        }
    }
}
