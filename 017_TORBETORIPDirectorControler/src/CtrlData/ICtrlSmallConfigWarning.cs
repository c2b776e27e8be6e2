/*
 * One item of ICtrlSmallConfig.Warnings: a CtrlSmallConfigWarningID, the CtrlSmallConfigTabID in
 * GotoTab, a Title and a Description.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	interface ICtrlSmallConfigWarning
	{
		CtrlSmallConfigWarningID	ID			    { get; set; }
		CtrlSmallConfigTabID	    GotoTab		    { get; set; }
		String						Title		    { get; set; }
		String						Description     { get; set; }
    }
}
