namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using System;

	/// <summary>
	/// Internal face of ICtrlE2ASetCommitColorParams: the public members plus the conversion to and from the logic object. Implemented by E2ASetCommitColorParams (016).
	/// </summary>
	internal interface ICtrlE2ASetCommitColorParamsInternal : ICtrlE2ASetCommitColorParams, ICtrlDataBaseInternal<TORBETOR.IPDirector.Logic.LogicData.ILogicE2ASetCommitColorParams>
	{
	}
}
