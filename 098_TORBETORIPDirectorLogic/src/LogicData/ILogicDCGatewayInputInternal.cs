/*
 * Extends ILogicDCGatewayInput with a settable ID, name, byte index and gateway ID, all wrapped in
 * DataPrimitif. It also adds conversion to and from IDADC_GatewayInput, reached through the DA
 * namespace alias, and cloning.
 */
using DA = TORBETOR.IPDirector.DataAccess;
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What DCGatewayInput offers through this interface.
    /// </summary>
    internal interface ILogicDCGatewayInputInternal : ILogicDCGatewayInput
    {
        DataPrimitif<int> ID { get; set; }
        DataPrimitif<string> Name { get; set; }
        DataPrimitif<byte> Index { get; set; }
        DataPrimitif<int> GatewayID { get; set; }
        void From(DA.DADataObject.IDADC_GatewayInput _da);
        DA.DADataObject.IDADC_GatewayInput To();
        /// <summary>
        /// CompareTo takes object, the shape of IComparable.CompareTo, so a caller can pass a value
        /// of any type.
        /// </summary>
        int CompareTo(object obj);
        object Clone();
    }
}
