using System;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Logic.LogicDragDropManagement;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Drag-and-drop payload passed between windows. Type says which group of the members below is
    /// filled; the rest stay at their defaults.
    /// </summary>
    internal interface ILogicExchangeObject : ICloneable
    {
        LogicExchangeObjectType Type { get; set; }           //spécifie le type de l'objet
        /// <summary>
        /// Primary key of the dragged database item; meaningful only for a drag based on a database
        /// row.
        /// </summary>
        int PrimaryKey { get; set; }          //pour un drag based. Clef primaire
        string Text { get; set; }            //pour un drag d'heure
        TimeCode TimeCode { get; set; }            //pour un drag de time code
        /// <summary>
        /// Video format and the SpeedN/SpeedD pair travel together with a source IN timecode, so a
        /// drop can rebuild position and speed.
        /// </summary>
        byte VideoFormat { get; set; }            //pour un drag de time code de source IN
        /// <summary>
        /// Speed is stored as a signed numerator over an unsigned denominator, so the sign of
        /// SpeedN alone carries the direction.
        /// </summary>
        short SpeedN { get; set; }            //pour un drag de time code de source IN
        ushort SpeedD { get; set; }            //pour un drag de time code de source IN

        /// <summary>
        /// These three flags record where the drag started, so the drop side can tell sources apart
        /// when Type alone is not enough.
        /// </summary>
        bool DragDropAskedFromSoftwarePlayer { get; set; }
        bool DragDropFromPlaylistGrid { get; set; }
        bool DragDropFromLastCreatedClip { get; set; }

        ILogicMetaDataProfileUFs MetadataProfileUF { get; set; }
        ILogicDCProduction[] Productions { get; set; }
  
        /// <summary>
        /// Asks the drop target to play right after loading, not just load.
        /// </summary>
        bool PreloadAndPlay { get; set; }

        /// <summary>
        /// Set when the dragged playlist content is a train of items rather than a single item.
        /// </summary>
        bool IsATrain {get;set;}
    
        //Infos remplies en cas de drag & drop de source IN
        uint Channel_SerialNumber { get; set; }
        /// <summary>
        /// Channel number and name are only filled for a source IN drag, like the serial number
        /// above.
        /// </summary>
        byte Channel_Num { get; set; }
        uint Channel_RoutageMachineNum { get; set; }
        string Channel_Name { get; set; }
        byte RollGroupID { get; set; }

        //Infos remplies en cas de drag & drop d'un item d'un train dans la liste de playlist
        int PlayListItem_Index { get; set; }
        /// <summary>
        /// Item and index are filled together, so the drop side knows which train entry moved and
        /// where it was.
        /// </summary>
        ILogicIpdBasedPlaylistElem PlayListItem_item { get; set; }

        /// <summary>
        /// Clip and tree node of the dragged playlist element, kept next to the flat item so either
        /// form can be used on drop.
        /// </summary>
        int PlayListItem_ClipID { get; set; }
        ILogicNestedSetTreeNode<ILogicIpdBasedPlaylistElem> PlaylistElem { get; set; }

        //Infos remplies en cas de drag & drop d'une playlist
        ILogicIpdBasedPlaylistItem PlayListItem { get; set; }

        //Infos remplies en cas de drag & drop d'une élément del'IN/OUT Grid
        ILogicDataTimelineElem Timeline_item { get; set; }
        
        //Infos remplies en cas de drag & drop d'un keyword
        ILogicKeywordGridElemsDragDrop KeywordGridElems { get; set; }
        /// <summary>
        /// A keyword drag fills only one of the grid elements, the tree node or the single keyword.
        /// </summary>
        ILogicNestedSetTreeNode<ILogicKeywordTreeElem> KeywordTreeElem { get; set; }
        ILogicKeyword Keyword { get; set; }
        
        //Infos remplies en cas de drag d'une identification Player
        ILogicIDLSMEx PlayerLsmID { get; set; }

        //Infos rempliessur un drag & drop de bin
        int BinID { get; set; }
        /// <summary>
        /// Guid and bin type go with BinID for a bin drag; BinType tells the target which kind of
        /// bin the ID refers to.
        /// </summary>
        Guid ElemGuid { get; set; }
        CIPRemoteConstants.BinType BinType { get; set; }

        ILogicBatchItem BatchItem { get; set; }
        /// <summary>
        /// Batch item, player and cursor flag each serve one drag Type; IsCursor marks a drag of
        /// the player cursor rather than the player.
        /// </summary>
        ILogicDataPlayer Player { get; set; }
        bool IsCursor { get; set; }
        CIPRemoteConstants.EventType LogSheetType { get; set; }
        /// <summary>
        /// Untyped extra arguments; sender and receiver must agree on their order and types.
        /// </summary>
        object[] Params { get; set; }

        ILogicMetaDataUFComboFieldValue MetadataUFComboFieldValue { get; set; }
    }
}
