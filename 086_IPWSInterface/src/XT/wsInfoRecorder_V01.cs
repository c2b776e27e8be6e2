/*
 * Empty data contract for recorder information that adds no members.
 */
using System;
using System.Runtime.Serialization;

namespace IPWSInterface.XT
{
	#region Class "wsInfoRecorder_V01"

	[DataContract]
	[Serializable]
	public class wsInfoRecorder_V01 : wsObject
	{
	}

	#endregion
}
