/*
 * Holds the parameter object and executor for renaming a bin, and plain data carriers for bin rule
 * items and for bin element added and removed events. RenameBinExecute adds no logic: it hands its
 * check object to ActionExecuteBase, with IEmpty as the result type.
 */
#region Usings

using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using helpers = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;


#endregion

namespace TORBETOR.IPDirector.Logic.LogicBin
{
	#region Execute

	/// <summary>
	/// All behaviour comes from ActionExecuteBase. The only thing this class sets is the check it
	/// is built with, which works on ILogicRenameBinParams.
	/// </summary>
	internal class RenameBinExecute 
		: ActionExecuteBase<ILogicRenameBinParams, ILogicActionCheckBase<ILogicRenameBinParams, Infrastructure.InfraLibrary.IEmpty>, Infrastructure.InfraLibrary.IEmpty>,
		ILogicRenameBinExecute
	{
		public RenameBinExecute(ILogicActionCheckBase<ILogicRenameBinParams, Infrastructure.InfraLibrary.IEmpty> _checkParams)
			: base(_checkParams) { }
	}

	internal class RenameBinParams : ActionParamsBase, ILogicRenameBinParams
	{
		#region Public

		public ILogicBin Bin { get; set; }
		public bool IgnoreUserRights { get; set; }

		#endregion
		#region Constructor

		public RenameBinParams()
			: base()
		{
			// Both settings start unset: Bin is null and IgnoreUserRights is false. Callers set
			// them through the public setters.
			Bin = null;
			IgnoreUserRights = false;
		}

		#endregion
	}

	#endregion
	#region Data

	/// <summary>
	/// The setters are private, so an item cannot change once it is built.
	/// </summary>
	internal class BinRulesItem : ILogicBinRulesItem
	{
		#region Public

		public System.DateTime ValidityTo { get; private set; }
		public System.DateTime ValidityFrom { get; private set; }
		public LogicBinRulesFilter Filter { get; private set; }
		public LogicBinRulesFilter PostProcess { get; private set; }

		#endregion
		#region Constructor

		/// <summary>
		/// The argument order puts PostProcess before Filter, which is the reverse of the property
		/// order. Positional callers must pass them in this order or the two filters will be
		/// swapped.
		/// </summary>
		public BinRulesItem(DateTime _ValidityFrom, DateTime _ValidityTo, LogicBinRulesFilter _PostProcess, LogicBinRulesFilter _Filter)
		{
			ValidityFrom = _ValidityFrom;
			ValidityTo = _ValidityTo;
			Filter = _Filter;
			PostProcess = _PostProcess;
		}

		#endregion
	}

	internal class BinElemAddedEventData : ILogicBinElemAddedEventData
	{
		#region Public

		public int BinID { get; set; }
		public int ElemID { get; set; }
		public Infrastructure.InfraLibrary.CIPRemoteConstants.BinElemType ElemType { get; set; }

		#endregion
		#region Constructor

		public BinElemAddedEventData(int _binID, int _elemID, Infrastructure.InfraLibrary.CIPRemoteConstants.BinElemType _elemType)
		{
			BinID = _binID;
			ElemID = _elemID;
			ElemType = _elemType;
		}

		#endregion
	}

	/// <summary>
	/// Has the same shape as BinElemAddedEventData. Only the interface differs, and that interface
	/// tells the two events apart.
	/// </summary>
	internal class BinElemRemovedEventData : ILogicBinElemRemovedEventData
	{
		#region Public

		public int BinID { get; set; }
		public int ElemID { get; set; }
		public Infrastructure.InfraLibrary.CIPRemoteConstants.BinElemType ElemType { get; set; }

		#endregion
		#region Constructor

		public BinElemRemovedEventData(int _binID, int _elemID, Infrastructure.InfraLibrary.CIPRemoteConstants.BinElemType _elemType)
		{
			BinID = _binID;
			ElemID = _elemID;
			ElemType = _elemType;
		}

		#endregion
	}

	#endregion
}
