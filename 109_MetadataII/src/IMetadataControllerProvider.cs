using IpdDataObject;
namespace MetadataII
{
    /// <summary>
    /// Allows classes to obtain a reference to the metadata controller.
    /// </summary>
    public interface IMetadataControllerProvider
    {
        /// <summary>
        /// Implementations return the shared controller instance; callers should not replace it.
        /// </summary>
        IMetadataController MetadataController { get; }
    }
}
