using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData{
    // structure used to modify existing blocks timeline
    // This modification can only the the position of the block     
    // data are in IRQ for the offset and in track number for track position
    // this will always be related to the timelineID of the timeline object (diferent at each timeline load)

    // definition of structure see LouthMessageStructureDocument
    //[struTimeLineMoveItem] 
    // BYTE				StructVersion			-> marqueur de structure
    // STRING			GuidElem					-> UID louth ( string ) d el element
    // UINT				IRQIn							-> position in dans la timeline
    // UINT				NewIRQIn					-> nouvelle position in dans la timeline si le bloc est deplace
    // WORD				track							-> numero de la track actuel
    // WORD				NewTrack					-> nouveau numero de track si le bloc est duplace vers un autre track

    internal interface ICtrlTimelineMoveItem
    {
        /// <summary>
        /// StructVersion tags the layout of this structure so a reader can tell which fields
        /// follow; IRQIn and NewIRQIn are offsets, and Track and NewTrack are track numbers, all
        /// relative to the timeline loaded now.
        /// </summary>
        DataPrimitif<byte>		StructVersion {get;set;}
        DataPrimitif<string>	GuidElem{get;set;}
        DataPrimitif<uint>		IRQIn{get;set;} 
        /// <summary>
        /// IRQOut is not listed in the structure above, and the interface alone does not show how
        /// it is filled.
        /// </summary>
        DataPrimitif<uint>		IRQOut{get;set;} 
        /// <summary>
        /// When the block only changes track, NewIRQIn can equal IRQIn; when it only changes
        /// position, NewTrack can equal Track.
        /// </summary>
        DataPrimitif<uint>		NewIRQIn{get;set;} 
        DataPrimitif<ushort>	Track{get;set;}
        DataPrimitif<ushort>	NewTrack{get;set;} 
        
    }
}
