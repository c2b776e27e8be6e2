/*
 * Executor for the V1 EDL node export, whose result is an XmlDocument holding the exported
 * playlist node.
 */
using System.Xml;
using Infra = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicExportPlaylistToEdlNodeV1Execute : ILogicActionExecuteBase<ILogicExportPlaylistToEdlNodeV1Params, ILogicExportPlaylistToEdlNodeV1Check, Infra.IEmpty>
    {
        XmlDocument PlaylistNode { get; set; }
    }
}
