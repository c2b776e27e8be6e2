/*
 * Header of a VTR batch list: name, description, date, and a status of the same type that batch
 * items use.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlBatchList
    {
        string Name { get; set; }
        string Description { get; set; }
        DateTime Date { get; set; }
        CIPRemoteConstants.VtrBatchStatus Status { get; set; }
    }
}
