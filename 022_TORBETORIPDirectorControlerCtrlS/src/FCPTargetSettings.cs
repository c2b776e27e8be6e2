/*
 * Runs a settings dialog that edits a target through a separate working target and hands it back
 * to the stored target only on OK. Assigning Target stores the caller's object and passes it to
 * the working target's Set, and the view then edits WorkingTarget. Selecting one XML unit writes
 * that unit's ID into the working target. OK calls m_Target.Set with the working target before
 * setting DialogResult, so the result is OK only if that call succeeds.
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
internal class FCPTargetSettings : LogicActionView, ICtrlFCPTargetSettings
{
	ICtrlTargetInternal m_Target;
	public ICtrlTarget Target 
	{ 
		get { return m_Target; }
		// Depends on m_WorkingTarget from the constructor being non-null; a value that does not
		// implement ICtrlTargetInternal throws InvalidCastException here.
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
		// The cast throws InvalidCastException for a collection that is not the internal
		// interface.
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

	private string m_LogType = "FCPTargetSettings";
	public FCPTargetSettings(Guid _ParentWindowGuid)
		: base(_ParentWindowGuid)
	{
		m_WorkingTarget = CtrlFactory.Instance.CreateICtrlTarget("FCPTargetSettings") as ICtrlTargetInternal;

		m_XMLUnits = (ICtrlObservableCollectionInternal<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit>)CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit>( m_LogType );
	}

	private void ExecuteOKCommand(object _obj)
	{
		try
		{
			// When Target was never set, m_Target is null, the exception is logged and the next
			// line is skipped, so the dialog does not report OK.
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
			// The update happens only for exactly one added item: choosing unit B in place of A
			// adds just B, Count 1, and B's ID is stored; a cleared selection adds nothing and
			// keeps the old ID.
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
	/// Nothing is released here and the base Dispose(bool) is not called.
	/// </summary>
	protected override void Dispose(bool _explicit)
	{
	}
}
}
