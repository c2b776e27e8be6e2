namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// The data of an event that carries none (Empty.Instance).
    /// </summary>
    public interface IEmpty
    {
    }
}
