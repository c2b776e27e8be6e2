/*
 * Records one ping outcome together with the local time at which the record was created.
 */
using System;

namespace NetConfiguration
{
    class PingHistory
    {
        /// <summary>
        /// Filled in when the object is constructed, so it marks when the result was recorded.
        /// </summary>
        public DateTime time = DateTime.Now;
        public EnumPingResponse EnumPingResponse = EnumPingResponse.Error;

        public PingHistory(EnumPingResponse _EnumPingResponse)
        {
            this.EnumPingResponse = _EnumPingResponse;
        }
    }
}
