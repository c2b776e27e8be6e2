/*
 * Empty data contract for player information that adds no members.
 */
using System;
using System.Runtime.Serialization;

namespace IPWSInterface.XT
{
	#region Class "wsInfoPlayer_V01"

	[DataContract]
	[Serializable]
	public class wsInfoPlayer_V01 : wsObject
	{
	}

	#endregion
}
