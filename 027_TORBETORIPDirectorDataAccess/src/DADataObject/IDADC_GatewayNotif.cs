using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// interface for DADC_GatewayNotif
    /// </summary>
    internal interface IDADC_GatewayNotif : IDADataObjectBase<IDADC_GatewayNotif>
    {
        #region datas
        /// <summary>
        /// ID of the notification in database
        /// </summary>
        DataPrimitif<int> ID { get; }

        /// <summary>
        /// ID of the corresponding gateway in database
        /// </summary>
        DataPrimitif<int> GatewayID { get; }

        /// <summary>
        /// Timecode where the notif happend
        /// </summary>
        DataObject<TimeCode> TimeCode { get; }

        /// <summary>
        /// Index of the corresponding source in database
        /// </summary>
        DataPrimitif<byte> SourceIndex { get; }
        #endregion
    }
}
