/*
 * Controller for a dialog that creates a user. It holds the entered login, password, confirmation
 * and chosen profile, and the Add command is enabled only when all of them are valid. The profile
 * list is loaded once in the constructor from the logic configuration. Users is the collection the
 * new login is checked against and is assigned from outside. CheckUserLogin must be called after
 * the name changes, because its result is cached in m_LastCheckLogin and read by
 * CanExecuteAddCommand; setting UserName alone does not refresh it. Add and Cancel only set
 * DialogResult.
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
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
	/// <summary>
	/// Description : View controller - Class for NewUser
	/// </summary>
	internal class NewUser : LogicActionView , ICtrlNewUser
	{
		#region Properties


		#region User
		/// <summary>
		/// Log category for every exception caught in this class.
		/// </summary>
		private string m_LogType = "NewUser" ;

		private ICtrlUser m_User;
		public ICtrlUser User
		{ 
			get { return m_User; } 
			set { m_User = value; } 
		}  

		#endregion User


		#region UserName
		/// <summary>
		/// This setter and the setters of Password, ConfirmedPassword and UserProfileID raise a
		/// change notification only when the new value differs, so assigning the same value twice
		/// notifies once.
		/// </summary>
		private string m_UserName ;
		public string UserName
		{ 
			get { return m_UserName; } 
			set 
			{ 
				if ( m_UserName != value ) 
				{ 
					m_UserName = value; 
					OnPropertyChanged( "UserName" ) ; 
				}
			} 
		}  
		#endregion UserName

		#region Password

		private string m_Password ;
		public string Password
		{ 
			get { return m_Password; } 
			set 
			{ 
				if ( m_Password != value ) 
				{ 
					m_Password = value; 
					OnPropertyChanged( "Password" ) ; 
				}
			} 
		}  
		#endregion Password

		#region ConfirmedPassword

		private string m_ConfirmedPassword ;
		public string ConfirmedPassword
		{ 
			get { return m_ConfirmedPassword; } 
			set 
			{ 
				if ( m_ConfirmedPassword != value ) 
				{ 
					m_ConfirmedPassword = value; 
					OnPropertyChanged( "ConfirmedPassword" ) ; 
				}
			} 
		}  


		#endregion ConfirmedPassword

		#region UserProfileID

		/// <summary>
		/// -1 means no profile has been chosen yet; CanExecuteAddCommand requires a value of 0 or
		/// more.
		/// </summary>
		private int m_UserProfileID = -1;
		public int UserProfileID
		{ 
			get { return m_UserProfileID; } 
			set 
			{ 
				if ( m_UserProfileID != value ) 
				{ 
					m_UserProfileID = value; 
					OnPropertyChanged( "UserProfileID" ) ; 
				}
			} 
		}  

		#endregion UserProfileID

		#region CleanMode

		/// <summary>
		/// When true, CheckUserLogin checks only the Users collection and skips the
		/// UserManagerStatic lookup.
		/// </summary>
		private bool m_CleanMode;
		public bool CleanMode
		{ 
			get { return m_CleanMode; } 
			set { m_CleanMode = value; } 
		}  

		#endregion CleanMode

		#region Commands

		#region Add Command
		private DelegateCommand<object> m_AddCommand ;
		public ICommand AddCommand 
		{
			get
			{
				if ( m_AddCommand== null ) { m_AddCommand = new DelegateCommand<object>(ExecuteAddCommand , CanExecuteAddCommand ) ;} ;
				return m_AddCommand ;
			}
		}
		#endregion Add Command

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

		#region UserProfileChanged Command
		private DelegateCommand<SelectionChangedEventArgs> m_UserProfileChangedCommand ;
		public ICommand UserProfileChangedCommand 
		{
			get
			{
				if ( m_UserProfileChangedCommand== null ) { m_UserProfileChangedCommand = new DelegateCommand<SelectionChangedEventArgs>(ExecuteUserProfileChangedCommand , CanExecuteUserProfileChangedCommand ) ;} ;
				return m_UserProfileChangedCommand ;
			}
		}

		#endregion UserProfileChanged Command

		#endregion Commands

		#region UserProfiles
		public ICtrlObservableCollection<ICtrlUser> UserProfiles
		{
			get { return m_UserProfiles; } 
		}

		/// <summary>
		/// Filled once in the constructor; UserProfiles exposes no setter, so the list object
		/// cannot be replaced from outside.
		/// </summary>
		private ICtrlObservableCollectionInternal<ICtrlUser, ICtrlUserInternal, ILogicUser > m_UserProfiles;
		#endregion UserProfiles

		#region Users

		private ICtrlObservableCollectionInternal<ICtrlUser, ICtrlUserInternal, ILogicUser > m_Users;
		public ICtrlObservableCollection<ICtrlUser> Users
		{ 
			get { return m_Users; } 
			set { m_Users = (ICtrlObservableCollectionInternal<ICtrlUser , ICtrlUserInternal , ILogicUser>)value; } 
		}  
		#endregion Users



		#endregion Properties


		#region Constructors
		public NewUser(Guid _ParentWindowGuid):base( _ParentWindowGuid )
		{
			m_UserProfiles = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlUser, ICtrlUserInternal, ILogicUser>(m_LogType) ;
			// m_LogType is already set at this point, because field initializers run before the
			// constructor body.
			m_UserProfiles.From( LogicStatic.Instance.LogicConfiguration.GetUserProfiles() );
		}
		#endregion Constructors

		#region Other Methods

		/// <summary>
		/// Returns false when the login is taken. Both sides are trimmed and lower-cased, so an
		/// existing login "Admin" rejects an entered " admin ". An exception, such as one from a
		/// null UserName or Login, is logged and leaves r at its value so far, which is true unless
		/// a match was already found.
		/// </summary>
		public bool CheckUserLogin()
		{
			bool r = true ;
			try
			{
				if (( Users != null ) && ( Users.Count > 0 ))
				{
					foreach (ICtrlUser _User in Users)
					{
						if ( _User.Login.Trim().ToLower() == m_UserName.Trim().ToLower() )
						{
							r = false;
						}
					}
				}
				if ( r && !CleanMode )
				{
					// Runs only when no match was found in Users and CleanMode is off. The name is
					// trimmed and lower-cased before the lookup.
					r = ! LogicStatic.Instance.UserManagerStatic.IsNameAlreadyExisting( m_UserName.Trim().ToLower() );
				}
			}
			catch( Exception ex )
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType , ex ) ;
			}	
			// Cached for CanExecuteAddCommand, which never calls this method itself.
			m_LastCheckLogin = r ;
			return r ;
		}

		#endregion Other Methods
		
		#region Commands implementation
		private void ExecuteAddCommand( object _obj )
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
		/// Starts false, so Add stays disabled until CheckUserLogin has passed at least once.
		/// </summary>
		private bool m_LastCheckLogin = false ;
		/// <summary>
		/// All conditions must hold: a non-blank name that passed the last CheckUserLogin, a
		/// non-blank password, a confirmation equal to it after trimming ("abc " and "abc" match),
		/// and a profile ID of at least 0. Any exception is logged and gives false.
		/// </summary>
		private bool CanExecuteAddCommand( object _obj )
		{
			bool r = false ;
			try
			{
				if (( m_UserName != null ) && ( m_UserName.Trim().Length > 0 ) && m_LastCheckLogin )
				{
					if (( m_Password != null ) && ( m_Password.Trim().Length > 0 ) )
					{
						if (( m_ConfirmedPassword != null ) && ( m_ConfirmedPassword.Trim().Length > 0 ) && ( m_ConfirmedPassword.Trim() == m_Password.Trim() ))
						{
							if ( m_UserProfileID >= 0 )
							{
								r = true ;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType , e) ;
			}
			return r ;
		}

		private void ExecuteCancelCommand( object _obj )
		{
			try
			{
				DialogResult = ReturnCode.CANCELLED ;
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType , e) ;
			}
		}

		private bool CanExecuteCancelCommand( object _obj )
		{
			bool r = true ;
			return r ;
		}

		private void ExecuteUserProfileChangedCommand( SelectionChangedEventArgs _obj )
		{
			try
			{
				if (( _obj != null ) && ( _obj.AddedItems != null ) && ( _obj.AddedItems.Count == 1 ))
				{
					// Writes the field directly, so no UserProfileID change notification is
					// raised. Zero or several added items keep the earlier choice, and an item
					// that is not an ICtrlUser throws on the cast, which is logged.
					m_UserProfileID = ((ICtrlUser)_obj.AddedItems[0]).ID ;
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException( m_LogType , e) ;
			}
		}

		private bool CanExecuteUserProfileChangedCommand( SelectionChangedEventArgs _obj )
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
