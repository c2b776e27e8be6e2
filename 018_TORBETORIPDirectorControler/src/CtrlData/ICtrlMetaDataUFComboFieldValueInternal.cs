namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Controler.CtrlLogicAction;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlMetaDataUFComboFieldValue: the public members plus the conversion to and from the logic object. Implemented by MetaDataUFComboFieldValue (016).
	/// </summary>
	internal interface ICtrlMetaDataUFComboFieldValueInternal : ICtrlMetaDataUFComboFieldValue, ICtrlDataBaseInternal<ILogicMetaDataUFComboFieldValue>, IEquatable<ILogicMetaDataUFComboFieldValue>
	{
	}
}
