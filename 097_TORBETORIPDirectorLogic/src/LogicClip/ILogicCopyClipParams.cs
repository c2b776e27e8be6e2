/*
 * Copy-clip parameters: source and destination IDLsm, a ForceIDLsm byte, and timecode reference
 * data, given as an LSM serial number plus byte camera, extended and video-format fields.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicCopyClipParams : ILogicActionParamsBase
	{
        ILogicIDLSMEx IDLsmSource { get; set; }

		ILogicLsmSerialNum LsmSerialNumTcRef { get; set; }

		byte CamTCRef { get; set; }

		byte ExtendedTc { get; set; }

		byte VideoFormatTc { get; set; }

        ILogicIDLSMEx IDLsmDest { get; set; }

		byte ForceIDLsm { get; set; }

	}
}
