namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using System;

	/// <summary>
	/// Internal face of ICtrlMetaDataLogsheetMetaProfileExtend. Implemented by MetaDataLogsheetMetaProfileExtend (016).
	/// </summary>
	internal interface ICtrlMetaDataLogsheetMetaProfileExtendInternal : ICtrlMetaDataLogsheetMetaProfileExtend, ICtrlMetaDataLogsheetMetaProfileInternal
	{
	}
}
