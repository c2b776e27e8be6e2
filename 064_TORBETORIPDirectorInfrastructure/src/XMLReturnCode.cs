namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// One error found while reading an XML document (import of metadata, profiles, EDL...). The
    /// layered parts only carry these in lists (List&lt;XMLReturnCode&gt;) between the import
    /// methods and the operations that report them.
    /// </summary>
    public class XMLReturnCode
    {
    }
}
