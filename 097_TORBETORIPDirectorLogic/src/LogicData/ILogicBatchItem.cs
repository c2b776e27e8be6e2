using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Describes one cloneable batch entry. ID is read-only and every other member is settable. The
    /// job, status, format and primary time code are plain CIPRemoteConstants values, and keywords,
    /// groups and send-to targets are attached as lists.
    /// </summary>
    internal interface ILogicBatchItem : ICloneable
    {
        /// <summary>
        /// The only get-only member, so an entry's identity cannot be reassigned through this
        /// interface.
        /// </summary>
        int ID { get; }
        int UserID { get; set; }

        short Position { get; set; } //LS
        short DigitizePosition { get; set; } //MS

        string ClipName { get; set; } //MS
        string TapeID { get; set; } //LS
        string VarID { get; set; } //LS
        string UmID { get; set; } //LS

        byte Level { get; set; } // Show only CLIP or CLIP + Related Media

        CIPRemoteConstants.FillAndKeyType Type { get; set; } //LS

        TimeCode TcIn { get; set; } //LS

        TimeCode TcOut { get; set; } //LS

        /// <summary>
        /// Duration is a separate int setter beside TcIn and TcOut, so it is not recomputed from
        /// them by this contract.
        /// </summary>
        int Duration { get; set; } //LS

        CIPRemoteConstants.VtrBatchStatus Status { get; set; } //system managed

        CIPRemoteConstants.LSM_Video VideoFormat { get; set; } //MS

        CIPRemoteConstants.TC_PRIMARY PrimaryTC { get; set; } //LS

        CIPRemoteConstants.VtrJobType Job { get; set; } //MS or LS

        string ErrorMessage { get; set; }

        /// <summary>
        /// The three list properties have setters, so a caller can replace a whole list as well as
        /// edit its entries.
        /// </summary>
        List<ILogicKeyword> Keywords { get; set; }

        List<ILogicUser> Groups { get; set; }

        List<ILogicBatchItemSendTo> SendTo { get; set; }
        
        /// <summary>
        /// The clip naming pattern and the postfix counter flag are separate settings. How they
        /// combine is left to the implementation.
        /// </summary>
        string ClipNameFormatString { get; set; }
        bool UsePostfixNameCounter { get; set; }

        short Guardband { get; set; }
    }
}
