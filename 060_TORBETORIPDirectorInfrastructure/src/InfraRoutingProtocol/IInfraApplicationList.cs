/*
 * Typed list of application info entries that adds bulk AddRange and an in-place Sort.
 */
using System.Collections;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol
{
    internal interface IInfraApplicationList : IList<IInfraApplicationInfo>
    {
        void AddRange(IEnumerable<IInfraApplicationInfo> collection);
        void Sort();
    }
}
