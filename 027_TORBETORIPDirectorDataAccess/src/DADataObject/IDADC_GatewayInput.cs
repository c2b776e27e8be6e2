using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// interface for DADC_GatewayInput
    /// </summary>
    internal interface IDADC_GatewayInput : IDADataObjectBase<IDADC_GatewayInput>
    {
        #region datas
        /// <summary>
        /// ID of the gateway input in the database
        /// </summary>
        DataPrimitif<int> ID { get; }

        /// <summary>
        /// ID of the corresponding gateway in the database
        /// </summary>
        DataPrimitif<int> GatewayID { get; }

        /// <summary>
        /// Name of the gateway input
        /// </summary>
        DataPrimitif<string> Name { get; }

        /// <summary>
        /// Index of the gateway input
        /// </summary>
        DataPrimitif<byte> Index { get; }
        #endregion
    }
}
