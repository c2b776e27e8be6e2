/*
 * A serializable pair of From and To addresses. Clone copies each non-null end through
 * IPAddressExtend.Clone and leaves a null end null. No order between the two ends is enforced.
 */
using System;
using System.Net;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    [Serializable]
    public sealed class IPAddressRange : ICloneable
    {
        public IPAddress From { get; set; }
        public IPAddress To { get; set; }

        public object Clone()
        {
            IPAddressRange ipAddressRange = new IPAddressRange();

            if ( From != null )
                ipAddressRange.From = IPAddressExtend.Clone( From );
            
            if ( To != null )
                ipAddressRange.To = IPAddressExtend.Clone( To );

            return ipAddressRange;
        }
    }
}
