using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// stocke les infos Transfert associées aux channel
    /// </summary>
    internal interface ILogicTransfertInfo : ICloneable
    {
        /// <summary>
        /// Identifiant d'une opération de backup = JobId
        /// </summary>
        Int32 JobID { get; set; }
        /// <summary>
        /// Target type: 
        /// 0x01 : backup
        /// 0x02 : import
        /// </summary>
        CIPRemoteConstants.XFileBackupType TargetType { get; set; }
        /// <summary>
        /// Nom de la destination (Path complet)
        /// </summary>
        string TargetName { get; set; }
        /// <summary>
        /// Indicateur d'état d'une opération de backup
        /// </summary>
        CIPRemoteConstants.XFileBackupStatus Status { get; set; }
        /// <summary>
        /// description of error 
        /// </summary>
        String ErrorMsg { get; set; }
        /// <summary>
        /// Date de début d'une opération de backup
        /// </summary>
        DateTime StartTime { get; set; }
        /// <summary>
        /// Date de fin d'une opération de backup
        /// </summary>
        DateTime EndTime { get; set; }
        /// <summary>
        /// Durée d'une opération de backup
        /// </summary>
        TimeSpan Duration { get; set; }
    }
}
