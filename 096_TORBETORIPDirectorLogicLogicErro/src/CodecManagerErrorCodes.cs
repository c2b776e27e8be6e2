
/*
 * Codec-manager error codes exposed as instance properties behind ILogicCodecManagerErrorCodes,
 * set once in the constructor. Each of the eight codes is shown in the task bar and as a popup,
 * and is logged. Because registration happens inside ErrorCode, every new instance registers the
 * same numbers again, and a registry that rejects duplicate keys leaves the later objects
 * unregistered, with only a log entry.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
	internal class CodecManagerErrorCodes : ILogicCodecManagerErrorCodes
	{
		#region ILogicCodecManagerErrorCodes Members

		public int StartRange { get; private set; }
		public ILogicErrorCode BadMetadataFile { get; private set; }
		public ILogicErrorCode MandatoryTagMissing { get; private set; }
		public ILogicErrorCode BadValue { get; private set; }
		public ILogicErrorCode UnsupportedAVFormat { get; private set; }
		public ILogicErrorCode CorruptedAVFile { get; private set; }
		public ILogicErrorCode FileIsLocked { get; private set; }
		public ILogicErrorCode GeneralError { get; private set; }
		public ILogicErrorCode TceTimedOut { get; private set; }
		#endregion

		public CodecManagerErrorCodes() {
			StartRange = 2162688; // No value should be less than this...

			BadMetadataFile = new ErrorCode(2162689, LogicUserMessageType.Error, true, true, true);
			MandatoryTagMissing = new ErrorCode(2162690, LogicUserMessageType.Error, true, true, true);
			BadValue = new ErrorCode(2162691, LogicUserMessageType.Error, true, true, true);
			UnsupportedAVFormat = new ErrorCode(2162692, LogicUserMessageType.Error, true, true, true);
			CorruptedAVFile = new ErrorCode(2162693, LogicUserMessageType.Error, true, true, true);
			FileIsLocked = new ErrorCode(2162694, LogicUserMessageType.Error, true, true, true);
			GeneralError = new ErrorCode(2162695, LogicUserMessageType.Error, true, true, true);
			// TceTimedOut is 2162708, which is 0x210014: after 0x210007 the hex offsets jump into
			// the teens.
			TceTimedOut = new ErrorCode(2162708, LogicUserMessageType.Error, true, true, true);
		}
	}
}
