namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using System.Windows;
	using TORBETOR.IPDirector.Infrastructure;
	using System.Drawing;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlTleBlock: the public members plus the conversion to and from the logic object. Implemented by TleBlock (016).
	/// </summary>
	internal interface ICtrlTleBlockInternal : ICtrlTleBlock, ICtrlDataBaseInternal<ILogicTleBlock>
	{
	}
}
