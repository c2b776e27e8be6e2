namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    // The same class as RenlaNix.CIPRemoteConstants (009): the layered code reaches its constants and nested enums through this name.
    public class CIPRemoteConstants : RenlaNix.CIPRemoteConstants
    {
    }
}
