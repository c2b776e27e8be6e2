/*
 * Edit-then-commit controller for an IP drive configuration dialog. The constructor creates a
 * private working configuration and an empty XML unit collection. Assigning IPDriveConfig keeps
 * the caller's object and copies its values into the working one through Set. The view edits only
 * the working copy, including DefaultXMLUnit through XMLUnitChangedCommand. Cancel leaves the
 * caller's object untouched, while OK copies the working values back and sets DialogResult to OK.
 * XMLUnits is filled from outside and is not read by this class.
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
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
	/// <summary>
	/// Description : View controller - Class for IPDriveSettings
	/// </summary>
	internal class IPDriveSettings : LogicActionView , ICtrlIPDriveSettings
	{
		#region Properties


		#region IPDriveConfig
		/// <summary>
		/// Category under which every exception caught in this class is logged; it is already set
		/// when the constructor body runs, because field initializers run first.
		/// </summary>
		private string m_LogType = "IPDriveSettings" ;

		/// <summary>
		/// The caller's configuration; only OKCommand writes to it.
		/// </summary>
		private ICtrlIPDriveConfigInternal m_IPDriveConfig;
		public ICtrlIPDriveConfig IPDriveConfig
		{ 
			get { return m_IPDriveConfig; } 
			// Relies on the working copy the constructor created. The cast throws
			// InvalidCastException if value does not implement ICtrlIPDriveConfigInternal.
			set 
			{ 
				m_IPDriveConfig = (ICtrlIPDriveConfigInternal) value; 
				m_WorkingIPDriveConfig.Set( (ICtrlIPDriveConfigInternal) value);
			} 
		}  

		#endregion IPDriveConfig

		#region WorkingIPDriveConfig

		/// <summary>
		/// Scratch copy bound by the view. Replacing it through the setter means the next OK
		/// commits whatever object was assigned here.
		/// </summary>
		private ICtrlIPDriveConfigInternal m_WorkingIPDriveConfig;
		public ICtrlIPDriveConfig WorkingIPDriveConfig
		{ 
			get { return m_WorkingIPDriveConfig; } 
			set { m_WorkingIPDriveConfig = (ICtrlIPDriveConfigInternal) value; } 
		}  

		#endregion WorkingIPDriveConfig

		#region XMLUnits

		private ICtrlObservableCollectionInternal<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit > m_XMLUnits;
		public ICtrlObservableCollection<ICtrlXMLUnit> XMLUnits
		{ 
			get { return m_XMLUnits; } 
			set { m_XMLUnits = (ICtrlObservableCollectionInternal<ICtrlXMLUnit , ICtrlXMLUnitInternal , ILogicXMLUnit>)value; } 
		}  



		#endregion XMLUnits

		#region Commands

		#region OK Command
		private DelegateCommand<object> m_OKCommand ;
		public ICommand OKCommand 
		{
			get
			{
				if ( m_OKCommand== null ) { m_OKCommand = new DelegateCommand<object>(ExecuteOKCommand , CanExecuteOKCommand ) ;} ;
				return m_OKCommand ;
			}
		}
		#endregion OK Command

		#region Cancel Command
		private DelegateCommand<object> m_CancelCommand ;
		public ICommand CancelCommand 
		{
			get
			{
				if ( m_CancelCommand== null ) { m_CancelCommand = new DelegateCommand<object>(ExecuteCancelCommand , CanExecuteCancelCommand ) ;} ;
				return m_CancelCommand ;
			}
		}
		#endregion Cancel Command

		#region XMLUnitChanged Command
		private DelegateCommand<SelectionChangedEventArgs> m_XMLUnitChangedCommand ;
		public ICommand XMLUnitChangedCommand 
		{
			get
			{
				if ( m_XMLUnitChangedCommand== null ) { m_XMLUnitChangedCommand = new DelegateCommand<SelectionChangedEventArgs>(ExecuteXMLUnitChangedCommand , CanExecuteXMLUnitChangedCommand ) ;} ;
				return m_XMLUnitChangedCommand ;
			}
		}

		#endregion XMLUnitChanged Command

		#endregion Commands



		#endregion Properties


		#region Constructors
		public IPDriveSettings(Guid _ParentWindowGuid):base( _ParentWindowGuid )
		{
			// Creates the working copy before any IPDriveConfig assignment can call Set on it. The
			// as cast gives null if the factory object lacks the internal interface.
			m_WorkingIPDriveConfig = CtrlFactory.Instance.CreateICtrlIPDriveConfig( "IPDriveSettings" ) as ICtrlIPDriveConfigInternal ;
			m_XMLUnits = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit>(m_LogType) ;
		}
		#endregion Constructors



		#region Commands implementation
		private void ExecuteOKCommand( object _obj )
		{
			try
			{
				// Copies the working values into the caller's object before DialogResult is set.
				// If IPDriveConfig was never assigned, this call throws, the exception is logged
				// and DialogResult stays unchanged.
				m_IPDriveConfig.Set( m_WorkingIPDriveConfig );
				DialogResult = ReturnCode.OK ;
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType , e) ;
			}
		}

		private bool CanExecuteOKCommand( object _obj )
		{
			return true ;
		}

		private void ExecuteCancelCommand( object _obj )
		{
			try
			{
				// The working copy is simply left unused, so no edit reaches the caller's
				// configuration.
				DialogResult = ReturnCode.CANCELLED ;
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType , e) ;
			}
		}

		private bool CanExecuteCancelCommand( object _obj )
		{
			return true ;
		}

		private void ExecuteXMLUnitChangedCommand( SelectionChangedEventArgs _obj )
		{
			try
			{
				// Acts only when exactly one item was added. A deselection (no added items) or a
				// change that adds several items leaves DefaultXMLUnit as it was. An added item
				// that is not an ICtrlXMLUnit makes the cast throw, and that exception is logged.
				if (( _obj != null ) && ( _obj.AddedItems != null ) && ( _obj.AddedItems.Count == 1 ))
				{
					m_WorkingIPDriveConfig.DefaultXMLUnit = ((ICtrlXMLUnit)_obj.AddedItems[0]).ID ;
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType , e) ;
			}
		}

		private bool CanExecuteXMLUnitChangedCommand( SelectionChangedEventArgs _obj )
		{
			return true ;
		}

		#endregion Commands implementation







		protected override void Dispose(bool _explicit)
		{
		}
		#region Public Functions
		
		#endregion Public Functions
	}

}
