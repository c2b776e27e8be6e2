namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// The kind of an installed .NET Framework (FrameworkVersion.Type), written after its version.
    /// </summary>
    public enum FrameworkVersionType
    {
        NoType
    }
}
