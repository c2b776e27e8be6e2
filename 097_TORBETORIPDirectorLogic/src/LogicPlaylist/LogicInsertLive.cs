/*
 * Declares two interfaces for inserting a live element into a playlist. ILogicInsertLiveParams
 * holds the inputs. ILogicInsertLiveExecute is an execute action typed on those params,
 * ILogicInsertLiveCheck and IEmpty, and adds a settable LastElemGuid.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    //Interface for live insert execute action
    internal interface ILogicInsertLiveExecute : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionExecuteBase<ILogicInsertLiveParams, ILogicInsertLiveCheck, IEmpty>
    {
        Guid LastElemGuid { get; set; }
    }

    //Interface for live insert
    internal interface ILogicInsertLiveParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl { get; set; }
        Guid DestGuid { get; set; }
        Guid ParentGuid { get; set; }
        uint Sn { get; set; }
        /// <summary>
        /// Cam is a single char, so it holds exactly one UTF-16 character.
        /// </summary>
        char Cam { get; set; }
        TimeCode Delay { get; set; }
        TimeCode DelayDuration { get; set; }
        TimeCode TCIn { get; set; }
        TimeCode TCOut { get; set; }
        string ThirdPartyID { get; set; }
        string CustomField1 { get; set; }
        string CustomField2 { get; set; }
        string CustomField3 { get; set; }
        string CustomField4 { get; set; }
        string CustomField5 { get; set; }
        string CustomField6 { get; set; }
        /// <summary>
        /// In and out positions are given twice: as TimeCode values in TCIn and TCOut, and as
        /// unsigned field numbers in FieldIn and FieldOut.
        /// </summary>
        uint FieldIn { get; set; }
        uint FieldOut { get; set; }

        bool SendCheckModification { get; set; }
    }
}
