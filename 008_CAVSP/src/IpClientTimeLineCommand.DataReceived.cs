/*
 * Decodes a received reply frame for a timeline command into an array of values and publishes it
 * through one of two events. DataReceived reads the command code from the buffer and picks the
 * ordered list of AVSP field types that reply is expected to hold. It hands the buffer and that
 * list to Decode, which returns a status code and fills the value array through its out parameter.
 * When Decode reports OK, the values go to eEvent_DataReceived along with a CMsgInfo copied from
 * the buffer's header fields. An unknown code or any other status sends only that status to
 * eEvent_DataReceivedError, and the boolean result tells the caller which of the two paths was
 * taken.
 */
using System; 

using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary ;


using TorvoLinReturnCode;
using CIpRemoteCom;
using CIpRemoteDb;
using RenlaNix;

namespace CAVSP
{ 
  public partial class IpClientTimeLineCommand : AVSPEncoder 
  {

    /// <summary>
    /// Decodage de la trame
    /// </summary>
    /// <param name="_CDataBufferIn">Buffer de donnees a decoder</param>
    public Boolean DataReceived (CDataBufferIn _CDataBufferIn) 
    {  
      // Every case of the switch below, the default included, overwrites this value, so the
      // initial OK only satisfies definite assignment. If a case were added that skipped the
      // assignment, the frame would be treated as decoded without Decode having run.
      TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TorvoLinCodeReturn = TorvoLinReturnCode.General.Default.OK ; 
      
      // Filled by Decode through its out parameter with the values read from the frame. It is the
      // payload handed to eEvent_DataReceived on success and is replaced by the return code before
      // eEvent_DataReceivedError is raised.
      Object[] AVSPClient = null ;

      // Without a handler in eEvent_DataReceived the reply is not decoded at all and the method reports true, even
      // for an unknown command code, so eEvent_DataReceivedError is never reached from here in that case.
      if (eEvent_DataReceived == null) return true ;

      // The command code alone selects the layout. Each case passes Decode the same four leading
      // constants and the buffer, and differs only in the AVSPType array that lists the expected
      // field types of the reply in order. Cases are not in numeric order, which has no effect
      // here; C# rejects duplicate case labels, so each code maps to exactly one layout.
      switch ( _CDataBufferIn.Commande )
      {
        case 3:
        {
          // This layout is shared by codes 3, 4, 32, 35, 96 and 107: byte, LsmSerialNum, byte,
          // TimelineArg, Int32. Most layouts in this switch open with the same byte, LsmSerialNum,
          // byte prefix and close with an Int32. Only the fourth entry and any extra trailing
          // fields change from code to code.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 4:
        {
          // Code 4 is identical to code 3. Each case builds its own array, so a change to a shared
          // layout must be repeated in every code that uses it.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 8:
        {
          // Code 8 reads a second Int32 after the first, as do 108 (with TimelineArg) and 70 (with
          // TimelinePullArg).
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineArg,AVSPEncoder.AVSP_Int32,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 32:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 35:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 5:
        {
          // Code 5 is the only one with TimelineConfigArg in the fourth slot; otherwise it follows
          // the common layout.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineConfigArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 9:
        {
          // Code 9 puts a plain byte in the fourth slot. Codes 51, 52 and 72 use this exact
          // layout.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 53:
        {
          // Code 53 has the longest layout, with twelve entries. After TimelineInfoCopyIpClient
          // and the Int32 it reads three bytes, an aint, a UInt32, a byte and a final UInt32, so
          // it ends with a UInt32 rather than an Int32.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineInfoCopyIpClient,AVSPEncoder.AVSP_Int32,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_aint,AVSPEncoder.AVSP_UInt32,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_UInt32 }) ;
          break ;
        }
          
        case 54:
        {
          // Code 54 reads TimelineInfoCopy in the fourth slot and stops after the Int32. Code 53
          // uses TimelineInfoCopyIpClient in that slot and continues with further fields.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineInfoCopy,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 59:
        {
          // Codes 59, 61, 63 and 71 share the shortest layout, four entries, with nothing between
          // the common prefix and the closing Int32.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 61:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 60:
        {
          // Code 60 is the only layout with a UInt16 in the fourth slot.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_UInt16,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 63:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 66:
        {
          // Code 66 reads TimelineConvertPlaylist and an Int32, then an aint and two String
          // fields, so it ends with a String.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineConvertPlaylist,AVSPEncoder.AVSP_Int32,AVSPEncoder.AVSP_aint,AVSPEncoder.AVSP_String,AVSPEncoder.AVSP_String }) ;
          break ;
        }
          
        case 65:
        {
          // Code 65 has a single UInt32 in the fourth slot. Codes 49 and 50 also read a UInt32,
          // but only after an extra byte.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_UInt32,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 83:
        {
          // Code 83 is the only layout that does not begin with byte, LsmSerialNum, byte. It opens
          // with two Int32 values, has LsmSerialNum in the third slot and ends with a byte, so an
          // edit to the shared prefix must leave this case out.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_Int32,AVSPEncoder.AVSP_Int32,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_Int32,AVSPEncoder.AVSP_byte }) ;
          break ;
        }
          
        case 71:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 96:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 108:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineArg,AVSPEncoder.AVSP_Int32,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 107:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 98:
        {
          // Codes 98, 99 and 110 share the TimelineInsertAirEditArg layout.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineInsertAirEditArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 99:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineInsertAirEditArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 100:
        {
          // Codes 100 and 14 share the TimelineDeleteArg layout.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineDeleteArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 101:
        {
          // Codes 101 and 15 share the TimelineCutArg layout.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineCutArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 102:
        {
          // Codes 102, 103, 26, 27 and 31 share the TimelineExtendArg layout.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineExtendArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 103:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineExtendArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 105:
        {
          // Codes 105 and 36 share the TimelineEffectArg layout.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineEffectArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 110:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineInsertAirEditArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 6:
        {
          // Codes 6 and 13 share the TimelineInsertArg layout, which differs from the
          // TimelineInsertAirEditArg used by 98, 99 and 110.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineInsertArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 13:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineInsertArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 14:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineDeleteArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 15:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineCutArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 26:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineExtendArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 27:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineExtendArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 31:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineExtendArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 28:
        {
          // Codes 28, 29, 30 and 37 each place their own argument type in the fourth slot:
          // TimelineMoveArg, TimelineSlipArg, TimelineSlideArg and TimelineReplaceArg. Apart from
          // that slot they follow the common layout.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineMoveArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 29:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineSlipArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 30:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineSlideArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 37:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineReplaceArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 36:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineEffectArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 57:
        {
          // Code 57 reads an Int16 and then a byte before the closing Int32, the only layout with
          // an Int16.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_Int16,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 58:
        {
          // Codes 58 and 38 share a layout with two plain bytes after the prefix, six entries in
          // all.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 64:
        {
          // Code 64 is the only one that reads TimelineSpeedArg.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineSpeedArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 16:
        {
          // The eight consecutive codes 16 to 23 all decode the same TimelineTagArg layout.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineTagArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 17:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineTagArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 18:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineTagArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 19:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineTagArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 20:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineTagArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 21:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineTagArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 22:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineTagArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 23:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineTagArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 38:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0, false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 49:
        {
          // Codes 49 and 50 read a byte and then a UInt32 after the prefix, six entries in all.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_UInt32,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 50:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_UInt32,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 51:
        {
          // Codes 51, 52 and 72 share this layout with code 9.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 52:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 67:
        {
          // Codes 67, 68 and 69 each use their own argument type in the common layout:
          // TimelineMergeArg, TimelineCommitArg and TimelineGCArg.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineMergeArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 68:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineCommitArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 69:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelineGCArg,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 70:
        {
          // Code 70 reads TimelinePullArg followed by two Int32 values, the same shape as codes 8
          // and 108.
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_TimelinePullArg,AVSPEncoder.AVSP_Int32,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        case 72:
        {
          TorvoLinCodeReturn = Decode ((UInt32) 0, (byte) 0, (UInt32) 0,false,_CDataBufferIn,out AVSPClient,new AVSPType[] { AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_LsmSerialNum,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_byte,AVSPEncoder.AVSP_Int32 }) ;
          break ;
        }
          
        // Any code not listed above is reported through eEvent_DataReceivedError with UNKNOWN_REPLY_TYPE, and AVSPClient
        // stays null until it is replaced there.
        default : TorvoLinCodeReturn = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE ; break ;
      }
      
      // True is returned only on this path: eEvent_DataReceived is set and Decode gave OK. Any failed decode or
      // unknown code falls through to the false return below.
      EventHandler dataHandler = eEvent_DataReceived;
      // The event field is copied into a local before the test, so a handler removed between the
      // test and the call cannot turn into a null invocation. It is tested again here because the
      // field may have changed since it was checked at the top of the method.
      if ((dataHandler != null) && (TorvoLinCodeReturn == ((TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)))
      {
        // The event carries the command code and the decoded values. It also carries a CMsgInfo
        // built from the machine ID, application ID, timestamp flag, timestamp value and ticket of
        // the incoming buffer, so the subscriber gets the frame's header alongside its payload.
        dataHandler (this, new CEventData (_CDataBufferIn.Commande, new CMsgInfo (_CDataBufferIn.MachineID,_CDataBufferIn.ApplicationID,_CDataBufferIn.HasTimeStamp,_CDataBufferIn.TimeStampValue,_CDataBufferIn.Ticket),AVSPClient)) ;
        return true ;
      }
      else
      {
        // Read into a local for the same reason as dataHandler, so the null test and the call use
        // the same delegate.
        EventHandler errorHandler = eEvent_DataReceivedError;
        if (errorHandler != null)
        {
          // The decoded values are discarded on failure. eEvent_DataReceivedError always receives a one-element array
          // holding just the return code, so its handlers must not expect the field layout of the
          // command.
          AVSPClient = new object[] { TorvoLinCodeReturn};
          // The error event carries the same command code and header fields as the success event.
          // A subscriber can therefore tell which command, machine ID and application ID the
          // failure belongs to.
          errorHandler (this, new CEventData (_CDataBufferIn.Commande,new CMsgInfo (_CDataBufferIn.MachineID,_CDataBufferIn.ApplicationID,_CDataBufferIn.HasTimeStamp,_CDataBufferIn.TimeStampValue,_CDataBufferIn.Ticket),AVSPClient)) ;
        }
      }
      // False is returned on failure whether or not eEvent_DataReceivedError is set, so the caller learns of the error
      // even when no one is subscribed to eEvent_DataReceivedError.
      return false ;
    }
  } 
}
