namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlMetaDataUFProfileDefinition: the public members plus the conversion to and from the logic
	/// object. MetaDataUFProfileDefinition (016) implements it through ICtrlMetaDataUFProfileDefinitionPrivate.
	/// </summary>
	internal interface ICtrlMetaDataUFProfileDefinitionInternal : ICtrlMetaDataUFProfileDefinition, ICtrlDataBaseInternal<ILogicMetaDataUFProfileDefinition>
	{
	}
}
