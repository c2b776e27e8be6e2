/*
 * Declares the settable parameters for inserting a black clip into a playlist. It extends
 * ILogicActionParamsBase and holds data only.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    // Interface for insert action for playlist - RecW SubGUI
    internal interface ILogicInsertBlackClipParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl { get; set; }
		Guid DestGuid { get; set; }        
        Guid ParentGuid { get; set; }
        /// <summary>
        /// Duration is unsigned, so a negative length cannot be passed.
        /// </summary>
        uint Duration { get; set; }
        string ThirdPartyID { get; set; }
        string CustomField1 { get; set; }
        string CustomField2 { get; set; }
        string CustomField3 { get; set; }
        string CustomField4 { get; set; }
        string CustomField5 { get; set; }
        string CustomField6 { get; set; }
        Guid ElemGuid { get; set; }
        bool FromGangManager { get; set; }

        /// <summary>
        /// The clip is carried both as an element object here and by the separate ElemGuid, so the
        /// two are set independently.
        /// </summary>
        ILogicIpdBasedPlaylistElem BlackClipToInsert { get; set; }

        bool SendCheckModification { get; set; }
        bool TakeDefaultSettings { get; set; }
    }
}
