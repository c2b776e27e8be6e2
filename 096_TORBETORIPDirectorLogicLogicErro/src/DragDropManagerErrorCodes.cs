using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
	/// <summary>
	/// Each field below registers its code in the shared lookup when the class's static fields are
	/// first initialised, so a code cannot be found by number before this class is first touched.
	/// </summary>
	internal class DragDropManagerErrorCodes
	{
		/// <summary>
		/// 5242880 is 0x500000; codes in this group run upward from StartRange + 1.
		/// </summary>
		internal static readonly int StartRange = 5242880;	// No value should be less than this...

		public DragDropManagerErrorCodes() {
		}


		public static readonly ILogicErrorCode CannotAssociateFillKeyOnItself =
			new ErrorCode(5242881, LogicUserMessageType.Error, true, false, false);

		public static readonly ILogicErrorCode CannotBackupAWholeTrain =
			new ErrorCode(5242882, LogicUserMessageType.Error, true, false, false);

		public static readonly ILogicErrorCode CannotFillKeyWithTrain =
			new ErrorCode(5242883, LogicUserMessageType.Error, true, false, false);    // "A Fill clip can't be linked with a Key train"

	}
}
