using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// interface for DADC_Gateway
    /// </summary>
    internal interface IDADC_Gateway : IDADataObjectBase<IDADC_Gateway>
    {
        #region datas
        /// <summary>
        /// ID of the gateway in the database
        /// </summary>
        DataPrimitif<int> ID { get; }

        /// <summary>
        /// Name of the gateway
        /// </summary>
        DataPrimitif<string> Name { get; }

        /// <summary>
        /// IP Address at which to request the Gateway
        /// </summary>
        DataPrimitif<string> IPAddress { get; }

        /// <summary>
        /// Port at which to send the request
        /// </summary>
        DataPrimitif<int> Port { get; }

        /// <summary>
        /// Gateway Status
        /// </summary>
        DataEnum<DADCGatewayStatus, byte> Status { get; }

        /// <summary>
        /// Last notification received
        /// </summary>
        DataObject<TimeCode> LastCut { get; }
        #endregion
    }
}
