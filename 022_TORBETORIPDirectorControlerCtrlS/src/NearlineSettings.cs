/*
 * Edit-then-commit controller for a nearline storage dialog. The constructor creates a private
 * working storage object and an empty XML unit collection. Assigning Nearline keeps the caller's
 * object and copies its values into the working one through Set. The view changes only the working
 * copy, including XMLUnitID through XMLUnitChangedCommand. OK writes the working values back into
 * the caller's object and sets DialogResult to OK. Cancel sets CANCELLED and discards the edits.
 * XMLUnits is assigned from outside and is not read here.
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
	/// Description : View controller - Class for NearlineSettings
	/// </summary>
	internal class NearlineSettings : LogicActionView , ICtrlNearlineSettings
	{
		#region Properties


		#region Nearline
		/// <summary>
		/// Log category for exceptions caught in this class; field initializers run before the
		/// constructor body, so it is usable there.
		/// </summary>
		private string m_LogType = "NearlineSettings" ;

		/// <summary>
		/// The caller's storage object; OKCommand is the only place that writes into it.
		/// </summary>
		private ICtrlStorageInternal m_Nearline;
		public ICtrlStorage Nearline
		{ 
			get { return m_Nearline; } 
			// Depends on the working copy existing already. A value that does not implement
			// ICtrlStorageInternal makes the cast throw InvalidCastException.
			set 
			{ 
				m_Nearline = (ICtrlStorageInternal) value; 
				m_WorkingNearline.Set( (ICtrlStorageInternal) value);
			} 
		}  

		#endregion Nearline

		#region WorkingNearline

		/// <summary>
		/// Working copy the view edits. Assigning a different object through the setter changes
		/// what the next OK commits.
		/// </summary>
		private ICtrlStorageInternal m_WorkingNearline;
		public ICtrlStorage WorkingNearline
		{ 
			get { return m_WorkingNearline; } 
			set { m_WorkingNearline = (ICtrlStorageInternal) value; } 
		}  

		#endregion WorkingNearline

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
		public NearlineSettings(Guid _ParentWindowGuid):base( _ParentWindowGuid )
		{
			// Must run before Nearline is assigned, because the Nearline setter calls Set on this
			// object. The as cast leaves it null if the factory result lacks the internal
			// interface.
			m_WorkingNearline = CtrlFactory.Instance.CreateICtrlStorage( "NearlineSettings" ) as ICtrlStorageInternal ;
			m_XMLUnits = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit>(m_LogType) ;
		}
		#endregion Constructors



		#region Commands implementation
		private void ExecuteOKCommand( object _obj )
		{
			try
			{
				// Commits the edits before DialogResult is set. If Nearline was never assigned,
				// Set throws, the exception is logged and the dialog result is not changed.
				m_Nearline.Set( m_WorkingNearline );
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
				// No copy back happens, so the caller's storage keeps its earlier values.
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
				// Only a change that adds exactly one item updates XMLUnitID. Clearing the
				// selection or adding several items keeps the previous ID. A non-ICtrlXMLUnit item
				// throws on the cast, and that exception is logged.
				if (( _obj != null ) && ( _obj.AddedItems != null ) && ( _obj.AddedItems.Count == 1 ))
				{
					m_WorkingNearline.XMLUnitID = ((ICtrlXMLUnit)_obj.AddedItems[0]).ID ;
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
