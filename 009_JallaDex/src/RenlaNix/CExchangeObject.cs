/*
 * Serializable carrier for what a drag, copy or paste moves between panels. The lowercase
 * properties can be set only inside the class, while the PascalCase ones are open read-write slots
 * that the caller fills for the kind named by Type.
 */
using static RenlaNix.CUtilities;

namespace RenlaNix
{
    /// <summary>
    /// Objet générique pour le passage de paramètres
    /// </summary>
    [System.Serializable]
    public class CExchangeObject
    {
        public uint uiKeyword { private set; get; }

        /// <summary>
        /// type and Type are separate properties with separate storage: setting Type leaves type
        /// unchanged, so readers must use the one the writer filled.
        /// </summary>
        public ExchangeObjectType type { private set; get; }     // type d'objet
        public object param { private set; get; }   // objet
        public object param2 { private set; get; }
        public int subId { private set; get; }

        // What the drag-and-drop and copy/paste callers carry (033, 054, 075, 091, 111, 115, 116, 138)
        public ExchangeObjectType Type { get; set; }
        public int PrimaryKey { get; set; }
        public object[] Params { get; set; }
        public object PlayListItem_item { get; set; }
        public System.Guid ElemGuid { get; set; }
        public int BinID { get; set; }
        public CIPRemoteConstants.BinType BinType { get; set; }
        public CIPRemoteConstants.EventType LogSheetType { get; set; }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TimeCode { get; set; }
        public string Text { get; set; }
        public int Channel_SerialNumber { get; set; }
        public byte Channel_Num { get; set; }
        public string Channel_Name { get; set; }
        public uint Channel_RoutageMachineNum { get; set; }
        public int PlayListItem_ClipID { get; set; }
        public int PlayListItem_Index { get; set; }
        public bool DragDropFromPlaylistGrid { get; set; }
        public bool DragDropAskedFromSoftwarePlayer { get; set; }
        public byte VideoFormat { get; set; }
        public object Timeline_item { get; set; }
    }
}
