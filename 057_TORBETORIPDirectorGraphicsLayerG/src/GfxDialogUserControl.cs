/*
 * Provides a base WPF user control for dialog content and a base controller for closing its
 * window. The control exposes a WindowTitle dependency property whose changes raise
 * eWindowTitleChanged, plus a list of dialog buttons. It also has RaiseClosed, which fires
 * eWindowClosed and then the DataContext's RaiseClose when that is a GfxWPFModuleController. On
 * construction it registers with UICloseManager so that closing the parent window calls
 * Dispose(true). The controller finds its window by ParentWindowGuid and closes it on that
 * window's dispatcher.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
  public class GfxDialogUserControl: UserControl, IGfxDialogUserControl, IDisposable
  {
    public Guid ParentWindowGuid { get; internal set; }

    #region Dependency Property

    #region WindowTitle
    /// <summary>
    /// The registered default is "No WindowTitle", but the constructor sets the title to an empty
    /// string.
    /// </summary>
    public static readonly DependencyProperty WindowTitleProperty =
      DependencyProperty.Register( "WindowTitle", typeof( string ), typeof( GfxDialogUserControl ), new PropertyMetadata( "No WindowTitle", new PropertyChangedCallback( WindowTitleChanged ) ) );

    [Category( "TORBETOR" )]
    [Description( "WindowTitle" )]
    public string WindowTitle
    {
      get { return ( string )GetValue( WindowTitleProperty ); }
      set
      {
        SetValue( WindowTitleProperty, value );
        m_WindowTitleChanged.RaiseEvent( this, value );
      }
    }
    /// <summary>
    /// Values set through SetValue, for example by XAML or a binding, skip the CLR setter, so this
    /// callback is what raises the event for them.
    /// </summary>
    public static void WindowTitleChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      GfxDialogUserControl l_me = d as GfxDialogUserControl;
      if( null != l_me )
      {
        l_me.m_WindowTitleChanged.RaiseEvent( l_me, ( string )e.NewValue );
      }
    }
    #endregion

    #endregion

    #region IGfxDialogUserControl Members

    private IPEvent<IGfxDialogUserControl, string> m_WindowTitleChanged = new IPEvent<IGfxDialogUserControl, string>( false );
    public event IPEvent<IGfxDialogUserControl, string>.IPEventEventHandler eWindowTitleChanged
    {
      add
      {
        m_WindowTitleChanged.eEvent += value;
      }
      remove
      {
        m_WindowTitleChanged.eEvent -= value;
      }
    }

    private IPEvent<IGfxDialogUserControl, bool> m_WindowClosed = new IPEvent<IGfxDialogUserControl, bool>( false );
    public event IPEvent<IGfxDialogUserControl, bool>.IPEventEventHandler eWindowClosed
    {
      add
      {
        m_WindowClosed.eEvent += value;
      }
      remove
      {
        m_WindowClosed.eEvent -= value;
      }
    }
    /// <summary>
    /// Exposes the control's DataContext through the interface. The dialog dispatcher casts it to
    /// IGfxViewModelSL to get the window Guid.
    /// </summary>
    object IGfxDialogUserControl.DataContext
    {
      get { return DataContext; }
    }

    /// <summary>
    /// Subscribers of eWindowClosed run first, then the controller's RaiseClose, but only when the
    /// DataContext is a GfxWPFModuleController.
    /// </summary>
    public void RaiseClosed()
    {
      if( null != m_WindowClosed )
      {
        m_WindowClosed.RaiseEvent( this, true );
        if( DataContext != null )
        {
          var l_model = DataContext as GfxWPFModuleController;
          if( l_model != null )
          {
            l_model.RaiseClose();
          }
        }
      }
    }

    public List<GfxDialogButton> DialogButtons { get; protected set; }
    public bool EnterGiveFocusToDefaultButton { get; protected set; }

    #endregion

    public GfxDialogUserControl()
      : base()
    {
      try
      {
        EnterGiveFocusToDefaultButton = false;
        WindowTitle = string.Empty;
        DialogButtons = new List<GfxDialogButton>();
        // Disposal is tied to the parent window's close. Exceptions here are logged, so
        // construction still completes.
        UICloseManager.CallOnParentWindowClose( this, new UICloseManager.DelegateWindowClose( DoDispose ) );
      }
      catch( System.Exception e )
      {
        InfraStaticPublic.Instance.Log.AddException( "GfxWPFControls", e );
      }
    }

    private void DoDispose( FrameworkElement _control )
    {
      try
      {
        Dispose( true );
      }
      catch( System.Exception e )
      {
        InfraStaticPublic.Instance.Log.AddException( "GfxWPFControls", e );
      }
    }

    #region Preview
    /// <summary>
    /// The base version handles no key and returns false. Derived controls can override it to react
    /// to a key press, given the default button.
    /// </summary>
    public virtual bool PreviewKeyDownSpecific( KeyEventArgs e, ButtonCommand _defaultButton )
    {
      return false;
    }

    #endregion

    #region Dispose

    #region IDisposable Membres

    public void Dispose()
    {
      Dispose( true );
      GC.SuppressFinalize( this );
    }

    #endregion
    /// <summary>
    /// Empty in the base class. It is called with true from Dispose and on parent window close, and
    /// with false from the finalizer.
    /// </summary>
    protected virtual void Dispose( bool _explicit )
    {
    }
    ~GfxDialogUserControl()
    {
      Dispose( false );
    }

    #endregion
  }

  public abstract class GfxDialogUserControlController: GfxViewModelView, IGfxDialogUserControlController
  {
    public GfxDialogUserControlController( Guid _ParentWindowGuid )
      : base(_ParentWindowGuid)
    {

    }

    /// <summary>
    /// IsUserClose is cleared before closing so the module sees a programmatic close. Close runs
    /// through the window's Dispatcher.Invoke. A Guid that matches no window is logged as critical,
    /// and nothing is closed.
    /// </summary>
    public void CloseForm()
    {
      GfxWPFWindow l_window = GfxWPFWindowList.FindWindow( ParentWindowGuid );

      if( null != l_window && l_window.Module is GfxWPFDialogModule )
      {
        ( l_window.Module as GfxWPFDialogModule ).IsUserClose = false;
      }

      if( null != l_window )
      {
        l_window.Dispatcher.Invoke(new IPDelegate.DelegateDo(l_window.Close));
      }
      else
      {
        InfraStaticPublic.Instance.Log.AddCritical("GfxDialogUserControlController", "Could not find guid " + ParentWindowGuid);
      }
    }
  }
}
