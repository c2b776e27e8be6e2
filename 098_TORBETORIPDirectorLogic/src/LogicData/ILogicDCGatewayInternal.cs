/*
 * Extends ILogicDCGateway with read-only ID, name, IP address and port, each in a DataPrimitif
 * wrapper. It also adds a settable status, list of inputs and last-cut time code, and From and To
 * for IDADC_Gateway.
 */
using DA = TORBETOR.IPDirector.DataAccess;
using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What DCGateway offers through this interface.
    /// </summary>
    internal interface ILogicDCGatewayInternal : ILogicDCGateway
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<string> IPAddress { get; }
        DataPrimitif<int> Port { get; }
        /// <summary>
        /// Status, Inputs and LastCut are the only members that can be replaced through this
        /// interface. The other four properties expose only their wrappers.
        /// </summary>
        DataEnum<LogicDCGatewayStatus, byte> Status { get; set; }
        List<ILogicDCGatewayInput> Inputs { get; set; }
        DataObject<TimeCode> LastCut { get; set; }
        void From(DA.DADataObject.IDADC_Gateway _da);
        DA.DADataObject.IDADC_Gateway To();
        object Clone();
    }
}
