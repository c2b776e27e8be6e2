namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows.Forms;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlLayoutForm: the public members plus the conversion to and from the logic object. Implemented by LayoutForm (016).
	/// </summary>
	internal interface ICtrlLayoutFormInternal : ICtrlLayoutForm, ICtrlDataBaseInternal<ICtrlLayoutFormInternal, ILogicLayoutForm>, IEquatable<ILogicLayoutForm>
	{
	}
}
