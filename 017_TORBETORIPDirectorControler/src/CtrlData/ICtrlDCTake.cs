/*
 * Internal contract for one take of a DC production. It holds index and scene number as ushort
 * values from 0 to 65535, a production id, TC track, in, out and duration, a bad-take flag,
 * running stream and XT counts, and separate XT, stream, logic, cut-association, source-creation
 * and visual statuses. IEquatable gives lists a typed equality check.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDCTake : IEquatable<ICtrlDCTake>
    {
        int ID { get; set; }
        ushort Index { get; set; }
        int ProductionID { get; set; }
        ushort SceneNumber { get; set; }
        TimeCode TCTrack { get; set; }
        TimeCode TCIn { get; set; }
        TimeCode TCOut { get; set; }
        bool IsBad { get; set; }
        string Name { get; set; }
        TimeCode Duration { get; set; }
        int NbRunningStream { get; set; }
        int NbRunningXT { get; set; }
        CtrlDCTakeStatus XTStatus { get; set; }
        CtrlDCTakeStatus StreamStatus { get; set; }
        CtrlDCTakeLogicStatus LogicStatus { get; set; }
        CtrlDCCutAssociationStatus CutAssociationStatus { get; set; }
        CtrlDCSourceByTakeCreationStatus SourceByTakeCreationStatus { get; set; }
        CtrlDCTakeVisualStatus VisualStatus { get; set; }
        /// <summary>
        /// Both computation methods take no arguments and return void, so any result appears only
        /// through the take's properties.
        /// </summary>
        void StartTCOutComputation();
        void StopTCOutComputation();
    }
}
