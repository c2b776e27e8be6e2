/*
 * Read-only IP clip ID paired with the caller's Guid.
 */
#pragma warning disable 1591

using System;

namespace TORBETOR.IPDirector.Logic.LogicClip
{
	
    internal interface ILogicClipUpdatedAPIData
	{

		int IPClipID { get; }

		Guid CallerId { get; }
	}
}
