/*
 * Execute contract for making clips, returning IEmpty. Unlike the copy executes, it holds an array
 * of request numbers rather than a single one.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicClip
{
	
    internal interface ILogicMakeClipExecute : ILogicActionExecuteBase<ILogicMakeClipParams, ILogicMakeClipCheck, IEmpty>
	{
		uint[] NumRequestMakeClipAsked { get; set; }
	}
}
