using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    /// <summary> Interface implmentation for StandAloneChoice </summary> 
    internal class StandAloneChoice : LogicActionView, ICtrlStandAloneChoice 
	{
		#region private var

        string m_LogType = "StandAloneChoice";

        #endregion private var

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="_ParentWindowGuid"></param>
		public StandAloneChoice( Guid _ParentWindowGuid )
			: base( _ParentWindowGuid )
		{
			// Both choices start false, so closing the dialog without a command leaves neither
			// set.
			Local = false;
			Clean = false;
		}
		#endregion Constructor

		#region properties
		/// <summary>
		/// Return if there one user on the network who uses Target or a XFile
		/// </summary>
		public bool Local
		{
			get { return m_Local; }
			set { m_Local = value; }
		}

		/// <summary>
		/// Return if all the users on the network do NOT use Target or a XFile
		/// </summary>
		public bool Clean
		{
			get { return m_Clean; }
			set { m_Clean = value; }
		}

		public ICommand LocalCommand
		{
			get
			{
				// Created once and cached, so every binding sees the same command instance.
				if ( m_LocalCommand == null )
				{
					m_LocalCommand = new DelegateCommand<object>( ExecuteLocalCommand, CanExecuteLocalCommand );
				}
				return m_LocalCommand;
			}
		}

		public ICommand CleanCommand
		{
			get
			{
				if ( m_CleanCommand == null )
				{
					m_CleanCommand = new DelegateCommand<object>( ExecuteCleanCommand, CanExecuteCleanCommand );
				}
				return m_CleanCommand;
			}
		}

		#endregion properties

		#region methodes
		/// <summary>
		/// ExecuteLocalCommand
		/// </summary>
		/// <param name="_obj"></param>
		private void ExecuteLocalCommand( object _obj )
		{
			try
			{
				// Only Local is set to true here; Clean keeps its previous value. The caller tells
				// the chosen mode from which flag is set.
				DialogResult = ReturnCode.OK;
				Local = true;
			}
			catch ( Exception _e )
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType, _e );
			}
		}

		/// <summary>
		/// CanExecuteLocalCommand
		/// </summary>
		/// <param name="_obj"></param>
		/// <returns></returns>
		private bool CanExecuteLocalCommand( object _obj )
		{
			bool bRet = false;
			try
			{
				// The command is always available; the false default applies only if this block
				// throws.
				bRet = true;
			}
			catch ( Exception _e )
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType, _e );
			}

			return bRet;
		}

		/// <summary>
		/// ExecuteCleanCommand
		/// </summary>
		/// <param name="_obj"></param>
		private void ExecuteCleanCommand( object _obj )
		{
			try
			{
				// Only Clean is set to true here; Local keeps its previous value.
				DialogResult = ReturnCode.OK;
				Clean = true;
			}
			catch ( Exception _e )
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType, _e );
			}
		}

		/// <summary>
		/// CanExecuteCleanCommand
		/// </summary>
		/// <param name="_obj"></param>
		/// <returns></returns>
		private bool CanExecuteCleanCommand( object _obj )
		{
			bool bRet = false;
			try
			{
				bRet = true;
			}
			catch ( Exception _e )
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType, _e );
			}

			return bRet;
		}

		protected override void Dispose( bool _explicit )
		{
		}


		#endregion methodes

		#region variables
		/// <summary>
		///Private LocalCommand
		/// </summary>
		private DelegateCommand<object> m_LocalCommand = null;
		/// <summary>
		///Private CleanCommand
		/// </summary>
		private DelegateCommand<object> m_CleanCommand = null;
		/// <summary>
		/// Private for Local
		/// </summary>
		private bool m_Local = false;
		/// <summary>
		/// Private for Clean
		/// </summary>
		private bool m_Clean = false;
		#endregion variables

	}
}
