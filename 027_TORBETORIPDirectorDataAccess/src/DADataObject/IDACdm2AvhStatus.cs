/*
 * Describes a status with frame mode, horizontal filter, video format, a raw Status byte and four
 * flags, and converts it to and from bytes. One FromByte reads a params array; the other starts
 * reading at _StartCounterSource. Both return an int.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDACdm2AvhStatus
   {
      DACdm2FrameMode FrameMode { get; }
      DACdm2HorizontalFilter HorizontalFilter { get; }
      bool IsInitialized { get; }
      bool IsSendPreviewImage { get; }
      bool IsStarted { get; }
      bool IsVideoPresent { get; }
      byte Status { get; }
      DACdm2VideoFormat VideoFormat { get; }

      byte[] ToByte();
      int FromByte(params byte[] _ByteData);
      int FromByte(int _StartCounterSource, byte[] _ByteData);
   }
}
