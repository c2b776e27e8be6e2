/*
 * Read-only settings for one remote: its channel ID, number and serial, COM port, machine Guid and
 * Num. It also holds five string settings: Cue, Nxt, Pau, Ply and Prv.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicRemotePSettings 
    {
	      DataPrimitif<byte> ChannelId       { get; }
          DataPrimitif<int> ChannelNum      { get; }
          DataPrimitif<int> ChannelSN       { get; }
          DataPrimitif<string> ComPort       { get; }
		  /// <summary>
		  /// These five settings share the DataPrimitif&lt;string&gt; type, so each one is read
		  /// through the same wrapper.
		  /// </summary>
		  DataPrimitif<string> Cue           { get; }
          DataPrimitif<Guid> MachineGuid    { get; }
          DataPrimitif<byte> Num            { get; }
          DataPrimitif<string> Nxt           { get; }
          DataPrimitif<string> Pau           { get; }
          DataPrimitif<string> Ply           { get; }
          DataPrimitif<string> Prv           { get; }
    }
}
