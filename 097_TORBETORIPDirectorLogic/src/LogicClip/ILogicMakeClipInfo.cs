/*
 * Make-clip settings: whether an LsmID can be given, must be given, or must be given in full, the
 * user clip number, the remote mode, and whether hi-res content is included.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicMakeClipInfo
    {
        bool CanSpecifyLsmID { get; set; }

        bool FullLsmIDNeeded { get; set; }

        bool LsmIDRequired { get; set; }

        byte NumUserClip { get; set; }

        CIPRemoteConstants.Mode Mode { get; set; }

        bool ContainsHiResClipOrFile { get; set; }
    }
}
