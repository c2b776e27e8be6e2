/*
 * Runs a settings dialog that edits a target through a separate working target and hands it back
 * to the stored target only on OK. Assigning Target keeps the caller's object and passes it to the
 * working target's Set, so the view edits WorkingTarget and XMLUnits. Picking one XML unit writes
 * its ID onto the working target. OK calls the stored target's Set with the working target and
 * reports OK, and Cancel only reports CANCELLED.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;



namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
internal class BraverenTargetSettings : LogicActionView, ICtrlBraverenTargetSettings
{
	ICtrlTargetInternal m_Target;
	public ICtrlTarget Target 
	{ 
		get { return m_Target; }
		// The cast throws InvalidCastException for an object that does not implement
		// ICtrlTargetInternal; if WorkingTarget was replaced earlier, this Set acts on the
		// replacement.
		set { m_Target = (ICtrlTargetInternal)value; m_WorkingTarget.Set((ICtrlTargetInternal)value); }
	}

	ICtrlTargetInternal m_WorkingTarget;
	public ICtrlTarget WorkingTarget 
	{ 
		get { return m_WorkingTarget; }
		set { m_WorkingTarget = (ICtrlTargetInternal)value; }
	}

	ICtrlObservableCollectionInternal<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit> m_XMLUnits;
	public ICtrlObservableCollection<ICtrlXMLUnit> XMLUnits
	{
		get { return m_XMLUnits; }
		set { m_XMLUnits = (ICtrlObservableCollectionInternal<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit>)value; }
	}

	DelegateCommand<object> m_OKCommand;
	public ICommand OKCommand
	{
		get 
		{
			if (m_OKCommand == null)
			{
				m_OKCommand = new DelegateCommand<object>(this.ExecuteOKCommand, this.CanExecuteOKCommand);
			}
			return m_OKCommand;
		}
	}

	DelegateCommand<object> m_CancelCommand;
	public ICommand CancelCommand
	{
		get 
		{
			if (m_CancelCommand == null)
			{
				m_CancelCommand = new DelegateCommand<object>(this.ExecuteCancelCommand, this.CanExecuteCancelCommand);
			}
			return m_CancelCommand;
		}
	}

	DelegateCommand<SelectionChangedEventArgs> m_XMLUnitChangedCommand;
	public ICommand XMLUnitChangedCommand
	{
		get 
		{
			if (m_XMLUnitChangedCommand == null)
			{
				m_XMLUnitChangedCommand = new DelegateCommand<SelectionChangedEventArgs>(this.ExecuteXMLUnitChangedCommand, this.CanExecuteXMLUnitChangedCommand);
			}
			return m_XMLUnitChangedCommand;
		}
	}

	private string m_LogType = "BraverenTargetSettings";
	public BraverenTargetSettings(Guid _ParentWindowGuid)
		: base(_ParentWindowGuid)
	{
		// The as cast gives null when the factory's object is not an ICtrlTargetInternal, and the
		// Target setter would then throw on m_WorkingTarget.Set.
		m_WorkingTarget = CtrlFactory.Instance.CreateICtrlTarget("BraverenTargetSettings") as ICtrlTargetInternal;

		m_XMLUnits = (ICtrlObservableCollectionInternal<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit>)CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit>( m_LogType );
	}

	private void ExecuteOKCommand(object _obj)
	{
		try
		{
			// If Target was never assigned this throws NullReferenceException; the catch logs it
			// and DialogResult keeps its old value, so the dialog does not report OK.
			m_Target.Set(m_WorkingTarget);

			DialogResult = ReturnCode.OK;
		}
		catch (Exception exception)
		{
			InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
		}
	}

	private bool CanExecuteOKCommand(object _obj)
	{
		return true;
	}

	private void ExecuteCancelCommand(object _obj)
	{
		try
		{
			DialogResult = ReturnCode.CANCELLED;
		}
		catch (Exception exception)
		{
			InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
		}
	}

	private bool CanExecuteCancelCommand(object _obj)
	{
		return true;
	}

	private void ExecuteXMLUnitChangedCommand(SelectionChangedEventArgs _obj)
	{
		try
		{
			// Acts only when exactly one item was added: switching from unit A to unit B gives
			// AddedItems = [B], Count 1, so B's ID is stored; clearing the selection gives Count 0
			// and keeps the earlier XMLUnitID.
			if (_obj != null && _obj.AddedItems != null && _obj.AddedItems.Count == 1)
			{
				m_WorkingTarget.XMLUnitID = ((ICtrlXMLUnit)_obj.AddedItems[0]).ID;
			}
		}
		catch (Exception exception)
		{
			InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
		}
	}

	private bool CanExecuteXMLUnitChangedCommand(SelectionChangedEventArgs _obj)
	{
		return true;
	}

	/// <summary>
	/// This override releases nothing and does not call the base Dispose(bool).
	/// </summary>
	protected override void Dispose(bool _explicit)
	{
	}
}
}
