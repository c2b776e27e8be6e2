/*
 * Declares the settable parameters for inserting a comment element into a playlist: the text,
 * foreground and background colours, third-party and custom fields, and the placement Guids.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    // Interface for insert action for playlist - RecW SubGUI
    internal interface ILogicInsertCommentParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        ILogicIpdBasedPlaylistItem Pl { get; set; }
		Guid DestGuid { get; set; }        
        Guid ParentGuid { get; set; }
        string Comment { get; set; }
        /// <summary>
        /// Each colour channel is a separate byte in 0–255, so pure red is R=255, G=0, B=0. No
        /// alpha channel is carried.
        /// </summary>
        byte ForeColor_R { get; set; }
        byte ForeColor_G { get; set; }
        byte ForeColor_B { get; set; }
        byte BackColor_R { get; set; }
        byte BackColor_G { get; set; }
        byte BackColor_B { get; set; }
        string ThirdPartyID { get; set; }
        string CustomField1 { get; set; }
        string CustomField2 { get; set; }
        string CustomField3 { get; set; }
        string CustomField4 { get; set; }
        string CustomField5 { get; set; }
        string CustomField6 { get; set; }

        ILogicIpdBasedPlaylistElem CommentToInsert { get; set; }

        bool CheckLinkedPl { get; set; }
        bool SendCheckModification { get; set; }

        Guid ElemGuid { get; set; }
    }
}
