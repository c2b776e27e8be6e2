using System;



using Ntsc = TORBETOR.Core.Ntsc;

using TORBETOR.Core;

using COMMON; // InfraKernel
using COMMON.ResourceModels;
using COMMON.ServiceInterfaces.Sys;
using COMMON.DbEntities.Ipdp;
using COMMON.DbEntities.Ipdp.Enum;
using COMMON.Diagnosis;

using COMMON.ServiceInterfaces.LogicIntf;

using General = COMMON.General;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	[Serializable]
	partial class IpClientTimeLineCommand : IpdpEncoder, ILogicIpClientTimeLineCommand
	{
		/// <summary>
		/// Holds the same parent passed to the IpdpEncoder base, so this partial class can reach
		/// the parent logic service directly.
		/// </summary>
		private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

		/// <summary>
		/// The parent is required by both the base encoder and this class.
		/// </summary>
		public IpClientTimeLineCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
			: base(LogicIpdp_Parent)
		{
			m_LogicIpdp_Parent = LogicIpdp_Parent;
		}
	}
}
