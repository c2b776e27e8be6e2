/*
 * Declares the settable parameters for inserting a virtual element into a playlist. These are a
 * name, In and Out timecodes with a boundaries mode, the VarID and VarIDKey strings, and
 * third-party and custom fields. Flags cover defaults, notification and checks.
 */
using System;

using TORBETOR.IPDirector.Logic.LogicData;

using TORBETOR.IPDirector.Logic.LogicAction;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    // Interface for virtual playlist insertion - RecW SubGUI
    internal interface ILogicInsertVirtualElemParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl { get; set; }
		Guid DestGuid { get; set; }        
        Guid ParentGuid { get; set; }
        string Name { get; set; }
        TimeCode In { get; set; }
        TimeCode Out { get; set; }
        string VarID { get; set; }
        string VarIDKey { get; set; }

        CIPRemoteConstants.BoundariesMode BoundariesMode { get; set; }
        string ThirdPartyID { get; set; }
        string CustomField1 { get; set; }
        string CustomField2 { get; set; }
        string CustomField3 { get; set; }
        string CustomField4 { get; set; }
        string CustomField5 { get; set; }
        string CustomField6 { get; set; }
        bool TakeDefaultSettings { get; set; }
        Guid ElemGuid { get; set; }
        bool SendNotification { get; set; }

        /// <summary>
        /// The element object and ElemGuid are separate settable values, so each is set
        /// independently.
        /// </summary>
        ILogicIpdBasedPlaylistElem ElemToInsert { get; set; }

        bool CheckLinkedPl { get; set; }
        bool SendCheckModification { get; set; }
    }
}
