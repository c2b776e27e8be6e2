/*
 * Runs a serial VTR settings dialog whose only command, Close, keeps the working config as the
 * config and reports OK. Setting Config points both Config and WorkingConfig at the same object,
 * so edits through WorkingConfig change that object, and the two differ only after WorkingConfig
 * is assigned again.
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
internal class SerialComVTRSettings : LogicActionView, ICtrlSerialComVTRSettings
{
	ICtrlVtrEntryConfig m_Config;
	public ICtrlVtrEntryConfig Config 
	{ 
		get { return m_Config; }
		set { m_Config = value; m_WorkingConfig = value; }
	}

	ICtrlVtrEntryConfig m_WorkingConfig;
	public ICtrlVtrEntryConfig WorkingConfig 
	{ 
		get { return m_WorkingConfig; }
		set { m_WorkingConfig = value; }
	}

	DelegateCommand<object> m_CloseCommand;
	public ICommand CloseCommand
	{
		get 
		{
			if (m_CloseCommand == null)
			{
				m_CloseCommand = new DelegateCommand<object>(this.ExecuteCloseCommand, this.CanExecuteCloseCommand);
			}
			return m_CloseCommand;
		}
	}

	private string m_LogType = "SerialComVTRSettings";
	public SerialComVTRSettings(Guid _ParentWindowGuid)
		: base(_ParentWindowGuid)
	{
	}

	private void ExecuteCloseCommand(object _obj)
	{
		try
		{
			// If WorkingConfig was replaced after Config was set, Config now refers to that
			// replacement; otherwise this assigns the same reference again.
			m_Config = m_WorkingConfig;
			// The only result is OK; DialogResult is not set if the assignment above throws and
			// the exception is logged.
			DialogResult = ReturnCode.OK;
		}
		catch (Exception exception)
		{
			InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
		}
	}

	private bool CanExecuteCloseCommand(object _obj)
	{
		return true;
	}

	protected override void Dispose(bool _explicit)
	{
	}
}
}
