/*
 * One display row for a send-to destination: an untyped Icon, Id and Name, a CtrlSendToType, an
 * ICtrlToken, a Parent and four status flags.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlFilters;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlSendToStatusRow
    {
         Object    Icon { get; set; }
         Int32     Id { get; set; }
         String    Name { get; set; }
         /// <summary>
         /// NotSend, InProgress, Failed and Succeeded are separate Booleans, so nothing here keeps
         /// exactly one of them true; the implementer has to keep them consistent.
         /// </summary>
         Boolean   NotSend { get; set; }
         Boolean   InProgress { get; set; }
         Boolean   Failed { get; set; }
         Boolean   Succeeded { get; set; }
         ICtrlToken Token { get; set; }
         CtrlSendToType Type { get; set; }
         /// <summary>
         /// The qualified name resolves to the ICtrlSendTo in the CtrlFilters namespace, not to
         /// CtrlData.ICtrlSendTo declared alongside this interface.
         /// </summary>
         CtrlFilters.ICtrlSendTo Parent { get; set; }
    }
}
