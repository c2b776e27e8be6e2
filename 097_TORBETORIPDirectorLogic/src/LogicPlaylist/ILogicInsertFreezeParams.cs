using TORBETOR.IPDirector.LogicFactory.PlaylistElemValidator;
using TORBETOR.IPDirector.LogicFactory.PostLoad;

using TORBETOR.IPDirector.LogicFactory.Media;
using TORBETOR.IPDirector.LogicFactory.MediaEventValidator;
using TORBETOR.IPDirector.Logic.Subset;
using TORBETOR.IPDirector.LogicFactory.Settings;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LicenseData;
using TORBETOR.IPDirector.Logic.PmtData;
using TORBETOR.IPDirector.Logic.EffectData;
using TORBETOR.IPDirector.Logic.ObjectTransform;
using TORBETOR.IPDirector.Logic.SerializationData;
using TimeTickets = TORBETOR.IPDirector.Logic.LogicData.ILogicChannelTimeTicketTableEntry;

using TORBETOR.IPDirector.Logic.LogicAction;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    // Interface for insert freeze action for playlist - RecW SubGUI
    internal interface ILogicInsertFreezeParams : TORBETOR.IPDirector.Logic.LogicAction.ILogicActionParamsBase
    {
        /// <summary>
        /// Freeze is placed relative to Elem in Pl. FreezeTc together with Field gives the frozen
        /// frame, and InsertMode picks where it goes.
        /// </summary>
        ILogicIpdBasedPlaylistItem Pl { get; set; }
        ILogicIpdBasedPlaylistElem Elem { get; set; }
        uint Field { get; set; }
        /// <summary>
        /// Freeze length, with unsigned units that this interface does not fix.
        /// </summary>
        uint Duration { get; set; }
        TimeCode FreezeTc { get; set; }
        CIPRemoteConstants.ElemFreezeMode FreezeType { get; set; }
        CIPRemoteConstants.InsertMode InsertMode { get; set; }
    }
}
