/*
 * Pairs a send-to ID with its VtrBatchItemSentToType. When unset, the ID reads as 0 and the type
 * reads as the enum's zero value.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class VtrBatchItemSendToIdSendToType : IDAVtrBatchItemSendToIdSendToType
    {
        public Int32 SendToId
        {
            get;
            set;
        }

        public CIPRemoteConstants.VtrBatchItemSentToType SendToType
        {
            get;
            set;
        }
    }
}
