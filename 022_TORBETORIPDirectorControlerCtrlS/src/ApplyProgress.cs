/*
 * Controller for a progress dialog. The view binds CloseCommand, which stays disabled until the
 * ProgressStatus object reports Percent equal to 100, and executing it sets DialogResult to OK.
 * ProgressStatus is assigned from outside and is only read here. RaiseClosed is a separate path
 * that raises eClosed with this controller as sender and true as value. Each method logs any
 * exception it catches and does not rethrow it.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
	/// <summary>
	/// Description : View controller - Class for ApplyProgress
	/// </summary>
	internal class ApplyProgress : LogicActionView , ICtrlApplyProgress
	{
		#region Properties




		#region ProgressStatus

		/// <summary>
		/// Category under which every exception caught in this class is logged.
		/// </summary>
		private string m_LogType = "ApplyProgress" ;

		/// <summary>
		/// Backing event for eClosed; the add and remove accessors forward each subscription to its
		/// eEvent.
		/// </summary>
		private IPEvent<ICtrlApplyProgress , bool> m_Closed = new IPEvent<ICtrlApplyProgress , bool>( false ) ;
		public event IPEvent<ICtrlApplyProgress , bool>.IPEventEventHandler eClosed { add{ m_Closed.eEvent += value;} remove{ m_Closed.eEvent -= value;} }
		
		private ICtrlApplyProgressStatus m_ProgressStatus ;
		public ICtrlApplyProgressStatus ProgressStatus
		{ 
			get { return m_ProgressStatus; } 
			set  { m_ProgressStatus = value; } 
		}  
		#endregion ProgressStatus


		#region Commands

		#region Close Command
		/// <summary>
		/// Created on the first read of CloseCommand and reused afterwards, so the view always
		/// binds the same command instance.
		/// </summary>
		private DelegateCommand<object> m_CloseCommand ;
		public ICommand CloseCommand 
		{
			get
			{
				if ( m_CloseCommand== null ) { m_CloseCommand = new DelegateCommand<object>(ExecuteCloseCommand , CanExecuteCloseCommand ) ;} ;
				return m_CloseCommand ;
			}
		}

		#endregion

		#endregion Commands

		#endregion Properties


		#region Constructors
		public ApplyProgress( Guid _ParentWindowGuid):base( _ParentWindowGuid )
		{
		}
		#endregion Constructors



		#region Commands implementation
		private void ExecuteCloseCommand( object _obj )
		{
			try
			{
				DialogResult = ReturnCode.OK ;
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType , e) ;
			}
		}

		/// <summary>
		/// Returns true only for exactly 100. A null status or a value such as 99 keeps Close
		/// disabled, and an exception while reading the status is logged and also gives false.
		/// </summary>
		private bool CanExecuteCloseCommand( object _obj )
		{
			bool r = false ;
			try
			{
				if ( m_ProgressStatus != null )
				{
					if ( m_ProgressStatus.Percent == 100 )
					{
						r = true ;
					}
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType , e) ;
			}
			return r;
		}
		#endregion Commands implementation



		#region Other Methods

		/// <summary>
		/// Notifies eClosed subscribers. CloseCommand does not call this method, so closing through
		/// the command alone does not raise the event.
		/// </summary>
		public void RaiseClosed()
		{
			try
			{
				if ( m_Closed != null )
				{
					m_Closed.RaiseEvent( this , true ) ;
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType , e) ;
			}
		}


		#endregion Other Methods

		protected override void Dispose(bool _explicit)
		{
		}
		#region Public Functions
		
		#endregion Public Functions

	}

}
