/*
 * Parameter and execute interfaces for deleting, importing and exporting layouts. Import takes a
 * file name and exposes the resulting layouts; export takes layouts and exposes an XmlDocument.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraAvhWrapper;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLayout
{
	#region Delete
	internal interface ILogicDeleteLayoutParams : ILogicActionParamsBase
	{
		ILogicLayout Layout { get; set; }
	}

	#endregion Delete
	#region Import
	internal interface ILogicImportLayoutParams : ILogicActionParamsBase
	{
		string Filename { get; set; }

		bool CheckDuplicateName { get; set; }
	}

	internal interface ILogicImportLayoutExecute : ILogicActionExecuteBase<ILogicImportLayoutParams, ILogicImportLayoutCheck, IEmpty>
	{
		/// <summary>
		/// Get-only here and in the export parameters, so only the list's contents can change
		/// through these interfaces, never the reference.
		/// </summary>
		List<ILogicLayout> Layouts { get; }
	}
	#endregion Import
	#region Export
	internal interface ILogicExportLayoutParams : ILogicActionParamsBase
	{
		List<ILogicLayout> Layouts { get; }
	}

	internal interface ILogicExportLayoutExecute : ILogicActionExecuteBase<ILogicExportLayoutParams, ILogicExportLayoutCheck, IEmpty>
	{
		/// <summary>
		/// Settable, unlike the layout lists.
		/// </summary>
		System.Xml.XmlDocument XmlDoc { get; set; }
	}
	#endregion Export
}
