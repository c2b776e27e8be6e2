/*
 * Converts between InfraServiceNameType values and their service name strings, in both directions.
 */
#region using


#endregion // using

namespace TORBETOR.IPDirector.Infrastructure.InfraZeroConfigProtocol
{
    internal interface IInfraServiceNameStatic
    {
        string GetNameFromType(InfraServiceNameType _ServiceNameType);
        InfraServiceNameType GetTypeFromName(string _Name);
    }
}
