/*
 * Executor for the V2 EDL node export; it has the same shape as V1, with an XmlDocument result in
 * PlaylistNode.
 */
using System.Xml;
using Infra = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicExportPlaylistToEdlNodeV2Execute : ILogicActionExecuteBase<ILogicExportPlaylistToEdlNodeV2Params, ILogicExportPlaylistToEdlNodeV2Check, Infra.IEmpty>
    {
        XmlDocument PlaylistNode { get; set; }
    }
}
