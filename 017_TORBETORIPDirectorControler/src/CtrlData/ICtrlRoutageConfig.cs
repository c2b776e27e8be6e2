/*
 * Configuration and state of the Routage component, reached through
 * ICtrlRemoteClient.RoutageConfig. AvailableConnections and Connections are get-only observable
 * collections of ICtrlConnection, so their contents can change while the collection references
 * stay fixed. Every other member is a plain settable value, including the install and trace flags,
 * the link numbers, a Status and a Version string.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlRoutageConfig
    {
        ICtrlObservableCollection<ICtrlConnection> AvailableConnections { get; }
        ICtrlObservableCollection<ICtrlConnection> Connections          { get; }
        Boolean DisplayTrace                                            { get; set; }
        Boolean IsAvhPresent                                            { get; set; }
        Boolean IsInstalled                                             { get; set; }
        /// <summary>
        /// The whole array is replaced through the setter; each element is a byte from 0 to 255.
        /// </summary>
        Byte[]  MatricePhysicalToLogical                                { get; set; }
        /// <summary>
        /// NumUser is UInt16 here, while ICtrlRemoteClient.NumUser is Int32 and
        /// ICtrlStorage.NumUser is byte, so converting between them needs range checks: 300 fits
        /// UInt16 but not byte.
        /// </summary>
        UInt16  NumUser                                                 { get; set; }
        Int32   PcLink                                                  { get; set; }
        Int32   PcLinkUp                                                { get; set; }
        String  SharedConfigFile                                        { get; set; }
        CtrlEnumStatus Status                                           { get; set; }
        String  Version                                                 { get; set; }
        String  WorkGroup                                               { get; set; }
        String  WorkstationDescription                                  { get; set; }
        /// <summary>
        /// XtLink and PcLink each have an Int32 ...Up counterpart; the interface does not tie a
        /// link value to its Up value.
        /// </summary>
        Int32   XtLink                                                  { get; set; }
        Int32   XtLinkUp                                                { get; set; }
    }
}
